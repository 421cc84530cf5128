namespace TALSALIA.COMMON
{
    partial class frmOpenXML
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.axforApplication1 = new AxEvneTro.AxforApplication();
            ((System.ComponentModel.ISupportInitialize)(this.axforApplication1)).BeginInit();
            this.SuspendLayout();
            // 
            // axforApplication1
            // 
            this.axforApplication1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axforApplication1.Enabled = true;
            this.axforApplication1.Location = new System.Drawing.Point(0, 0);
            this.axforApplication1.Name = "axforApplication1";
            this.axforApplication1.Size = new System.Drawing.Size(800, 600);
            this.axforApplication1.TabIndex = 0;
            // 
            // frmOpenXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.axforApplication1);
            this.Name = "frmOpenXML";
            this.ShowInTaskbar = false;
            this.Text = "frmOpenXML";
            ((System.ComponentModel.ISupportInitialize)(this.axforApplication1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private AxEvneTro.AxforApplication axforApplication1;
    }
}
