using System;
using System.Windows.Forms;

namespace TALSALIA.MID
{
    public class frmSelPctPatch : System.Windows.Forms.Form
    {
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarCheckItem bciNew;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlNew;
        private System.Windows.Forms.ListView lvNew;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList ilFiles;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dpAnJuan;
        private DevExpress.XtraBars.Docking.ControlContainer dcAnJuan;
        private DevExpress.XtraBars.Docking.DockPanel pcLeft;
        private DevExpress.XtraBars.Docking.DockPanel dpTongZhiShu;
        private DevExpress.XtraBars.Docking.ControlContainer dcTongZhiShu;
        private System.Windows.Forms.Panel pnlModify;
        private System.Windows.Forms.ListView lvModify;
        private DevExpress.XtraBars.BarCheckItem bciModify;
        private DevExpress.XtraBars.BarButtonItem bbiExit;
        private System.Windows.Forms.ToolStrip tsSearchAnJuan;
        private System.Windows.Forms.ToolStripTextBox tstSearchAnJuanMC;
        private System.Windows.Forms.ToolStripButton tsbSearchAnJuanMC;
        private System.Windows.Forms.ListView lvAnJuanList;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ErrorProvider epParagraph;
        private DevExpress.XtraBars.Docking.DockPanel dpSelectFile;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private System.Windows.Forms.ToolStrip tsSearchTongZhiShu;
        private System.Windows.Forms.ToolStripButton tsbSearchRelative;
        private System.Windows.Forms.ListView lvTZSList;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ImageList ilDirectories;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TreeView tvDirectoryList;
        private System.Windows.Forms.ToolStripButton tsbShowFloppy;
        private System.Windows.Forms.ToolStripButton tsbShowCD;
        private System.Windows.Forms.GroupBox gbBuilder;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraEditors.ButtonEdit beSelectFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("权利要求书", 9);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("说明书", 9);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("说明书附图", 9);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("说明书摘要", 9);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("摘要附图", 9);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("外观设计简要说明", 9);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("外观设计图片与照片", 9);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelPctPatch));
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bciNew = new DevExpress.XtraBars.BarCheckItem();
            this.bciModify = new DevExpress.XtraBars.BarCheckItem();
            this.bbiExit = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager();
            this.pcLeft = new DevExpress.XtraBars.Docking.DockPanel();
            this.dpTongZhiShu = new DevExpress.XtraBars.Docking.DockPanel();
            this.dcTongZhiShu = new DevExpress.XtraBars.Docking.ControlContainer();
            this.lvTZSList = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.tsSearchTongZhiShu = new System.Windows.Forms.ToolStrip();
            this.tsbSearchRelative = new System.Windows.Forms.ToolStripButton();
            this.dpAnJuan = new DevExpress.XtraBars.Docking.DockPanel();
            this.dcAnJuan = new DevExpress.XtraBars.Docking.ControlContainer();
            this.lvAnJuanList = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tsSearchAnJuan = new System.Windows.Forms.ToolStrip();
            this.tstSearchAnJuanMC = new System.Windows.Forms.ToolStripTextBox();
            this.tsbSearchAnJuanMC = new System.Windows.Forms.ToolStripButton();
            this.dpSelectFile = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.tvDirectoryList = new System.Windows.Forms.TreeView();
            this.ilDirectories = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbShowFloppy = new System.Windows.Forms.ToolStripButton();
            this.tsbShowCD = new System.Windows.Forms.ToolStripButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlNew = new System.Windows.Forms.Panel();
            this.lvNew = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ilFiles = new System.Windows.Forms.ImageList(this.components);
            this.gbBuilder = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.beSelectFile = new DevExpress.XtraEditors.ButtonEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlModify = new System.Windows.Forms.Panel();
            this.lvModify = new System.Windows.Forms.ListView();
            this.epParagraph = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.pcLeft.SuspendLayout();
            this.dpTongZhiShu.SuspendLayout();
            this.dcTongZhiShu.SuspendLayout();
            this.tsSearchTongZhiShu.SuspendLayout();
            this.dpAnJuan.SuspendLayout();
            this.dcAnJuan.SuspendLayout();
            this.tsSearchAnJuan.SuspendLayout();
            this.dpSelectFile.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlNew.SuspendLayout();
            this.gbBuilder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSelectFile.Properties)).BeginInit();
            this.pnlModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epParagraph)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bciNew,
            this.bciModify,
            this.bbiExit});
            this.barManager1.MaxItemId = 13;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bciNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciModify),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExit, true)});
            this.bar1.Offset = 5;
            this.bar1.Text = "Custom 1";
            // 
            // bciNew
            // 
            this.bciNew.Caption = "新建";
            this.bciNew.Checked = true;
            this.bciNew.Id = 1;
            this.bciNew.ImageIndex = 0;
            this.bciNew.Name = "bciNew";
            this.bciNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bciNew.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciNew_CheckedChanged);
            // 
            // bciModify
            // 
            this.bciModify.Caption = "修改";
            this.bciModify.Id = 11;
            this.bciModify.ImageIndex = 1;
            this.bciModify.Name = "bciModify";
            this.bciModify.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bciModify.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciModify_CheckedChanged);
            // 
            // bbiExit
            // 
            this.bbiExit.Caption = "退出";
            this.bbiExit.Id = 12;
            this.bbiExit.ImageIndex = 2;
            this.bbiExit.Name = "bbiExit";
            this.bbiExit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExit_ItemClick);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.pcLeft});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar"});
            // 
            // pcLeft
            // 
            this.pcLeft.ActiveChild = this.dpTongZhiShu;
            this.pcLeft.Controls.Add(this.dpTongZhiShu);
            this.pcLeft.Controls.Add(this.dpAnJuan);
            this.pcLeft.Controls.Add(this.dpSelectFile);
            this.pcLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.pcLeft.FloatVertical = true;
            this.pcLeft.ID = new System.Guid("590d91dd-9913-45e7-8f58-e39ae1099788");
            this.pcLeft.Location = new System.Drawing.Point(0, 25);
            this.pcLeft.Name = "pcLeft";
            this.pcLeft.Size = new System.Drawing.Size(268, 543);
            this.pcLeft.Tabbed = true;
            this.pcLeft.Text = "pcLeft";
            // 
            // dpTongZhiShu
            // 
            this.dpTongZhiShu.Controls.Add(this.dcTongZhiShu);
            this.dpTongZhiShu.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpTongZhiShu.ID = new System.Guid("4a8331bc-334e-4710-ad1e-34709bdfed11");
            this.dpTongZhiShu.Location = new System.Drawing.Point(3, 21);
            this.dpTongZhiShu.Name = "dpTongZhiShu";
            this.dpTongZhiShu.Size = new System.Drawing.Size(262, 495);
            this.dpTongZhiShu.Text = "回传文件";
            // 
            // dcTongZhiShu
            // 
            this.dcTongZhiShu.Controls.Add(this.lvTZSList);
            this.dcTongZhiShu.Controls.Add(this.tsSearchTongZhiShu);
            this.dcTongZhiShu.Location = new System.Drawing.Point(0, 0);
            this.dcTongZhiShu.Name = "dcTongZhiShu";
            this.dcTongZhiShu.Size = new System.Drawing.Size(262, 495);
            this.dcTongZhiShu.TabIndex = 0;
            // 
            // lvTZSList
            // 
            this.lvTZSList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvTZSList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTZSList.FullRowSelect = true;
            this.lvTZSList.HideSelection = false;
            this.lvTZSList.Location = new System.Drawing.Point(0, 25);
            this.lvTZSList.MultiSelect = false;
            this.lvTZSList.Name = "lvTZSList";
            this.lvTZSList.Size = new System.Drawing.Size(262, 470);
            this.lvTZSList.TabIndex = 8;
            this.lvTZSList.UseCompatibleStateImageBehavior = false;
            this.lvTZSList.View = System.Windows.Forms.View.Details;
            this.lvTZSList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvTZSList_MouseDoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "通知书名称";
            this.columnHeader5.Width = 90;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "发文日期";
            this.columnHeader6.Width = 70;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "发文序列号";
            this.columnHeader7.Width = 90;
            // 
            // tsSearchTongZhiShu
            // 
            this.tsSearchTongZhiShu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearchRelative});
            this.tsSearchTongZhiShu.Location = new System.Drawing.Point(0, 0);
            this.tsSearchTongZhiShu.Name = "tsSearchTongZhiShu";
            this.tsSearchTongZhiShu.Size = new System.Drawing.Size(262, 25);
            this.tsSearchTongZhiShu.TabIndex = 2;
            this.tsSearchTongZhiShu.Text = "toolStrip1";
            // 
            // tsbSearchRelative
            // 
            this.tsbSearchRelative.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearchRelative.Image")));
            this.tsbSearchRelative.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearchRelative.Name = "tsbSearchRelative";
            this.tsbSearchRelative.Size = new System.Drawing.Size(49, 22);
            this.tsbSearchRelative.Text = "相关";
            this.tsbSearchRelative.ToolTipText = "显示该申请下面的所有通知书";
            this.tsbSearchRelative.Click += new System.EventHandler(this.tsbSearchRelative_Click);
            // 
            // dpAnJuan
            // 
            this.dpAnJuan.Controls.Add(this.dcAnJuan);
            this.dpAnJuan.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpAnJuan.FloatVertical = true;
            this.dpAnJuan.ID = new System.Guid("8da773f1-84f2-4711-bb82-26071ebb8e3d");
            this.dpAnJuan.Location = new System.Drawing.Point(3, 21);
            this.dpAnJuan.Name = "dpAnJuan";
            this.dpAnJuan.Size = new System.Drawing.Size(262, 495);
            this.dpAnJuan.Text = "案卷";
            // 
            // dcAnJuan
            // 
            this.dcAnJuan.Controls.Add(this.lvAnJuanList);
            this.dcAnJuan.Controls.Add(this.tsSearchAnJuan);
            this.dcAnJuan.Location = new System.Drawing.Point(0, 0);
            this.dcAnJuan.Name = "dcAnJuan";
            this.dcAnJuan.Size = new System.Drawing.Size(262, 495);
            this.dcAnJuan.TabIndex = 0;
            // 
            // lvAnJuanList
            // 
            this.lvAnJuanList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvAnJuanList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAnJuanList.FullRowSelect = true;
            this.lvAnJuanList.HideSelection = false;
            this.lvAnJuanList.Location = new System.Drawing.Point(0, 25);
            this.lvAnJuanList.MultiSelect = false;
            this.lvAnJuanList.Name = "lvAnJuanList";
            this.lvAnJuanList.ShowItemToolTips = true;
            this.lvAnJuanList.Size = new System.Drawing.Size(262, 470);
            this.lvAnJuanList.TabIndex = 1;
            this.lvAnJuanList.UseCompatibleStateImageBehavior = false;
            this.lvAnJuanList.View = System.Windows.Forms.View.Details;
            this.lvAnJuanList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAnJuanList_MouseDoubleClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "案卷名称";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "案卷号";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "发明名称";
            this.columnHeader4.Width = 90;
            // 
            // tsSearchAnJuan
            // 
            this.tsSearchAnJuan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstSearchAnJuanMC,
            this.tsbSearchAnJuanMC});
            this.tsSearchAnJuan.Location = new System.Drawing.Point(0, 0);
            this.tsSearchAnJuan.Name = "tsSearchAnJuan";
            this.tsSearchAnJuan.Size = new System.Drawing.Size(262, 25);
            this.tsSearchAnJuan.TabIndex = 0;
            this.tsSearchAnJuan.Text = "搜索案卷";
            // 
            // tstSearchAnJuanMC
            // 
            this.tstSearchAnJuanMC.Name = "tstSearchAnJuanMC";
            this.tstSearchAnJuanMC.Size = new System.Drawing.Size(100, 25);
            this.tstSearchAnJuanMC.ToolTipText = "请输入案卷名称";
            // 
            // tsbSearchAnJuanMC
            // 
            this.tsbSearchAnJuanMC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSearchAnJuanMC.Image = global::TALSALIA.Properties.Resources.Magnifier;
            this.tsbSearchAnJuanMC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearchAnJuanMC.Name = "tsbSearchAnJuanMC";
            this.tsbSearchAnJuanMC.Size = new System.Drawing.Size(23, 22);
            this.tsbSearchAnJuanMC.Text = "搜索";
            this.tsbSearchAnJuanMC.ToolTipText = "根据案卷名称搜索";
            this.tsbSearchAnJuanMC.Click += new System.EventHandler(this.tsbSearchAnJuanMC_Click);
            // 
            // dpSelectFile
            // 
            this.dpSelectFile.Controls.Add(this.dockPanel1_Container);
            this.dpSelectFile.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpSelectFile.ID = new System.Guid("dacd555e-f753-4544-9003-58d7fd0e75d2");
            this.dpSelectFile.Location = new System.Drawing.Point(3, 21);
            this.dpSelectFile.Name = "dpSelectFile";
            this.dpSelectFile.Size = new System.Drawing.Size(262, 495);
            this.dpSelectFile.Text = "其他文件";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.tvDirectoryList);
            this.dockPanel1_Container.Controls.Add(this.toolStrip1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(262, 495);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // tvDirectoryList
            // 
            this.tvDirectoryList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDirectoryList.ImageIndex = 0;
            this.tvDirectoryList.ImageList = this.ilDirectories;
            this.tvDirectoryList.Location = new System.Drawing.Point(0, 25);
            this.tvDirectoryList.Name = "tvDirectoryList";
            this.tvDirectoryList.SelectedImageIndex = 0;
            this.tvDirectoryList.ShowNodeToolTips = true;
            this.tvDirectoryList.Size = new System.Drawing.Size(262, 470);
            this.tvDirectoryList.TabIndex = 16;
            this.tvDirectoryList.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDirectoryList_BeforeExpand);
            this.tvDirectoryList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDirectoryList_AfterSelect);
            // 
            // ilDirectories
            // 
            this.ilDirectories.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDirectories.ImageStream")));
            this.ilDirectories.TransparentColor = System.Drawing.Color.Transparent;
            this.ilDirectories.Images.SetKeyName(0, "");
            this.ilDirectories.Images.SetKeyName(1, "");
            this.ilDirectories.Images.SetKeyName(2, "");
            this.ilDirectories.Images.SetKeyName(3, "");
            this.ilDirectories.Images.SetKeyName(4, "");
            this.ilDirectories.Images.SetKeyName(5, "");
            this.ilDirectories.Images.SetKeyName(6, "");
            this.ilDirectories.Images.SetKeyName(7, "");
            this.ilDirectories.Images.SetKeyName(8, "");
            this.ilDirectories.Images.SetKeyName(9, "");
            this.ilDirectories.Images.SetKeyName(10, "");
            this.ilDirectories.Images.SetKeyName(11, "");
            this.ilDirectories.Images.SetKeyName(12, "");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbShowFloppy,
            this.tsbShowCD});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(262, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "搜索案卷";
            // 
            // tsbShowFloppy
            // 
            this.tsbShowFloppy.CheckOnClick = true;
            this.tsbShowFloppy.Image = ((System.Drawing.Image)(resources.GetObject("tsbShowFloppy.Image")));
            this.tsbShowFloppy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowFloppy.Name = "tsbShowFloppy";
            this.tsbShowFloppy.Size = new System.Drawing.Size(97, 22);
            this.tsbShowFloppy.Text = "显示可移动盘";
            this.tsbShowFloppy.Click += new System.EventHandler(this.tsbShowFloppy_Click);
            // 
            // tsbShowCD
            // 
            this.tsbShowCD.CheckOnClick = true;
            this.tsbShowCD.Image = ((System.Drawing.Image)(resources.GetObject("tsbShowCD.Image")));
            this.tsbShowCD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowCD.Name = "tsbShowCD";
            this.tsbShowCD.Size = new System.Drawing.Size(73, 22);
            this.tsbShowCD.Text = "显示光驱";
            this.tsbShowCD.Click += new System.EventHandler(this.tsbShowCD_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // pnlNew
            // 
            this.pnlNew.Controls.Add(this.lvNew);
            this.pnlNew.Controls.Add(this.gbBuilder);
            this.pnlNew.Location = new System.Drawing.Point(73, 153);
            this.pnlNew.Name = "pnlNew";
            this.pnlNew.Size = new System.Drawing.Size(662, 210);
            this.pnlNew.TabIndex = 4;
            // 
            // lvNew
            // 
            this.lvNew.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNew.FullRowSelect = true;
            this.lvNew.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvNew.HideSelection = false;
            listViewItem1.Tag = "100001";
            listViewItem2.Tag = "100002";
            listViewItem3.Tag = "100003";
            listViewItem4.Tag = "100004";
            listViewItem5.Tag = "100005";
            listViewItem6.Tag = "130002";
            listViewItem7.Tag = "130001";
            this.lvNew.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7});
            this.lvNew.LargeImageList = this.ilFiles;
            this.lvNew.Location = new System.Drawing.Point(0, 0);
            this.lvNew.MultiSelect = false;
            this.lvNew.Name = "lvNew";
            this.lvNew.Size = new System.Drawing.Size(662, 118);
            this.lvNew.SmallImageList = this.ilFiles;
            this.lvNew.TabIndex = 4;
            this.lvNew.UseCompatibleStateImageBehavior = false;
            this.lvNew.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvNew_MouseDoubleClick);
            this.lvNew.SelectedIndexChanged += new System.EventHandler(this.lvMain_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "文件名称";
            this.columnHeader1.Width = 400;
            // 
            // ilFiles
            // 
            this.ilFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFiles.ImageStream")));
            this.ilFiles.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFiles.Images.SetKeyName(0, "png-0062.png");
            this.ilFiles.Images.SetKeyName(1, "png-0004.png");
            this.ilFiles.Images.SetKeyName(2, "png-0005.png");
            this.ilFiles.Images.SetKeyName(3, "png-0007.png");
            this.ilFiles.Images.SetKeyName(4, "png-0008.png");
            this.ilFiles.Images.SetKeyName(5, "png-0009.png");
            this.ilFiles.Images.SetKeyName(6, "png-0010.png");
            this.ilFiles.Images.SetKeyName(7, "png-0011.png");
            this.ilFiles.Images.SetKeyName(8, "png-0012.png");
            this.ilFiles.Images.SetKeyName(9, "png-0014.png");
            this.ilFiles.Images.SetKeyName(10, "png-0020.png");
            this.ilFiles.Images.SetKeyName(11, "png-0023.png");
            this.ilFiles.Images.SetKeyName(12, "png-0024.png");
            this.ilFiles.Images.SetKeyName(13, "png-0025.png");
            this.ilFiles.Images.SetKeyName(14, "png-0026.png");
            this.ilFiles.Images.SetKeyName(15, "png-0037.png");
            this.ilFiles.Images.SetKeyName(16, "png-0046.png");
            this.ilFiles.Images.SetKeyName(17, "png-0047.png");
            this.ilFiles.Images.SetKeyName(18, "png-0057.png");
            this.ilFiles.Images.SetKeyName(19, "png-0058.png");
            // 
            // gbBuilder
            // 
            this.gbBuilder.Controls.Add(this.btnOK);
            this.gbBuilder.Controls.Add(this.btnCancel);
            this.gbBuilder.Controls.Add(this.beSelectFile);
            this.gbBuilder.Controls.Add(this.label1);
            this.gbBuilder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbBuilder.Location = new System.Drawing.Point(0, 118);
            this.gbBuilder.Name = "gbBuilder";
            this.gbBuilder.Size = new System.Drawing.Size(662, 92);
            this.gbBuilder.TabIndex = 13;
            this.gbBuilder.TabStop = false;
            this.gbBuilder.Text = "导入补正文件";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(486, 27);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "确定(&Y)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(289, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // beSelectFile
            // 
            this.beSelectFile.Location = new System.Drawing.Point(112, 27);
            this.beSelectFile.Name = "beSelectFile";
            this.beSelectFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSelectFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.beSelectFile.Size = new System.Drawing.Size(352, 21);
            this.beSelectFile.TabIndex = 5;
            this.beSelectFile.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.beSelectFile.ToolTipTitle = "文件信息";
            this.beSelectFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beSelectFile_ButtonClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "文件名称:";
            // 
            // pnlModify
            // 
            this.pnlModify.Controls.Add(this.lvModify);
            this.pnlModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModify.Location = new System.Drawing.Point(268, 25);
            this.pnlModify.Name = "pnlModify";
            this.pnlModify.Size = new System.Drawing.Size(526, 543);
            this.pnlModify.TabIndex = 6;
            // 
            // lvModify
            // 
            this.lvModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvModify.FullRowSelect = true;
            this.lvModify.HideSelection = false;
            this.lvModify.LargeImageList = this.ilFiles;
            this.lvModify.Location = new System.Drawing.Point(0, 0);
            this.lvModify.MultiSelect = false;
            this.lvModify.Name = "lvModify";
            this.lvModify.Size = new System.Drawing.Size(526, 543);
            this.lvModify.SmallImageList = this.ilFiles;
            this.lvModify.TabIndex = 0;
            this.lvModify.UseCompatibleStateImageBehavior = false;
            this.lvModify.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvModify_MouseDoubleClick);
            // 
            // epParagraph
            // 
            this.epParagraph.ContainerControl = this;
            // 
            // frmSelPctPatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 568);
            this.Controls.Add(this.pnlNew);
            this.Controls.Add(this.pnlModify);
            this.Controls.Add(this.pcLeft);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelPctPatch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改译文";
            this.Load += new System.EventHandler(this.frmSelPatch_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelPatch_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.pcLeft.ResumeLayout(false);
            this.dpTongZhiShu.ResumeLayout(false);
            this.dcTongZhiShu.ResumeLayout(false);
            this.dcTongZhiShu.PerformLayout();
            this.tsSearchTongZhiShu.ResumeLayout(false);
            this.tsSearchTongZhiShu.PerformLayout();
            this.dpAnJuan.ResumeLayout(false);
            this.dcAnJuan.ResumeLayout(false);
            this.dcAnJuan.PerformLayout();
            this.tsSearchAnJuan.ResumeLayout(false);
            this.tsSearchAnJuan.PerformLayout();
            this.dpSelectFile.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlNew.ResumeLayout(false);
            this.gbBuilder.ResumeLayout(false);
            this.gbBuilder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSelectFile.Properties)).EndInit();
            this.pnlModify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epParagraph)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Model.ShenQingListFiles ReturnSQLF
        {
            get { return m_sqlf; }
            set { m_sqlf = value; }
        }

        /// <summary>
        /// 返回要显示的通知书
        /// </summary>
        public Model.TongZhiShu TransTZS
        {
            get { return m_tzs; }
            set { m_tzs = value; }
        }

        /// <summary>
        /// 传入的申请信息
        /// </summary>
        public Model.ShenQingXX TransSQXX
        {
            get { return m_sqxx; }
            set { m_sqxx = value; }
        }

        

        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        public string ReturnCaption
        {
            get { return s_text; }
            set { s_text = value; }
        }

        public string ReturnBGDM
        {
            get { return s_bgdm; }
            set { s_bgdm = value; }
        }

        public int SHOWSTATUS
        {
            get { return m_SHOW_STATUS; }
            set { m_SHOW_STATUS = value; }
        }

        public string FilePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        private bool isNew = true;
        private string s_text = "";
        private string s_bgdm = "";
        private Model.ShenQingXX m_sqxx = null;
        private Model.TongZhiShu m_tzs = null;
        private Model.ShenQingListFiles m_sqlf = new Model.ShenQingListFiles();
        private string PX_fullpath = Program.CONFIG_ROOT_PATH + "Position.xml";
        private BLL.PositionXML PX_px = null;
        private string PX_form_name = "";
        /// <summary>
        /// 对文件的操作状态   0：打开回传文档 1：打开申请下的文档 2：其他文档
        /// </summary>
        private int m_SHOW_STATUS = 0;
        /// <summary>
        /// 文件路径
        /// </summary>
        private string m_filePath = "";

        private BLL.EmShowType open_type = BLL.EmShowType.OFFICEANDXML;

        /// <summary>
        /// 文件后缀名
        /// </summary>
        public string FileExt = "";

        public frmSelPctPatch(BLL.EmShowType open_type)
        {
            InitializeComponent();
            this.open_type = open_type;
        }

        #region function define and widget event handle

        private void frmSelPatch_Load(object sender, EventArgs e)
        {
            // 向“新建”列中填充文件列表
            LoadNewDocList(m_sqxx.ShenQingLX);

            // 初始化控件的状态
            ShowInit();
            if (lvNew.Items.Count > 0)
                lvNew.Items[0].Selected = true;

            if (open_type == BLL.EmShowType.OFFICEANDXML)
            {
                if (isNew)
                {
                    FillTZSList(null);
                    StuffReturnedFiles(m_tzs);
                }
                else
                {
                    FillTZSList(m_sqxx);
                    StuffReturnedFiles(m_tzs);
                }
            }
            else if (open_type == BLL.EmShowType.ONLYXML)
                FillTZSList(m_sqxx);

            if (m_sqxx != null)
            {
                FillAnJuanList(m_sqxx, tstSearchAnJuanMC.Text.Trim());

                m_sqlf.SQXX = m_sqxx;
            }

            ShowDirectoryInfo(false, false);

            #region 调整form的大小
            PX_form_name = this.Name;
            PX_px = new BLL.PositionXML(PX_fullpath);
            //获取到的节点
            PX_px.LoadSize(this, PX_form_name);
            #endregion
        }

        private void LoadNewDocList(Model.EmSQLX sqlx)
        {
            lvNew.Items.Clear();

            System.Collections.Generic.Dictionary<string, string> fileqx = BLL.clsNewPatchDoc.Get_Patch_NewDoc_ListPct();
            lvNew.BeginUpdate();
            foreach (System.Collections.Generic.KeyValuePair<string, string> item in fileqx)
            {
                ListViewItem li = new ListViewItem();
                li.Text = item.Value;
                li.Tag = item.Key;
                li.ImageIndex = 9;
                lvNew.Items.Add(li);
            }
            lvNew.EndUpdate();
        }

        private void ShowDirectoryInfo(bool showcd, bool showremovable)
        {
            tvDirectoryList.Nodes.Clear();

            // 取得本机所有的驱动器  
            System.IO.DriveInfo[] strRs = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo subr in strRs)
            {
                System.Windows.Forms.TreeNode tnDrive = new System.Windows.Forms.TreeNode();
                tnDrive.Text = subr.Name;
                switch (subr.DriveType)  //区分磁盘图表  
                {
                    case System.IO.DriveType.CDRom:
                        if (showcd == false) continue;
                        tnDrive.ImageIndex = 2;
                        tnDrive.SelectedImageIndex = 2;
                        break;
                    case System.IO.DriveType.Fixed:    //硬盘  
                        tnDrive.ImageIndex = 1;
                        tnDrive.SelectedImageIndex = 1;
                        break;
                    case System.IO.DriveType.Network:
                        tnDrive.ImageIndex = 3;
                        tnDrive.SelectedImageIndex = 3;
                        break;
                    case System.IO.DriveType.Removable:   //移动磁盘  
                        if (showremovable == false) continue;
                        tnDrive.ImageIndex = 0;
                        tnDrive.SelectedImageIndex = 0;
                        break;
                    default:
                        tnDrive.ImageIndex = 0;
                        tnDrive.SelectedImageIndex = 0;
                        break;
                }

                //当前磁盘驱动器下的所有目录节点   
                System.Windows.Forms.TreeNode tnSub = new System.Windows.Forms.TreeNode();
                tnSub.Tag = "temp";
                //tempNode节点也是系统中添加另的一个节点new TreeNode("")  
                tnDrive.Nodes.Add(tnSub);
                tvDirectoryList.Nodes.Add(tnDrive);

            }
        }

        /// <summary>
        /// 对返回列表的文
        /// </summary>
        /// <param name="tzs"></param>
        private void StuffReturnedFiles(Model.TongZhiShu tzs)
        {
            m_SHOW_STATUS = 0;
            lvModify.Items.Clear();
            if (tzs == null) return;

            string tzsbh = tzs.TONGZHISBH;  // 通知书ID
            System.Collections.Generic.List<Model.WenJianFJ> alist
                = new BLL.Models.WenJianFJS().GetFuJianList(tzsbh);

            if (alist == null) return;

            lvModify.BeginUpdate();
            foreach (Model.WenJianFJ fj in alist)
            {
                int i = (int)Model.EmFJLX.回传文档;
                if (fj.FUJIANLX != (Model.EmFJLX)i)
                    continue;

                fj.TZS = tzs;
                ListViewItem li = new ListViewItem();
                if (fj.WENJIANBH.ToString().Length > 5)
                    li.Text = fj.FUJIANMC + "(" + COMMON.CommonHelper.getNamebyCode(fj.WENJIANBH) + ")";
                else
                    li.Text = fj.FUJIANMC;
                li.ImageIndex = 1;
                li.Tag = fj;
                lvModify.Items.Add(li);
            }
            lvModify.EndUpdate();
        }

        private void FillTZSList(Model.ShenQingXX sqxx)
        {
            ListViewItem li;
            if (sqxx == null && open_type == BLL.EmShowType.OFFICEANDXML)
            {
                lvTZSList.Items.Clear();
                li = new ListViewItem();
                li.Text = m_tzs.TONGZHISMC;
                li.SubItems.Add(m_tzs.FAWENRQ.ToString("yyyy-MM-dd"));
                li.SubItems.Add(m_tzs.FAWENXLH);
                m_tzs.Tag = m_sqxx;
                li.Tag = m_tzs;
                lvTZSList.Items.Add(li);
            }
            else if (sqxx != null)
            {
                System.Collections.Generic.List<Model.TongZhiShu> alist
                    = new BLL.Models.TongZhiShuS().GetTongZhiShuList(sqxx.ShenQingBH);

                lvTZSList.Items.Clear();
                lvTZSList.BeginUpdate();
                foreach (Model.TongZhiShu tzs in alist)
                {
                    li = new ListViewItem();
                    li.Text = tzs.TONGZHISMC;
                    li.SubItems.Add(tzs.FAWENRQ.ToString("yyyy-MM-dd"));
                    li.SubItems.Add(tzs.FAWENXLH);
                    tzs.Tag = sqxx;
                    li.Tag = tzs;
                    lvTZSList.Items.Add(li);
                }
                lvTZSList.EndUpdate();
            }
        }

        private void FillAnJuanList(Model.ShenQingXX sqxx, string filter_string)
        {
            if (sqxx == null)
                return;

            System.Collections.Generic.List<Model.AnJuan> ajlist =
                new BLL.Models.AnJuanS().GetAnJuanListByShenQingBH(sqxx.ShenQingBH);

            if (ajlist == null)
                return;

            lvAnJuanList.Items.Clear();
            lvAnJuanList.BeginUpdate();
            foreach (Model.AnJuan aj in ajlist)
            {
                if (filter_string != "")
                    if (!aj.ANJUANMC.Contains(filter_string)) continue;

                ListViewItem li = new ListViewItem();
                li.Text = aj.ANJUANMC;
                li.SubItems.Add(aj.ANJUANH);
                li.SubItems.Add(sqxx.ZhuanLiMC);
                li.Tag = aj;
                lvAnJuanList.Items.Add(li);
            }
            lvAnJuanList.EndUpdate();
        }

        private void ShowInit()
        {
            if (isNew)
            {
                bciNew.Checked = true;
                bciModify.Checked = false;
                pnlNew.Visible = true;
                pnlNew.Dock = DockStyle.Fill;
                pnlModify.Visible = false;

                pcLeft.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
            else
            {
                bciNew.Checked = false;
                bciModify.Checked = true;
                pnlModify.Visible = true;
                pnlModify.Dock = DockStyle.Fill;
                pnlNew.Visible = false;



                pcLeft.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }
        }

        private void bciNew_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bciNew.Checked) isNew = true;
            ShowInit();
        }

        private void bbiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void bciModify_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bciModify.Checked) isNew = false;
            ShowInit();
        }

        private void lvNew_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvNew.SelectedItems.Count > 0)
            {
                s_text = lvNew.SelectedItems[0].Text;
                s_bgdm = lvNew.SelectedItems[0].Tag.ToString();
                DialogResult = DialogResult.OK;
            }
        }

        private void lvAnJuanList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvAnJuanList.SelectedItems.Count > 0)
            {
                m_SHOW_STATUS = 1;
                lvModify.Items.Clear();
                Model.AnJuan anjuan = lvAnJuanList.SelectedItems[0].Tag as Model.AnJuan;
                m_sqlf.AJ = anjuan;

                string bgdms = "";
                System.Collections.Generic.List<string> bgdmlist = BLL.ConstClass.GetWuShuBGDMList();
                foreach(string bgdm in bgdmlist)
                {
                    if (bgdms != "") bgdms += ",'" + bgdm + "'";
                    else bgdms ="'" + bgdm + "'";
                }

                System.Collections.Generic.List<Model.ShenQingWJ> sqwjs = new BLL.Models.ShenQingWJS().GetSQFileList(anjuan.ANJUANBH, bgdms);
                if (sqwjs.Count <= 0) return;

                lvModify.BeginUpdate();
                foreach (Model.ShenQingWJ shenqingwj in sqwjs)
                {

                    ListViewItem lv = new ListViewItem();
                    lv.Text = shenqingwj.WENJIANMC;
                    lv.ImageIndex = 8;
                    lv.Tag = shenqingwj;
                    lvModify.Items.Add(lv);
                }
                lvModify.EndUpdate();
            }
        }

        private void lvModify_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvModify.SelectedItems.Count > 0)
            {
                if (m_SHOW_STATUS == 0)
                {
                    Model.WenJianFJ tzfj = lvModify.SelectedItems[0].Tag as Model.WenJianFJ;
                    Model.TongZhiShu tzs = tzfj.TZS as Model.TongZhiShu;
                    m_sqlf.SQXX = tzs.Tag as Model.ShenQingXX;
                    s_bgdm = tzfj.WENJIANBH.ToString();
                    if (s_bgdm == "100001")
                        s_text = "权利要求书";
                    else if (s_bgdm == "100002")
                        s_text = "说明书";
                    else
                        s_text = tzfj.FUJIANMC + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");


                    //获取新建的abi中的word 文件
                    //首先取得这已通知书对应的文件路径
                    m_filePath = Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Attachment_Path(tzs.TONGZHISBH) + tzfj.FUJIANMC;

                    System.IO.DirectoryInfo thisPath = new System.IO.DirectoryInfo(m_filePath);
                    //查找word文件
                    System.IO.FileInfo[] fiArray = thisPath.GetFiles("*.*", System.IO.SearchOption.TopDirectoryOnly);
                    foreach (System.IO.FileInfo fileInfo in fiArray)
                    {
                        try
                        {
                            string ext = fileInfo.Extension.ToLower();
                            if (ext == ".txt" || ext == ".xml"|| ext == ".tif" || ext == ".tiff") continue;
                            else
                            {
                                m_filePath = m_filePath + "\\" + fileInfo.Name;
                                break;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Utility.LogHelper.UIError("操作失败-----------", ex);
                        }
                    }

                }
                else if (m_SHOW_STATUS == 1)
                {
                    s_text = lvModify.SelectedItems[0].Text;
                    Model.ShenQingWJ shenqingfj = lvModify.SelectedItems[0].Tag as Model.ShenQingWJ;
                    m_sqlf.SQWJ = shenqingfj;
                    s_bgdm = shenqingfj.BIAOGEDM;
                    s_text = lvModify.SelectedItems[0].Text + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                }
                else if (m_SHOW_STATUS == 2)
                {
                    string file = lvModify.SelectedItems[0].Tag as string;
                    frmSelectBGDM frmSelectBD = new frmSelectBGDM();
                    frmSelectBD.CanSelectSQLX = true;
                    if (DialogResult.OK == frmSelectBD.ShowDialog())
                    {
                        s_bgdm = frmSelectBD.BGDM;
                        s_text = frmSelectBD.Title + "-" +  DateTime.Now.ToString("yyyyMMddHHmmss");
                        m_filePath = file;
                    }
                    else
                        return;
                }

                if (s_bgdm == "")
                {
                    MessageBox.Show("对不起,该模板正在制作中...", "出错提示");
                }
                else
                    DialogResult = DialogResult.OK;
            }
        }

        private void frmSelPatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Xml.XmlNode frm_px_node = PX_px.GetSuitNode(PX_form_name);
            if (frm_px_node != null)
            {
                PX_px.SaveNewPosition(frm_px_node, (System.Windows.Forms.Form)this);
            }
        }

        #region 通知书界面事件处理

        private void tsbSearchAnJuanMC_Click(object sender, EventArgs e)
        {
            if (m_sqxx != null)
            {
                FillAnJuanList(m_sqxx, tstSearchAnJuanMC.Text.Trim());

                m_sqlf.SQXX = m_sqxx;
            }
        }

        private void tsbSearchRelative_Click(object sender, EventArgs e)
        {
            FillTZSList(m_sqxx);
        }
        #endregion

        #region  DUOMO文档操作事件处理
        // 将二级文件目录扫描出生
        private void tvDirectoryList_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            System.Windows.Forms.TreeNode tnRealPath = e.Node;
            System.IO.DriveInfo Dinfo;

            if (tnRealPath.Level == 0) //获取该节点下面的目录前，先检查一下该驱动器是否可用  
            {
                Dinfo = new System.IO.DriveInfo(tnRealPath.Text);
                if (Dinfo.IsReady == false)//驱动器不可用  
                {
                    tnRealPath.Nodes.Clear();//清空tempNode  
                    return;
                }
            }
            System.Windows.Forms.TreeNode tnSub = tnRealPath.Nodes[0];//该节点为他自身的父节点下的第一个节点  
            if (tnSub.Tag != null && tnSub.Tag.ToString() == "temp")
            {
                //获得全路径  
                string sFullPath = tnRealPath.FullPath;
                System.IO.DirectoryInfo Dirc = new System.IO.DirectoryInfo(sFullPath);
                //获取子目录  
                System.IO.DirectoryInfo[] DirS;
                try
                {
                    DirS = Dirc.GetDirectories();
                }
                catch (UnauthorizedAccessException)
                {
                    DirS = new System.IO.DirectoryInfo[0];
                }
                foreach (System.IO.DirectoryInfo drc in DirS)
                {
                    System.Windows.Forms.TreeNode tnRealPath2 = new System.Windows.Forms.TreeNode();
                    tnRealPath2.Text = drc.Name;
                    tnRealPath2.ImageIndex = 11;
                    tnRealPath2.SelectedImageIndex = 12;

                    System.Windows.Forms.TreeNode newsNode = new System.Windows.Forms.TreeNode();
                    //添加一个temp节点  
                    newsNode.Tag = "temp";
                    tnRealPath2.Nodes.Add(newsNode);
                    tnRealPath.Nodes.Add(tnRealPath2);
                }
                if (tnSub.Tag.ToString() == "temp")
                    tnRealPath.Nodes.Remove(tnSub);
            }
        }

        // 点击某二级文件目录后，将该文件夹下的文件列出
        private void tvDirectoryList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            System.Windows.Forms.TreeNode tnRealPath = e.Node;
            if (tnRealPath == null)
                return;

            System.IO.DriveInfo Dinfo;

            if (tnRealPath.Level == 0) //获取该节点下面的目录前，先检查一下该驱动器是否可用  
            {
                Dinfo = new System.IO.DriveInfo(tnRealPath.Text);
                if (Dinfo.IsReady == false)//驱动器不可用  
                {
                    tnRealPath.Nodes.Clear();//清空tempNode  
                    return;
                }
            }

            //获得全路径  
            string sFullPath = tnRealPath.FullPath;
            System.IO.DirectoryInfo Dirc = new System.IO.DirectoryInfo(sFullPath);

            m_SHOW_STATUS = 2;
            lvModify.Items.Clear();
            System.IO.FileInfo[] fiArray2;
            try
            {
                fiArray2 = Dirc.GetFiles("*.xml", System.IO.SearchOption.TopDirectoryOnly);
            }
            catch (UnauthorizedAccessException)
            {
                return;
            }
            lvModify.BeginUpdate();
            foreach (System.IO.FileInfo fileInfo in fiArray2)
            {
                ListViewItem lv = new ListViewItem();
                lv.Text = fileInfo.Name;
                lv.ImageIndex = 7;
                lv.Tag = fileInfo.FullName;
                lvModify.Items.Add(lv);
            }
            lvModify.EndUpdate();
        }

        #endregion

        private void lvTZSList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvTZSList.SelectedItems.Count > 0)
            {
                Model.TongZhiShu tzs = lvTZSList.SelectedItems[0].Tag as Model.TongZhiShu;
                m_sqlf.SQXX = tzs.Tag as Model.ShenQingXX;
                StuffReturnedFiles(tzs);
            }
        }

        private void tsbShowFloppy_Click(object sender, EventArgs e)
        {
            ShowDirectoryInfo(tsbShowCD.Checked, tsbShowFloppy.Checked);
        }

        private void tsbShowCD_Click(object sender, EventArgs e)
        {
            ShowDirectoryInfo(tsbShowCD.Checked, tsbShowFloppy.Checked);
        }

        private void beSelectFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();

            open.Filter = "数据文件(*.doc;*.pdf;*.docx)|*.doc;*.pdf;*.docx";

            if (DialogResult.OK == open.ShowDialog())
            {
                beSelectFile.EditValue = open.FileName;
                beSelectFile.ToolTip = "名称:" + open.FileName + "\n类型:" + s_text;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (beSelectFile.EditValue == null)
                return;
             importfile = new BLL.ImportedFile();
             importfile.FileType = s_text;
             importfile.FileBGDM = s_bgdm;
             if (!importfile.IsNew)
             {
                 string sBGDM = importfile.FileBGDM;

                 string fileName = beSelectFile.EditValue.ToString();
                 FileExt = System.IO.Path.GetExtension(fileName);
                 if (FileExt.Trim().ToLower() == ".doc")
                 {
                     importfile.IsNew = false;
                 }
                 importfile.FileName = fileName;
             }
             DialogResult= DialogResult.OK;
        }

        private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetStart();
        }

        private void ResetStart()
        {
            if (lvNew.SelectedItems.Count > 0)
            {
                s_text = lvNew.SelectedItems[0].Text;
                s_bgdm = lvNew.SelectedItems[0].Tag.ToString();
                SetImportStatus(s_bgdm);
            }

            switch (s_text)
            {
                case "说明书":
                case "说明书摘要":
                case "权利要求书":
                case "外观设计图片或照片":
                case "外观设计简要说明":
                    {
                        break;
                    }
            }
            beSelectFile.EditValue = null;

        }
        public BLL.ImportedFile importfile;
        private void SetImportStatus(string bgdm)
        {

            //选中导入补正文件
            gbBuilder.Enabled = (Model.EmWSQLX.导入补正文件 == BLL.Common.GetWSQLX(m_sqxx.ShenQingLX));
        }

        #endregion

    }
}
