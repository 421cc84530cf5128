namespace TALSALIA.COMMON
{
    partial class frmCreateNewSQXX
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
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFMMC = new System.Windows.Forms.TextBox();
            this.cmbSQLX = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbSQH = new System.Windows.Forms.ComboBox();
            this.txtSQH = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQH.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "申请类型:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "发明名称:";
            // 
            // txtFMMC
            // 
            this.txtFMMC.Location = new System.Drawing.Point(114, 86);
            this.txtFMMC.Name = "txtFMMC";
            this.txtFMMC.Size = new System.Drawing.Size(164, 21);
            this.txtFMMC.TabIndex = 3;
            // 
            // cmbSQLX
            // 
            this.cmbSQLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQLX.FormattingEnabled = true;
            this.cmbSQLX.Items.AddRange(new object[] {
            "普通申请发明",
            "普通申请新型",
            "普通申请外观",
            "PCT申请发明",
            "PCT申请新型"});
            this.cmbSQLX.Location = new System.Drawing.Point(114, 8);
            this.cmbSQLX.Name = "cmbSQLX";
            this.cmbSQLX.Size = new System.Drawing.Size(164, 20);
            this.cmbSQLX.TabIndex = 0;
            this.cmbSQLX.SelectedIndexChanged += new System.EventHandler(this.cmbSQLX_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(41, 134);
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
            this.btnCancel.Location = new System.Drawing.Point(161, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cmbSQH
            // 
            this.cmbSQH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQH.FormattingEnabled = true;
            this.cmbSQH.Items.AddRange(new object[] {
            "申请号",
            "国际申请号",
            "委内编号"});
            this.cmbSQH.Location = new System.Drawing.Point(18, 45);
            this.cmbSQH.Name = "cmbSQH";
            this.cmbSQH.Size = new System.Drawing.Size(80, 20);
            this.cmbSQH.TabIndex = 2;
            this.cmbSQH.SelectedIndexChanged += new System.EventHandler(this.cmbSQH_SelectedIndexChanged);
            // 
            // txtSQH
            // 
            this.txtSQH.Location = new System.Drawing.Point(114, 45);
            this.txtSQH.Name = "txtSQH";
            this.txtSQH.Properties.Mask.BeepOnError = true;
            this.txtSQH.Properties.Mask.EditMask = "P\\CT\\/LLCCCC\\/CCCCCC";
            this.txtSQH.Properties.Mask.IgnoreMaskBlank = false;
            this.txtSQH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtSQH.Properties.Mask.ShowPlaceHolders = false;
            this.txtSQH.Size = new System.Drawing.Size(164, 21);
            this.txtSQH.TabIndex = 6;
            // 
            // frmCreateNewSQXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 185);
            this.Controls.Add(this.txtSQH);
            this.Controls.Add(this.cmbSQH);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbSQLX);
            this.Controls.Add(this.txtFMMC);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateNewSQXX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "创建新申请信息";
            this.Load += new System.EventHandler(this.frmCreateNewSQXX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtSQH.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFMMC;
        private System.Windows.Forms.ComboBox cmbSQLX;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbSQH;
        private DevExpress.XtraEditors.TextEdit txtSQH;
    }
}
