/*
 * A toolbar-and-list panel that turns toolbar clicks into its own events, passing itself as
 * sender, so the hosting form does all the real work. New, PCT, archive and notice clicks are
 * always forwarded with empty arguments. Edit and delete are forwarded only when a list row is
 * selected, and they carry that row's text in a FileInfoEvent. The caption, PCT availability and
 * notice-button visibility pass straight through to the toolbar items and can be set at any time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Utility.Controls
{
    /// <summary>
    /// 中间文件(补正、答复)面板：列出答复文件(Lists)，工具栏提供答复/增加(标题为 ButtonCaption)、补正、
    /// PCT(由 ButtonEnabled 控制可用)、编辑、删除和关联通知书(由 ReleationButton 控制显示)，双击列表项即编辑。
    /// </summary>
    public partial class patchcontrol : UserControl
    {
        public delegate void ArchiveClickEvent(object sender, EventArgs e);
        public delegate void EditClickEvent(object sender, FileInfoEvent e);
        public delegate void NewClickEvent(object sender, EventArgs e);
        public delegate void PctClickEvent(object sender, EventArgs e);

        public event NewClickEvent NewClick;
        public event ArchiveClickEvent ArchiveClick;
        public event PctClickEvent PctClick;
        public event EditClickEvent EditClick;
        /// <summary>
        /// Reuses the edit delegate type, so delete handlers also receive the selected row's text.
        /// </summary>
        public event EditClickEvent DeleteClick;
        public event ArchiveClickEvent SelNoticeClick;

        /// <summary>
        /// Only echoes the last value given to ReleationButton; the getter never reads the button
        /// back.
        /// </summary>
        private BarItemVisibility releationButton = BarItemVisibility.Always;

        public patchcontrol()
        {
            InitializeComponent();
        }

        /// <summary>答复文件列表</summary>
        [Browsable(false)]
        public ListView Lists
        {
            get { return lvFiles; }
        }

        /// <summary>答复按钮的标题("答复"或"增加")</summary>
        public string ButtonCaption
        {
            get { return tsbNew.Text; }
            set { tsbNew.Text = value; }
        }

        /// <summary>PCT按钮是否可用</summary>
        public bool ButtonEnabled
        {
            get { return tsbPct.Enabled; }
            set { tsbPct.Enabled = value; }
        }

        /// <summary>关联通知书按钮是否显示</summary>
        public BarItemVisibility ReleationButton
        {
            get { return releationButton; }
            set
            {
                releationButton = value;
                // Any value other than Always, including OnlyInRuntime, hides the notice button.
                tsbSelNotice.Available = value == BarItemVisibility.Always;
            }
        }

        /// <summary>选中的文件；没有选中时为 null</summary>
        private FileInfoEvent SelectedFile()
        {
            // Only the first selected row counts, so with multi-select the other rows are ignored;
            // with no selection the callers raise nothing.
            if (lvFiles.SelectedItems.Count <= 0) return null;
            return new FileInfoEvent(lvFiles.SelectedItems[0].Text);
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            if (NewClick != null)
                NewClick(this, EventArgs.Empty);
        }

        private void tsbArchive_Click(object sender, EventArgs e)
        {
            if (ArchiveClick != null)
                ArchiveClick(this, EventArgs.Empty);
        }

        private void tsbPct_Click(object sender, EventArgs e)
        {
            if (PctClick != null)
                PctClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shared by the edit button and the list's double-click; with no selection or no
        /// subscriber the click does nothing.
        /// </summary>
        private void Edit_Click(object sender, EventArgs e)
        {
            FileInfoEvent fi = SelectedFile();
            if (fi != null && EditClick != null)
                EditClick(this, fi);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            FileInfoEvent fi = SelectedFile();
            if (fi != null && DeleteClick != null)
                DeleteClick(this, fi);
        }

        private void tsbSelNotice_Click(object sender, EventArgs e)
        {
            if (SelNoticeClick != null)
                SelNoticeClick(this, EventArgs.Empty);
        }
    }
}
