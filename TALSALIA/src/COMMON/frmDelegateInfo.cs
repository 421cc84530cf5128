/*
 * Shows the delegate company and its persons in a checkbox list and, on OK, builds a
 * semicolon-separated string from the company and every checked person. Load reads both through
 * IDelegateCompany and fills the columns in the order that btnOK later reads back by index.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Model;
using DAL;
using Utility;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 导入代理人:选择代理人,确定后 DelegateInfo 为代理机构和所选代理人的"项目:值;"串,
    /// 与自动填充串的格式相同;取消时为空串
    /// </summary>
    public partial class frmDelegateInfo : Form
    {
        private string delegateInfo = "";
        /// <summary>
        /// Starts as an empty instance, so btnOK still has an object to read if Select fails during
        /// load.
        /// </summary>
        private DelegateCompany company = new DelegateCompany();

        public frmDelegateInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 代理机构和代理人信息
        /// </summary>
        public string DelegateInfo
        {
            get { return delegateInfo; }
        }

        private void frmDelegateInfo_Load(object sender, EventArgs e)
        {
            try
            {
                IDelegateCompany dal = new IDelegateCompany();
                company = dal.Select();
                lblCompany.Text = "代理机构: " + company.DAILIJGMC + "  (" + company.DAILIJGDM + ")";
                lvPerson.BeginUpdate();
                // XINGMING goes to the item text, GONGZUOZH to SubItems[1] and DIANHUA to
                // SubItems[2].
                foreach (DataRow dr in dal.SelectPerson().Tables[0].Rows)
                {
                    ListViewItem li = new ListViewItem(Convert.ToString(dr["XINGMING"]));
                    li.SubItems.Add(Convert.ToString(dr["GONGZUOZH"]));
                    li.SubItems.Add(Convert.ToString(dr["DIANHUA"]));
                    lvPerson.Items.Add(li);
                }
                lvPerson.EndUpdate();
            }
            catch (Exception ex)
            {
                LogHelper.UIError("读取代理人失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvPerson.CheckedItems.Count <= 0)
            {
                MessageBox.Show("请选择代理人!", "提示");
                return;
            }
            string info = "名称:" + company.DAILIJGMC + ";代码:" + company.DAILIJGDM + ";";
            foreach (ListViewItem li in lvPerson.CheckedItems)
            {
                // Each checked person appends one group; for company X with code C and one person
                // P with numbers 1 and 2, the result is "名称:X;代码:C;姓名:P;工作证号:1;电话:2;".
                info += "姓名:" + li.Text + ";工作证号:" + li.SubItems[1].Text + ";电话:" + li.SubItems[2].Text + ";";
            }
            delegateInfo = info;
            this.DialogResult = DialogResult.OK;
        }
    }
}
