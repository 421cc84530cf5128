namespace TALSALIA.COMMON
{
    partial class frmGWTBImport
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileRoot = new System.Windows.Forms.TextBox();
            this.lvTZS = new System.Windows.Forms.ListView();
            this.chTZSMC = new System.Windows.Forms.ColumnHeader();
            this.chFMMC = new System.Windows.Forms.ColumnHeader();
            this.chFWXLH = new System.Windows.Forms.ColumnHeader();
            this.chFWRQ = new System.Windows.Forms.ColumnHeader();
            this.chDCZT = new System.Windows.Forms.ColumnHeader();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "存放目录:";
            // 
            // txtFileRoot
            // 
            this.txtFileRoot.Location = new System.Drawing.Point(76, 12);
            this.txtFileRoot.Name = "txtFileRoot";
            this.txtFileRoot.ReadOnly = true;
            this.txtFileRoot.Size = new System.Drawing.Size(596, 21);
            this.txtFileRoot.TabIndex = 1;
            this.txtFileRoot.TabStop = false;
            // 
            // lvTZS
            // 
            this.lvTZS.CheckBoxes = true;
            this.lvTZS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTZSMC,
            this.chFMMC,
            this.chFWXLH,
            this.chFWRQ,
            this.chDCZT});
            this.lvTZS.FullRowSelect = true;
            this.lvTZS.GridLines = true;
            this.lvTZS.Location = new System.Drawing.Point(12, 42);
            this.lvTZS.Name = "lvTZS";
            this.lvTZS.Size = new System.Drawing.Size(660, 300);
            this.lvTZS.TabIndex = 2;
            this.lvTZS.UseCompatibleStateImageBehavior = false;
            this.lvTZS.View = System.Windows.Forms.View.Details;
            // 
            // chTZSMC
            // 
            this.chTZSMC.Text = "通知书名称";
            this.chTZSMC.Width = 180;
            // 
            // chFMMC
            // 
            this.chFMMC.Text = "发明名称";
            this.chFMMC.Width = 200;
            // 
            // chFWXLH
            // 
            this.chFWXLH.Text = "发文序列号";
            this.chFWXLH.Width = 110;
            // 
            // chFWRQ
            // 
            this.chFWRQ.Text = "发文日期";
            this.chFWRQ.Width = 80;
            // 
            // chDCZT
            // 
            this.chDCZT.Text = "状态";
            this.chDCZT.Width = 60;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(516, 352);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "导 入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(597, 352);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关 闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmGWTBImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(684, 387);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lvTZS);
            this.Controls.Add(this.txtFileRoot);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGWTBImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知书接口";
            this.Load += new System.EventHandler(this.frmGWTBImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileRoot;
        private System.Windows.Forms.ListView lvTZS;
        private System.Windows.Forms.ColumnHeader chTZSMC;
        private System.Windows.Forms.ColumnHeader chFMMC;
        private System.Windows.Forms.ColumnHeader chFWXLH;
        private System.Windows.Forms.ColumnHeader chFWRQ;
        private System.Windows.Forms.ColumnHeader chDCZT;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnClose;
    }
}
