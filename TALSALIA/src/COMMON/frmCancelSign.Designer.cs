namespace TALSALIA.COMMON
{
    partial class frmCancelSign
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
            this.gbAJList = new System.Windows.Forms.GroupBox();
            this.lvAJList = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnCancelSign = new System.Windows.Forms.Button();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbAJList.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAJList
            // 
            this.gbAJList.Controls.Add(this.lvAJList);
            this.gbAJList.Location = new System.Drawing.Point(24, 12);
            this.gbAJList.Name = "gbAJList";
            this.gbAJList.Size = new System.Drawing.Size(679, 195);
            this.gbAJList.TabIndex = 1;
            this.gbAJList.TabStop = false;
            this.gbAJList.Text = "待撤销案卷";
            // 
            // lvAJList
            // 
            this.lvAJList.CheckBoxes = true;
            this.lvAJList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2});
            this.lvAJList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAJList.FullRowSelect = true;
            this.lvAJList.Location = new System.Drawing.Point(3, 17);
            this.lvAJList.Name = "lvAJList";
            this.lvAJList.ShowItemToolTips = true;
            this.lvAJList.Size = new System.Drawing.Size(673, 175);
            this.lvAJList.TabIndex = 0;
            this.lvAJList.UseCompatibleStateImageBehavior = false;
            this.lvAJList.View = System.Windows.Forms.View.Details;
            this.lvAJList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvAJList_ItemChecked);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "状态";
            this.columnHeader3.Width = 85;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "案卷名称";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "备注";
            this.columnHeader2.Width = 375;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(383, 236);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "退  出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnCancelSign
            // 
            this.btnCancelSign.Location = new System.Drawing.Point(208, 236);
            this.btnCancelSign.Name = "btnCancelSign";
            this.btnCancelSign.Size = new System.Drawing.Size(75, 23);
            this.btnCancelSign.TabIndex = 6;
            this.btnCancelSign.Text = "撤销签名";
            this.btnCancelSign.UseVisualStyleBackColor = true;
            this.btnCancelSign.Click += new System.EventHandler(this.btnCancelSign_Click);
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 273);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(713, 22);
            this.ssStatus.SizingGrip = false;
            this.ssStatus.TabIndex = 8;
            this.ssStatus.Text = "ssStatus";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(698, 17);
            this.tsslStatus.Spring = true;
            this.tsslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmCancelSign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 295);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCancelSign);
            this.Controls.Add(this.gbAJList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmCancelSign";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "撤销签名";
            this.Load += new System.EventHandler(this.frmCancelSign_Load);
            this.gbAJList.ResumeLayout(false);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbAJList;
        private System.Windows.Forms.ListView lvAJList;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnCancelSign;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
    }
}
