namespace Utility.Controls
{
    partial class dockcontrol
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
            this.components = new System.ComponentModel.Container();
            this.tsTools = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsddbNew = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbView = new System.Windows.Forms.ToolStripButton();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chCount = new System.Windows.Forms.ColumnHeader();
            this.cmsFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiNew = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTools.SuspendLayout();
            this.cmsFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsTools
            // 
            this.tsTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsddbNew,
            this.tsbEdit,
            this.tsbDelete,
            this.tsbView});
            this.tsTools.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsTools.Location = new System.Drawing.Point(0, 0);
            this.tsTools.Name = "tsTools";
            this.tsTools.Size = new System.Drawing.Size(204, 25);
            this.tsTools.TabIndex = 0;
            // 
            // tsbNew
            // 
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Text = "新增";
            this.tsbNew.Click += new System.EventHandler(this.New_Click);
            // 
            // tsddbNew
            // 
            this.tsddbNew.Name = "tsddbNew";
            this.tsddbNew.Text = "新增";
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
            this.tsbDelete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // tsbView
            // 
            this.tsbView.Name = "tsbView";
            this.tsbView.Text = "查看";
            this.tsbView.Click += new System.EventHandler(this.View_Click);
            // 
            // lvFiles
            // 
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chCount});
            this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new System.Drawing.Point(0, 25);
            this.lvFiles.MultiSelect = false;
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(204, 585);
            this.lvFiles.TabIndex = 1;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.DoubleClick += new System.EventHandler(this.Edit_Click);
            // 
            // chName
            // 
            this.chName.Text = "文件名称";
            this.chName.Width = 130;
            // 
            // chCount
            // 
            this.chCount.Text = "页数";
            this.chCount.Width = 70;
            // 
            // cmsFiles
            // 
            this.cmsFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiNew,
            this.cmiEdit,
            this.cmiDelete,
            this.cmiView});
            this.cmsFiles.Name = "cmsFiles";
            // 
            // cmiNew
            // 
            this.cmiNew.Name = "cmiNew";
            this.cmiNew.Text = "新增";
            this.cmiNew.Click += new System.EventHandler(this.New_Click);
            // 
            // cmiEdit
            // 
            this.cmiEdit.Name = "cmiEdit";
            this.cmiEdit.Text = "编辑";
            this.cmiEdit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // cmiDelete
            // 
            this.cmiDelete.Name = "cmiDelete";
            this.cmiDelete.Text = "删除";
            this.cmiDelete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // cmiView
            // 
            this.cmiView.Name = "cmiView";
            this.cmiView.Text = "查看";
            this.cmiView.Click += new System.EventHandler(this.View_Click);
            // 
            // dockcontrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.tsTools);
            this.Name = "dockcontrol";
            this.Size = new System.Drawing.Size(204, 610);
            this.tsTools.ResumeLayout(false);
            this.tsTools.PerformLayout();
            this.cmsFiles.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsTools;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripDropDownButton tsddbNew;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbView;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chCount;
        private System.Windows.Forms.ContextMenuStrip cmsFiles;
        private System.Windows.Forms.ToolStripMenuItem cmiNew;
        private System.Windows.Forms.ToolStripMenuItem cmiEdit;
        private System.Windows.Forms.ToolStripMenuItem cmiDelete;
        private System.Windows.Forms.ToolStripMenuItem cmiView;
    }
}
