namespace Utility.Controls
{
    partial class patchcontrol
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
            this.tsTools = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbArchive = new System.Windows.Forms.ToolStripButton();
            this.tsbPct = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbSelNotice = new System.Windows.Forms.ToolStripButton();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.tsTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsTools
            // 
            this.tsTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbArchive,
            this.tsbPct,
            this.tsbEdit,
            this.tsbDelete,
            this.tsbSelNotice});
            this.tsTools.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsTools.Location = new System.Drawing.Point(0, 0);
            this.tsTools.Name = "tsTools";
            this.tsTools.Size = new System.Drawing.Size(234, 25);
            this.tsTools.TabIndex = 0;
            // 
            // tsbNew
            // 
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Text = "答复";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbArchive
            // 
            this.tsbArchive.Name = "tsbArchive";
            this.tsbArchive.Text = "补正";
            this.tsbArchive.Click += new System.EventHandler(this.tsbArchive_Click);
            // 
            // tsbPct
            // 
            this.tsbPct.Name = "tsbPct";
            this.tsbPct.Text = "PCT";
            this.tsbPct.Click += new System.EventHandler(this.tsbPct_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Text = "编辑";
            this.tsbEdit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbSelNotice
            // 
            this.tsbSelNotice.Name = "tsbSelNotice";
            this.tsbSelNotice.Text = "关联通知书";
            this.tsbSelNotice.Click += new System.EventHandler(this.tsbSelNotice_Click);
            // 
            // lvFiles
            // 
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName});
            this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new System.Drawing.Point(0, 25);
            this.lvFiles.MultiSelect = false;
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(234, 632);
            this.lvFiles.TabIndex = 1;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.DoubleClick += new System.EventHandler(this.Edit_Click);
            // 
            // chName
            // 
            this.chName.Text = "文件名称";
            this.chName.Width = 210;
            // 
            // patchcontrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.tsTools);
            this.Name = "patchcontrol";
            this.Size = new System.Drawing.Size(234, 657);
            this.tsTools.ResumeLayout(false);
            this.tsTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsTools;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbArchive;
        private System.Windows.Forms.ToolStripButton tsbPct;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbSelNotice;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.ColumnHeader chName;
    }
}
