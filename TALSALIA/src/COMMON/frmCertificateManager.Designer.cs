namespace TALSALIA.COMMON
{
    partial class frmCertificateManager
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
            this.lvCert = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chValidTo = new System.Windows.Forms.ColumnHeader();
            this.chDefault = new System.Windows.Forms.ColumnHeader();
            this.lvInfo = new System.Windows.Forms.ListView();
            this.chItem = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvCert
            // 
            this.lvCert.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chValidTo,
            this.chDefault});
            this.lvCert.FullRowSelect = true;
            this.lvCert.GridLines = true;
            this.lvCert.HideSelection = false;
            this.lvCert.Location = new System.Drawing.Point(12, 12);
            this.lvCert.MultiSelect = false;
            this.lvCert.Name = "lvCert";
            this.lvCert.Size = new System.Drawing.Size(520, 150);
            this.lvCert.TabIndex = 0;
            this.lvCert.UseCompatibleStateImageBehavior = false;
            this.lvCert.View = System.Windows.Forms.View.Details;
            this.lvCert.SelectedIndexChanged += new System.EventHandler(this.lvCert_SelectedIndexChanged);
            // 
            // chName
            // 
            this.chName.Text = "证书名称";
            this.chName.Width = 300;
            // 
            // chValidTo
            // 
            this.chValidTo.Text = "有效期至";
            this.chValidTo.Width = 120;
            // 
            // chDefault
            // 
            this.chDefault.Text = "默认";
            this.chDefault.Width = 60;
            // 
            // lvInfo
            // 
            this.lvInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chItem,
            this.chValue});
            this.lvInfo.FullRowSelect = true;
            this.lvInfo.GridLines = true;
            this.lvInfo.Location = new System.Drawing.Point(12, 170);
            this.lvInfo.Name = "lvInfo";
            this.lvInfo.Size = new System.Drawing.Size(520, 150);
            this.lvInfo.TabIndex = 1;
            this.lvInfo.UseCompatibleStateImageBehavior = false;
            this.lvInfo.View = System.Windows.Forms.View.Details;
            // 
            // chItem
            // 
            this.chItem.Text = "项目";
            this.chItem.Width = 120;
            // 
            // chValue
            // 
            this.chValue.Text = "值";
            this.chValue.Width = 380;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(346, 328);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(105, 23);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Text = "设为默认证书";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(457, 328);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关 闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 362);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(544, 22);
            this.ssStatus.TabIndex = 4;
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // frmCertificateManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(544, 384);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.lvInfo);
            this.Controls.Add(this.lvCert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCertificateManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "证书管理";
            this.Load += new System.EventHandler(this.frmCertificateManager_Load);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvCert;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chValidTo;
        private System.Windows.Forms.ColumnHeader chDefault;
        private System.Windows.Forms.ListView lvInfo;
        private System.Windows.Forms.ColumnHeader chItem;
        private System.Windows.Forms.ColumnHeader chValue;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.StatusStrip ssStatus;
    }
}
