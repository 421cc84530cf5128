namespace TALSALIA.COMMON
{
    partial class frmDelegateInfo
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
            this.lblCompany = new System.Windows.Forms.Label();
            this.lvPerson = new System.Windows.Forms.ListView();
            this.chXM = new System.Windows.Forms.ColumnHeader();
            this.chGZZH = new System.Windows.Forms.ColumnHeader();
            this.chDH = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(12, 12);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(59, 12);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "代理机构:";
            // 
            // lvPerson
            // 
            this.lvPerson.CheckBoxes = true;
            this.lvPerson.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chXM,
            this.chGZZH,
            this.chDH});
            this.lvPerson.FullRowSelect = true;
            this.lvPerson.GridLines = true;
            this.lvPerson.Location = new System.Drawing.Point(12, 34);
            this.lvPerson.Name = "lvPerson";
            this.lvPerson.Size = new System.Drawing.Size(420, 200);
            this.lvPerson.TabIndex = 1;
            this.lvPerson.UseCompatibleStateImageBehavior = false;
            this.lvPerson.View = System.Windows.Forms.View.Details;
            // 
            // chXM
            // 
            this.chXM.Text = "姓名";
            this.chXM.Width = 130;
            // 
            // chGZZH
            // 
            this.chGZZH.Text = "执业证号";
            this.chGZZH.Width = 150;
            // 
            // chDH
            // 
            this.chDH.Text = "电话";
            this.chDH.Width = 120;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(276, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确 定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(357, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDelegateInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 279);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvPerson);
            this.Controls.Add(this.lblCompany);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDelegateInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入代理人";
            this.Load += new System.EventHandler(this.frmDelegateInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.ListView lvPerson;
        private System.Windows.Forms.ColumnHeader chXM;
        private System.Windows.Forms.ColumnHeader chGZZH;
        private System.Windows.Forms.ColumnHeader chDH;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
