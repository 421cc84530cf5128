/*
 * Bundles a query bar and a notice ListView into one panel that runs no query itself. Each
 * checkbox change, the search button and a click on the list are raised again as the panel's own
 * events, with the panel as sender. The host then reads the condition properties and fills Lists.
 * No state is kept outside the child controls, so every property reads or writes a control
 * directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utility.Controls
{
    /// <summary>
    /// 通知书列表面板：上方是查询条件(申请号、通知书名称、普通申请/PCT申请/复审无效/已答复)，下方是通知书列表(Lists)。
    /// 条件的勾选改变、查询按钮、点选列表中的通知书各发出对应事件，查询和填表由宿主窗体完成。
    /// </summary>
    public partial class NoticeList : UserControl
    {
        public event EventHandler PTSQChanged;
        public event EventHandler PCTChanged;
        public event EventHandler FSWXChanged;
        public event EventHandler SFDFChanged;
        public event EventHandler SearchTZSClick;
        public event EventHandler diffTZSClick;

        public NoticeList()
        {
            InitializeComponent();
        }

        /// <summary>通知书列表</summary>
        [Browsable(false)]
        public ListView Lists
        {
            get { return lvNotices; }
        }

        /// <summary>申请号下拉框中可选的申请号</summary>
        public string[] ListSQH
        {
            get
            {
                // Copies the combo items into a new array, so changing the returned array leaves
                // the drop-down untouched; an empty combo gives a zero-length array.
                string[] list = new string[cmbSQH.Items.Count];
                cmbSQH.Items.CopyTo(list, 0);
                return list;
            }
            set
            {
                // Old items are always dropped first, so each assignment replaces the list rather
                // than appending to it; null leaves the list empty.
                cmbSQH.Items.Clear();
                if (value != null)
                    cmbSQH.Items.AddRange(value);
            }
        }

        /// <summary>申请号查询条件</summary>
        public string ShenQingHao
        {
            get { return cmbSQH.Text; }
            set { cmbSQH.Text = value; }
        }

        /// <summary>通知书名称查询条件</summary>
        public string FilterTZS
        {
            get { return txtTZS.Text; }
            set { txtTZS.Text = value; }
        }

        /// <summary>
        /// ShowPTSQ, ShowPCT and ShowSFDF are read-only and hidden from the designer, so the host
        /// can only read them.
        /// </summary>
        [Browsable(false)]
        public bool ShowPTSQ
        {
            get { return chkPTSQ.Checked; }
        }

        [Browsable(false)]
        public bool ShowPCT
        {
            get { return chkPCT.Checked; }
        }

        /// <summary>
        /// Unlike the other three flags, this one can be set from code and appears in the designer;
        /// a CheckBox raises CheckedChanged only when the value actually changes.
        /// </summary>
        public bool ShowFSWX
        {
            get { return chkFSWX.Checked; }
            set { chkFSWX.Checked = value; }
        }

        [Browsable(false)]
        public bool ShowSFDF
        {
            get { return chkSFDF.Checked; }
        }

        /// <summary>整个面板(查询条件和列表)是否可用</summary>
        public void SetWholeControlsStatus(bool status)
        {
            // Only direct children are toggled, and a disabled container disables its own children
            // too, so the whole panel follows; passing true re-enables every direct child,
            // including any the host had disabled one by one.
            foreach (Control c in Controls)
                c.Enabled = status;
        }

        /// <summary>
        /// Each handler passes on the original EventArgs but replaces the sender with the panel, so
        /// subscribers see the NoticeList rather than the inner control; the null check skips
        /// raising when nobody has subscribed.
        /// </summary>
        private void chkPTSQ_CheckedChanged(object sender, EventArgs e)
        {
            if (PTSQChanged != null)
                PTSQChanged(this, e);
        }

        private void chkPCT_CheckedChanged(object sender, EventArgs e)
        {
            if (PCTChanged != null)
                PCTChanged(this, e);
        }

        private void chkFSWX_CheckedChanged(object sender, EventArgs e)
        {
            if (FSWXChanged != null)
                FSWXChanged(this, e);
        }

        private void chkSFDF_CheckedChanged(object sender, EventArgs e)
        {
            if (SFDFChanged != null)
                SFDFChanged(this, e);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (SearchTZSClick != null)
                SearchTZSClick(this, e);
        }

        /// <summary>
        /// Click also fires when the already selected item is clicked again, so diffTZSClick can
        /// arrive twice for the same notice; the host reads the selection from Lists.
        /// </summary>
        private void lvNotices_Click(object sender, EventArgs e)
        {
            if (diffTZSClick != null)
                diffTZSClick(this, e);
        }
    }
}
