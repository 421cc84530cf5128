namespace TALSALIA.COMMON
{
    partial class frmRenameString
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
            this.lblOrigin = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.txtOrigin = new System.Windows.Forms.TextBox();
            this.txtNew = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOrigin
            // 
            this.lblOrigin.Location = new System.Drawing.Point(12, 14);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(90, 21);
            this.lblOrigin.TabIndex = 0;
            this.lblOrigin.Text = "原名称:";
            this.lblOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNew
            // 
            this.lblNew.Location = new System.Drawing.Point(12, 47);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(90, 21);
            this.lblNew.TabIndex = 2;
            this.lblNew.Text = "新名称:";
            this.lblNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOrigin
            // 
            this.txtOrigin.Location = new System.Drawing.Point(108, 14);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.ReadOnly = true;
            this.txtOrigin.Size = new System.Drawing.Size(280, 21);
            this.txtOrigin.TabIndex = 1;
            this.txtOrigin.TabStop = false;
            // 
            // txtNew
            // 
            this.txtNew.Location = new System.Drawing.Point(108, 47);
            this.txtNew.Name = "txtNew";
            this.txtNew.Size = new System.Drawing.Size(280, 21);
            this.txtNew.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确 定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmRenameString
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 121);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.txtOrigin);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblOrigin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRenameString";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblOrigin;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.TextBox txtOrigin;
        private System.Windows.Forms.TextBox txtNew;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
