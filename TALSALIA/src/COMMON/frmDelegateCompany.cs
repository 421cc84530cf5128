/*
 * Edits the single delegate company record: load fills the two text boxes from
 * IDelegateCompany.Select, and OK checks both fields and rewrites the record through the same DAL
 * class.
 */
using System;
using System.Windows.Forms;
using Model;
using DAL;
using Utility;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 设置代理机构:客户端只保存一个代理机构,保存时其代码同时写入所有代理人
    /// </summary>
    public partial class frmDelegateCompany : Form
    {
        public frmDelegateCompany()
        {
            InitializeComponent();
        }

        private void frmDelegateCompany_Load(object sender, EventArgs e)
        {
            try
            {
                DelegateCompany dc = new IDelegateCompany().Select();
                txtDLJGDM.Text = dc.DAILIJGDM;
                txtDLJGMC.Text = dc.DAILIJGMC;
            }
            catch (Exception ex)
            {
                LogHelper.UIError("读取代理机构失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string dm = txtDLJGDM.Text.Trim();
            string mc = txtDLJGMC.Text.Trim();
            // Values are trimmed first, so input made only of spaces is rejected too.
            if (dm == "" || mc == "")
            {
                MessageBox.Show("请填写代理机构代码和名称!", "提示");
                return;
            }
            try
            {
                IDelegateCompany dal = new IDelegateCompany();
                // Delete runs before Insert so the table keeps a single record; Update(dm) runs
                // only after the insert has succeeded.
                dal.Delete();
                dal.Insert(dm, mc);
                dal.Update(dm);
            }
            catch (Exception ex)
            {
                LogHelper.UIError("保存代理机构失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
                return;
            }
            // Reached only on success; setting DialogResult closes the modal dialog, while any
            // failure returns above and keeps it open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
