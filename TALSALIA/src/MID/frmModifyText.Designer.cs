using System;
namespace TALSALIA.MID
{
    partial class frmModifyText
    {
        /// <summary>
        /// 必需的设计器变量。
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

        private bool isNew = true;
        private String s_text = "";
        private String s_bgdm = "";
        private Model.ShenQingXX m_sqxx = null;
        private Model.TongZhiShu m_tzs = null;
        private Model.ShenQingListFiles m_sqlf = new Model.ShenQingListFiles();
        private String PX_fullpath = Program.CONFIG_ROOT_PATH + @"Position.xml";
        BLL.PositionXML PX_px = null;
        String PX_form_name = "";

        private int m_SHOW_STATUS = 0; //0通知书附件,1案卷文档,2其他文件
        /// <summary>
        /// 返回的申清被选中的文件
        /// </summary>
        public Model.ShenQingListFiles ReturnSQLF
        {
            get
            {
                return m_sqlf;
            }
            set
            {
                m_sqlf = value;
            }
        }

        /// <summary>
        /// 是否是从通知书传输文本
        /// </summary>
        public Model.TongZhiShu TransTZS
        {
            get
            {
                return m_tzs;
            }
            set
            {
                m_tzs = value;
            }
        }

        public Model.ShenQingXX TransSQXX
        {
            get
            {
                return m_sqxx;
            }
            set
            {
                m_sqxx = value;
            }
        }

        /// <summary>
        /// 是否是新建文档
        /// </summary>
        public bool IsNew
        {
            get
            {
                return isNew;
            }
            set
            {
                isNew = value;
            }
        }

        /// <summary>
        /// 返回选择的标格的名称
        /// </summary>
        public String ReturnCaption
        {
            get
            {
                return s_text;
            }
            set
            {
                s_text = value;
            }
        }

        /// <summary>
        /// 返回选择的标格的地址
        /// </summary>
        public String ReturnBGDM
        {
            get
            {
                return s_bgdm;
            }
            set
            {
                s_bgdm = value;
            }
        }

        public int SHOWSTATUS
        {
            get
            {
                return m_SHOW_STATUS;
            }
            set
            {
                m_SHOW_STATUS = value;
            }
        }
        BLL.EmShowType open_type = BLL.EmShowType.OPEN_BUQIAN_XINJIAN_WENDANG;
        string m_filePath = "";
        public string FilePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModifyText));
            this.bmMainBar = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bciNew = new DevExpress.XtraBars.BarCheckItem();
            this.bciModify = new DevExpress.XtraBars.BarCheckItem();
            this.bbiExit = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockMain = new DevExpress.XtraBars.Docking.DockManager();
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbShowFloppy = new System.Windows.Forms.ToolStripButton();
            this.tsbShowCD = new System.Windows.Forms.ToolStripButton();
            this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
            this.ilDirectories = new System.Windows.Forms.ImageList(this.components);
            this.pnlNew = new System.Windows.Forms.Panel();
            this.lvNew = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ilFiles = new System.Windows.Forms.ImageList(this.components);
            this.pnlModify = new System.Windows.Forms.Panel();
            this.lvModify = new System.Windows.Forms.ListView();
            this.epParagraph = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmMainBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockMain)).BeginInit();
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
            this.pnlModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epParagraph)).BeginInit();
            this.SuspendLayout();
            // 
            // bmMainBar
            // 
            this.bmMainBar.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmMainBar.DockControls.Add(this.barDockControlTop);
            this.bmMainBar.DockControls.Add(this.barDockControlBottom);
            this.bmMainBar.DockControls.Add(this.barDockControlLeft);
            this.bmMainBar.DockControls.Add(this.barDockControlRight);
            this.bmMainBar.DockManager = this.dockMain;
            this.bmMainBar.Form = this;
            this.bmMainBar.Images = this.ilToolbar;
            this.bmMainBar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bciNew,
            this.bciModify,
            this.bbiExit});
            this.bmMainBar.MaxItemId = 13;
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
            // dockMain
            // 
            this.dockMain.Form = this;
            this.dockMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.pcLeft});
            this.dockMain.TopZIndexControls.AddRange(new string[] {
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
            this.tvDirectoryList.Location = new System.Drawing.Point(0, 25);
            this.tvDirectoryList.Name = "tvDirectoryList";
            this.tvDirectoryList.ShowNodeToolTips = true;
            this.tvDirectoryList.Size = new System.Drawing.Size(262, 470);
            this.tvDirectoryList.TabIndex = 16;
            this.tvDirectoryList.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDirectoryList_BeforeExpand);
            this.tvDirectoryList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDirectoryList_AfterSelect);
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
            // ilToolbar
            // 
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.TransparentColor = System.Drawing.Color.Magenta;
            this.ilToolbar.Images.SetKeyName(0, "");
            this.ilToolbar.Images.SetKeyName(1, "");
            this.ilToolbar.Images.SetKeyName(2, "");
            this.ilToolbar.Images.SetKeyName(3, "");
            // 
            // ilDirectories
            // 
            this.ilDirectories.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDirectories.ImageStream")));
            this.ilDirectories.TransparentColor = System.Drawing.Color.Transparent;
            this.ilDirectories.Images.SetKeyName(0, "");
            this.ilDirectories.Images.SetKeyName(1, "");
            this.ilDirectories.Images.SetKeyName(2, "");
            this.ilDirectories.Images.SetKeyName(3, "5731fad1-1f4a-4630-94c3-e28900b39175");
            this.ilDirectories.Images.SetKeyName(4, "aaed7801-cb48-48b3-99df-6b82412790e3");
            this.ilDirectories.Images.SetKeyName(5, "10820bd6-7706-4e52-a192-e10f8484f68d");
            this.ilDirectories.Images.SetKeyName(6, "227c9c21-e796-4165-98b3-479c0c768ffb");
            this.ilDirectories.Images.SetKeyName(7, "2a76f03b-9ca0-4310-befd-f456b0d92493");
            this.ilDirectories.Images.SetKeyName(8, "d5c2a971-9ac7-4036-89f7-6a2d7e1bb2e1");
            this.ilDirectories.Images.SetKeyName(9, "1f832038-71c5-4981-89b1-0f5532863a26");
            this.ilDirectories.Images.SetKeyName(10, "6ee3c611-a5a5-4cd0-9986-c09b7abf187b");
            this.ilDirectories.Images.SetKeyName(11, "");
            this.ilDirectories.Images.SetKeyName(12, "");
            // 
            // pnlNew
            // 
            this.pnlNew.Controls.Add(this.lvNew);
            this.pnlNew.Location = new System.Drawing.Point(341, 178);
            this.pnlNew.Name = "pnlNew";
            this.pnlNew.Size = new System.Drawing.Size(219, 108);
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
            this.lvNew.Size = new System.Drawing.Size(219, 108);
            this.lvNew.SmallImageList = this.ilFiles;
            this.lvNew.TabIndex = 4;
            this.lvNew.UseCompatibleStateImageBehavior = false;
            this.lvNew.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvNew_MouseDoubleClick);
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
            // frmModifyText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 568);
            this.Controls.Add(this.pnlModify);
            this.Controls.Add(this.pnlNew);
            this.Controls.Add(this.pcLeft);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmModifyText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改文本";
            this.Load += new System.EventHandler(this.frmModifyText_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmModifyText_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bmMainBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockMain)).EndInit();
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
            this.pnlModify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epParagraph)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager bmMainBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarCheckItem bciNew;
        private System.Windows.Forms.ImageList ilToolbar;
        private System.Windows.Forms.Panel pnlNew;
        private System.Windows.Forms.ListView lvNew;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList ilFiles;
        private DevExpress.XtraBars.Docking.DockManager dockMain;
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



    }
}
