using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TALSALIA.COMMON ;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace TALSALIA.COMMON 
{
	partial class frmMain 
	{
		// Private fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("新申请", 3, 3);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("中间文件", 4, 4);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("草稿箱", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("新申请", 3, 3);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("中间文件", 4, 4);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("待发送", 8, 8, new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("新申请", 3, 3);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("中间文件", 4, 4);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("已发送", 8, 8, new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8});
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("新申请", 3, 3);
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("中间文件", 4, 4);
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("服务器拒收", 8, 8, new System.Windows.Forms.TreeNode[] {
            treeNode10,
            treeNode11});
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("新申请", 3, 3);
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("中间文件", 4, 4);
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("已删除", 8, 8, new System.Windows.Forms.TreeNode[] {
            treeNode13,
            treeNode14});
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("发件箱", 1, 1, new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode9,
            treeNode12,
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("已下载通知书", 5, 5);
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("待答复通知书", 6, 6);
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("已删除通知书", 7, 7);
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("收件箱", 2, 2, new System.Windows.Forms.TreeNode[] {
            treeNode17,
            treeNode18,
            treeNode19});
            this.bmMainBar = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bsiCreateNewApply = new DevExpress.XtraBars.BarSubItem();
            this.blbiPTSQFM = new DevExpress.XtraBars.BarButtonItem();
            this.blbiPTSQXX = new DevExpress.XtraBars.BarButtonItem();
            this.blbiPTSQWG = new DevExpress.XtraBars.BarButtonItem();
            this.blbiPCTFM = new DevExpress.XtraBars.BarButtonItem();
            this.blbiPCTXX = new DevExpress.XtraBars.BarButtonItem();
            this.blbiFSWXFS = new DevExpress.XtraBars.BarButtonItem();
            this.blbiFSWXWX = new DevExpress.XtraBars.BarButtonItem();
            this.bsiCreateZJWJ = new DevExpress.XtraBars.BarSubItem();
            this.bbiDFBZ = new DevExpress.XtraBars.BarButtonItem();
            this.bbiZDTJ = new DevExpress.XtraBars.BarButtonItem();
            this.bsiKJSW = new DevExpress.XtraBars.BarSubItem();
            this.blbiKJSW_ZZQQ = new DevExpress.XtraBars.BarButtonItem();
            this.blbiKJSW_SSQQ = new DevExpress.XtraBars.BarButtonItem();
            this.blbiKJSW_HFQQ = new DevExpress.XtraBars.BarButtonItem();
            this.blbiKJSW_YCQX = new DevExpress.XtraBars.BarButtonItem();
            this.blbiKJSW_CHSM = new DevExpress.XtraBars.BarButtonItem();
            this.blbiKJSW_ZJZDZ = new DevExpress.XtraBars.BarButtonItem();
            this.bsiCaseManager = new DevExpress.XtraBars.BarSubItem();
            this.bbiSign = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCancelSign = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCaseSend = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCaseImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCaseExport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCaseSeek = new DevExpress.XtraBars.BarButtonItem();
            this.bsiTZSManager = new DevExpress.XtraBars.BarSubItem();
            this.bbiTZSReceive = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTZSImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTZSExport = new DevExpress.XtraBars.BarButtonItem();
            this.bsiInterface = new DevExpress.XtraBars.BarSubItem();
            this.bbiJKPZ = new DevExpress.XtraBars.BarButtonItem();
            this.bbiJSLBGDR = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTZSJK = new DevExpress.XtraBars.BarButtonItem();
            this.bsiCertificateManager = new DevExpress.XtraBars.BarSubItem();
            this.bbiCertificateManager = new DevExpress.XtraBars.BarButtonItem();
            this.bsiSystemSet = new DevExpress.XtraBars.BarSubItem();
            this.bbiAgentSet = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgencyOrganSet = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBackup = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRestore = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSystemUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTrueType = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUnCommonLib = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOptions = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRubbish = new DevExpress.XtraBars.BarButtonItem();
            this.bsiHelp = new DevExpress.XtraBars.BarSubItem();
            this.bbiHelp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSJSM = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAbout = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.blbiPTSQ = new DevExpress.XtraBars.BarLargeButtonItem();
            this.pmPTSQ = new DevExpress.XtraBars.PopupMenu();
            this.blbiPCT = new DevExpress.XtraBars.BarLargeButtonItem();
            this.pmPCT = new DevExpress.XtraBars.PopupMenu();
            this.blbiFSWX = new DevExpress.XtraBars.BarLargeButtonItem();
            this.pmFSWX = new DevExpress.XtraBars.PopupMenu();
            this.blbiDFBZ = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbiZDTJ = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbiKJSW = new DevExpress.XtraBars.BarLargeButtonItem();
            this.pmbKJSW = new DevExpress.XtraBars.PopupMenu();
            this.blbiSign = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbiCancelSign = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbiAJManager = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbiSEND = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbiRECV = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.lblStatus = new DevExpress.XtraBars.BarStaticItem();
            this.beiProcessBar = new DevExpress.XtraBars.BarEditItem();
            this.ripbProcess = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barSubItem12 = new DevExpress.XtraBars.BarSubItem();
            this.MainImageList = new System.Windows.Forms.ImageList(this.components);
            this.scRight = new System.Windows.Forms.SplitContainer();
            this.flpLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbSQLXList = new System.Windows.Forms.ComboBox();
            this.flpRight = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtInputConditions = new System.Windows.Forms.TextBox();
            this.llConditions = new System.Windows.Forms.LinkLabel();
            this.llExport = new System.Windows.Forms.LinkLabel();
            this.llImport = new System.Windows.Forms.LinkLabel();
            this.llDelete = new System.Windows.Forms.LinkLabel();
            this.llView = new System.Windows.Forms.LinkLabel();
            this.llModify = new System.Windows.Forms.LinkLabel();
            this.llPreCompute = new System.Windows.Forms.LinkLabel();
            this.llVerify = new System.Windows.Forms.LinkLabel();
            this.llPrint = new System.Windows.Forms.LinkLabel();
            this.pbBarGround = new System.Windows.Forms.PictureBox();
            this.tlvMain = new DevExpress.XtraTreeList.TreeList();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.tvBoxes = new System.Windows.Forms.TreeView();
            this.StateImageList = new System.Windows.Forms.ImageList(this.components);
            this.cmsTreeList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smiTreeListEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.smiTreeListView = new System.Windows.Forms.ToolStripMenuItem();
            this.smiTreeListDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportFile = new System.Windows.Forms.ToolStripMenuItem();
            this.smiTreeListSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.smiTreeListRename = new System.Windows.Forms.ToolStripMenuItem();
            this.smiTreeListRenNBBH = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSeekOption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smiSeekOptionInventName = new System.Windows.Forms.ToolStripMenuItem();
            this.smiSeekOptionApplyNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.smiSeekOptionCaseCode = new System.Windows.Forms.ToolStripMenuItem();
            this.smiSeekOptionCaseName = new System.Windows.Forms.ToolStripMenuItem();
            this.smiSeekOptionNoticeName = new System.Windows.Forms.ToolStripMenuItem();
            this.smiSeekOptionSpace = new System.Windows.Forms.ToolStripSeparator();
            this.smiSeekOptionSenior = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsImport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kzt_importCase = new System.Windows.Forms.ToolStripMenuItem();
            this.kzt_importFile = new System.Windows.Forms.ToolStripMenuItem();
            this.kzt_importNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_exportCase = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_exportFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrHandleWordProcess = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmMainBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPTSQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPCT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFSWX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmbKJSW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbProcess)).BeginInit();
            this.scRight.Panel1.SuspendLayout();
            this.scRight.Panel2.SuspendLayout();
            this.scRight.SuspendLayout();
            this.flpLeft.SuspendLayout();
            this.flpRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarGround)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.cmsTreeList.SuspendLayout();
            this.cmsSeekOption.SuspendLayout();
            this.cmsImport.SuspendLayout();
            this.cmsExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // bmMainBar
            // 
            this.bmMainBar.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.bmMainBar.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("工具条", new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62")),
            new DevExpress.XtraBars.BarManagerCategory("状态栏", new System.Guid("47a1a97f-a44e-47d9-a57e-6beac87f56fd")),
            new DevExpress.XtraBars.BarManagerCategory("新申请文件制作", new System.Guid("5c087e5d-d23f-4f1e-a53b-c14f61c72fb3")),
            new DevExpress.XtraBars.BarManagerCategory("中间文件制作", new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb")),
            new DevExpress.XtraBars.BarManagerCategory("案卷管理", new System.Guid("b340dca1-8e8e-4673-a6ae-e444e28bee2d")),
            new DevExpress.XtraBars.BarManagerCategory("通知书管理", new System.Guid("7df43702-a806-4974-a6dc-acfe77e99709")),
            new DevExpress.XtraBars.BarManagerCategory("数字证书管理", new System.Guid("0bd8851a-6299-4952-bab4-a90510377ad9")),
            new DevExpress.XtraBars.BarManagerCategory("系统设置", new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31")),
            new DevExpress.XtraBars.BarManagerCategory("帮助", new System.Guid("68141630-414b-47b8-898a-2344a8a1273c"))});
            ((System.Collections.ArrayList)(this.bmMainBar.DockControls)).Add(this.barDockControlTop);
            ((System.Collections.ArrayList)(this.bmMainBar.DockControls)).Add(this.barDockControlBottom);
            ((System.Collections.ArrayList)(this.bmMainBar.DockControls)).Add(this.barDockControlLeft);
            ((System.Collections.ArrayList)(this.bmMainBar.DockControls)).Add(this.barDockControlRight);
            this.bmMainBar.Form = this;
            this.bmMainBar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bsiSystemSet,
            this.bbiAgentSet,
            this.bbiAgencyOrganSet,
            this.bbiSystemUpdate,
            this.bsiCreateNewApply,
            this.bsiCreateZJWJ,
            this.bbiDFBZ,
            this.bbiZDTJ,
            this.bsiKJSW,
            this.bsiCaseManager,
            this.bsiTZSManager,
            this.bsiCertificateManager,
            this.bbiSign,
            this.bbiCancelSign,
            this.bbiCaseSend,
            this.bbiCaseImport,
            this.bbiCertificateManager,
            this.blbiPTSQ,
            this.blbiPCT,
            this.blbiFSWX,
            this.blbiDFBZ,
            this.blbiZDTJ,
            this.blbiKJSW,
            this.blbiSign,
            this.blbiCancelSign,
            this.blbiAJManager,
            this.blbiSEND,
            this.blbiRECV,
            this.lblStatus,
            this.blbiPTSQFM,
            this.blbiPTSQXX,
            this.blbiPTSQWG,
            this.beiProcessBar,
            this.bbiOptions,
            this.blbiPCTFM,
            this.blbiPCTXX,
            this.blbiFSWXFS,
            this.blbiFSWXWX,
            this.blbiKJSW_ZZQQ,
            this.blbiKJSW_SSQQ,
            this.blbiKJSW_HFQQ,
            this.blbiKJSW_YCQX,
            this.blbiKJSW_CHSM,
            this.bbiCaseExport,
            this.bbiCaseSeek,
            this.bbiTZSReceive,
            this.bbiTZSImport,
            this.bbiTZSExport,
            this.bsiHelp,
            this.bbiAbout,
            this.bbiHelp,
            this.bbiBackup,
            this.bbiRestore,
            this.bbiTrueType,
            this.bbiRubbish,
            this.blbiKJSW_ZJZDZ,
            this.bbiUnCommonLib,
            this.bbiSJSM,
            this.bsiInterface,
            this.bbiJKPZ,
            this.bbiJSLBGDR,
            this.bbiTZSJK});
            this.bmMainBar.MainMenu = this.bar1;
            this.bmMainBar.MaxItemId = 131;
            this.bmMainBar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ripbProcess});
            this.bmMainBar.StatusBar = this.bar3;
            this.bmMainBar.EndCustomization += new System.EventHandler(this.bmMainBar_EndCustomization);
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(1440, 452);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiCreateNewApply),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiCreateZJWJ),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiCaseManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiTZSManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiInterface),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiCertificateManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSystemSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiHelp)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "菜单栏";
            // 
            // bsiCreateNewApply
            // 
            this.bsiCreateNewApply.Caption = "新申请文件制作(&N)";
            this.bsiCreateNewApply.CategoryGuid = new System.Guid("5c087e5d-d23f-4f1e-a53b-c14f61c72fb3");
            this.bsiCreateNewApply.Id = 6;
            this.bsiCreateNewApply.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPTSQFM),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPTSQXX),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPTSQWG),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPCTFM, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPCTXX),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiFSWXFS, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiFSWXWX)});
            this.bsiCreateNewApply.Name = "bsiCreateNewApply";
            // 
            // blbiPTSQFM
            // 
            this.blbiPTSQFM.Caption = "发明专利";
            this.blbiPTSQFM.CategoryGuid = new System.Guid("5c087e5d-d23f-4f1e-a53b-c14f61c72fb3");
            this.blbiPTSQFM.Id = 67;
            this.blbiPTSQFM.Name = "blbiPTSQFM";
            this.blbiPTSQFM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiPTSQ_ItemClick);
            // 
            // blbiPTSQXX
            // 
            this.blbiPTSQXX.Caption = "实用新型";
            this.blbiPTSQXX.CategoryGuid = new System.Guid("5c087e5d-d23f-4f1e-a53b-c14f61c72fb3");
            this.blbiPTSQXX.Id = 68;
            this.blbiPTSQXX.Name = "blbiPTSQXX";
            this.blbiPTSQXX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiPTSQXX_ItemClick);
            // 
            // blbiPTSQWG
            // 
            this.blbiPTSQWG.Caption = "外观设计";
            this.blbiPTSQWG.CategoryGuid = new System.Guid("5c087e5d-d23f-4f1e-a53b-c14f61c72fb3");
            this.blbiPTSQWG.Id = 69;
            this.blbiPTSQWG.Name = "blbiPTSQWG";
            this.blbiPTSQWG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiPTSQWG_ItemClick);
            // 
            // blbiPCTFM
            // 
            this.blbiPCTFM.Caption = "PCT发明";
            this.blbiPCTFM.CategoryGuid = new System.Guid("5c087e5d-d23f-4f1e-a53b-c14f61c72fb3");
            this.blbiPCTFM.Id = 76;
            this.blbiPCTFM.Name = "blbiPCTFM";
            this.blbiPCTFM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiPCTFM_ItemClick);
            // 
            // blbiPCTXX
            // 
            this.blbiPCTXX.Caption = "PCT新型";
            this.blbiPCTXX.CategoryGuid = new System.Guid("5c087e5d-d23f-4f1e-a53b-c14f61c72fb3");
            this.blbiPCTXX.Id = 85;
            this.blbiPCTXX.Name = "blbiPCTXX";
            this.blbiPCTXX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiPCTXX_ItemClick);
            // 
            // blbiFSWXFS
            // 
            this.blbiFSWXFS.Caption = "复审";
            this.blbiFSWXFS.CategoryGuid = new System.Guid("5c087e5d-d23f-4f1e-a53b-c14f61c72fb3");
            this.blbiFSWXFS.Enabled = false;
            this.blbiFSWXFS.Id = 74;
            this.blbiFSWXFS.Name = "blbiFSWXFS";
            this.blbiFSWXFS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiFSWXFS_ItemClick);
            // 
            // blbiFSWXWX
            // 
            this.blbiFSWXWX.Caption = "无效";
            this.blbiFSWXWX.CategoryGuid = new System.Guid("5c087e5d-d23f-4f1e-a53b-c14f61c72fb3");
            this.blbiFSWXWX.Enabled = false;
            this.blbiFSWXWX.Id = 75;
            this.blbiFSWXWX.Name = "blbiFSWXWX";
            this.blbiFSWXWX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiFSWXWX_ItemClick);
            // 
            // bsiCreateZJWJ
            // 
            this.bsiCreateZJWJ.Caption = "中间文件制作(&Z)";
            this.bsiCreateZJWJ.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.bsiCreateZJWJ.Id = 19;
            this.bsiCreateZJWJ.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDFBZ),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZDTJ),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiKJSW)});
            this.bsiCreateZJWJ.Name = "bsiCreateZJWJ";
            // 
            // bbiDFBZ
            // 
            this.bbiDFBZ.Caption = "答复补正";
            this.bbiDFBZ.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.bbiDFBZ.Id = 20;
            this.bbiDFBZ.Name = "bbiDFBZ";
            this.bbiDFBZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDFBZ_ItemClick);
            // 
            // bbiZDTJ
            // 
            this.bbiZDTJ.Caption = "主动提交";
            this.bbiZDTJ.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.bbiZDTJ.Id = 21;
            this.bbiZDTJ.Name = "bbiZDTJ";
            this.bbiZDTJ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZDTJ_ItemClick);
            // 
            // bsiKJSW
            // 
            this.bsiKJSW.Caption = "快捷事务";
            this.bsiKJSW.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.bsiKJSW.Id = 86;
            this.bsiKJSW.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_ZZQQ),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_SSQQ),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_HFQQ),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_YCQX),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_CHSM),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_ZJZDZ)});
            this.bsiKJSW.Name = "bsiKJSW";
            // 
            // blbiKJSW_ZZQQ
            // 
            this.blbiKJSW_ZZQQ.Caption = "中止请求";
            this.blbiKJSW_ZZQQ.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.blbiKJSW_ZZQQ.Id = 78;
            this.blbiKJSW_ZZQQ.Name = "blbiKJSW_ZZQQ";
            this.blbiKJSW_ZZQQ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiKJSW_ZZQQ_ItemClick);
            // 
            // blbiKJSW_SSQQ
            // 
            this.blbiKJSW_SSQQ.Caption = "实审请求";
            this.blbiKJSW_SSQQ.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.blbiKJSW_SSQQ.Id = 79;
            this.blbiKJSW_SSQQ.Name = "blbiKJSW_SSQQ";
            this.blbiKJSW_SSQQ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiKJSW_SSQQ_ItemClick);
            // 
            // blbiKJSW_HFQQ
            // 
            this.blbiKJSW_HFQQ.Caption = "恢复请求";
            this.blbiKJSW_HFQQ.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.blbiKJSW_HFQQ.Id = 80;
            this.blbiKJSW_HFQQ.Name = "blbiKJSW_HFQQ";
            this.blbiKJSW_HFQQ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiKJSW_HFQQ_ItemClick);
            // 
            // blbiKJSW_YCQX
            // 
            this.blbiKJSW_YCQX.Caption = "延长期限";
            this.blbiKJSW_YCQX.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.blbiKJSW_YCQX.Id = 81;
            this.blbiKJSW_YCQX.Name = "blbiKJSW_YCQX";
            this.blbiKJSW_YCQX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiKJSW_YCQX_ItemClick);
            // 
            // blbiKJSW_CHSM
            // 
            this.blbiKJSW_CHSM.Caption = "撤回声明";
            this.blbiKJSW_CHSM.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.blbiKJSW_CHSM.Id = 82;
            this.blbiKJSW_CHSM.Name = "blbiKJSW_CHSM";
            this.blbiKJSW_CHSM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiKJSW_CHSM_ItemClick);
            // 
            // blbiKJSW_ZJZDZ
            // 
            this.blbiKJSW_ZJZDZ.Caption = "纸件转电子申请";
            this.blbiKJSW_ZJZDZ.CategoryGuid = new System.Guid("18af51b8-e7b4-445c-b7e6-bc6c1f5e05fb");
            this.blbiKJSW_ZJZDZ.Id = 118;
            this.blbiKJSW_ZJZDZ.Name = "blbiKJSW_ZJZDZ";
            this.blbiKJSW_ZJZDZ.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.blbiKJSW_ZJZDZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiKJSW_ZJZDZ_ItemClick);
            // 
            // bsiCaseManager
            // 
            this.bsiCaseManager.Caption = "案卷管理(&A)";
            this.bsiCaseManager.CategoryGuid = new System.Guid("b340dca1-8e8e-4673-a6ae-e444e28bee2d");
            this.bsiCaseManager.Id = 22;
            this.bsiCaseManager.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSign),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCancelSign),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCaseSend, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCaseImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCaseExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCaseSeek, true)});
            this.bsiCaseManager.Name = "bsiCaseManager";
            // 
            // bbiSign
            // 
            this.bbiSign.Caption = "签名";
            this.bbiSign.CategoryGuid = new System.Guid("b340dca1-8e8e-4673-a6ae-e444e28bee2d");
            this.bbiSign.Id = 89;
            this.bbiSign.Name = "bbiSign";
            this.bbiSign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSign_ItemClick);
            // 
            // bbiCancelSign
            // 
            this.bbiCancelSign.Caption = "取消签名";
            this.bbiCancelSign.CategoryGuid = new System.Guid("b340dca1-8e8e-4673-a6ae-e444e28bee2d");
            this.bbiCancelSign.Id = 90;
            this.bbiCancelSign.Name = "bbiCancelSign";
            this.bbiCancelSign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCancelSign_ItemClick);
            // 
            // bbiCaseSend
            // 
            this.bbiCaseSend.Caption = "案卷发送";
            this.bbiCaseSend.CategoryGuid = new System.Guid("b340dca1-8e8e-4673-a6ae-e444e28bee2d");
            this.bbiCaseSend.Id = 25;
            this.bbiCaseSend.Name = "bbiCaseSend";
            this.bbiCaseSend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCaseSend_ItemClick);
            // 
            // bbiCaseImport
            // 
            this.bbiCaseImport.Caption = "案卷导入";
            this.bbiCaseImport.CategoryGuid = new System.Guid("b340dca1-8e8e-4673-a6ae-e444e28bee2d");
            this.bbiCaseImport.Id = 26;
            this.bbiCaseImport.Name = "bbiCaseImport";
            this.bbiCaseImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCaseImport_ItemClick);
            // 
            // bbiCaseExport
            // 
            this.bbiCaseExport.Caption = "案卷导出";
            this.bbiCaseExport.CategoryGuid = new System.Guid("b340dca1-8e8e-4673-a6ae-e444e28bee2d");
            this.bbiCaseExport.Id = 87;
            this.bbiCaseExport.Name = "bbiCaseExport";
            this.bbiCaseExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCaseExport_ItemClick);
            // 
            // bbiCaseSeek
            // 
            this.bbiCaseSeek.Caption = "案卷查询";
            this.bbiCaseSeek.CategoryGuid = new System.Guid("b340dca1-8e8e-4673-a6ae-e444e28bee2d");
            this.bbiCaseSeek.Id = 88;
            this.bbiCaseSeek.Name = "bbiCaseSeek";
            this.bbiCaseSeek.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCaseSeek_ItemClick);
            // 
            // bsiTZSManager
            // 
            this.bsiTZSManager.Caption = "通知书管理(&N)";
            this.bsiTZSManager.CategoryGuid = new System.Guid("7df43702-a806-4974-a6dc-acfe77e99709");
            this.bsiTZSManager.Id = 23;
            this.bsiTZSManager.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTZSReceive),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTZSImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTZSExport)});
            this.bsiTZSManager.Name = "bsiTZSManager";
            // 
            // bbiTZSReceive
            // 
            this.bbiTZSReceive.Caption = "通知书下载";
            this.bbiTZSReceive.CategoryGuid = new System.Guid("7df43702-a806-4974-a6dc-acfe77e99709");
            this.bbiTZSReceive.Id = 91;
            this.bbiTZSReceive.Name = "bbiTZSReceive";
            this.bbiTZSReceive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTZSReceive_ItemClick);
            // 
            // bbiTZSImport
            // 
            this.bbiTZSImport.Caption = "通知书导入";
            this.bbiTZSImport.CategoryGuid = new System.Guid("7df43702-a806-4974-a6dc-acfe77e99709");
            this.bbiTZSImport.Id = 92;
            this.bbiTZSImport.Name = "bbiTZSImport";
            this.bbiTZSImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTZSImport_ItemClick);
            // 
            // bbiTZSExport
            // 
            this.bbiTZSExport.Caption = "通知书导出";
            this.bbiTZSExport.CategoryGuid = new System.Guid("7df43702-a806-4974-a6dc-acfe77e99709");
            this.bbiTZSExport.Id = 93;
            this.bbiTZSExport.Name = "bbiTZSExport";
            this.bbiTZSExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTZSExport_ItemClick);
            // 
            // bsiInterface
            // 
            this.bsiInterface.Caption = "批量接口(&P)";
            this.bsiInterface.Id = 127;
            this.bsiInterface.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiJKPZ),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiJSLBGDR),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTZSJK)});
            this.bsiInterface.Name = "bsiInterface";
            // 
            // bbiJKPZ
            // 
            this.bbiJKPZ.Caption = "接口配置";
            this.bbiJKPZ.Id = 128;
            this.bbiJKPZ.Name = "bbiJKPZ";
            this.bbiJKPZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiJKPZ_ItemClick);
            // 
            // bbiJSLBGDR
            // 
            this.bbiJSLBGDR.Caption = "接收类表格导入";
            this.bbiJSLBGDR.Id = 129;
            this.bbiJSLBGDR.Name = "bbiJSLBGDR";
            this.bbiJSLBGDR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiJSLBGDR_ItemClick);
            // 
            // bbiTZSJK
            // 
            this.bbiTZSJK.Caption = "通知书接口";
            this.bbiTZSJK.Id = 130;
            this.bbiTZSJK.Name = "bbiTZSJK";
            this.bbiTZSJK.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTZSJK_ItemClick);
            // 
            // bsiCertificateManager
            // 
            this.bsiCertificateManager.Caption = "数字证书管理(&L)";
            this.bsiCertificateManager.CategoryGuid = new System.Guid("0bd8851a-6299-4952-bab4-a90510377ad9");
            this.bsiCertificateManager.Id = 24;
            this.bsiCertificateManager.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCertificateManager)});
            this.bsiCertificateManager.Name = "bsiCertificateManager";
            // 
            // bbiCertificateManager
            // 
            this.bbiCertificateManager.Caption = "证书管理";
            this.bbiCertificateManager.CategoryGuid = new System.Guid("0bd8851a-6299-4952-bab4-a90510377ad9");
            this.bbiCertificateManager.Id = 47;
            this.bbiCertificateManager.Name = "bbiCertificateManager";
            this.bbiCertificateManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCertificateManager_ItemClick);
            // 
            // bsiSystemSet
            // 
            this.bsiSystemSet.Caption = "系统设置(&S)";
            this.bsiSystemSet.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bsiSystemSet.Id = 0;
            this.bsiSystemSet.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgentSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAgencyOrganSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRestore),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSystemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTrueType),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUnCommonLib),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOptions, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRubbish)});
            this.bsiSystemSet.Name = "bsiSystemSet";
            // 
            // bbiAgentSet
            // 
            this.bbiAgentSet.Caption = "设置代理人";
            this.bbiAgentSet.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bbiAgentSet.Id = 1;
            this.bbiAgentSet.Name = "bbiAgentSet";
            this.bbiAgentSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgentSet_ItemClick);
            // 
            // bbiAgencyOrganSet
            // 
            this.bbiAgencyOrganSet.Caption = "设置代理机构";
            this.bbiAgencyOrganSet.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bbiAgencyOrganSet.Id = 2;
            this.bbiAgencyOrganSet.Name = "bbiAgencyOrganSet";
            this.bbiAgencyOrganSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgencyOrganSet_ItemClick);
            // 
            // bbiBackup
            // 
            this.bbiBackup.Caption = "数据备份";
            this.bbiBackup.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bbiBackup.Id = 99;
            this.bbiBackup.Name = "bbiBackup";
            this.bbiBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiBackup_ItemClick);
            // 
            // bbiRestore
            // 
            this.bbiRestore.Caption = "数据还原";
            this.bbiRestore.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bbiRestore.Id = 102;
            this.bbiRestore.Name = "bbiRestore";
            this.bbiRestore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRestore_ItemClick);
            // 
            // bbiSystemUpdate
            // 
            this.bbiSystemUpdate.Caption = "系统升级";
            this.bbiSystemUpdate.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bbiSystemUpdate.Id = 3;
            this.bbiSystemUpdate.Name = "bbiSystemUpdate";
            this.bbiSystemUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSystemUpdate_ItemClick);
            // 
            // bbiTrueType
            // 
            this.bbiTrueType.Caption = "生僻字";
            this.bbiTrueType.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bbiTrueType.Id = 109;
            this.bbiTrueType.Name = "bbiTrueType";
            this.bbiTrueType.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiTrueType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTrueType_ItemClick);
            // 
            // bbiUnCommonLib
            // 
            this.bbiUnCommonLib.Caption = "生僻字管理库";
            this.bbiUnCommonLib.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bbiUnCommonLib.Id = 119;
            this.bbiUnCommonLib.Name = "bbiUnCommonLib";
            this.bbiUnCommonLib.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiUnCommonLib.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUnCommonLib_ItemClick);
            // 
            // bbiOptions
            // 
            this.bbiOptions.Caption = "选项(&O)...";
            this.bbiOptions.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bbiOptions.Id = 73;
            this.bbiOptions.Name = "bbiOptions";
            this.bbiOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOptions_ItemClick);
            // 
            // bbiRubbish
            // 
            this.bbiRubbish.Caption = "垃圾文件清理";
            this.bbiRubbish.CategoryGuid = new System.Guid("8843c765-7244-4dcc-bcd4-e3eba7de3f31");
            this.bbiRubbish.Id = 117;
            this.bbiRubbish.Name = "bbiRubbish";
            this.bbiRubbish.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRubbish_ItemClick);
            // 
            // bsiHelp
            // 
            this.bsiHelp.Caption = "帮助(&H)";
            this.bsiHelp.CategoryGuid = new System.Guid("68141630-414b-47b8-898a-2344a8a1273c");
            this.bsiHelp.Id = 94;
            this.bsiHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSJSM, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAbout)});
            this.bsiHelp.Name = "bsiHelp";
            // 
            // bbiHelp
            // 
            this.bbiHelp.Caption = "用户使用手册(&V)";
            this.bbiHelp.CategoryGuid = new System.Guid("68141630-414b-47b8-898a-2344a8a1273c");
            this.bbiHelp.Id = 95;
            this.bbiHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.bbiHelp.Name = "bbiHelp";
            this.bbiHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiHelp_ItemClick);
            // 
            // bbiSJSM
            // 
            this.bbiSJSM.Caption = "升级说明(&U)";
            this.bbiSJSM.Id = 120;
            this.bbiSJSM.Name = "bbiSJSM";
            this.bbiSJSM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSJSM_ItemClick);
            // 
            // bbiAbout
            // 
            this.bbiAbout.Caption = "关于(&A)...";
            this.bbiAbout.CategoryGuid = new System.Guid("68141630-414b-47b8-898a-2344a8a1273c");
            this.bbiAbout.Id = 96;
            this.bbiAbout.Name = "bbiAbout";
            this.bbiAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAbout_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 2";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 1;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPTSQ),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPCT),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiFSWX),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiDFBZ, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiZDTJ),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiSign, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiCancelSign),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiAJManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiSEND, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiRECV)});
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "工具栏";
            // 
            // blbiPTSQ
            // 
            this.blbiPTSQ.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.blbiPTSQ.Caption = "  申请专利  ";
            this.blbiPTSQ.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiPTSQ.Description = "含发明专利、实用新型、外观设计";
            this.blbiPTSQ.DropDownControl = this.pmPTSQ;
            this.blbiPTSQ.Id = 49;
            this.blbiPTSQ.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiPTSQ.LargeGlyph")));
            this.blbiPTSQ.Name = "blbiPTSQ";
            this.blbiPTSQ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiPTSQ_ItemClick);
            // 
            // pmPTSQ
            // 
            this.pmPTSQ.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPTSQFM),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPTSQXX),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPTSQWG)});
            this.pmPTSQ.Manager = this.bmMainBar;
            this.pmPTSQ.Name = "pmPTSQ";
            // 
            // blbiPCT
            // 
            this.blbiPCT.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.blbiPCT.Caption = "  PCT申请  ";
            this.blbiPCT.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiPCT.DropDownControl = this.pmPCT;
            this.blbiPCT.Id = 55;
            this.blbiPCT.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiPCT.LargeGlyph")));
            this.blbiPCT.Name = "blbiPCT";
            this.blbiPCT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiPCT_ItemClick);
            // 
            // pmPCT
            // 
            this.pmPCT.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPCTFM),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiPCTXX)});
            this.pmPCT.Manager = this.bmMainBar;
            this.pmPCT.Name = "pmPCT";
            // 
            // blbiFSWX
            // 
            this.blbiFSWX.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.blbiFSWX.Caption = "  复审无效  ";
            this.blbiFSWX.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiFSWX.DropDownControl = this.pmFSWX;
            this.blbiFSWX.Enabled = false;
            this.blbiFSWX.Id = 59;
            this.blbiFSWX.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiFSWX.LargeGlyph")));
            this.blbiFSWX.Name = "blbiFSWX";
            this.blbiFSWX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiFSWX_ItemClick);
            // 
            // pmFSWX
            // 
            this.pmFSWX.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiFSWXFS),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiFSWXWX)});
            this.pmFSWX.Manager = this.bmMainBar;
            this.pmFSWX.Name = "pmFSWX";
            // 
            // blbiDFBZ
            // 
            this.blbiDFBZ.Caption = "  答复补正  ";
            this.blbiDFBZ.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiDFBZ.Id = 51;
            this.blbiDFBZ.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiDFBZ.LargeGlyph")));
            this.blbiDFBZ.Name = "blbiDFBZ";
            this.blbiDFBZ.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.blbiDFBZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiDFBZ_ItemClick);
            // 
            // blbiZDTJ
            // 
            this.blbiZDTJ.Caption = "  主动提交  ";
            this.blbiZDTJ.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiZDTJ.Description = "在未有答复的情况下填写中间文件";
            this.blbiZDTJ.Id = 52;
            this.blbiZDTJ.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiZDTJ.LargeGlyph")));
            this.blbiZDTJ.Name = "blbiZDTJ";
            this.blbiZDTJ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiZDTJ_ItemClick);
            // 
            // blbiKJSW
            // 
            this.blbiKJSW.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.blbiKJSW.Caption = "  快捷事务  ";
            this.blbiKJSW.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiKJSW.DropDownControl = this.pmbKJSW;
            this.blbiKJSW.Id = 77;
            this.blbiKJSW.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiKJSW.LargeGlyph")));
            this.blbiKJSW.Name = "blbiKJSW";
            this.blbiKJSW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiKJSW_ItemClick);
            // 
            // pmbKJSW
            // 
            this.pmbKJSW.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_ZZQQ),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_SSQQ),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_HFQQ),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_YCQX),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_CHSM),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbiKJSW_ZJZDZ)});
            this.pmbKJSW.Manager = this.bmMainBar;
            this.pmbKJSW.Name = "pmbKJSW";
            // 
            // blbiSign
            // 
            this.blbiSign.Caption = "   签 名   ";
            this.blbiSign.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiSign.Id = 53;
            this.blbiSign.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiSign.LargeGlyph")));
            this.blbiSign.Name = "blbiSign";
            this.blbiSign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiSign_ItemClick);
            // 
            // blbiCancelSign
            // 
            this.blbiCancelSign.Caption = "  取消签名  ";
            this.blbiCancelSign.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiCancelSign.Id = 84;
            this.blbiCancelSign.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiCancelSign.LargeGlyph")));
            this.blbiCancelSign.Name = "blbiCancelSign";
            this.blbiCancelSign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiCancelSign_ItemClick);
            // 
            // blbiAJManager
            // 
            this.blbiAJManager.Caption = "  案卷管理  ";
            this.blbiAJManager.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiAJManager.Id = 57;
            this.blbiAJManager.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiAJManager.LargeGlyph")));
            this.blbiAJManager.Name = "blbiAJManager";
            this.blbiAJManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiAJManager_ItemClick);
            // 
            // blbiSEND
            // 
            this.blbiSEND.Caption = "   发 送   ";
            this.blbiSEND.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiSEND.Id = 54;
            this.blbiSEND.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiSEND.LargeGlyph")));
            this.blbiSEND.Name = "blbiSEND";
            this.blbiSEND.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiSEND_ItemClick);
            // 
            // blbiRECV
            // 
            this.blbiRECV.Caption = "   接 收   ";
            this.blbiRECV.CategoryGuid = new System.Guid("7309ac06-5645-440c-b88d-1bf7391d8d62");
            this.blbiRECV.Id = 56;
            this.blbiRECV.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbiRECV.LargeGlyph")));
            this.blbiRECV.Name = "blbiRECV";
            this.blbiRECV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbiRECV_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Custom 3";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lblStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.beiProcessBar)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "状态栏";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.lblStatus.Caption = "就绪";
            this.lblStatus.CategoryGuid = new System.Guid("47a1a97f-a44e-47d9-a57e-6beac87f56fd");
            this.lblStatus.Id = 58;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            this.lblStatus.Width = 32;
            // 
            // beiProcessBar
            // 
            this.beiProcessBar.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.beiProcessBar.Caption = "进度条";
            this.beiProcessBar.CategoryGuid = new System.Guid("47a1a97f-a44e-47d9-a57e-6beac87f56fd");
            this.beiProcessBar.Edit = this.ripbProcess;
            this.beiProcessBar.Id = 71;
            this.beiProcessBar.Name = "beiProcessBar";
            this.beiProcessBar.Width = 100;
            // 
            // ripbProcess
            // 
            this.ripbProcess.Name = "ripbProcess";
            // 
            // barSubItem12
            // 
            this.barSubItem12.Caption = "已提交案卷";
            this.barSubItem12.Id = 27;
            this.barSubItem12.Name = "barSubItem12";
            // 
            // MainImageList
            // 
            this.MainImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MainImageList.ImageStream")));
            this.MainImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.MainImageList.Images.SetKeyName(0, "草稿箱.bmp");
            this.MainImageList.Images.SetKeyName(1, "发件箱.bmp");
            this.MainImageList.Images.SetKeyName(2, "收件箱.bmp");
            this.MainImageList.Images.SetKeyName(3, "新申请.gif");
            this.MainImageList.Images.SetKeyName(4, "中间文件.gif");
            this.MainImageList.Images.SetKeyName(5, "已下载通知书.gif");
            this.MainImageList.Images.SetKeyName(6, "等待答复通知书.gif");
            this.MainImageList.Images.SetKeyName(7, "已删除通知书.gif");
            this.MainImageList.Images.SetKeyName(8, "Shell32 127.ico");
            // 
            // scRight
            // 
            this.scRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRight.Location = new System.Drawing.Point(0, 0);
            this.scRight.Name = "scRight";
            this.scRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scRight.Panel1
            // 
            this.scRight.Panel1.AutoScroll = true;
            this.scRight.Panel1.Controls.Add(this.flpLeft);
            this.scRight.Panel1.Controls.Add(this.flpRight);
            // 
            // scRight.Panel2
            // 
            this.scRight.Panel2.Controls.Add(this.pbBarGround);
            this.scRight.Panel2.Controls.Add(this.tlvMain);
            this.scRight.Size = new System.Drawing.Size(854, 610);
            this.scRight.SplitterDistance = 33;
            this.scRight.TabIndex = 6;
            // 
            // flpLeft
            // 
            this.flpLeft.AutoSize = true;
            this.flpLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpLeft.Controls.Add(this.cmbSQLXList);
            this.flpLeft.Location = new System.Drawing.Point(14, 8);
            this.flpLeft.Name = "flpLeft";
            this.flpLeft.Size = new System.Drawing.Size(122, 26);
            this.flpLeft.TabIndex = 31;
            // 
            // cmbSQLXList
            // 
            this.cmbSQLXList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQLXList.FormattingEnabled = true;
            this.cmbSQLXList.Items.AddRange(new object[] {
            "--所有--",
            "普通申请发明",
            "普通申请新型",
            "普通申请外观",
            "PCT申请发明",
            "PCT申请新型",
            "复审",
            "无效"});
            this.cmbSQLXList.Location = new System.Drawing.Point(3, 3);
            this.cmbSQLXList.Name = "cmbSQLXList";
            this.cmbSQLXList.Size = new System.Drawing.Size(116, 20);
            this.cmbSQLXList.TabIndex = 18;
            this.cmbSQLXList.SelectedIndexChanged += new System.EventHandler(this.cmbSQLXList_SelectedIndexChanged);
            // 
            // flpRight
            // 
            this.flpRight.AutoSize = true;
            this.flpRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpRight.Controls.Add(this.btnSearch);
            this.flpRight.Controls.Add(this.txtInputConditions);
            this.flpRight.Controls.Add(this.llConditions);
            this.flpRight.Controls.Add(this.llExport);
            this.flpRight.Controls.Add(this.llImport);
            this.flpRight.Controls.Add(this.llDelete);
            this.flpRight.Controls.Add(this.llView);
            this.flpRight.Controls.Add(this.llModify);
            this.flpRight.Controls.Add(this.llPreCompute);
            this.flpRight.Controls.Add(this.llVerify);
            this.flpRight.Controls.Add(this.llPrint);
            this.flpRight.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpRight.Location = new System.Drawing.Point(21, 3);
            this.flpRight.Name = "flpRight";
            this.flpRight.Size = new System.Drawing.Size(833, 31);
            this.flpRight.TabIndex = 30;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(790, 5);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtInputConditions
            // 
            this.txtInputConditions.Location = new System.Drawing.Point(684, 5);
            this.txtInputConditions.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtInputConditions.Name = "txtInputConditions";
            this.txtInputConditions.Size = new System.Drawing.Size(100, 21);
            this.txtInputConditions.TabIndex = 8;
            this.txtInputConditions.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputConditions_KeyPress);
            // 
            // llConditions
            // 
            this.llConditions.AutoSize = true;
            this.llConditions.Font = new System.Drawing.Font("宋体", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llConditions.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llConditions.Location = new System.Drawing.Point(627, 8);
            this.llConditions.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.llConditions.Name = "llConditions";
            this.llConditions.Size = new System.Drawing.Size(51, 16);
            this.llConditions.TabIndex = 5;
            this.llConditions.TabStop = true;
            this.llConditions.Tag = "Conditions";
            this.llConditions.Text = "条件:";
            this.llConditions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llConditions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llConditions_LinkClicked);
            // 
            // llExport
            // 
            this.llExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llExport.Image = ((System.Drawing.Image)(resources.GetObject("llExport.Image")));
            this.llExport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llExport.Location = new System.Drawing.Point(555, 6);
            this.llExport.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.llExport.Name = "llExport";
            this.llExport.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.llExport.Size = new System.Drawing.Size(66, 22);
            this.llExport.TabIndex = 4;
            this.toolTip1.SetToolTip(this.llExport, "导出");
            this.llExport.Click += new System.EventHandler(this.llExport_Click);
            // 
            // llImport
            // 
            this.llImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llImport.Image = ((System.Drawing.Image)(resources.GetObject("llImport.Image")));
            this.llImport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llImport.Location = new System.Drawing.Point(483, 6);
            this.llImport.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.llImport.Name = "llImport";
            this.llImport.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.llImport.Size = new System.Drawing.Size(66, 22);
            this.llImport.TabIndex = 3;
            this.toolTip1.SetToolTip(this.llImport, "导入");
            this.llImport.Click += new System.EventHandler(this.llImport_Click);
            // 
            // llDelete
            // 
            this.llDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llDelete.Image = ((System.Drawing.Image)(resources.GetObject("llDelete.Image")));
            this.llDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llDelete.Location = new System.Drawing.Point(411, 6);
            this.llDelete.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.llDelete.Name = "llDelete";
            this.llDelete.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.llDelete.Size = new System.Drawing.Size(66, 22);
            this.llDelete.TabIndex = 2;
            this.toolTip1.SetToolTip(this.llDelete, "删除");
            this.llDelete.Click += new System.EventHandler(this.llDelete_Click);
            // 
            // llView
            // 
            this.llView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llView.Image = ((System.Drawing.Image)(resources.GetObject("llView.Image")));
            this.llView.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llView.Location = new System.Drawing.Point(339, 6);
            this.llView.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.llView.Name = "llView";
            this.llView.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.llView.Size = new System.Drawing.Size(66, 22);
            this.llView.TabIndex = 1;
            this.toolTip1.SetToolTip(this.llView, "查看");
            this.llView.Click += new System.EventHandler(this.llView_Click);
            // 
            // llModify
            // 
            this.llModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llModify.Image = ((System.Drawing.Image)(resources.GetObject("llModify.Image")));
            this.llModify.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llModify.Location = new System.Drawing.Point(267, 6);
            this.llModify.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.llModify.Name = "llModify";
            this.llModify.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.llModify.Size = new System.Drawing.Size(66, 22);
            this.llModify.TabIndex = 0;
            this.llModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.llModify, "修改");
            this.llModify.Click += new System.EventHandler(this.llModify_Click);
            // 
            // llPreCompute
            // 
            this.llPreCompute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llPreCompute.Image = ((System.Drawing.Image)(resources.GetObject("llPreCompute.Image")));
            this.llPreCompute.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llPreCompute.Location = new System.Drawing.Point(171, 6);
            this.llPreCompute.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.llPreCompute.Name = "llPreCompute";
            this.llPreCompute.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.llPreCompute.Size = new System.Drawing.Size(90, 22);
            this.llPreCompute.TabIndex = 4;
            this.toolTip1.SetToolTip(this.llPreCompute, "费用预算");
            this.llPreCompute.Click += new System.EventHandler(this.llPreCompute_Click);
            // 
            // llVerify
            // 
            this.llVerify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llVerify.Image = ((System.Drawing.Image)(resources.GetObject("llVerify.Image")));
            this.llVerify.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llVerify.Location = new System.Drawing.Point(75, 6);
            this.llVerify.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.llVerify.Name = "llVerify";
            this.llVerify.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.llVerify.Size = new System.Drawing.Size(90, 22);
            this.llVerify.TabIndex = 10;
            this.llVerify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.llVerify, "格式校验");
            this.llVerify.Click += new System.EventHandler(this.llVerify_Click);
            // 
            // llPrint
            // 
            this.llPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llPrint.Image = ((System.Drawing.Image)(resources.GetObject("llPrint.Image")));
            this.llPrint.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llPrint.Location = new System.Drawing.Point(3, 6);
            this.llPrint.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.llPrint.Name = "llPrint";
            this.llPrint.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.llPrint.Size = new System.Drawing.Size(66, 22);
            this.llPrint.TabIndex = 11;
            this.toolTip1.SetToolTip(this.llPrint, "打印");
            this.llPrint.Click += new System.EventHandler(this.llPrint_Click);
            // 
            // pbBarGround
            // 
            this.pbBarGround.Image = ((System.Drawing.Image)(resources.GetObject("pbBarGround.Image")));
            this.pbBarGround.Location = new System.Drawing.Point(414, 3);
            this.pbBarGround.Name = "pbBarGround";
            this.pbBarGround.Size = new System.Drawing.Size(116, 64);
            this.pbBarGround.TabIndex = 8;
            this.pbBarGround.TabStop = false;
            this.pbBarGround.Visible = false;
            // 
            // tlvMain
            // 
            this.tlvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvMain.Location = new System.Drawing.Point(0, 0);
            this.tlvMain.Name = "tlvMain";
            this.tlvMain.OptionsMenu.EnableColumnMenu = false;
            this.tlvMain.OptionsView.AutoWidth = false;
            this.tlvMain.OptionsView.ShowVertLines = false;
            this.tlvMain.Size = new System.Drawing.Size(854, 573);
            this.tlvMain.TabIndex = 0;
            this.tlvMain.Click += new System.EventHandler(this.tlvMain_Click);
            this.tlvMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlvMain_MouseMove);
            this.tlvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlvMain_KeyDown);
            this.tlvMain.StartSorting += new System.EventHandler(this.tlvMain_StartSorting);
            this.tlvMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlvMain_MouseDown);
            this.tlvMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlvMain_MouseDoubleClick);
            this.tlvMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlvMain_MouseUp);
            this.tlvMain.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlvMain_NodeCellStyle);
            this.tlvMain.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tlvMain_GetStateImage);
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.Location = new System.Drawing.Point(0, 77);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.tvBoxes);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.scRight);
            this.scMain.Size = new System.Drawing.Size(1016, 610);
            this.scMain.SplitterDistance = 160;
            this.scMain.SplitterWidth = 2;
            this.scMain.TabIndex = 7;
            // 
            // tvBoxes
            // 
            this.tvBoxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvBoxes.FullRowSelect = true;
            this.tvBoxes.HideSelection = false;
            this.tvBoxes.ImageIndex = 4;
            this.tvBoxes.ImageList = this.MainImageList;
            this.tvBoxes.Location = new System.Drawing.Point(0, 0);
            this.tvBoxes.Name = "tvBoxes";
            treeNode1.ImageIndex = 3;
            treeNode1.Name = "DraftXSQ";
            treeNode1.SelectedImageIndex = 3;
            treeNode1.Text = "新申请";
            treeNode2.ImageIndex = 4;
            treeNode2.Name = "DraftZJWJ";
            treeNode2.SelectedImageIndex = 4;
            treeNode2.Text = "中间文件";
            treeNode3.ImageIndex = 0;
            treeNode3.Name = "DraftBox";
            treeNode3.SelectedImageIndex = 0;
            treeNode3.Text = "草稿箱";
            treeNode4.ImageIndex = 3;
            treeNode4.Name = "WaitForSendXSQ";
            treeNode4.SelectedImageIndex = 3;
            treeNode4.Text = "新申请";
            treeNode5.ImageIndex = 4;
            treeNode5.Name = "WaitForSendZJWJ";
            treeNode5.SelectedImageIndex = 4;
            treeNode5.Text = "中间文件";
            treeNode6.ImageIndex = 8;
            treeNode6.Name = "WaitForSend";
            treeNode6.SelectedImageIndex = 8;
            treeNode6.Text = "待发送";
            treeNode7.ImageIndex = 3;
            treeNode7.Name = "SentXSQ";
            treeNode7.SelectedImageIndex = 3;
            treeNode7.Text = "新申请";
            treeNode8.ImageIndex = 4;
            treeNode8.Name = "SentZJWJ";
            treeNode8.SelectedImageIndex = 4;
            treeNode8.Text = "中间文件";
            treeNode9.ImageIndex = 8;
            treeNode9.Name = "Sent";
            treeNode9.SelectedImageIndex = 8;
            treeNode9.Text = "已发送";
            treeNode10.ImageIndex = 3;
            treeNode10.Name = "RejectXSQ";
            treeNode10.SelectedImageIndex = 3;
            treeNode10.Text = "新申请";
            treeNode11.ImageIndex = 4;
            treeNode11.Name = "RejectZJWJ";
            treeNode11.SelectedImageIndex = 4;
            treeNode11.Text = "中间文件";
            treeNode12.ImageIndex = 8;
            treeNode12.Name = "Reject";
            treeNode12.SelectedImageIndex = 8;
            treeNode12.Text = "服务器拒收";
            treeNode13.ImageIndex = 3;
            treeNode13.Name = "DeletedXSQ";
            treeNode13.SelectedImageIndex = 3;
            treeNode13.Text = "新申请";
            treeNode14.ImageIndex = 4;
            treeNode14.Name = "DeletedZJWJ";
            treeNode14.SelectedImageIndex = 4;
            treeNode14.Text = "中间文件";
            treeNode15.ImageIndex = 8;
            treeNode15.Name = "Deleted";
            treeNode15.SelectedImageIndex = 8;
            treeNode15.Text = "已删除";
            treeNode16.ImageIndex = 1;
            treeNode16.Name = "SendBox";
            treeNode16.SelectedImageIndex = 1;
            treeNode16.Text = "发件箱";
            treeNode17.ImageIndex = 5;
            treeNode17.Name = "DownloadNotice";
            treeNode17.SelectedImageIndex = 5;
            treeNode17.Text = "已下载通知书";
            treeNode18.ImageIndex = 6;
            treeNode18.Name = "WaitForReplyNotice";
            treeNode18.SelectedImageIndex = 6;
            treeNode18.Text = "待答复通知书";
            treeNode19.ImageIndex = 7;
            treeNode19.Name = "DeletedNotice";
            treeNode19.SelectedImageIndex = 7;
            treeNode19.Text = "已删除通知书";
            treeNode20.ImageIndex = 2;
            treeNode20.Name = "NoticeBox";
            treeNode20.SelectedImageIndex = 2;
            treeNode20.Text = "收件箱";
            this.tvBoxes.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode16,
            treeNode20});
            this.tvBoxes.SelectedImageIndex = 4;
            this.tvBoxes.Size = new System.Drawing.Size(160, 610);
            this.tvBoxes.TabIndex = 5;
            this.tvBoxes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvBoxes_AfterSelect);
            // 
            // StateImageList
            // 
            this.StateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("StateImageList.ImageStream")));
            this.StateImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.StateImageList.Images.SetKeyName(0, "");
            this.StateImageList.Images.SetKeyName(1, "");
            this.StateImageList.Images.SetKeyName(2, "");
            // 
            // cmsTreeList
            // 
            this.cmsTreeList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smiTreeListEdit,
            this.smiTreeListView,
            this.smiTreeListDelete,
            this.ImportFile,
            this.ExportFile,
            this.smiTreeListSeparator1,
            this.smiTreeListRename,
            this.smiTreeListRenNBBH});
            this.cmsTreeList.Name = "cmsTreeList";
            this.cmsTreeList.Size = new System.Drawing.Size(161, 164);
            // 
            // smiTreeListEdit
            // 
            this.smiTreeListEdit.Image = ((System.Drawing.Image)(resources.GetObject("smiTreeListEdit.Image")));
            this.smiTreeListEdit.Name = "smiTreeListEdit";
            this.smiTreeListEdit.Size = new System.Drawing.Size(160, 22);
            this.smiTreeListEdit.Text = "修改(&M)";
            this.smiTreeListEdit.Click += new System.EventHandler(this.smiTreeListEdit_Click);
            // 
            // smiTreeListView
            // 
            this.smiTreeListView.Image = ((System.Drawing.Image)(resources.GetObject("smiTreeListView.Image")));
            this.smiTreeListView.Name = "smiTreeListView";
            this.smiTreeListView.Size = new System.Drawing.Size(160, 22);
            this.smiTreeListView.Text = "查看(&V)";
            this.smiTreeListView.Click += new System.EventHandler(this.smiTreeListView_Click);
            // 
            // smiTreeListDelete
            // 
            this.smiTreeListDelete.Image = ((System.Drawing.Image)(resources.GetObject("smiTreeListDelete.Image")));
            this.smiTreeListDelete.Name = "smiTreeListDelete";
            this.smiTreeListDelete.Size = new System.Drawing.Size(160, 22);
            this.smiTreeListDelete.Text = "删除(&D)";
            this.smiTreeListDelete.Click += new System.EventHandler(this.smiTreeListDelete_Click);
            // 
            // ImportFile
            // 
            this.ImportFile.Image = ((System.Drawing.Image)(resources.GetObject("ImportFile.Image")));
            this.ImportFile.Name = "ImportFile";
            this.ImportFile.Size = new System.Drawing.Size(160, 22);
            this.ImportFile.Text = "导入(&I)";
            this.ImportFile.Visible = false;
            this.ImportFile.Click += new System.EventHandler(this.importFile_Click);
            // 
            // ExportFile
            // 
            this.ExportFile.Image = ((System.Drawing.Image)(resources.GetObject("ExportFile.Image")));
            this.ExportFile.Name = "ExportFile";
            this.ExportFile.Size = new System.Drawing.Size(160, 22);
            this.ExportFile.Text = "导出(&E)";
            this.ExportFile.Visible = false;
            this.ExportFile.Click += new System.EventHandler(this.exportFile_Click);
            // 
            // smiTreeListSeparator1
            // 
            this.smiTreeListSeparator1.Name = "smiTreeListSeparator1";
            this.smiTreeListSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // smiTreeListRename
            // 
            this.smiTreeListRename.Name = "smiTreeListRename";
            this.smiTreeListRename.Size = new System.Drawing.Size(160, 22);
            this.smiTreeListRename.Text = "重命名(&R)";
            this.smiTreeListRename.Click += new System.EventHandler(this.smiTreeListRename_Click);
            // 
            // smiTreeListRenNBBH
            // 
            this.smiTreeListRenNBBH.Name = "smiTreeListRenNBBH";
            this.smiTreeListRenNBBH.Size = new System.Drawing.Size(160, 22);
            this.smiTreeListRenNBBH.Text = "修改内部编号(&N)";
            this.smiTreeListRenNBBH.Click += new System.EventHandler(this.smiTreeListRenNBBH_Click);
            // 
            // cmsSeekOption
            // 
            this.cmsSeekOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smiSeekOptionInventName,
            this.smiSeekOptionApplyNumber,
            this.smiSeekOptionCaseCode,
            this.smiSeekOptionCaseName,
            this.smiSeekOptionNoticeName,
            this.smiSeekOptionSpace,
            this.smiSeekOptionSenior});
            this.cmsSeekOption.Name = "cmsTreeList";
            this.cmsSeekOption.Size = new System.Drawing.Size(149, 142);
            // 
            // smiSeekOptionInventName
            // 
            this.smiSeekOptionInventName.Name = "smiSeekOptionInventName";
            this.smiSeekOptionInventName.Size = new System.Drawing.Size(148, 22);
            this.smiSeekOptionInventName.Text = "发明名称(&I)";
            this.smiSeekOptionInventName.Click += new System.EventHandler(this.smiSeekOptionInventName_Click);
            // 
            // smiSeekOptionApplyNumber
            // 
            this.smiSeekOptionApplyNumber.Name = "smiSeekOptionApplyNumber";
            this.smiSeekOptionApplyNumber.Size = new System.Drawing.Size(148, 22);
            this.smiSeekOptionApplyNumber.Text = "申请号(&A)";
            this.smiSeekOptionApplyNumber.Click += new System.EventHandler(this.smiSeekOptionApplyNumber_Click);
            // 
            // smiSeekOptionCaseCode
            // 
            this.smiSeekOptionCaseCode.Name = "smiSeekOptionCaseCode";
            this.smiSeekOptionCaseCode.Size = new System.Drawing.Size(148, 22);
            this.smiSeekOptionCaseCode.Text = "案卷号(&J)";
            this.smiSeekOptionCaseCode.Visible = false;
            this.smiSeekOptionCaseCode.Click += new System.EventHandler(this.smiSeekOptionCaseCode_Click);
            // 
            // smiSeekOptionCaseName
            // 
            this.smiSeekOptionCaseName.Name = "smiSeekOptionCaseName";
            this.smiSeekOptionCaseName.Size = new System.Drawing.Size(148, 22);
            this.smiSeekOptionCaseName.Text = "案卷名称(&C)";
            this.smiSeekOptionCaseName.Click += new System.EventHandler(this.smiSeekOptionCaseName_Click);
            // 
            // smiSeekOptionNoticeName
            // 
            this.smiSeekOptionNoticeName.Name = "smiSeekOptionNoticeName";
            this.smiSeekOptionNoticeName.Size = new System.Drawing.Size(148, 22);
            this.smiSeekOptionNoticeName.Text = "通知书名称(&N)";
            this.smiSeekOptionNoticeName.Click += new System.EventHandler(this.smiSeekOptionNoticeName_Click);
            // 
            // smiSeekOptionSpace
            // 
            this.smiSeekOptionSpace.Name = "smiSeekOptionSpace";
            this.smiSeekOptionSpace.Size = new System.Drawing.Size(145, 6);
            // 
            // smiSeekOptionSenior
            // 
            this.smiSeekOptionSenior.Name = "smiSeekOptionSenior";
            this.smiSeekOptionSenior.Size = new System.Drawing.Size(148, 22);
            this.smiSeekOptionSenior.Text = "高级(&S)...";
            this.smiSeekOptionSenior.Click += new System.EventHandler(this.smiSeekOptionSenior_Click);
            // 
            // cmsImport
            // 
            this.cmsImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kzt_importCase,
            this.kzt_importFile,
            this.kzt_importNotice});
            this.cmsImport.Name = "cmsImport";
            this.cmsImport.Size = new System.Drawing.Size(131, 70);
            // 
            // kzt_importCase
            // 
            this.kzt_importCase.Name = "kzt_importCase";
            this.kzt_importCase.Size = new System.Drawing.Size(130, 22);
            this.kzt_importCase.Text = "导入案卷";
            this.kzt_importCase.Click += new System.EventHandler(this.kzt_importCase_Click);
            // 
            // kzt_importFile
            // 
            this.kzt_importFile.Name = "kzt_importFile";
            this.kzt_importFile.Size = new System.Drawing.Size(130, 22);
            this.kzt_importFile.Text = "导入文件";
            this.kzt_importFile.Click += new System.EventHandler(this.kzt_importFile_Click);
            // 
            // kzt_importNotice
            // 
            this.kzt_importNotice.Name = "kzt_importNotice";
            this.kzt_importNotice.Size = new System.Drawing.Size(130, 22);
            this.kzt_importNotice.Text = "导入通知书";
            this.kzt_importNotice.Click += new System.EventHandler(this.kzt_importNotice_Click);
            // 
            // cmsExport
            // 
            this.cmsExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_exportCase,
            this.tsm_exportFile});
            this.cmsExport.Name = "cmsExport";
            this.cmsExport.Size = new System.Drawing.Size(119, 48);
            // 
            // tsm_exportCase
            // 
            this.tsm_exportCase.Name = "tsm_exportCase";
            this.tsm_exportCase.Size = new System.Drawing.Size(118, 22);
            this.tsm_exportCase.Text = "导出案卷";
            this.tsm_exportCase.Click += new System.EventHandler(this.tsm_exportCase_Click);
            // 
            // tsm_exportFile
            // 
            this.tsm_exportFile.Name = "tsm_exportFile";
            this.tsm_exportFile.Size = new System.Drawing.Size(118, 22);
            this.tsm_exportFile.Text = "导出文件";
            this.tsm_exportFile.Click += new System.EventHandler(this.tsm_exportFile_Click);
            // 
            // tmrHandleWordProcess
            // 
            this.tmrHandleWordProcess.Interval = 1000;
            this.tmrHandleWordProcess.Tick += new System.EventHandler(this.tmrHandleWordProcess_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 706);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电子申请客户端";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bmMainBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPTSQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFSWX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmbKJSW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbProcess)).EndInit();
            this.scRight.Panel1.ResumeLayout(false);
            this.scRight.Panel1.PerformLayout();
            this.scRight.Panel2.ResumeLayout(false);
            this.scRight.ResumeLayout(false);
            this.flpLeft.ResumeLayout(false);
            this.flpRight.ResumeLayout(false);
            this.flpRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarGround)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvMain)).EndInit();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.cmsTreeList.ResumeLayout(false);
            this.cmsSeekOption.ResumeLayout(false);
            this.cmsImport.ResumeLayout(false);
            this.cmsExport.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
