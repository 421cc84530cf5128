/*
 * A modal dialog for editing one text value: the caller sets the label wording and OriginValue,
 * shows the dialog, and reads NewValue only after it returns OK.
 */
using System;
using System.Windows.Forms;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 修改单项文字(申请名称、案卷名称、内部编号)
    /// </summary>
    public partial class frmRenameString : Form
    {
        /// <summary>
        /// Stays empty until OK succeeds, so it has meaning only after an OK result.
        /// </summary>
        private string newValue = "";

        public frmRenameString()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 原值
        /// </summary>
        public string OriginValue
        {
            get { return txtOrigin.Text; }
            // Also fills the new box with the old value, so the user edits the value rather than
            // retyping it.
            set { txtOrigin.Text = value; txtNew.Text = value; }
        }

        /// <summary>
        /// 新值,点击确定后有效
        /// </summary>
        public string NewValue
        {
            get { return newValue; }
        }

        /// <summary>
        /// 设置修改项的名称
        /// </summary>
        public void SetItemText(string itemText)
        {
            this.Text = "修改" + itemText;
            lblOrigin.Text = "原" + itemText + ":";
            lblNew.Text = "新" + itemText + ":";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Input that is empty or only whitespace is rejected, and the dialog stays open.
            if (txtNew.Text.Trim() == "")
            {
                MessageBox.Show("不能为空!", "提示");
                return;
            }
            newValue = txtNew.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
