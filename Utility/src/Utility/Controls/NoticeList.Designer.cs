namespace Utility.Controls
{
    partial class NoticeList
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
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.lblSQH = new System.Windows.Forms.Label();
            this.cmbSQH = new System.Windows.Forms.ComboBox();
            this.lblTZS = new System.Windows.Forms.Label();
            this.txtTZS = new System.Windows.Forms.TextBox();
            this.chkPTSQ = new System.Windows.Forms.CheckBox();
            this.chkPCT = new System.Windows.Forms.CheckBox();
            this.chkFSWX = new System.Windows.Forms.CheckBox();
            this.chkSFDF = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lvNotices = new System.Windows.Forms.ListView();
            this.chSQH = new System.Windows.Forms.ColumnHeader();
            this.chTZSMC = new System.Windows.Forms.ColumnHeader();
            this.chDFRQ = new System.Windows.Forms.ColumnHeader();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.lblSQH);
            this.pnlFilter.Controls.Add(this.cmbSQH);
            this.pnlFilter.Controls.Add(this.lblTZS);
            this.pnlFilter.Controls.Add(this.txtTZS);
            this.pnlFilter.Controls.Add(this.chkPTSQ);
            this.pnlFilter.Controls.Add(this.chkPCT);
            this.pnlFilter.Controls.Add(this.chkFSWX);
            this.pnlFilter.Controls.Add(this.chkSFDF);
            this.pnlFilter.Controls.Add(this.btnSearch);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(204, 128);
            this.pnlFilter.TabIndex = 0;
            // 
            // lblSQH
            // 
            this.lblSQH.AutoSize = true;
            this.lblSQH.Location = new System.Drawing.Point(3, 8);
            this.lblSQH.Name = "lblSQH";
            this.lblSQH.Size = new System.Drawing.Size(41, 12);
            this.lblSQH.TabIndex = 0;
            this.lblSQH.Text = "申请号";
            // 
            // cmbSQH
            // 
            this.cmbSQH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSQH.Location = new System.Drawing.Point(50, 4);
            this.cmbSQH.Name = "cmbSQH";
            this.cmbSQH.Size = new System.Drawing.Size(150, 20);
            this.cmbSQH.TabIndex = 1;
            // 
            // lblTZS
            // 
            this.lblTZS.AutoSize = true;
            this.lblTZS.Location = new System.Drawing.Point(3, 34);
            this.lblTZS.Name = "lblTZS";
            this.lblTZS.Size = new System.Drawing.Size(41, 12);
            this.lblTZS.TabIndex = 2;
            this.lblTZS.Text = "通知书";
            // 
            // txtTZS
            // 
            this.txtTZS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTZS.Location = new System.Drawing.Point(50, 30);
            this.txtTZS.Name = "txtTZS";
            this.txtTZS.Size = new System.Drawing.Size(150, 21);
            this.txtTZS.TabIndex = 3;
            // 
            // chkPTSQ
            // 
            this.chkPTSQ.AutoSize = true;
            this.chkPTSQ.Checked = true;
            this.chkPTSQ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPTSQ.Location = new System.Drawing.Point(5, 56);
            this.chkPTSQ.Name = "chkPTSQ";
            this.chkPTSQ.Size = new System.Drawing.Size(72, 16);
            this.chkPTSQ.TabIndex = 4;
            this.chkPTSQ.Text = "普通申请";
            this.chkPTSQ.CheckedChanged += new System.EventHandler(this.chkPTSQ_CheckedChanged);
            // 
            // chkPCT
            // 
            this.chkPCT.AutoSize = true;
            this.chkPCT.Checked = true;
            this.chkPCT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPCT.Location = new System.Drawing.Point(100, 56);
            this.chkPCT.Name = "chkPCT";
            this.chkPCT.Size = new System.Drawing.Size(66, 16);
            this.chkPCT.TabIndex = 5;
            this.chkPCT.Text = "PCT申请";
            this.chkPCT.CheckedChanged += new System.EventHandler(this.chkPCT_CheckedChanged);
            // 
            // chkFSWX
            // 
            this.chkFSWX.AutoSize = true;
            this.chkFSWX.Location = new System.Drawing.Point(5, 78);
            this.chkFSWX.Name = "chkFSWX";
            this.chkFSWX.Size = new System.Drawing.Size(72, 16);
            this.chkFSWX.TabIndex = 6;
            this.chkFSWX.Text = "复审无效";
            this.chkFSWX.CheckedChanged += new System.EventHandler(this.chkFSWX_CheckedChanged);
            // 
            // chkSFDF
            // 
            this.chkSFDF.AutoSize = true;
            this.chkSFDF.Location = new System.Drawing.Point(100, 78);
            this.chkSFDF.Name = "chkSFDF";
            this.chkSFDF.Size = new System.Drawing.Size(60, 16);
            this.chkSFDF.TabIndex = 7;
            this.chkSFDF.Text = "已答复";
            this.chkSFDF.CheckedChanged += new System.EventHandler(this.chkSFDF_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(140, 100);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 23);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lvNotices
            // 
            this.lvNotices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSQH,
            this.chTZSMC,
            this.chDFRQ});
            this.lvNotices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNotices.FullRowSelect = true;
            this.lvNotices.HideSelection = false;
            this.lvNotices.Location = new System.Drawing.Point(0, 128);
            this.lvNotices.MultiSelect = false;
            this.lvNotices.Name = "lvNotices";
            this.lvNotices.Size = new System.Drawing.Size(204, 528);
            this.lvNotices.TabIndex = 1;
            this.lvNotices.UseCompatibleStateImageBehavior = false;
            this.lvNotices.View = System.Windows.Forms.View.Details;
            this.lvNotices.Click += new System.EventHandler(this.lvNotices_Click);
            // 
            // chSQH
            // 
            this.chSQH.Text = "申请号";
            this.chSQH.Width = 90;
            // 
            // chTZSMC
            // 
            this.chTZSMC.Text = "通知书名称";
            this.chTZSMC.Width = 120;
            // 
            // chDFRQ
            // 
            this.chDFRQ.Text = "答复期限";
            this.chDFRQ.Width = 80;
            // 
            // NoticeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvNotices);
            this.Controls.Add(this.pnlFilter);
            this.Name = "NoticeList";
            this.Size = new System.Drawing.Size(204, 656);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Label lblSQH;
        private System.Windows.Forms.ComboBox cmbSQH;
        private System.Windows.Forms.Label lblTZS;
        private System.Windows.Forms.TextBox txtTZS;
        private System.Windows.Forms.CheckBox chkPTSQ;
        private System.Windows.Forms.CheckBox chkPCT;
        private System.Windows.Forms.CheckBox chkFSWX;
        private System.Windows.Forms.CheckBox chkSFDF;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListView lvNotices;
        private System.Windows.Forms.ColumnHeader chSQH;
        private System.Windows.Forms.ColumnHeader chTZSMC;
        private System.Windows.Forms.ColumnHeader chDFRQ;
    }
}
