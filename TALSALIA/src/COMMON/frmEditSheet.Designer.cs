namespace TALSALIA.COMMON
{
    partial class frmEditSheet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.axforApplication1.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditSheet));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.axforApplication1 = new AxEvneTro.AxforApplication();
            this.tmrHideToolBar = new System.Windows.Forms.Timer(this.components);
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axforApplication1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.axforApplication1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1016, 666);
            this.pnlMain.TabIndex = 0;
            // 
            // axforApplication1
            // 
            this.axforApplication1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axforApplication1.Enabled = true;
            this.axforApplication1.Location = new System.Drawing.Point(0, 0);
            this.axforApplication1.Name = "axforApplication1";
            this.axforApplication1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axforApplication1.OcxState")));
            this.axforApplication1.Size = new System.Drawing.Size(1016, 666);
            this.axforApplication1.TabIndex = 0;
            this.axforApplication1.DocOpened += new System.EventHandler(this.axforApplication1_DocOpened);
            this.axforApplication1.MenuClick += new AxEvneTro.__forApplication_MenuClickEventHandler(this.axforApplication1_MenuClick);
            this.axforApplication1.NeedCheckPicSize += new AxEvneTro.__forApplication_NeedCheckPicSizeEventHandler(this.axforApplication1_NeedCheckPicSize);
            this.axforApplication1.PaintEvent += new System.EventHandler(this.axforApplication1_PaintEvent);
            // 
            // tmrHideToolBar
            // 
            this.tmrHideToolBar.Interval = 1;
            this.tmrHideToolBar.Tick += new System.EventHandler(this.tmrHideToolBar_Tick);
            // 
            // frmEditSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 666);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmEditSheet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmEditSheet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmEditSheet_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmEditSheet_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditSheet_FormClosing);
            this.Resize += new System.EventHandler(this.frmEditSheet_Resize);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axforApplication1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private AxEvneTro.AxforApplication axforApplication1;
        private System.Windows.Forms.Timer tmrHideToolBar;
    }
}
