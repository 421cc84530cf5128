namespace TALSALIA.COMMON
{
    partial class frmSPZGL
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
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImport = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbField = new System.Windows.Forms.ComboBox();
            this.lvSPZ = new System.Windows.Forms.ListView();
            this.chField = new System.Windows.Forms.ColumnHeader();
            this.chSn = new System.Windows.Forms.ColumnHeader();
            this.chPic = new System.Windows.Forms.ColumnHeader();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.msMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAdd,
            this.tsmiModify,
            this.tsmiDelete,
            this.tsmiImport});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(584, 24);
            this.msMain.TabIndex = 0;
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Size = new System.Drawing.Size(59, 20);
            this.tsmiAdd.Text = "新增(&A)";
            this.tsmiAdd.Click += new System.EventHandler(this.tsmiAdd_Click);
            // 
            // tsmiModify
            // 
            this.tsmiModify.Name = "tsmiModify";
            this.tsmiModify.Size = new System.Drawing.Size(59, 20);
            this.tsmiModify.Text = "修改(&M)";
            this.tsmiModify.Click += new System.EventHandler(this.tsmiModify_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(59, 20);
            this.tsmiDelete.Text = "删除(&D)";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiImport
            // 
            this.tsmiImport.Name = "tsmiImport";
            this.tsmiImport.Size = new System.Drawing.Size(131, 20);
            this.tsmiImport.Text = "从生僻字库导入(&I)";
            this.tsmiImport.Click += new System.EventHandler(this.tsmiImport_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "字段名称:";
            // 
            // cmbField
            // 
            this.cmbField.Location = new System.Drawing.Point(76, 32);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(200, 20);
            this.cmbField.TabIndex = 2;
            // 
            // lvSPZ
            // 
            this.lvSPZ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chField,
            this.chSn,
            this.chPic});
            this.lvSPZ.FullRowSelect = true;
            this.lvSPZ.GridLines = true;
            this.lvSPZ.HideSelection = false;
            this.lvSPZ.Location = new System.Drawing.Point(12, 60);
            this.lvSPZ.MultiSelect = false;
            this.lvSPZ.Name = "lvSPZ";
            this.lvSPZ.Size = new System.Drawing.Size(400, 290);
            this.lvSPZ.TabIndex = 3;
            this.lvSPZ.UseCompatibleStateImageBehavior = false;
            this.lvSPZ.View = System.Windows.Forms.View.Details;
            this.lvSPZ.SelectedIndexChanged += new System.EventHandler(this.lvSPZ_SelectedIndexChanged);
            this.lvSPZ.DoubleClick += new System.EventHandler(this.tsmiModify_Click);
            // 
            // chField
            // 
            this.chField.Text = "字段名称";
            this.chField.Width = 140;
            // 
            // chSn
            // 
            this.chSn.Text = "序号";
            this.chSn.Width = 60;
            // 
            // chPic
            // 
            this.chPic.Text = "图片文件";
            this.chPic.Width = 180;
            // 
            // pbPicture
            // 
            this.pbPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPicture.Location = new System.Drawing.Point(422, 60);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(150, 150);
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPicture.TabIndex = 4;
            this.pbPicture.TabStop = false;
            // 
            // frmSPZGL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.lvSPZ);
            this.Controls.Add(this.cmbField);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.msMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.msMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSPZGL";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生僻字管理";
            this.Load += new System.EventHandler(this.frmSPZGL_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiModify;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiImport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbField;
        private System.Windows.Forms.ListView lvSPZ;
        private System.Windows.Forms.ColumnHeader chField;
        private System.Windows.Forms.ColumnHeader chSn;
        private System.Windows.Forms.ColumnHeader chPic;
        private System.Windows.Forms.PictureBox pbPicture;
    }
}
