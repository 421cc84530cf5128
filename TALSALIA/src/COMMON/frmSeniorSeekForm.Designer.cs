namespace TALSALIA.COMMON
{
    partial class frmSeniorSeekForm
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
            this.tabSeek = new System.Windows.Forms.TabControl();
            this.tabGeneralSeek = new System.Windows.Forms.TabPage();
            this.flpSeekOption = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSQLX = new System.Windows.Forms.Panel();
            this.cmbSQLX = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFMMC = new System.Windows.Forms.Panel();
            this.txtFMMC = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlSQH = new System.Windows.Forms.Panel();
            this.txtSQH = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlAJH = new System.Windows.Forms.Panel();
            this.txtAJH = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlAJMC = new System.Windows.Forms.Panel();
            this.txtAJMC = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlTZSMC = new System.Windows.Forms.Panel();
            this.txtTZSMC = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlZCDM = new System.Windows.Forms.Panel();
            this.txtZCDM = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlPCTSQH = new System.Windows.Forms.Panel();
            this.textPCTSQH = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnGeneralCancel = new System.Windows.Forms.Button();
            this.btnGeneralOK = new System.Windows.Forms.Button();
            this.tabSeniorSeek = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbUseFilterDate = new System.Windows.Forms.CheckBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.tabSeek.SuspendLayout();
            this.tabGeneralSeek.SuspendLayout();
            this.flpSeekOption.SuspendLayout();
            this.pnlSQLX.SuspendLayout();
            this.pnlFMMC.SuspendLayout();
            this.pnlSQH.SuspendLayout();
            this.pnlAJH.SuspendLayout();
            this.pnlAJMC.SuspendLayout();
            this.pnlTZSMC.SuspendLayout();
            this.pnlZCDM.SuspendLayout();
            this.pnlPCTSQH.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSeek
            // 
            this.tabSeek.Controls.Add(this.tabGeneralSeek);
            this.tabSeek.Controls.Add(this.tabSeniorSeek);
            this.tabSeek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSeek.Location = new System.Drawing.Point(0, 0);
            this.tabSeek.Name = "tabSeek";
            this.tabSeek.SelectedIndex = 0;
            this.tabSeek.Size = new System.Drawing.Size(502, 273);
            this.tabSeek.TabIndex = 0;
            // 
            // tabGeneralSeek
            // 
            this.tabGeneralSeek.Controls.Add(this.flpSeekOption);
            this.tabGeneralSeek.Controls.Add(this.btnGeneralCancel);
            this.tabGeneralSeek.Controls.Add(this.btnGeneralOK);
            this.tabGeneralSeek.Location = new System.Drawing.Point(4, 21);
            this.tabGeneralSeek.Name = "tabGeneralSeek";
            this.tabGeneralSeek.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneralSeek.Size = new System.Drawing.Size(494, 248);
            this.tabGeneralSeek.TabIndex = 0;
            this.tabGeneralSeek.Text = "通用搜索";
            this.tabGeneralSeek.UseVisualStyleBackColor = true;
            // 
            // flpSeekOption
            // 
            this.flpSeekOption.AutoScroll = true;
            this.flpSeekOption.Controls.Add(this.pnlSQLX);
            this.flpSeekOption.Controls.Add(this.pnlFMMC);
            this.flpSeekOption.Controls.Add(this.pnlSQH);
            this.flpSeekOption.Controls.Add(this.pnlAJH);
            this.flpSeekOption.Controls.Add(this.pnlAJMC);
            this.flpSeekOption.Controls.Add(this.pnlTZSMC);
            this.flpSeekOption.Controls.Add(this.pnlZCDM);
            this.flpSeekOption.Controls.Add(this.pnlPCTSQH);
            this.flpSeekOption.Controls.Add(this.panel1);
            this.flpSeekOption.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpSeekOption.Location = new System.Drawing.Point(6, 10);
            this.flpSeekOption.Name = "flpSeekOption";
            this.flpSeekOption.Size = new System.Drawing.Size(399, 235);
            this.flpSeekOption.TabIndex = 21;
            this.flpSeekOption.WrapContents = false;
            // 
            // pnlSQLX
            // 
            this.pnlSQLX.Controls.Add(this.cmbSQLX);
            this.pnlSQLX.Controls.Add(this.label1);
            this.pnlSQLX.Location = new System.Drawing.Point(3, 3);
            this.pnlSQLX.Name = "pnlSQLX";
            this.pnlSQLX.Size = new System.Drawing.Size(365, 26);
            this.pnlSQLX.TabIndex = 20;
            // 
            // cmbSQLX
            // 
            this.cmbSQLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQLX.FormattingEnabled = true;
            this.cmbSQLX.Items.AddRange(new object[] {
            "--所有--",
            "普通申请发明",
            "普通申请新型",
            "普通申请外观",
            "PCT申请发明",
            "PCT申请新型",
            "复审",
            "无效"});
            this.cmbSQLX.Location = new System.Drawing.Point(74, 3);
            this.cmbSQLX.Name = "cmbSQLX";
            this.cmbSQLX.Size = new System.Drawing.Size(288, 20);
            this.cmbSQLX.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "申请类型:";
            // 
            // pnlFMMC
            // 
            this.pnlFMMC.Controls.Add(this.txtFMMC);
            this.pnlFMMC.Controls.Add(this.label2);
            this.pnlFMMC.Location = new System.Drawing.Point(3, 35);
            this.pnlFMMC.Name = "pnlFMMC";
            this.pnlFMMC.Size = new System.Drawing.Size(365, 26);
            this.pnlFMMC.TabIndex = 22;
            // 
            // txtFMMC
            // 
            this.txtFMMC.Location = new System.Drawing.Point(74, 2);
            this.txtFMMC.Name = "txtFMMC";
            this.txtFMMC.Size = new System.Drawing.Size(288, 21);
            this.txtFMMC.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "发明名称:";
            // 
            // pnlSQH
            // 
            this.pnlSQH.Controls.Add(this.txtSQH);
            this.pnlSQH.Controls.Add(this.label3);
            this.pnlSQH.Location = new System.Drawing.Point(3, 67);
            this.pnlSQH.Name = "pnlSQH";
            this.pnlSQH.Size = new System.Drawing.Size(365, 26);
            this.pnlSQH.TabIndex = 23;
            // 
            // txtSQH
            // 
            this.txtSQH.Location = new System.Drawing.Point(74, 2);
            this.txtSQH.Name = "txtSQH";
            this.txtSQH.Size = new System.Drawing.Size(288, 21);
            this.txtSQH.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "申请号:";
            // 
            // pnlAJH
            // 
            this.pnlAJH.Controls.Add(this.txtAJH);
            this.pnlAJH.Controls.Add(this.label7);
            this.pnlAJH.Location = new System.Drawing.Point(3, 99);
            this.pnlAJH.Name = "pnlAJH";
            this.pnlAJH.Size = new System.Drawing.Size(365, 26);
            this.pnlAJH.TabIndex = 26;
            // 
            // txtAJH
            // 
            this.txtAJH.Location = new System.Drawing.Point(74, 0);
            this.txtAJH.Name = "txtAJH";
            this.txtAJH.Size = new System.Drawing.Size(288, 21);
            this.txtAJH.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "案卷号:";
            // 
            // pnlAJMC
            // 
            this.pnlAJMC.Controls.Add(this.txtAJMC);
            this.pnlAJMC.Controls.Add(this.label4);
            this.pnlAJMC.Location = new System.Drawing.Point(3, 131);
            this.pnlAJMC.Name = "pnlAJMC";
            this.pnlAJMC.Size = new System.Drawing.Size(365, 26);
            this.pnlAJMC.TabIndex = 23;
            // 
            // txtAJMC
            // 
            this.txtAJMC.Location = new System.Drawing.Point(74, 0);
            this.txtAJMC.Name = "txtAJMC";
            this.txtAJMC.Size = new System.Drawing.Size(288, 21);
            this.txtAJMC.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "案卷名称:";
            // 
            // pnlTZSMC
            // 
            this.pnlTZSMC.Controls.Add(this.txtTZSMC);
            this.pnlTZSMC.Controls.Add(this.label5);
            this.pnlTZSMC.Location = new System.Drawing.Point(3, 163);
            this.pnlTZSMC.Name = "pnlTZSMC";
            this.pnlTZSMC.Size = new System.Drawing.Size(365, 26);
            this.pnlTZSMC.TabIndex = 24;
            // 
            // txtTZSMC
            // 
            this.txtTZSMC.Location = new System.Drawing.Point(74, 0);
            this.txtTZSMC.Name = "txtTZSMC";
            this.txtTZSMC.Size = new System.Drawing.Size(288, 21);
            this.txtTZSMC.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(-3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "通知书名称:";
            // 
            // pnlZCDM
            // 
            this.pnlZCDM.Controls.Add(this.txtZCDM);
            this.pnlZCDM.Controls.Add(this.label6);
            this.pnlZCDM.Location = new System.Drawing.Point(3, 195);
            this.pnlZCDM.Name = "pnlZCDM";
            this.pnlZCDM.Size = new System.Drawing.Size(365, 26);
            this.pnlZCDM.TabIndex = 25;
            // 
            // txtZCDM
            // 
            this.txtZCDM.Location = new System.Drawing.Point(74, 0);
            this.txtZCDM.Name = "txtZCDM";
            this.txtZCDM.Size = new System.Drawing.Size(288, 21);
            this.txtZCDM.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "注册代码:";
            // 
            // pnlPCTSQH
            // 
            this.pnlPCTSQH.Controls.Add(this.textPCTSQH);
            this.pnlPCTSQH.Controls.Add(this.label8);
            this.pnlPCTSQH.Location = new System.Drawing.Point(3, 227);
            this.pnlPCTSQH.Name = "pnlPCTSQH";
            this.pnlPCTSQH.Size = new System.Drawing.Size(365, 26);
            this.pnlPCTSQH.TabIndex = 23;
            // 
            // textPCTSQH
            // 
            this.textPCTSQH.Location = new System.Drawing.Point(74, 2);
            this.textPCTSQH.Name = "textPCTSQH";
            this.textPCTSQH.Size = new System.Drawing.Size(288, 21);
            this.textPCTSQH.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "PCT申请号:";
            // 
            // btnGeneralCancel
            // 
            this.btnGeneralCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnGeneralCancel.Location = new System.Drawing.Point(411, 43);
            this.btnGeneralCancel.Name = "btnGeneralCancel";
            this.btnGeneralCancel.Size = new System.Drawing.Size(75, 23);
            this.btnGeneralCancel.TabIndex = 3;
            this.btnGeneralCancel.Text = "取消(&C)";
            this.btnGeneralCancel.UseVisualStyleBackColor = true;
            // 
            // btnGeneralOK
            // 
            this.btnGeneralOK.Location = new System.Drawing.Point(411, 12);
            this.btnGeneralOK.Name = "btnGeneralOK";
            this.btnGeneralOK.Size = new System.Drawing.Size(75, 23);
            this.btnGeneralOK.TabIndex = 2;
            this.btnGeneralOK.Text = "确定(&O)";
            this.btnGeneralOK.UseVisualStyleBackColor = true;
            this.btnGeneralOK.Click += new System.EventHandler(this.btnGeneralOK_Click);
            // 
            // tabSeniorSeek
            // 
            this.tabSeniorSeek.Location = new System.Drawing.Point(4, 21);
            this.tabSeniorSeek.Name = "tabSeniorSeek";
            this.tabSeniorSeek.Padding = new System.Windows.Forms.Padding(3);
            this.tabSeniorSeek.Size = new System.Drawing.Size(494, 248);
            this.tabSeniorSeek.TabIndex = 1;
            this.tabSeniorSeek.Text = "高级搜索";
            this.tabSeniorSeek.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.dtpEndDate);
            this.panel1.Controls.Add(this.lblEndDate);
            this.panel1.Controls.Add(this.dtpStartDate);
            this.panel1.Controls.Add(this.lblStartDate);
            this.panel1.Controls.Add(this.cbUseFilterDate);
            this.panel1.Location = new System.Drawing.Point(3, 259);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(365, 26);
            this.panel1.TabIndex = 27;
            // 
            // cbUseFilterDate
            // 
            this.cbUseFilterDate.AutoSize = true;
            this.cbUseFilterDate.Location = new System.Drawing.Point(7, 6);
            this.cbUseFilterDate.Name = "cbUseFilterDate";
            this.cbUseFilterDate.Size = new System.Drawing.Size(72, 16);
            this.cbUseFilterDate.TabIndex = 2;
            this.cbUseFilterDate.Text = "创建时间";
            this.cbUseFilterDate.UseVisualStyleBackColor = true;
            this.cbUseFilterDate.CheckedChanged += new System.EventHandler(this.cbUseFilterDate_CheckedChanged);
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Enabled = false;
            this.lblStartDate.Location = new System.Drawing.Point(85, 6);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(35, 12);
            this.lblStartDate.TabIndex = 3;
            this.lblStartDate.Text = "起始:";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Enabled = false;
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new System.Drawing.Point(126, 2);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(94, 21);
            this.dtpStartDate.TabIndex = 4;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Enabled = false;
            this.lblEndDate.Location = new System.Drawing.Point(227, 6);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(35, 12);
            this.lblEndDate.TabIndex = 3;
            this.lblEndDate.Text = "结束:";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Enabled = false;
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndDate.Location = new System.Drawing.Point(268, 2);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(94, 21);
            this.dtpEndDate.TabIndex = 4;
            // 
            // frmSeniorSeekForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 273);
            this.Controls.Add(this.tabSeek);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeniorSeekForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级搜索";
            this.Load += new System.EventHandler(this.frmSeniorSeekForm_Load);
            this.tabSeek.ResumeLayout(false);
            this.tabGeneralSeek.ResumeLayout(false);
            this.flpSeekOption.ResumeLayout(false);
            this.pnlSQLX.ResumeLayout(false);
            this.pnlSQLX.PerformLayout();
            this.pnlFMMC.ResumeLayout(false);
            this.pnlFMMC.PerformLayout();
            this.pnlSQH.ResumeLayout(false);
            this.pnlSQH.PerformLayout();
            this.pnlAJH.ResumeLayout(false);
            this.pnlAJH.PerformLayout();
            this.pnlAJMC.ResumeLayout(false);
            this.pnlAJMC.PerformLayout();
            this.pnlTZSMC.ResumeLayout(false);
            this.pnlTZSMC.PerformLayout();
            this.pnlZCDM.ResumeLayout(false);
            this.pnlZCDM.PerformLayout();
            this.pnlPCTSQH.ResumeLayout(false);
            this.pnlPCTSQH.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabSeek;
        private System.Windows.Forms.TabPage tabGeneralSeek;
        private System.Windows.Forms.TabPage tabSeniorSeek;
        private System.Windows.Forms.TextBox txtFMMC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnGeneralCancel;
        private System.Windows.Forms.Button btnGeneralOK;
        private System.Windows.Forms.ComboBox cmbSQLX;
        private System.Windows.Forms.TextBox txtAJMC;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSQH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlSQLX;
        private System.Windows.Forms.FlowLayoutPanel flpSeekOption;
        private System.Windows.Forms.Panel pnlFMMC;
        private System.Windows.Forms.Panel pnlAJMC;
        private System.Windows.Forms.Panel pnlSQH;
        private System.Windows.Forms.Panel pnlTZSMC;
        private System.Windows.Forms.TextBox txtTZSMC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlZCDM;
        private System.Windows.Forms.TextBox txtZCDM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlAJH;
        private System.Windows.Forms.TextBox txtAJH;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlPCTSQH;
        private System.Windows.Forms.TextBox textPCTSQH;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbUseFilterDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label lblEndDate;
    }
}
