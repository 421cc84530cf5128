namespace TALSALIA.COMMON
{
    partial class frmPreComputeProperty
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
            this.cbIsUsed = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCostType = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudConditions = new System.Windows.Forms.NumericUpDown();
            this.lblUnit = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudFMCost = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudXXCost = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudWGCost = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFMCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXXCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWGCost)).BeginInit();
            this.SuspendLayout();
            // 
            // cbIsUsed
            // 
            this.cbIsUsed.AutoSize = true;
            this.cbIsUsed.Location = new System.Drawing.Point(110, 16);
            this.cbIsUsed.Name = "cbIsUsed";
            this.cbIsUsed.Size = new System.Drawing.Size(48, 16);
            this.cbIsUsed.TabIndex = 0;
            this.cbIsUsed.Text = "启用";
            this.cbIsUsed.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "费用类型:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCostType
            // 
            this.txtCostType.Location = new System.Drawing.Point(110, 46);
            this.txtCostType.Name = "txtCostType";
            this.txtCostType.ReadOnly = true;
            this.txtCostType.Size = new System.Drawing.Size(150, 21);
            this.txtCostType.TabIndex = 2;
            this.txtCostType.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "计算条件: 大于";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudConditions
            // 
            this.nudConditions.Location = new System.Drawing.Point(110, 76);
            this.nudConditions.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudConditions.Name = "nudConditions";
            this.nudConditions.Size = new System.Drawing.Size(100, 21);
            this.nudConditions.TabIndex = 4;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(216, 80);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(0, 12);
            this.lblUnit.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 21);
            this.label3.TabIndex = 6;
            this.label3.Text = "发明:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudFMCost
            // 
            this.nudFMCost.Location = new System.Drawing.Point(110, 106);
            this.nudFMCost.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudFMCost.Name = "nudFMCost";
            this.nudFMCost.Size = new System.Drawing.Size(100, 21);
            this.nudFMCost.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 21);
            this.label4.TabIndex = 8;
            this.label4.Text = "实用新型:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudXXCost
            // 
            this.nudXXCost.Location = new System.Drawing.Point(110, 136);
            this.nudXXCost.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudXXCost.Name = "nudXXCost";
            this.nudXXCost.Size = new System.Drawing.Size(100, 21);
            this.nudXXCost.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 21);
            this.label5.TabIndex = 10;
            this.label5.Text = "外观设计:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudWGCost
            // 
            this.nudWGCost.Location = new System.Drawing.Point(110, 166);
            this.nudWGCost.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudWGCost.Name = "nudWGCost";
            this.nudWGCost.Size = new System.Drawing.Size(100, 21);
            this.nudWGCost.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确 定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(185, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmPreComputeProperty
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 240);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nudWGCost);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudXXCost);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudFMCost);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.nudConditions);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCostType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbIsUsed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreComputeProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "费用预算";
            this.Load += new System.EventHandler(this.frmPreComputeProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFMCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXXCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWGCost)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox cbIsUsed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCostType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudConditions;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudFMCost;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudXXCost;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudWGCost;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
