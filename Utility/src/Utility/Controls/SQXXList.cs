/*
 * Holds the application query conditions and a TreeView, and does no querying itself: it exposes
 * the condition values and raises NewClick, SearchClick and SelectClick. The host runs the search
 * and fills tree.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utility.Controls
{
    /// <summary>
    /// 申请信息列表面板：上方是查询条件(申请类型、申请号、发明名称)和新建、查询按钮，下方是按申请类型分组的申请树(tree)。
    /// 查询和填树由宿主窗体完成；选中树节点时发出 SelectClick。
    /// </summary>
    public partial class SQXXList : UserControl
    {
        public event EventHandler NewClick;
        public event EventHandler SearchClick;
        public event EventHandler SelectClick;

        public SQXXList()
        {
            InitializeComponent();
            // Index 0 is the first designer entry, the no-filter choice, so a new panel searches
            // all types; without this line the DropDownList combo would show nothing and SQLX
            // would read an empty string.
            cmbSQLX.SelectedIndex = 0;
        }

        /// <summary>申请树</summary>
        [Browsable(false)]
        public TreeView tree
        {
            get { return tvSQXX; }
        }

        /// <summary>申请类型查询条件；"--全部--"表示不限</summary>
        public string SQLX
        {
            get { return cmbSQLX.Text; }
            // IndexOf returns -1 for text not in the list, and null becomes an empty string that
            // is never an item, so both fall back to index 0; for example, SQLX = "abc" selects
            // the first entry.
            set { cmbSQLX.SelectedIndex = Math.Max(0, cmbSQLX.Items.IndexOf(value ?? "")); }
        }

        /// <summary>申请号查询条件</summary>
        public string SQH
        {
            get { return txtSQH.Text; }
            set { txtSQH.Text = value; }
        }

        /// <summary>发明名称查询条件</summary>
        public string FMMC
        {
            get { return txtFMMC.Text; }
            set { txtFMMC.Text = value; }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (NewClick != null)
                NewClick(this, e);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (SearchClick != null)
                SearchClick(this, e);
        }

        /// <summary>
        /// The TreeViewEventArgs is passed on typed as EventArgs, so a subscriber can cast it back
        /// to read e.Node; AfterSelect also fires when code sets SelectedNode.
        /// </summary>
        private void tvSQXX_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (SelectClick != null)
                SelectClick(this, e);
        }
    }
}
