namespace TALSALIA.COMMON
{
    partial class frmAbout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.lblMainVersion = new System.Windows.Forms.Label();
            this.lblMainPubTime = new System.Windows.Forms.Label();
            this.lblMainModNo = new System.Windows.Forms.Label();
            this.lblEditorTitle = new System.Windows.Forms.Label();
            this.lblEditorVersion = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblRightTitle = new System.Windows.Forms.Label();
            this.afa = new AxEvneTro.AxforApplication();
            ((System.ComponentModel.ISupportInitialize)(this.afa)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.AutoSize = true;
            this.lblMainTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMainTitle.Location = new System.Drawing.Point(12, 65);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(68, 16);
            this.lblMainTitle.TabIndex = 0;
            this.lblMainTitle.Text = "主程序:";
            // 
            // lblMainVersion
            // 
            this.lblMainVersion.AutoSize = true;
            this.lblMainVersion.Location = new System.Drawing.Point(69, 93);
            this.lblMainVersion.Name = "lblMainVersion";
            this.lblMainVersion.Size = new System.Drawing.Size(59, 12);
            this.lblMainVersion.TabIndex = 1;
            this.lblMainVersion.Text = "程序版本:";
            // 
            // lblMainPubTime
            // 
            this.lblMainPubTime.AutoSize = true;
            this.lblMainPubTime.Location = new System.Drawing.Point(69, 115);
            this.lblMainPubTime.Name = "lblMainPubTime";
            this.lblMainPubTime.Size = new System.Drawing.Size(59, 12);
            this.lblMainPubTime.TabIndex = 1;
            this.lblMainPubTime.Text = "发布时间:";
            // 
            // lblMainModNo
            // 
            this.lblMainModNo.AutoSize = true;
            this.lblMainModNo.Location = new System.Drawing.Point(81, 137);
            this.lblMainModNo.Name = "lblMainModNo";
            this.lblMainModNo.Size = new System.Drawing.Size(47, 12);
            this.lblMainModNo.TabIndex = 1;
            this.lblMainModNo.Text = "修订号:";
            // 
            // lblEditorTitle
            // 
            this.lblEditorTitle.AutoSize = true;
            this.lblEditorTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblEditorTitle.Location = new System.Drawing.Point(12, 161);
            this.lblEditorTitle.Name = "lblEditorTitle";
            this.lblEditorTitle.Size = new System.Drawing.Size(68, 16);
            this.lblEditorTitle.TabIndex = 1;
            this.lblEditorTitle.Text = "编辑器:";
            // 
            // lblEditorVersion
            // 
            this.lblEditorVersion.AutoSize = true;
            this.lblEditorVersion.Location = new System.Drawing.Point(69, 190);
            this.lblEditorVersion.Name = "lblEditorVersion";
            this.lblEditorVersion.Size = new System.Drawing.Size(59, 12);
            this.lblEditorVersion.TabIndex = 1;
            this.lblEditorVersion.Text = "程序版本:";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(376, 216);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "确 定(&O)";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // lblRight
            // 
            this.lblRight.AutoSize = true;
            this.lblRight.Location = new System.Drawing.Point(69, 37);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(155, 12);
            this.lblRight.TabIndex = 3;
            this.lblRight.Text = "版权所有(c)2008 example.inc";
            // 
            // lblRightTitle
            // 
            this.lblRightTitle.AutoSize = true;
            this.lblRightTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRightTitle.Location = new System.Drawing.Point(29, 9);
            this.lblRightTitle.Name = "lblRightTitle";
            this.lblRightTitle.Size = new System.Drawing.Size(51, 16);
            this.lblRightTitle.TabIndex = 0;
            this.lblRightTitle.Text = "版权:";
            // 
            // afa
            // 
            this.afa.Enabled = true;
            this.afa.Location = new System.Drawing.Point(299, 25);
            this.afa.Name = "afa";
            this.afa.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("afa.OcxState")));
            this.afa.Size = new System.Drawing.Size(142, 102);
            this.afa.TabIndex = 4;
            this.afa.Visible = false;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 251);
            this.Controls.Add(this.afa);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblEditorVersion);
            this.Controls.Add(this.lblEditorTitle);
            this.Controls.Add(this.lblMainModNo);
            this.Controls.Add(this.lblMainPubTime);
            this.Controls.Add(this.lblMainVersion);
            this.Controls.Add(this.lblRightTitle);
            this.Controls.Add(this.lblMainTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAbout_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.afa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMainTitle;
        private System.Windows.Forms.Label lblMainVersion;
        private System.Windows.Forms.Label lblMainPubTime;
        private System.Windows.Forms.Label lblMainModNo;
        private System.Windows.Forms.Label lblEditorTitle;
        private System.Windows.Forms.Label lblEditorVersion;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblRightTitle;
        private AxEvneTro.AxforApplication afa;
    }
}
