using TALSALIA.COMMON;
namespace TALSALIA.COMMON
{
	public partial class frmEditor
	{
		private void InitializeComponent()
		{
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditor));
          this.bmMainBar = new DevExpress.XtraBars.BarManager();
          this.MainBar = new DevExpress.XtraBars.Bar();
          this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
          this.bbiSaveALL = new DevExpress.XtraBars.BarButtonItem();
          this.bbiSPZGL = new DevExpress.XtraBars.BarButtonItem();
          this.bbiParagraphReplace = new DevExpress.XtraBars.BarButtonItem();
          this.bbiExit = new DevExpress.XtraBars.BarButtonItem();
          this.OpenFileListBar = new DevExpress.XtraBars.Bar();
          this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
          this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
          this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
          this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
          this.dockMain = new DevExpress.XtraBars.Docking.DockManager();
          this.dpSQXXList = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpSQXXList_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.slSQXXList = new Utility.Controls.SQXXList();
          this.dpDocument = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpDocument_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.dcDocument = new Utility.Controls.dockcontrol();
          this.dpNoticeList = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpNoticeList_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.nlNoticeList = new Utility.Controls.NoticeList();
          this.dpFSWXExtraFiles = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpFSWXExtraFiles_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.dcFSWXExtraFiles = new Utility.Controls.dockcontrol();
          this.dpModifyText = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpModifyText_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.dcModifyText = new Utility.Controls.ModifyText();
          this.dpFSWXNewApply = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpFSWXNewApply_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.dcFSWXNewApply = new Utility.Controls.dockcontrol();
          this.dpExtraDocument = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpExtraDocument_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.dcExtraDocument = new Utility.Controls.dockcontrol();
          this.dpPCTExtraFiles = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpPCTExtraFiles_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.dcPCTExtraFiles = new Utility.Controls.dockcontrol();
          this.dpDFBZ = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpDFBZ_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.pcPatchControl = new Utility.Controls.patchcontrol();
          this.dpPCTNewApply = new DevExpress.XtraBars.Docking.DockPanel();
          this.dpPCTNewApply_Container = new DevExpress.XtraBars.Docking.ControlContainer();
          this.dcPCTNewApply = new Utility.Controls.dockcontrol();
          this.ilMain = new System.Windows.Forms.ImageList(this.components);
          ((System.ComponentModel.ISupportInitialize)(this.bmMainBar)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dockMain)).BeginInit();
          this.dpSQXXList.SuspendLayout();
          this.dpSQXXList_Container.SuspendLayout();
          this.dpDocument.SuspendLayout();
          this.dpDocument_Container.SuspendLayout();
          this.dpNoticeList.SuspendLayout();
          this.dpNoticeList_Container.SuspendLayout();
          this.dpFSWXExtraFiles.SuspendLayout();
          this.dpFSWXExtraFiles_Container.SuspendLayout();
          this.dpModifyText.SuspendLayout();
          this.dpModifyText_Container.SuspendLayout();
          this.dpFSWXNewApply.SuspendLayout();
          this.dpFSWXNewApply_Container.SuspendLayout();
          this.dpExtraDocument.SuspendLayout();
          this.dpExtraDocument_Container.SuspendLayout();
          this.dpPCTExtraFiles.SuspendLayout();
          this.dpPCTExtraFiles_Container.SuspendLayout();
          this.dpDFBZ.SuspendLayout();
          this.dpDFBZ_Container.SuspendLayout();
          this.dpPCTNewApply.SuspendLayout();
          this.dpPCTNewApply_Container.SuspendLayout();
          this.SuspendLayout();
          // 
          // bmMainBar
          // 
          this.bmMainBar.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainBar,
            this.OpenFileListBar});
          this.bmMainBar.DockControls.Add(this.barDockControlTop);
          this.bmMainBar.DockControls.Add(this.barDockControlBottom);
          this.bmMainBar.DockControls.Add(this.barDockControlLeft);
          this.bmMainBar.DockControls.Add(this.barDockControlRight);
          this.bmMainBar.DockManager = this.dockMain;
          this.bmMainBar.Form = this;
          this.bmMainBar.Images = this.ilMain;
          this.bmMainBar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiExit,
            this.bbiSave,
            this.bbiSaveALL,
            this.bbiParagraphReplace,
            this.bbiSPZGL});
          this.bmMainBar.MainMenu = this.MainBar;
          this.bmMainBar.MaxItemId = 14;
          // 
          // MainBar
          // 
          this.MainBar.BarName = "Custom 1";
          this.MainBar.DockCol = 0;
          this.MainBar.DockRow = 0;
          this.MainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
          this.MainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSaveALL),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSPZGL, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParagraphReplace),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExit, true)});
          this.MainBar.OptionsBar.AllowQuickCustomization = false;
          this.MainBar.OptionsBar.AllowRename = true;
          this.MainBar.OptionsBar.MultiLine = true;
          this.MainBar.OptionsBar.UseWholeRow = true;
          this.MainBar.Text = "工具栏";
          // 
          // bbiSave
          // 
          this.bbiSave.Caption = "保存";
          this.bbiSave.Id = 5;
          this.bbiSave.ImageIndex = 0;
          this.bbiSave.Name = "bbiSave";
          this.bbiSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
          this.bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSave_ItemClick);
          // 
          // bbiSaveALL
          // 
          this.bbiSaveALL.Caption = "保存全部";
          this.bbiSaveALL.Id = 6;
          this.bbiSaveALL.ImageIndex = 1;
          this.bbiSaveALL.Name = "bbiSaveALL";
          this.bbiSaveALL.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
          this.bbiSaveALL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSaveALL_ItemClick);
          // 
          // bbiSPZGL
          // 
          this.bbiSPZGL.Caption = "生僻字管理";
          this.bbiSPZGL.Id = 13;
          this.bbiSPZGL.ImageIndex = 4;
          this.bbiSPZGL.Name = "bbiSPZGL";
          this.bbiSPZGL.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
          this.bbiSPZGL.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
          this.bbiSPZGL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSPZGL_ItemClick);
          // 
          // bbiParagraphReplace
          // 
          this.bbiParagraphReplace.Caption = "段替换";
          this.bbiParagraphReplace.Enabled = false;
          this.bbiParagraphReplace.Id = 8;
          this.bbiParagraphReplace.ImageIndex = 2;
          this.bbiParagraphReplace.Name = "bbiParagraphReplace";
          this.bbiParagraphReplace.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
          this.bbiParagraphReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiParagraphReplace_ItemClick);
          // 
          // bbiExit
          // 
          this.bbiExit.Caption = "退出";
          this.bbiExit.Id = 2;
          this.bbiExit.ImageIndex = 3;
          this.bbiExit.Name = "bbiExit";
          this.bbiExit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
          this.bbiExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExit_ItemClick);
          // 
          // OpenFileListBar
          // 
          this.OpenFileListBar.BarName = "Custom 2";
          this.OpenFileListBar.DockCol = 0;
          this.OpenFileListBar.DockRow = 1;
          this.OpenFileListBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
          this.OpenFileListBar.OptionsBar.AllowQuickCustomization = false;
          this.OpenFileListBar.Offset = 2;
          this.OpenFileListBar.Text = "文件列表";
          this.OpenFileListBar.Visible = false;
          // 
          // dockMain
          // 
          this.dockMain.Form = this;
          this.dockMain.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dpSQXXList,
            this.dpNoticeList,
            this.dpFSWXExtraFiles,
            this.dpModifyText,
            this.dpFSWXNewApply,
            this.dpExtraDocument,
            this.dpPCTExtraFiles,
            this.dpDFBZ,
            this.dpPCTNewApply,
            this.dpDocument});
          this.dockMain.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar"});
          // 
          // dpSQXXList
          // 
          this.dpSQXXList.Controls.Add(this.dpSQXXList_Container);
          this.dpSQXXList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpSQXXList.ID = new System.Guid("e69e0e01-37ad-434d-a7e7-102f5cb7ef13");
          this.dpSQXXList.Location = new System.Drawing.Point(-210, 0);
          this.dpSQXXList.Name = "dpSQXXList";
          this.dpSQXXList.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
          this.dpSQXXList.SavedParent = this.dpDocument;
          this.dpSQXXList.SavedIndex = 0;
          this.dpSQXXList.Size = new System.Drawing.Size(210, 680);
          this.dpSQXXList.Text = "申请信息列表";
          this.dpSQXXList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpSQXXList_Container
          // 
          this.dpSQXXList_Container.Controls.Add(this.slSQXXList);
          this.dpSQXXList_Container.Location = new System.Drawing.Point(3, 21);
          this.dpSQXXList_Container.Name = "dpSQXXList_Container";
          this.dpSQXXList_Container.Size = new System.Drawing.Size(204, 656);
          this.dpSQXXList_Container.TabIndex = 0;
          // 
          // slSQXXList
          // 
          this.slSQXXList.Dock = System.Windows.Forms.DockStyle.Fill;
          this.slSQXXList.FMMC = "";
          this.slSQXXList.Location = new System.Drawing.Point(0, 0);
          this.slSQXXList.Name = "slSQXXList";
          this.slSQXXList.SQH = "";
          this.slSQXXList.SQLX = "";
          this.slSQXXList.Size = new System.Drawing.Size(204, 656);
          this.slSQXXList.TabIndex = 0;
          this.slSQXXList.NewClick += new System.EventHandler(this.slSQXXList_NewClick);
          this.slSQXXList.SearchClick += new System.EventHandler(this.slSQXXList_SearchClick);
          this.slSQXXList.SelectClick += new System.EventHandler(this.slSQXXList_SelectClick);
          // 
          // dpDocument
          // 
          this.dpDocument.Controls.Add(this.dpDocument_Container);
          this.dpDocument.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpDocument.FloatVertical = true;
          this.dpDocument.ID = new System.Guid("5fbdf950-44c5-42d1-9327-d5539b159ecf");
          this.dpDocument.Location = new System.Drawing.Point(0, 49);
          this.dpDocument.Name = "dpDocument";
          this.dpDocument.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpDocument.SavedIndex = 0;
          this.dpDocument.Size = new System.Drawing.Size(210, 634);
          this.dpDocument.Text = "文档";
          this.dpDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpDocument_Container
          // 
          this.dpDocument_Container.Controls.Add(this.dcDocument);
          this.dpDocument_Container.Location = new System.Drawing.Point(3, 21);
          this.dpDocument_Container.Name = "dpDocument_Container";
          this.dpDocument_Container.Size = new System.Drawing.Size(204, 610);
          this.dpDocument_Container.TabIndex = 0;
          // 
          // dcDocument
          // 
          this.dcDocument.AddFileMenu = true;
          this.dcDocument.Dock = System.Windows.Forms.DockStyle.Fill;
          this.dcDocument.Location = new System.Drawing.Point(0, 0);
          this.dcDocument.MenuList = new string[] {
        "权利要求书",
        "说明书",
        "摘要附图",
        "说明书摘要",
        "说明书附图"};
          this.dcDocument.Name = "dcDocument";
          this.dcDocument.ShowContextMenu = true;
          this.dcDocument.Size = new System.Drawing.Size(204, 610);
          this.dcDocument.TabIndex = 0;
          this.dcDocument.DeleteClick += new Utility.Controls.dockcontrol.DeleteClickEvent(this.dcDocument_DeleteClick);
          this.dcDocument.EditClick += new Utility.Controls.dockcontrol.EditClickEvent(this.dcDocument_EditClick);
          this.dcDocument.XtraBarsAddFileClick += new Utility.Controls.dockcontrol.XtraBarsItemClickEvent(this.dcDocument_XtraBarsAddFileClick);
          this.dcDocument.ViewClick += new Utility.Controls.dockcontrol.ViewClickEvent(this.dcDocument_ViewClick);
          this.dcDocument.NewClick += new Utility.Controls.dockcontrol.NewClickEvent(this.dcDocument_NewClick);
          this.dcDocument.XtraBarsItemClick += new Utility.Controls.dockcontrol.XtraBarsItemClickEvent(this.dcDocument_XtraBarsItemClick);
          // 
          // dpNoticeList
          // 
          this.dpNoticeList.Controls.Add(this.dpNoticeList_Container);
          this.dpNoticeList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpNoticeList.FloatSize = new System.Drawing.Size(200, 297);
          this.dpNoticeList.ID = new System.Guid("2a6ec596-c332-4d3f-973d-ffdd7515154c");
          this.dpNoticeList.Location = new System.Drawing.Point(20, 26);
          this.dpNoticeList.Name = "dpNoticeList";
          this.dpNoticeList.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
          this.dpNoticeList.SavedParent = this.dpDocument;
          this.dpNoticeList.SavedIndex = 0;
          this.dpNoticeList.Size = new System.Drawing.Size(210, 680);
          this.dpNoticeList.Text = "通知书列表";
          this.dpNoticeList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpNoticeList_Container
          // 
          this.dpNoticeList_Container.Controls.Add(this.nlNoticeList);
          this.dpNoticeList_Container.Location = new System.Drawing.Point(3, 21);
          this.dpNoticeList_Container.Name = "dpNoticeList_Container";
          this.dpNoticeList_Container.Size = new System.Drawing.Size(204, 656);
          this.dpNoticeList_Container.TabIndex = 0;
          // 
          // nlNoticeList
          // 
          this.nlNoticeList.Dock = System.Windows.Forms.DockStyle.Fill;
          this.nlNoticeList.FilterTZS = "";
          this.nlNoticeList.ListSQH = null;
          this.nlNoticeList.Location = new System.Drawing.Point(0, 0);
          this.nlNoticeList.Name = "nlNoticeList";
          this.nlNoticeList.ShenQingHao = "";
          this.nlNoticeList.ShowFSWX = false;
          this.nlNoticeList.Size = new System.Drawing.Size(204, 656);
          this.nlNoticeList.TabIndex = 0;
          this.nlNoticeList.PCTChanged += new System.EventHandler(this.nlNoticeList_PCTChanged);
          this.nlNoticeList.FSWXChanged += new System.EventHandler(this.nlNoticeList_FSWXChanged);
          this.nlNoticeList.PTSQChanged += new System.EventHandler(this.nlNoticeList_PTSQChanged);
          this.nlNoticeList.SearchTZSClick += new System.EventHandler(this.nlNoticeList_SearchTZSClick);
          this.nlNoticeList.diffTZSClick += new System.EventHandler(this.nlNoticeList_diffTZSClick);
          this.nlNoticeList.SFDFChanged += new System.EventHandler(this.nlNoticeList_SFDFChanged);
          // 
          // dpFSWXExtraFiles
          // 
          this.dpFSWXExtraFiles.Controls.Add(this.dpFSWXExtraFiles_Container);
          this.dpFSWXExtraFiles.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpFSWXExtraFiles.FloatVertical = true;
          this.dpFSWXExtraFiles.ID = new System.Guid("4c84a940-67c7-4e39-bc45-efbaa6b994fe");
          this.dpFSWXExtraFiles.Location = new System.Drawing.Point(-210, 0);
          this.dpFSWXExtraFiles.Name = "dpFSWXExtraFiles";
          this.dpFSWXExtraFiles.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
          this.dpFSWXExtraFiles.SavedParent = this.dpDocument;
          this.dpFSWXExtraFiles.SavedIndex = 0;
          this.dpFSWXExtraFiles.Size = new System.Drawing.Size(210, 680);
          this.dpFSWXExtraFiles.Text = "复审附加文件";
          this.dpFSWXExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpFSWXExtraFiles_Container
          // 
          this.dpFSWXExtraFiles_Container.Controls.Add(this.dcFSWXExtraFiles);
          this.dpFSWXExtraFiles_Container.Location = new System.Drawing.Point(3, 21);
          this.dpFSWXExtraFiles_Container.Name = "dpFSWXExtraFiles_Container";
          this.dpFSWXExtraFiles_Container.Size = new System.Drawing.Size(204, 656);
          this.dpFSWXExtraFiles_Container.TabIndex = 0;
          // 
          // dcFSWXExtraFiles
          // 
          this.dcFSWXExtraFiles.Dock = System.Windows.Forms.DockStyle.Fill;
          this.dcFSWXExtraFiles.Location = new System.Drawing.Point(0, 0);
          this.dcFSWXExtraFiles.MenuList = null;
          this.dcFSWXExtraFiles.Name = "dcFSWXExtraFiles";
          this.dcFSWXExtraFiles.ShowAddNewMenu = false;
          this.dcFSWXExtraFiles.Size = new System.Drawing.Size(204, 656);
          this.dcFSWXExtraFiles.TabIndex = 0;
          this.dcFSWXExtraFiles.DeleteClick += new Utility.Controls.dockcontrol.DeleteClickEvent(this.dcFSWXExtraFiles_DeleteClick);
          this.dcFSWXExtraFiles.EditClick += new Utility.Controls.dockcontrol.EditClickEvent(this.dcFSWXExtraFiles_EditClick);
          this.dcFSWXExtraFiles.NewClick += new Utility.Controls.dockcontrol.NewClickEvent(this.dcFSWXExtraFiles_NewClick);
          // 
          // dpModifyText
          // 
          this.dpModifyText.Controls.Add(this.dpModifyText_Container);
          this.dpModifyText.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpModifyText.ID = new System.Guid("2865a830-00aa-4ae7-9769-a2705174a6ba");
          this.dpModifyText.Location = new System.Drawing.Point(-210, 0);
          this.dpModifyText.Name = "dpModifyText";
          this.dpModifyText.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
          this.dpModifyText.SavedParent = this.dpDocument;
          this.dpModifyText.SavedIndex = 0;
          this.dpModifyText.Size = new System.Drawing.Size(210, 680);
          this.dpModifyText.Text = "修改文本列表";
          this.dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpModifyText_Container
          // 
          this.dpModifyText_Container.Controls.Add(this.dcModifyText);
          this.dpModifyText_Container.Location = new System.Drawing.Point(3, 21);
          this.dpModifyText_Container.Name = "dpModifyText_Container";
          this.dpModifyText_Container.Size = new System.Drawing.Size(204, 656);
          this.dpModifyText_Container.TabIndex = 0;
          // 
          // dcModifyText
          // 
          this.dcModifyText.Dock = System.Windows.Forms.DockStyle.Fill;
          this.dcModifyText.Location = new System.Drawing.Point(0, 0);
          this.dcModifyText.Name = "dcModifyText";
          this.dcModifyText.Size = new System.Drawing.Size(204, 656);
          this.dcModifyText.TabIndex = 0;
          this.dcModifyText.NewClick += new Utility.Controls.ModifyText.NewClickEvent(this.dcModifyText_NewClick);
          this.dcModifyText.DeleteClick += new Utility.Controls.ModifyText.DeleteClickEvent(this.dcModifyText_DeleteClick);
          this.dcModifyText.EditClick += new Utility.Controls.ModifyText.EditClickEvent(this.dcModifyText_EditClick);
          // 
          // dpFSWXNewApply
          // 
          this.dpFSWXNewApply.Controls.Add(this.dpFSWXNewApply_Container);
          this.dpFSWXNewApply.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpFSWXNewApply.ID = new System.Guid("dc269cff-fe0f-4b18-ba5a-7d6549301642");
          this.dpFSWXNewApply.Location = new System.Drawing.Point(-210, 0);
          this.dpFSWXNewApply.Name = "dpFSWXNewApply";
          this.dpFSWXNewApply.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
          this.dpFSWXNewApply.SavedParent = this.dpDocument;
          this.dpFSWXNewApply.SavedIndex = 0;
          this.dpFSWXNewApply.Size = new System.Drawing.Size(210, 680);
          this.dpFSWXNewApply.Text = "复审新申请";
          this.dpFSWXNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpFSWXNewApply_Container
          // 
          this.dpFSWXNewApply_Container.Controls.Add(this.dcFSWXNewApply);
          this.dpFSWXNewApply_Container.Location = new System.Drawing.Point(3, 21);
          this.dpFSWXNewApply_Container.Name = "dpFSWXNewApply_Container";
          this.dpFSWXNewApply_Container.Size = new System.Drawing.Size(204, 656);
          this.dpFSWXNewApply_Container.TabIndex = 0;
          // 
          // dcFSWXNewApply
          // 
          this.dcFSWXNewApply.Dock = System.Windows.Forms.DockStyle.Fill;
          this.dcFSWXNewApply.Location = new System.Drawing.Point(0, 0);
          this.dcFSWXNewApply.MenuList = null;
          this.dcFSWXNewApply.Name = "dcFSWXNewApply";
          this.dcFSWXNewApply.ShowAddNewMenu = false;
          this.dcFSWXNewApply.Size = new System.Drawing.Size(204, 656);
          this.dcFSWXNewApply.TabIndex = 0;
          this.dcFSWXNewApply.EditClick += new Utility.Controls.dockcontrol.EditClickEvent(this.dcFSWXNewApply_EditClick);
          // 
          // dpExtraDocument
          // 
          this.dpExtraDocument.Controls.Add(this.dpExtraDocument_Container);
          this.dpExtraDocument.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpExtraDocument.ID = new System.Guid("0fd5f313-7583-4305-9e6f-580f8ad749e8");
          this.dpExtraDocument.Location = new System.Drawing.Point(-210, 0);
          this.dpExtraDocument.Name = "dpExtraDocument";
          this.dpExtraDocument.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
          this.dpExtraDocument.SavedParent = this.dpDocument;
          this.dpExtraDocument.SavedIndex = 0;
          this.dpExtraDocument.Size = new System.Drawing.Size(210, 680);
          this.dpExtraDocument.Text = "附加文档";
          this.dpExtraDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpExtraDocument_Container
          // 
          this.dpExtraDocument_Container.Controls.Add(this.dcExtraDocument);
          this.dpExtraDocument_Container.Location = new System.Drawing.Point(3, 21);
          this.dpExtraDocument_Container.Name = "dpExtraDocument_Container";
          this.dpExtraDocument_Container.Size = new System.Drawing.Size(204, 656);
          this.dpExtraDocument_Container.TabIndex = 0;
          // 
          // dcExtraDocument
          // 
          this.dcExtraDocument.Dock = System.Windows.Forms.DockStyle.Fill;
          this.dcExtraDocument.Location = new System.Drawing.Point(0, 0);
          this.dcExtraDocument.MenuList = null;
          this.dcExtraDocument.Name = "dcExtraDocument";
          this.dcExtraDocument.ShowAddNewMenu = false;
          this.dcExtraDocument.Size = new System.Drawing.Size(204, 656);
          this.dcExtraDocument.TabIndex = 0;
          this.dcExtraDocument.DeleteClick += new Utility.Controls.dockcontrol.DeleteClickEvent(this.dcExtraDocument_DeleteClick);
          this.dcExtraDocument.EditClick += new Utility.Controls.dockcontrol.EditClickEvent(this.dcExtraDocument_EditClick);
          this.dcExtraDocument.NewClick += new Utility.Controls.dockcontrol.NewClickEvent(this.dcExtraDocument_NewClick);
          // 
          // dpPCTExtraFiles
          // 
          this.dpPCTExtraFiles.Controls.Add(this.dpPCTExtraFiles_Container);
          this.dpPCTExtraFiles.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpPCTExtraFiles.FloatVertical = true;
          this.dpPCTExtraFiles.ID = new System.Guid("15f3aa80-94ca-4cca-9b8e-936c262b16c6");
          this.dpPCTExtraFiles.Location = new System.Drawing.Point(-210, 0);
          this.dpPCTExtraFiles.Name = "dpPCTExtraFiles";
          this.dpPCTExtraFiles.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
          this.dpPCTExtraFiles.SavedParent = this.dpDocument;
          this.dpPCTExtraFiles.SavedIndex = 0;
          this.dpPCTExtraFiles.Size = new System.Drawing.Size(210, 680);
          this.dpPCTExtraFiles.Text = "PCT中间文件";
          this.dpPCTExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpPCTExtraFiles_Container
          // 
          this.dpPCTExtraFiles_Container.Controls.Add(this.dcPCTExtraFiles);
          this.dpPCTExtraFiles_Container.Location = new System.Drawing.Point(3, 21);
          this.dpPCTExtraFiles_Container.Name = "dpPCTExtraFiles_Container";
          this.dpPCTExtraFiles_Container.Size = new System.Drawing.Size(204, 656);
          this.dpPCTExtraFiles_Container.TabIndex = 0;
          // 
          // dcPCTExtraFiles
          // 
          this.dcPCTExtraFiles.Dock = System.Windows.Forms.DockStyle.Fill;
          this.dcPCTExtraFiles.Location = new System.Drawing.Point(0, 0);
          this.dcPCTExtraFiles.MenuList = null;
          this.dcPCTExtraFiles.Name = "dcPCTExtraFiles";
          this.dcPCTExtraFiles.ShowAddNewMenu = false;
          this.dcPCTExtraFiles.Size = new System.Drawing.Size(204, 656);
          this.dcPCTExtraFiles.TabIndex = 0;
          this.dcPCTExtraFiles.DeleteClick += new Utility.Controls.dockcontrol.DeleteClickEvent(this.dcPCTExtraFiles_DeleteClick);
          this.dcPCTExtraFiles.EditClick += new Utility.Controls.dockcontrol.EditClickEvent(this.dcPCTExtraFiles_EditClick);
          this.dcPCTExtraFiles.NewClick += new Utility.Controls.dockcontrol.NewClickEvent(this.dcPCTExtraFiles_NewClick);
          // 
          // dpDFBZ
          // 
          this.dpDFBZ.Controls.Add(this.dpDFBZ_Container);
          this.dpDFBZ.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpDFBZ.FloatSize = new System.Drawing.Size(240, 200);
          this.dpDFBZ.FloatVertical = true;
          this.dpDFBZ.ID = new System.Guid("92a03ae0-efce-4cc0-9654-6e88764c8a38");
          this.dpDFBZ.Location = new System.Drawing.Point(0, 25);
          this.dpDFBZ.Name = "dpDFBZ";
          this.dpDFBZ.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
          this.dpDFBZ.SavedParent = this.dpDocument;
          this.dpDFBZ.SavedIndex = 0;
          this.dpDFBZ.Size = new System.Drawing.Size(240, 681);
          this.dpDFBZ.Text = "中间文件";
          this.dpDFBZ.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpDFBZ_Container
          // 
          this.dpDFBZ_Container.Controls.Add(this.pcPatchControl);
          this.dpDFBZ_Container.Location = new System.Drawing.Point(3, 21);
          this.dpDFBZ_Container.Name = "dpDFBZ_Container";
          this.dpDFBZ_Container.Size = new System.Drawing.Size(234, 657);
          this.dpDFBZ_Container.TabIndex = 0;
          // 
          // pcPatchControl
          // 
          this.pcPatchControl.ButtonCaption = "答复";
          this.pcPatchControl.Dock = System.Windows.Forms.DockStyle.Fill;
          this.pcPatchControl.Location = new System.Drawing.Point(0, 0);
          this.pcPatchControl.Name = "pcPatchControl";
          this.pcPatchControl.ReleationButton = DevExpress.XtraBars.BarItemVisibility.Never;
          this.pcPatchControl.Size = new System.Drawing.Size(234, 657);
          this.pcPatchControl.TabIndex = 0;
          this.pcPatchControl.DeleteClick += new Utility.Controls.patchcontrol.EditClickEvent(this.pcPathControl_DeleteClick);
          this.pcPatchControl.SelNoticeClick += new Utility.Controls.patchcontrol.ArchiveClickEvent(this.pcPathControl_SelNoticeClick);
          this.pcPatchControl.EditClick += new Utility.Controls.patchcontrol.EditClickEvent(this.pcPathControl_EditClick);
          this.pcPatchControl.NewClick += new Utility.Controls.patchcontrol.NewClickEvent(this.pcPathControl_NewClick);
          this.pcPatchControl.PctClick += new Utility.Controls.patchcontrol.PctClickEvent(this.pcPatchControl_PctClick);
          this.pcPatchControl.ArchiveClick += new Utility.Controls.patchcontrol.ArchiveClickEvent(this.pcPathControl_ArchiveClick);
          // 
          // dpPCTNewApply
          // 
          this.dpPCTNewApply.Controls.Add(this.dpPCTNewApply_Container);
          this.dpPCTNewApply.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
          this.dpPCTNewApply.ID = new System.Guid("a3ff5a86-86db-4b22-820e-4784692dc02d");
          this.dpPCTNewApply.Location = new System.Drawing.Point(0, 49);
          this.dpPCTNewApply.Name = "dpPCTNewApply";
          this.dpPCTNewApply.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
          this.dpPCTNewApply.SavedParent = this.dpDocument;
          this.dpPCTNewApply.SavedIndex = 0;
          this.dpPCTNewApply.Size = new System.Drawing.Size(210, 634);
          this.dpPCTNewApply.Text = "PCT新申请";
          this.dpPCTNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
          // 
          // dpPCTNewApply_Container
          // 
          this.dpPCTNewApply_Container.Controls.Add(this.dcPCTNewApply);
          this.dpPCTNewApply_Container.Location = new System.Drawing.Point(3, 21);
          this.dpPCTNewApply_Container.Name = "dpPCTNewApply_Container";
          this.dpPCTNewApply_Container.Size = new System.Drawing.Size(204, 610);
          this.dpPCTNewApply_Container.TabIndex = 0;
          // 
          // dcPCTNewApply
          // 
          this.dcPCTNewApply.AddFileMenu = true;
          this.dcPCTNewApply.Dock = System.Windows.Forms.DockStyle.Fill;
          this.dcPCTNewApply.Location = new System.Drawing.Point(0, 0);
          this.dcPCTNewApply.MenuList = new string[0];
          this.dcPCTNewApply.Name = "dcPCTNewApply";
          this.dcPCTNewApply.Size = new System.Drawing.Size(204, 610);
          this.dcPCTNewApply.TabIndex = 2;
          this.dcPCTNewApply.DeleteClick += new Utility.Controls.dockcontrol.DeleteClickEvent(this.dcPCTNewApply_DeleteClick);
          this.dcPCTNewApply.EditClick += new Utility.Controls.dockcontrol.EditClickEvent(this.dcPCTNewApply_EditClick);
          this.dcPCTNewApply.XtraBarsAddFileClick += new Utility.Controls.dockcontrol.XtraBarsItemClickEvent(this.dcDocument_XtraBarsAddFileClick);
          this.dcPCTNewApply.NewClick += new Utility.Controls.dockcontrol.NewClickEvent(this.dcPCTNewApply_NewClick);
          this.dcPCTNewApply.XtraBarsItemClick += new Utility.Controls.dockcontrol.XtraBarsItemClickEvent(this.dcPCTNewApply_XtraBarsItemClick);
          // 
          // ilMain
          // 
          this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
          this.ilMain.TransparentColor = System.Drawing.Color.Transparent;
          this.ilMain.Images.SetKeyName(0, "保存.gif");
          this.ilMain.Images.SetKeyName(1, "全部保存.gif");
          this.ilMain.Images.SetKeyName(2, "段替换.gif");
          this.ilMain.Images.SetKeyName(3, "退出.gif");
          this.ilMain.Images.SetKeyName(4, "文件.gif");
          // 
          // frmEditor
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(1016, 706);
          this.Controls.Add(this.barDockControlLeft);
          this.Controls.Add(this.barDockControlRight);
          this.Controls.Add(this.barDockControlBottom);
          this.Controls.Add(this.barDockControlTop);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.IsMdiContainer = true;
          this.Name = "frmEditor";
          this.Text = "电子申请编辑器";
          this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
          this.Load += new System.EventHandler(this.frmEditor_Load);
          this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEditor_FormClosed);
          this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditor_FormClosing);
          ((System.ComponentModel.ISupportInitialize)(this.bmMainBar)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dockMain)).EndInit();
          this.dpSQXXList.ResumeLayout(false);
          this.dpSQXXList_Container.ResumeLayout(false);
          this.dpDocument.ResumeLayout(false);
          this.dpDocument_Container.ResumeLayout(false);
          this.dpNoticeList.ResumeLayout(false);
          this.dpNoticeList_Container.ResumeLayout(false);
          this.dpFSWXExtraFiles.ResumeLayout(false);
          this.dpFSWXExtraFiles_Container.ResumeLayout(false);
          this.dpModifyText.ResumeLayout(false);
          this.dpModifyText_Container.ResumeLayout(false);
          this.dpFSWXNewApply.ResumeLayout(false);
          this.dpFSWXNewApply_Container.ResumeLayout(false);
          this.dpExtraDocument.ResumeLayout(false);
          this.dpExtraDocument_Container.ResumeLayout(false);
          this.dpPCTExtraFiles.ResumeLayout(false);
          this.dpPCTExtraFiles_Container.ResumeLayout(false);
          this.dpDFBZ.ResumeLayout(false);
          this.dpDFBZ_Container.ResumeLayout(false);
          this.dpPCTNewApply.ResumeLayout(false);
          this.dpPCTNewApply_Container.ResumeLayout(false);
          this.ResumeLayout(false);

		}
	}
}
