namespace TALSALIA.INV
{
    /// <summary>
    /// 外观设计专利请求书（引导模式）：发明专利请求书的向导，名称一栏为“使用外观设计的产品名称”，
    /// 发明人为设计人
    /// </summary>
    public class frmPatentWGSJ : frmPatentApplicationsWizard
    {
        /// <summary>
        /// Tsq must be assigned before the form loads.
        /// </summary>
        public frmPatentWGSJ(string filename)
            : base(filename)
        {
            this.Name = "frmPatentWGSJ";
            this.Text = this.rootName = "外观设计专利请求书";
            this.label1.Text = "使用外观设计的产品名称";
            this.tabPage3.Text = this.inventor = "设计人";
        }
    }
}
