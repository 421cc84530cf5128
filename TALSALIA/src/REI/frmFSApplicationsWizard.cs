/*
 * Specializes the patent-application wizard for the re-examination request. The constructor
 * retitles the inherited form, drops the third tab and shows only the five fields it uses.
 * WriteXml and ReadXml map those fields to the same node paths, so a saved file reloads into the
 * same controls; the applicant and agency parts go through the base helpers. Check adds one
 * required field before the base checks run.
 */
using System.Windows.Forms;
using System.Xml;
using TALSALIA.INV;

namespace TALSALIA.REI
{
    /// <summary>
    /// 复审请求书（引导模式）：请求书的向导，没有发明人页；申请人为复审请求人，基本信息为被驳回的
    /// 专利申请、内部编号和复审请求理由
    /// </summary>
    public class frmFSApplicationsWizard : frmPatentApplicationsWizard
    {
        /// <summary>
        /// Tsq must be assigned before the form loads.
        /// </summary>
        public frmFSApplicationsWizard(string filename)
            : base(filename)
        {
            this.Name = "frmFSApplicationsWizard";
            this.Text = this.rootName = "复审请求书";
            // nameField is both the label text and the XML node name, so changing it also moves
            // where the invention name is written and read.
            this.label1.Text = this.nameField = "发明创造名称";
            this.tabPage2.Text = "复审请求人";
            this.tabControl1.TabPages.Remove(this.tabPage3);
            ShowFields(tbZlNo, tbFmName, tbBhrq, tbNbbh, meReason);
        }

        protected override void WriteXml(XmlElement root)
        {
            XmlElement zlsq = AddNode(root, "专利申请", null);
            AddNode(zlsq, "申请号", tbZlNo.Text.Trim());
            AddNode(zlsq, nameField, tbFmName.Text.Trim());
            AddNode(zlsq, "驳回决定发文日", tbBhrq.Text.Trim());
            AddNode(root, "内部编号", tbNbbh.Text.Trim());
            // Applicants are nested under 复审请求人/申请人, the same path that ReadApplicants is given
            // below.
            WriteApplicants(AddNode(AddNode(root, "复审请求人", null), "申请人", null));
            WriteAgency(root);
            AddNode(root, "复审请求理由", meReason.Text.Trim());
        }

        protected override void ReadXml(XmlNode root)
        {
            tbZlNo.Text = NodeText(root, "专利申请/申请号");
            tbFmName.Text = NodeText(root, "专利申请/" + nameField);
            tbBhrq.Text = NodeText(root, "专利申请/驳回决定发文日");
            tbNbbh.Text = NodeText(root, "内部编号");
            meReason.Text = NodeText(root, "复审请求理由");
            ReadApplicants(root, "复审请求人/申请人");
            ReadAgency(root);
        }

        protected override bool Check()
        {
            if (tbZlNo.Text.Trim() == "")
            {
                MessageBox.Show("申请号或专利号不能为空！", "提示");
                tabControl1.SelectedTab = tabPage1;
                tbZlNo.Focus();
                return false;
            }
            return base.Check();
        }
    }
}
