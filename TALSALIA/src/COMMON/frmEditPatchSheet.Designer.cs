namespace TALSALIA.COMMON
{
    partial class frmEditPatchSheet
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditPatchSheet));
            this.axdoubleApplication1 = new AxEvneTro.AxdoubleApplication();
            this.tmrMax = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.axdoubleApplication1)).BeginInit();
            this.SuspendLayout();
            // 
            // axdoubleApplication1
            // 
            this.axdoubleApplication1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axdoubleApplication1.Enabled = true;
            this.axdoubleApplication1.Location = new System.Drawing.Point(0, 0);
            this.axdoubleApplication1.Name = "axdoubleApplication1";
            this.axdoubleApplication1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axdoubleApplication1.OcxState")));
            this.axdoubleApplication1.Size = new System.Drawing.Size(1016, 742);
            this.axdoubleApplication1.TabIndex = 0;
            // 
            // tmrMax
            // 
            this.tmrMax.Interval = 1;
            this.tmrMax.Tick += new System.EventHandler(this.tmrMax_Tick);
            // 
            // frmEditPatchSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 742);
            this.Controls.Add(this.axdoubleApplication1);
            this.Name = "frmEditPatchSheet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmEditPatchSheet";
            this.Load += new System.EventHandler(this.frmEditPatchSheet_Load);
            this.Activated += new System.EventHandler(this.frmEditPatchSheet_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditPatchSheet_FormClosing);
            this.Resize += new System.EventHandler(this.frmEditPatchSheet_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.axdoubleApplication1)).EndInit();
            this.ResumeLayout(false);
        }

        private AxEvneTro.AxdoubleApplication axdoubleApplication1;
        private System.Windows.Forms.Timer tmrMax;
    }
}
