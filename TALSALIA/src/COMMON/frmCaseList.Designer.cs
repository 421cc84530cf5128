namespace TALSALIA.COMMON
{
    partial class frmCaseList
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
            this.pnlSeek = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSQLX = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFMMC = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSQH = new System.Windows.Forms.TextBox();
            this.btnSeek = new System.Windows.Forms.Button();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.lvSQXX = new System.Windows.Forms.ListView();
            this.chZLMC = new System.Windows.Forms.ColumnHeader();
            this.chSQLX = new System.Windows.Forms.ColumnHeader();
            this.chSQH = new System.Windows.Forms.ColumnHeader();
            this.chGJSQH = new System.Windows.Forms.ColumnHeader();
            this.chWNBH = new System.Windows.Forms.ColumnHeader();
            this.lvAJ = new System.Windows.Forms.ListView();
            this.chAJMC = new System.Windows.Forms.ColumnHeader();
            this.chAJLX = new System.Windows.Forms.ColumnHeader();
            this.chAJZT = new System.Windows.Forms.ColumnHeader();
            this.chNBBH = new System.Windows.Forms.ColumnHeader();
            this.chCJRQ = new System.Windows.Forms.ColumnHeader();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlSeek.SuspendLayout();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSeek
            // 
            this.pnlSeek.Controls.Add(this.btnSeek);
            this.pnlSeek.Controls.Add(this.txtSQH);
            this.pnlSeek.Controls.Add(this.label3);
            this.pnlSeek.Controls.Add(this.txtFMMC);
            this.pnlSeek.Controls.Add(this.label2);
            this.pnlSeek.Controls.Add(this.cmbSQLX);
            this.pnlSeek.Controls.Add(this.label1);
            this.pnlSeek.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSeek.Location = new System.Drawing.Point(0, 0);
            this.pnlSeek.Name = "pnlSeek";
            this.pnlSeek.Size = new System.Drawing.Size(784, 40);
            this.pnlSeek.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "申请类型:";
            // 
            // cmbSQLX
            // 
            this.cmbSQLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQLX.Items.AddRange(new object[] {
            "--所有--",
            "普通申请发明",
            "普通申请新型",
            "普通申请外观",
            "PCT申请发明",
            "PCT申请新型",
            "复审",
            "无效"});
            this.cmbSQLX.Location = new System.Drawing.Point(72, 10);
            this.cmbSQLX.Name = "cmbSQLX";
            this.cmbSQLX.Size = new System.Drawing.Size(110, 20);
            this.cmbSQLX.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(196, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "发明名称:";
            // 
            // txtFMMC
            // 
            this.txtFMMC.Location = new System.Drawing.Point(258, 10);
            this.txtFMMC.Name = "txtFMMC";
            this.txtFMMC.Size = new System.Drawing.Size(180, 21);
            this.txtFMMC.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(452, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "申请号:";
            // 
            // txtSQH
            // 
            this.txtSQH.Location = new System.Drawing.Point(502, 10);
            this.txtSQH.Name = "txtSQH";
            this.txtSQH.Size = new System.Drawing.Size(150, 21);
            this.txtSQH.TabIndex = 5;
            // 
            // btnSeek
            // 
            this.btnSeek.Location = new System.Drawing.Point(666, 9);
            this.btnSeek.Name = "btnSeek";
            this.btnSeek.Size = new System.Drawing.Size(75, 23);
            this.btnSeek.TabIndex = 6;
            this.btnSeek.Text = "查 询";
            this.btnSeek.UseVisualStyleBackColor = true;
            this.btnSeek.Click += new System.EventHandler(this.btnSeek_Click);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 40);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.lvSQXX);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.lvAJ);
            this.scMain.Size = new System.Drawing.Size(784, 400);
            this.scMain.SplitterDistance = 230;
            this.scMain.TabIndex = 1;
            // 
            // lvSQXX
            // 
            this.lvSQXX.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chZLMC,
            this.chSQLX,
            this.chSQH,
            this.chGJSQH,
            this.chWNBH});
            this.lvSQXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSQXX.FullRowSelect = true;
            this.lvSQXX.GridLines = true;
            this.lvSQXX.HideSelection = false;
            this.lvSQXX.Location = new System.Drawing.Point(0, 0);
            this.lvSQXX.MultiSelect = false;
            this.lvSQXX.Name = "lvSQXX";
            this.lvSQXX.Size = new System.Drawing.Size(784, 230);
            this.lvSQXX.TabIndex = 0;
            this.lvSQXX.UseCompatibleStateImageBehavior = false;
            this.lvSQXX.View = System.Windows.Forms.View.Details;
            this.lvSQXX.SelectedIndexChanged += new System.EventHandler(this.lvSQXX_SelectedIndexChanged);
            // 
            // chZLMC
            // 
            this.chZLMC.Text = "发明名称";
            this.chZLMC.Width = 240;
            // 
            // chSQLX
            // 
            this.chSQLX.Text = "申请类型";
            this.chSQLX.Width = 110;
            // 
            // chSQH
            // 
            this.chSQH.Text = "申请号";
            this.chSQH.Width = 140;
            // 
            // chGJSQH
            // 
            this.chGJSQH.Text = "国际申请号";
            this.chGJSQH.Width = 140;
            // 
            // chWNBH
            // 
            this.chWNBH.Text = "委内编号";
            this.chWNBH.Width = 120;
            // 
            // lvAJ
            // 
            this.lvAJ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAJMC,
            this.chAJLX,
            this.chAJZT,
            this.chNBBH,
            this.chCJRQ});
            this.lvAJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAJ.FullRowSelect = true;
            this.lvAJ.GridLines = true;
            this.lvAJ.Location = new System.Drawing.Point(0, 0);
            this.lvAJ.MultiSelect = false;
            this.lvAJ.Name = "lvAJ";
            this.lvAJ.Size = new System.Drawing.Size(784, 166);
            this.lvAJ.TabIndex = 0;
            this.lvAJ.UseCompatibleStateImageBehavior = false;
            this.lvAJ.View = System.Windows.Forms.View.Details;
            this.lvAJ.DoubleClick += new System.EventHandler(this.lvAJ_DoubleClick);
            // 
            // chAJMC
            // 
            this.chAJMC.Text = "案卷名称";
            this.chAJMC.Width = 240;
            // 
            // chAJLX
            // 
            this.chAJLX.Text = "案卷类型";
            this.chAJLX.Width = 80;
            // 
            // chAJZT
            // 
            this.chAJZT.Text = "案卷状态";
            this.chAJZT.Width = 100;
            // 
            // chNBBH
            // 
            this.chNBBH.Text = "内部编号";
            this.chNBBH.Width = 140;
            // 
            // chCJRQ
            // 
            this.chCJRQ.Text = "创建日期";
            this.chCJRQ.Width = 100;
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 440);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(784, 22);
            this.ssStatus.TabIndex = 2;
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // frmCaseList
            // 
            this.AcceptButton = this.btnSeek;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.pnlSeek);
            this.Controls.Add(this.ssStatus);
            this.Name = "frmCaseList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "案卷查询";
            this.Load += new System.EventHandler(this.frmCaseList_Load);
            this.pnlSeek.ResumeLayout(false);
            this.pnlSeek.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlSeek;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSQLX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFMMC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSQH;
        private System.Windows.Forms.Button btnSeek;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.ListView lvSQXX;
        private System.Windows.Forms.ColumnHeader chZLMC;
        private System.Windows.Forms.ColumnHeader chSQLX;
        private System.Windows.Forms.ColumnHeader chSQH;
        private System.Windows.Forms.ColumnHeader chGJSQH;
        private System.Windows.Forms.ColumnHeader chWNBH;
        private System.Windows.Forms.ListView lvAJ;
        private System.Windows.Forms.ColumnHeader chAJMC;
        private System.Windows.Forms.ColumnHeader chAJLX;
        private System.Windows.Forms.ColumnHeader chAJZT;
        private System.Windows.Forms.ColumnHeader chNBBH;
        private System.Windows.Forms.ColumnHeader chCJRQ;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
    }
}
