namespace Utility.Controls
{
    partial class SQXXList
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
            this.lblSQLX = new System.Windows.Forms.Label();
            this.cmbSQLX = new System.Windows.Forms.ComboBox();
            this.lblSQH = new System.Windows.Forms.Label();
            this.txtSQH = new System.Windows.Forms.TextBox();
            this.lblFMMC = new System.Windows.Forms.Label();
            this.txtFMMC = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tvSQXX = new System.Windows.Forms.TreeView();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.lblSQLX);
            this.pnlFilter.Controls.Add(this.cmbSQLX);
            this.pnlFilter.Controls.Add(this.lblSQH);
            this.pnlFilter.Controls.Add(this.txtSQH);
            this.pnlFilter.Controls.Add(this.lblFMMC);
            this.pnlFilter.Controls.Add(this.txtFMMC);
            this.pnlFilter.Controls.Add(this.btnNew);
            this.pnlFilter.Controls.Add(this.btnSearch);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(204, 110);
            this.pnlFilter.TabIndex = 0;
            // 
            // lblSQLX
            // 
            this.lblSQLX.AutoSize = true;
            this.lblSQLX.Location = new System.Drawing.Point(3, 8);
            this.lblSQLX.Name = "lblSQLX";
            this.lblSQLX.Size = new System.Drawing.Size(53, 12);
            this.lblSQLX.TabIndex = 0;
            this.lblSQLX.Text = "申请类型";
            // 
            // cmbSQLX
            // 
            this.cmbSQLX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSQLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQLX.Items.AddRange(new object[] {
            "--全部--",
            "普通申请发明",
            "普通申请新型",
            "普通申请外观",
            "PCT申请发明",
            "PCT申请新型",
            "复审",
            "无效"});
            this.cmbSQLX.Location = new System.Drawing.Point(62, 4);
            this.cmbSQLX.Name = "cmbSQLX";
            this.cmbSQLX.Size = new System.Drawing.Size(138, 20);
            this.cmbSQLX.TabIndex = 1;
            // 
            // lblSQH
            // 
            this.lblSQH.AutoSize = true;
            this.lblSQH.Location = new System.Drawing.Point(3, 34);
            this.lblSQH.Name = "lblSQH";
            this.lblSQH.Size = new System.Drawing.Size(41, 12);
            this.lblSQH.TabIndex = 2;
            this.lblSQH.Text = "申请号";
            // 
            // txtSQH
            // 
            this.txtSQH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSQH.Location = new System.Drawing.Point(62, 30);
            this.txtSQH.Name = "txtSQH";
            this.txtSQH.Size = new System.Drawing.Size(138, 21);
            this.txtSQH.TabIndex = 3;
            // 
            // lblFMMC
            // 
            this.lblFMMC.AutoSize = true;
            this.lblFMMC.Location = new System.Drawing.Point(3, 60);
            this.lblFMMC.Name = "lblFMMC";
            this.lblFMMC.Size = new System.Drawing.Size(53, 12);
            this.lblFMMC.TabIndex = 4;
            this.lblFMMC.Text = "发明名称";
            // 
            // txtFMMC
            // 
            this.txtFMMC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFMMC.Location = new System.Drawing.Point(62, 56);
            this.txtFMMC.Name = "txtFMMC";
            this.txtFMMC.Size = new System.Drawing.Size(138, 21);
            this.txtFMMC.TabIndex = 5;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(74, 82);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(60, 23);
            this.btnNew.TabIndex = 6;
            this.btnNew.Text = "新建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(140, 82);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tvSQXX
            // 
            this.tvSQXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSQXX.HideSelection = false;
            this.tvSQXX.Location = new System.Drawing.Point(0, 110);
            this.tvSQXX.Name = "tvSQXX";
            this.tvSQXX.Size = new System.Drawing.Size(204, 546);
            this.tvSQXX.TabIndex = 1;
            this.tvSQXX.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSQXX_AfterSelect);
            // 
            // SQXXList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvSQXX);
            this.Controls.Add(this.pnlFilter);
            this.Name = "SQXXList";
            this.Size = new System.Drawing.Size(204, 656);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Label lblSQLX;
        private System.Windows.Forms.ComboBox cmbSQLX;
        private System.Windows.Forms.Label lblSQH;
        private System.Windows.Forms.TextBox txtSQH;
        private System.Windows.Forms.Label lblFMMC;
        private System.Windows.Forms.TextBox txtFMMC;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TreeView tvSQXX;
    }
}
