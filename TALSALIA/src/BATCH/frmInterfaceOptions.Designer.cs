namespace TALSALIA.BATCH
{
    partial class frmInterfaceOptions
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
            this.groupBoxGWTB = new System.Windows.Forms.GroupBox();
            this.btnStorePath = new System.Windows.Forms.Button();
            this.txtStorePath = new System.Windows.Forms.TextBox();
            this.lblStorePath = new System.Windows.Forms.Label();
            this.groupBoxSJJHQ = new System.Windows.Forms.GroupBox();
            this.txtPWD = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.txtServerAddress = new System.Windows.Forms.TextBox();
            this.lblDBName = new System.Windows.Forms.Label();
            this.lblPWD = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblServerAddress = new System.Windows.Forms.Label();
            this.fbdStorePath = new System.Windows.Forms.FolderBrowserDialog();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxGWTB.SuspendLayout();
            this.groupBoxSJJHQ.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxGWTB
            // 
            this.groupBoxGWTB.Controls.Add(this.btnStorePath);
            this.groupBoxGWTB.Controls.Add(this.txtStorePath);
            this.groupBoxGWTB.Controls.Add(this.lblStorePath);
            this.groupBoxGWTB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxGWTB.Location = new System.Drawing.Point(12, 34);
            this.groupBoxGWTB.Name = "groupBoxGWTB";
            this.groupBoxGWTB.Size = new System.Drawing.Size(479, 80);
            this.groupBoxGWTB.TabIndex = 0;
            this.groupBoxGWTB.TabStop = false;
            this.groupBoxGWTB.Text = "官文同步";
            // 
            // btnStorePath
            // 
            this.btnStorePath.Location = new System.Drawing.Point(408, 35);
            this.btnStorePath.Name = "btnStorePath";
            this.btnStorePath.Size = new System.Drawing.Size(39, 23);
            this.btnStorePath.TabIndex = 1;
            this.btnStorePath.Text = "...";
            this.btnStorePath.UseVisualStyleBackColor = true;
            this.btnStorePath.Click += new System.EventHandler(this.btnStorePath_Click);
            // 
            // txtStorePath
            // 
            this.txtStorePath.Location = new System.Drawing.Point(90, 35);
            this.txtStorePath.Name = "txtStorePath";
            this.txtStorePath.Size = new System.Drawing.Size(312, 21);
            this.txtStorePath.TabIndex = 0;
            // 
            // lblStorePath
            // 
            this.lblStorePath.AutoSize = true;
            this.lblStorePath.Location = new System.Drawing.Point(25, 35);
            this.lblStorePath.Name = "lblStorePath";
            this.lblStorePath.Size = new System.Drawing.Size(59, 12);
            this.lblStorePath.TabIndex = 0;
            this.lblStorePath.Text = "存放目录:";
            // 
            // groupBoxSJJHQ
            // 
            this.groupBoxSJJHQ.Controls.Add(this.txtPWD);
            this.groupBoxSJJHQ.Controls.Add(this.txtUserName);
            this.groupBoxSJJHQ.Controls.Add(this.txtDBName);
            this.groupBoxSJJHQ.Controls.Add(this.txtServerAddress);
            this.groupBoxSJJHQ.Controls.Add(this.lblDBName);
            this.groupBoxSJJHQ.Controls.Add(this.lblPWD);
            this.groupBoxSJJHQ.Controls.Add(this.lblUserName);
            this.groupBoxSJJHQ.Controls.Add(this.lblServerAddress);
            this.groupBoxSJJHQ.Location = new System.Drawing.Point(12, 136);
            this.groupBoxSJJHQ.Name = "groupBoxSJJHQ";
            this.groupBoxSJJHQ.Size = new System.Drawing.Size(479, 156);
            this.groupBoxSJJHQ.TabIndex = 0;
            this.groupBoxSJJHQ.TabStop = false;
            this.groupBoxSJJHQ.Text = "数据交换区";
            // 
            // txtPWD
            // 
            this.txtPWD.Location = new System.Drawing.Point(90, 114);
            this.txtPWD.Name = "txtPWD";
            this.txtPWD.PasswordChar = '*';
            this.txtPWD.Size = new System.Drawing.Size(357, 21);
            this.txtPWD.TabIndex = 5;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(90, 85);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(357, 21);
            this.txtUserName.TabIndex = 4;
            // 
            // txtDBName
            // 
            this.txtDBName.Location = new System.Drawing.Point(90, 53);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new System.Drawing.Size(357, 21);
            this.txtDBName.TabIndex = 3;
            // 
            // txtServerAddress
            // 
            this.txtServerAddress.Location = new System.Drawing.Point(90, 24);
            this.txtServerAddress.Name = "txtServerAddress";
            this.txtServerAddress.Size = new System.Drawing.Size(357, 21);
            this.txtServerAddress.TabIndex = 2;
            // 
            // lblDBName
            // 
            this.lblDBName.AutoSize = true;
            this.lblDBName.Location = new System.Drawing.Point(13, 56);
            this.lblDBName.Name = "lblDBName";
            this.lblDBName.Size = new System.Drawing.Size(71, 12);
            this.lblDBName.TabIndex = 0;
            this.lblDBName.Text = "数据库名称:";
            // 
            // lblPWD
            // 
            this.lblPWD.AutoSize = true;
            this.lblPWD.Location = new System.Drawing.Point(49, 117);
            this.lblPWD.Name = "lblPWD";
            this.lblPWD.Size = new System.Drawing.Size(35, 12);
            this.lblPWD.TabIndex = 0;
            this.lblPWD.Text = "密码:";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(37, 85);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(47, 12);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名:";
            // 
            // lblServerAddress
            // 
            this.lblServerAddress.AutoSize = true;
            this.lblServerAddress.Location = new System.Drawing.Point(13, 27);
            this.lblServerAddress.Name = "lblServerAddress";
            this.lblServerAddress.Size = new System.Drawing.Size(71, 12);
            this.lblServerAddress.TabIndex = 0;
            this.lblServerAddress.Text = "服务器地址:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(312, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "退出";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmInterfaceOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 350);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxSJJHQ);
            this.Controls.Add(this.groupBoxGWTB);
            this.MaximizeBox = false;
            this.Name = "frmInterfaceOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接口配置";
            this.groupBoxGWTB.ResumeLayout(false);
            this.groupBoxGWTB.PerformLayout();
            this.groupBoxSJJHQ.ResumeLayout(false);
            this.groupBoxSJJHQ.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxGWTB;
        private System.Windows.Forms.GroupBox groupBoxSJJHQ;
        private System.Windows.Forms.Label lblStorePath;
        private System.Windows.Forms.Label lblDBName;
        private System.Windows.Forms.Label lblPWD;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblServerAddress;
        private System.Windows.Forms.TextBox txtPWD;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtDBName;
        private System.Windows.Forms.TextBox txtServerAddress;
        private System.Windows.Forms.FolderBrowserDialog fbdStorePath;
        private System.Windows.Forms.TextBox txtStorePath;
        private System.Windows.Forms.Button btnStorePath;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
