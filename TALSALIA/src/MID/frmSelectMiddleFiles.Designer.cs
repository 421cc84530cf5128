using System.Windows.Forms;

namespace TALSALIA.MID
{
    partial class frmSelectMiddleFiles
    {
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectMiddleFiles));
            this.listView_fm = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl_midfile = new System.Windows.Forms.TabControl();
            this.tabPage_fm = new System.Windows.Forms.TabPage();
            this.tabPage_xx = new System.Windows.Forms.TabPage();
            this.listView_xx = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.tabPage_wg = new System.Windows.Forms.TabPage();
            this.listView_wg = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tabPage_pctfm = new System.Windows.Forms.TabPage();
            this.listView_pctfm = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tabPage_pctxx = new System.Windows.Forms.TabPage();
            this.listView_pctxx = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tabPage_fs = new System.Windows.Forms.TabPage();
            this.listView_fs = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tabPage_wx = new System.Windows.Forms.TabPage();
            this.listView_wx = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tabControl_midfile.SuspendLayout();
            this.tabPage_fm.SuspendLayout();
            this.tabPage_xx.SuspendLayout();
            this.tabPage_wg.SuspendLayout();
            this.tabPage_pctfm.SuspendLayout();
            this.tabPage_pctxx.SuspendLayout();
            this.tabPage_fs.SuspendLayout();
            this.tabPage_wx.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_fm
            // 
            this.listView_fm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView_fm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_fm.FullRowSelect = true;
            this.listView_fm.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_fm.HideSelection = false;
            this.listView_fm.LargeImageList = this.imageList1;
            this.listView_fm.Location = new System.Drawing.Point(0, 0);
            this.listView_fm.MultiSelect = false;
            this.listView_fm.Name = "listView_fm";
            this.listView_fm.Size = new System.Drawing.Size(533, 340);
            this.listView_fm.TabIndex = 0;
            this.listView_fm.UseCompatibleStateImageBehavior = false;
            this.listView_fm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView_fm.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "文件名称";
            this.columnHeader1.Width = 400;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "png-0062.png");
            this.imageList1.Images.SetKeyName(1, "png-0004.png");
            this.imageList1.Images.SetKeyName(2, "png-0005.png");
            this.imageList1.Images.SetKeyName(3, "png-0007.png");
            this.imageList1.Images.SetKeyName(4, "png-0008.png");
            this.imageList1.Images.SetKeyName(5, "png-0009.png");
            this.imageList1.Images.SetKeyName(6, "png-0010.png");
            this.imageList1.Images.SetKeyName(7, "png-0011.png");
            this.imageList1.Images.SetKeyName(8, "png-0012.png");
            this.imageList1.Images.SetKeyName(9, "png-0014.png");
            this.imageList1.Images.SetKeyName(10, "png-0020.png");
            this.imageList1.Images.SetKeyName(11, "png-0023.png");
            this.imageList1.Images.SetKeyName(12, "png-0024.png");
            this.imageList1.Images.SetKeyName(13, "png-0025.png");
            this.imageList1.Images.SetKeyName(14, "png-0026.png");
            this.imageList1.Images.SetKeyName(15, "png-0037.png");
            this.imageList1.Images.SetKeyName(16, "png-0046.png");
            this.imageList1.Images.SetKeyName(17, "png-0047.png");
            this.imageList1.Images.SetKeyName(18, "png-0057.png");
            this.imageList1.Images.SetKeyName(19, "png-0058.png");
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(172, 383);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定(&O)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(266, 383);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "取消(&C)";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // tabControl_midfile
            // 
            this.tabControl_midfile.Controls.Add(this.tabPage_fm);
            this.tabControl_midfile.Controls.Add(this.tabPage_xx);
            this.tabControl_midfile.Controls.Add(this.tabPage_wg);
            this.tabControl_midfile.Controls.Add(this.tabPage_pctfm);
            this.tabControl_midfile.Controls.Add(this.tabPage_pctxx);
            this.tabControl_midfile.Controls.Add(this.tabPage_fs);
            this.tabControl_midfile.Controls.Add(this.tabPage_wx);
            this.tabControl_midfile.Location = new System.Drawing.Point(12, 12);
            this.tabControl_midfile.Name = "tabControl_midfile";
            this.tabControl_midfile.SelectedIndex = 0;
            this.tabControl_midfile.Size = new System.Drawing.Size(541, 365);
            this.tabControl_midfile.TabIndex = 0;
            this.tabControl_midfile.SelectedIndexChanged += new System.EventHandler(this.tabControl_midfile_SelectedIndexChanged);
            // 
            // tabPage_fm
            // 
            this.tabPage_fm.Controls.Add(this.listView_fm);
            this.tabPage_fm.Location = new System.Drawing.Point(4, 21);
            this.tabPage_fm.Name = "tabPage_fm";
            this.tabPage_fm.Size = new System.Drawing.Size(533, 340);
            this.tabPage_fm.TabIndex = 0;
            this.tabPage_fm.Text = "发明";
            this.tabPage_fm.UseVisualStyleBackColor = true;
            // 
            // tabPage_xx
            // 
            this.tabPage_xx.Controls.Add(this.listView_xx);
            this.tabPage_xx.Location = new System.Drawing.Point(4, 21);
            this.tabPage_xx.Name = "tabPage_xx";
            this.tabPage_xx.Size = new System.Drawing.Size(533, 340);
            this.tabPage_xx.TabIndex = 4;
            this.tabPage_xx.Text = "实用新型";
            this.tabPage_xx.UseVisualStyleBackColor = true;
            // 
            // listView_xx
            // 
            this.listView_xx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.listView_xx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_xx.FullRowSelect = true;
            this.listView_xx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_xx.HideSelection = false;
            this.listView_xx.LargeImageList = this.imageList1;
            this.listView_xx.Location = new System.Drawing.Point(0, 0);
            this.listView_xx.Name = "listView_xx";
            this.listView_xx.Size = new System.Drawing.Size(533, 340);
            this.listView_xx.TabIndex = 3;
            this.listView_xx.UseCompatibleStateImageBehavior = false;
            this.listView_xx.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView_xx.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "文件名称";
            this.columnHeader7.Width = 400;
            // 
            // tabPage_wg
            // 
            this.tabPage_wg.Controls.Add(this.listView_wg);
            this.tabPage_wg.Location = new System.Drawing.Point(4, 21);
            this.tabPage_wg.Name = "tabPage_wg";
            this.tabPage_wg.Size = new System.Drawing.Size(533, 340);
            this.tabPage_wg.TabIndex = 5;
            this.tabPage_wg.Text = "外观设计";
            this.tabPage_wg.UseVisualStyleBackColor = true;
            // 
            // listView_wg
            // 
            this.listView_wg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.listView_wg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_wg.FullRowSelect = true;
            this.listView_wg.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_wg.HideSelection = false;
            this.listView_wg.LargeImageList = this.imageList1;
            this.listView_wg.Location = new System.Drawing.Point(0, 0);
            this.listView_wg.Name = "listView_wg";
            this.listView_wg.Size = new System.Drawing.Size(533, 340);
            this.listView_wg.TabIndex = 3;
            this.listView_wg.UseCompatibleStateImageBehavior = false;
            this.listView_wg.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView_wg.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "文件名称";
            this.columnHeader6.Width = 400;
            // 
            // tabPage_pctfm
            // 
            this.tabPage_pctfm.Controls.Add(this.listView_pctfm);
            this.tabPage_pctfm.Location = new System.Drawing.Point(4, 21);
            this.tabPage_pctfm.Name = "tabPage_pctfm";
            this.tabPage_pctfm.Size = new System.Drawing.Size(533, 340);
            this.tabPage_pctfm.TabIndex = 1;
            this.tabPage_pctfm.Text = "PCT-发明";
            this.tabPage_pctfm.UseVisualStyleBackColor = true;
            // 
            // listView_pctfm
            // 
            this.listView_pctfm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listView_pctfm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_pctfm.FullRowSelect = true;
            this.listView_pctfm.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_pctfm.HideSelection = false;
            this.listView_pctfm.LargeImageList = this.imageList1;
            this.listView_pctfm.Location = new System.Drawing.Point(0, 0);
            this.listView_pctfm.Name = "listView_pctfm";
            this.listView_pctfm.Size = new System.Drawing.Size(533, 340);
            this.listView_pctfm.TabIndex = 1;
            this.listView_pctfm.UseCompatibleStateImageBehavior = false;
            this.listView_pctfm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView_pctfm.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "文件名称";
            this.columnHeader2.Width = 400;
            // 
            // tabPage_pctxx
            // 
            this.tabPage_pctxx.Controls.Add(this.listView_pctxx);
            this.tabPage_pctxx.Location = new System.Drawing.Point(4, 21);
            this.tabPage_pctxx.Name = "tabPage_pctxx";
            this.tabPage_pctxx.Size = new System.Drawing.Size(533, 340);
            this.tabPage_pctxx.TabIndex = 6;
            this.tabPage_pctxx.Text = "PCT-实用新型";
            this.tabPage_pctxx.UseVisualStyleBackColor = true;
            // 
            // listView_pctxx
            // 
            this.listView_pctxx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.listView_pctxx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_pctxx.FullRowSelect = true;
            this.listView_pctxx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_pctxx.HideSelection = false;
            this.listView_pctxx.LargeImageList = this.imageList1;
            this.listView_pctxx.Location = new System.Drawing.Point(0, 0);
            this.listView_pctxx.Name = "listView_pctxx";
            this.listView_pctxx.Size = new System.Drawing.Size(533, 340);
            this.listView_pctxx.TabIndex = 3;
            this.listView_pctxx.UseCompatibleStateImageBehavior = false;
            this.listView_pctxx.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView_pctxx.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "文件名称";
            this.columnHeader5.Width = 400;
            // 
            // tabPage_fs
            // 
            this.tabPage_fs.Controls.Add(this.listView_fs);
            this.tabPage_fs.Location = new System.Drawing.Point(4, 21);
            this.tabPage_fs.Name = "tabPage_fs";
            this.tabPage_fs.Size = new System.Drawing.Size(533, 340);
            this.tabPage_fs.TabIndex = 2;
            this.tabPage_fs.Text = "复审";
            this.tabPage_fs.UseVisualStyleBackColor = true;
            // 
            // listView_fs
            // 
            this.listView_fs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.listView_fs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_fs.FullRowSelect = true;
            this.listView_fs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_fs.HideSelection = false;
            this.listView_fs.LargeImageList = this.imageList1;
            this.listView_fs.Location = new System.Drawing.Point(0, 0);
            this.listView_fs.Name = "listView_fs";
            this.listView_fs.Size = new System.Drawing.Size(533, 340);
            this.listView_fs.TabIndex = 1;
            this.listView_fs.UseCompatibleStateImageBehavior = false;
            this.listView_fs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView_fs.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "文件名称";
            this.columnHeader3.Width = 400;
            // 
            // tabPage_wx
            // 
            this.tabPage_wx.Controls.Add(this.listView_wx);
            this.tabPage_wx.Location = new System.Drawing.Point(4, 21);
            this.tabPage_wx.Name = "tabPage_wx";
            this.tabPage_wx.Size = new System.Drawing.Size(533, 340);
            this.tabPage_wx.TabIndex = 3;
            this.tabPage_wx.Text = "无效";
            this.tabPage_wx.UseVisualStyleBackColor = true;
            // 
            // listView_wx
            // 
            this.listView_wx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.listView_wx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_wx.FullRowSelect = true;
            this.listView_wx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_wx.HideSelection = false;
            this.listView_wx.LargeImageList = this.imageList1;
            this.listView_wx.Location = new System.Drawing.Point(0, 0);
            this.listView_wx.Name = "listView_wx";
            this.listView_wx.Size = new System.Drawing.Size(533, 340);
            this.listView_wx.TabIndex = 2;
            this.listView_wx.UseCompatibleStateImageBehavior = false;
            this.listView_wx.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView_wx.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "文件名称";
            this.columnHeader4.Width = 400;
            // 
            // frmSelectMiddleFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 409);
            this.Controls.Add(this.tabControl_midfile);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "frmSelectMiddleFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择中间文件";
            this.Load += new System.EventHandler(this.frmSelectMiddleFiles_Load);
            this.tabControl_midfile.ResumeLayout(false);
            this.tabPage_fm.ResumeLayout(false);
            this.tabPage_xx.ResumeLayout(false);
            this.tabPage_wg.ResumeLayout(false);
            this.tabPage_pctfm.ResumeLayout(false);
            this.tabPage_pctxx.ResumeLayout(false);
            this.tabPage_fs.ResumeLayout(false);
            this.tabPage_wx.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView_fm;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabControl tabControl_midfile;
        private System.Windows.Forms.TabPage tabPage_fm;
        private TabPage tabPage_pctfm;
        private TabPage tabPage_fs;
        private ListView listView_pctfm;
        private ColumnHeader columnHeader2;
        private ListView listView_fs;
        private ColumnHeader columnHeader3;
        private TabPage tabPage_wx;
        private ListView listView_wx;
        private ColumnHeader columnHeader4;
        private TabPage tabPage_xx;
        private TabPage tabPage_wg;
        private TabPage tabPage_pctxx;
        private ListView listView_xx;
        private ColumnHeader columnHeader7;
        private ListView listView_wg;
        private ColumnHeader columnHeader6;
        private ListView listView_pctxx;
        private ColumnHeader columnHeader5;
    }
}
