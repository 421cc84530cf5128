namespace TALSALIA.PCT
{
    /// <summary>
    /// 国际申请进入中国国家阶段声明（实用新型，引导模式）：与发明的声明同一向导，名称为“实用新型名称”
    /// </summary>
    public class frmPCTFmXx : frmPCTFMApplicationsWizard
    {
        /// <summary>
        /// Tsq must be assigned before the form loads.
        /// </summary>
        public frmPCTFmXx(string filename)
            : base(filename)
        {
            this.Name = "frmPCTFmXx";
            this.Text = "国际申请进入中国国家阶段声明(实用新型)";
            this.label1.Text = this.nameField = "实用新型名称";
        }
    }
}
