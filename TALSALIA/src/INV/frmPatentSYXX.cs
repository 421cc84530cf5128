namespace TALSALIA.INV
{
    /// <summary>
    /// 实用新型专利请求书（引导模式）：发明专利请求书的向导，名称一栏为“实用新型名称”
    /// </summary>
    public class frmPatentSYXX : frmPatentApplicationsWizard
    {
        /// <summary>
        /// Tsq must be assigned before the form loads.
        /// </summary>
        public frmPatentSYXX(string filename)
            : base(filename)
        {
            this.Name = "frmPatentSYXX";
            this.Text = this.rootName = "实用新型专利请求书";
            this.label1.Text = "实用新型名称";
        }
    }
}
