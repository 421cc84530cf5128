using TALSALIA.INV;

namespace TALSALIA.PCT
{
    /// <summary>
    /// 国际申请进入中国国家阶段声明（发明，引导模式）：发明专利请求书的向导，另有国际申请号、
    /// 国际申请日，代表人为特别声明的代表人
    /// </summary>
    public class frmPCTFMApplicationsWizard : frmPatentApplicationsWizard
    {
        /// <summary>
        /// Tsq must be assigned before the form loads.
        /// </summary>
        public frmPCTFMApplicationsWizard(string filename)
            : base(filename)
        {
            this.Name = "frmPCTFMApplicationsWizard";
            this.Text = "国际申请进入中国国家阶段声明(发明)";
            this.rootName = "国际申请进入中国国家阶段声明";
            this.international = true;
            ShowFields(tbFmName, tbGjsqh, tbGjsqr, tbNbbh, tbDbr);
        }
    }
}
