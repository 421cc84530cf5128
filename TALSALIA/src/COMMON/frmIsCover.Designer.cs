namespace TALSALIA.COMMON
{
    partial class frmIsCover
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
            this.btnCover = new System.Windows.Forms.Button();
            this.btnUncover = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.clbIsCover = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // btnCover
            // 
            this.btnCover.Location = new System.Drawing.Point(388, 212);
            this.btnCover.Name = "btnCover";
            this.btnCover.Size = new System.Drawing.Size(75, 23);
            this.btnCover.TabIndex = 0;
            this.btnCover.Text = "覆盖";
            this.btnCover.UseVisualStyleBackColor = true;
            this.btnCover.Click += new System.EventHandler(this.btnCover_Click);
            // 
            // btnUncover
            // 
            this.btnUncover.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUncover.Location = new System.Drawing.Point(505, 212);
            this.btnUncover.Name = "btnUncover";
            this.btnUncover.Size = new System.Drawing.Size(75, 23);
            this.btnUncover.TabIndex = 1;
            this.btnUncover.Text = "取消";
            this.btnUncover.UseVisualStyleBackColor = true;
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Location = new System.Drawing.Point(23, 212);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(75, 23);
            this.btnAllSelect.TabIndex = 2;
            this.btnAllSelect.Text = "全选";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // clbIsCover
            // 
            this.clbIsCover.FormattingEnabled = true;
            this.clbIsCover.Location = new System.Drawing.Point(1, 1);
            this.clbIsCover.Name = "clbIsCover";
            this.clbIsCover.Size = new System.Drawing.Size(601, 196);
            this.clbIsCover.TabIndex = 3;
            // 
            // frmIsCover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 262);
            this.Controls.Add(this.clbIsCover);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.btnUncover);
            this.Controls.Add(this.btnCover);
            this.Name = "frmIsCover";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发现重复项是否覆盖";
            this.Load += new System.EventHandler(this.frmIsCover_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnCover;
        private System.Windows.Forms.Button btnUncover;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.CheckedListBox clbIsCover;
    }
}
