namespace TALSALIA.MID
{
    partial class frmSelectBGDM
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
            this.cbSQLX = new System.Windows.Forms.ComboBox();
            this.lvBGDM = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.Text = "申请类型：";
            // 
            // cbSQLX
            // 
            this.cbSQLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSQLX.Items.AddRange(new object[] {
            "发明专利",
            "实用新型",
            "外观设计",
            "PCT发明",
            "PCT实用新型",
            "复审",
            "无效"});
            this.cbSQLX.Location = new System.Drawing.Point(77, 11);
            this.cbSQLX.Name = "cbSQLX";
            this.cbSQLX.Size = new System.Drawing.Size(160, 20);
            this.cbSQLX.TabIndex = 0;
            this.cbSQLX.SelectedIndexChanged += new System.EventHandler(this.cbSQLX_SelectedIndexChanged);
            // 
            // lvBGDM
            // 
            this.lvBGDM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvBGDM.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvBGDM.FullRowSelect = true;
            this.lvBGDM.HideSelection = false;
            this.lvBGDM.Location = new System.Drawing.Point(12, 40);
            this.lvBGDM.MultiSelect = false;
            this.lvBGDM.Name = "lvBGDM";
            this.lvBGDM.Size = new System.Drawing.Size(360, 250);
            this.lvBGDM.TabIndex = 1;
            this.lvBGDM.UseCompatibleStateImageBehavior = false;
            this.lvBGDM.View = System.Windows.Forms.View.Details;
            this.lvBGDM.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBGDM_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "表格名称";
            this.columnHeader1.Width = 240;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "表格代码";
            this.columnHeader2.Width = 90;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(216, 299);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 299);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSelectBGDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 331);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSQLX);
            this.Controls.Add(this.lvBGDM);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectBGDM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择表格";
            this.Load += new System.EventHandler(this.frmSelectBGDM_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbSQLX;
        private System.Windows.Forms.ListView lvBGDM;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
