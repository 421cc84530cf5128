/*
 * Main application window: it clears the temporary working folders on start-up, hides case,
 * certificate and notice functions when getModelbyReg reports a reduced mode, and restores the
 * saved bar layout, splitter height and seven fee pre-computation records when it loads. The
 * central TreeList shows whatever list MainStatus selects, and that list is rebuilt each time the
 * form is activated. Double-click and the right-click menu both branch on MainStatus and on the
 * type of object held in each node's ExtendTag.DataTag. When showCheckBox is on, each node's
 * ExtendTag.StateTag holds a tri-state check that spreads down to children and up to parents. On
 * closing, the splitter height and the fee records are written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Localization;

using ImageHandle;
using BLL;
using Utility;
using Model;


namespace TALSALIA.COMMON
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// One editor window is shared by all OpenEditor overloads; it is replaced only after the
        /// previous one has been disposed.
        /// </summary>
        private frmEditor editor;
        private frmZippedWindow zipwindow = null;
        private frmUploadWindow uploadwindow = null;
        private frmDownloadWindow downloadwindow = null;
        private frmCancelSign cancelsignwindow = null;

        /// <summary>
        /// bmMainBar hosts the menu and tool bars below. frmMain_Load restores its layout from an
        /// XML file named after this form, if that file exists.
        /// </summary>
        private DevExpress.XtraBars.BarManager bmMainBar;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarSubItem bsiSystemSet;
        private DevExpress.XtraBars.BarButtonItem bbiAgentSet;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiAgencyOrganSet;
        private DevExpress.XtraBars.BarButtonItem bbiSystemUpdate;
        private DevExpress.XtraBars.BarSubItem bsiCreateNewApply;
        private DevExpress.XtraBars.BarSubItem bsiCreateZJWJ;
        private DevExpress.XtraBars.BarButtonItem bbiDFBZ;
        private DevExpress.XtraBars.BarButtonItem bbiZDTJ;
        private DevExpress.XtraBars.BarSubItem bsiCaseManager;
        private DevExpress.XtraBars.BarButtonItem bbiCaseSend;
        private DevExpress.XtraBars.BarButtonItem bbiCaseImport;
        private DevExpress.XtraBars.BarSubItem bsiTZSManager;
        private DevExpress.XtraBars.BarSubItem bsiCertificateManager;
        private DevExpress.XtraBars.BarSubItem barSubItem12;
        private DevExpress.XtraBars.BarButtonItem bbiCertificateManager;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarLargeButtonItem blbiPTSQ;
        private DevExpress.XtraBars.BarLargeButtonItem blbiDFBZ;
        private DevExpress.XtraBars.BarLargeButtonItem blbiZDTJ;
        private DevExpress.XtraBars.BarLargeButtonItem blbiSign;
        private DevExpress.XtraBars.BarLargeButtonItem blbiSEND;
        private DevExpress.XtraBars.BarLargeButtonItem blbiPCT;
        private DevExpress.XtraBars.BarLargeButtonItem blbiRECV;
        private DevExpress.XtraBars.BarLargeButtonItem blbiAJManager;
        private System.Windows.Forms.ImageList MainImageList;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarStaticItem lblStatus;
        private System.Windows.Forms.SplitContainer scRight;
        private DevExpress.XtraBars.BarLargeButtonItem blbiFSWX;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraBars.BarButtonItem blbiPTSQFM;
        private DevExpress.XtraBars.PopupMenu pmPTSQ;
        private DevExpress.XtraBars.BarButtonItem blbiPTSQXX;
        private DevExpress.XtraBars.BarButtonItem blbiPTSQWG;
        private DevExpress.XtraBars.BarEditItem beiProcessBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar ripbProcess;
        private DevExpress.XtraBars.BarButtonItem bbiOptions;
        private DevExpress.XtraBars.BarButtonItem blbiFSWXFS;
        private DevExpress.XtraBars.BarButtonItem blbiFSWXWX;
        private DevExpress.XtraBars.PopupMenu pmPCT;
        private DevExpress.XtraBars.PopupMenu pmFSWX;
        private DevExpress.XtraBars.BarButtonItem blbiPCTFM;
        private DevExpress.XtraBars.BarLargeButtonItem blbiKJSW;
        private DevExpress.XtraBars.BarButtonItem blbiKJSW_ZZQQ;
        private DevExpress.XtraBars.BarButtonItem blbiKJSW_SSQQ;
        private DevExpress.XtraBars.BarButtonItem blbiKJSW_HFQQ;
        private DevExpress.XtraBars.BarButtonItem blbiKJSW_YCQX;
        private DevExpress.XtraBars.PopupMenu pmbKJSW;
        private DevExpress.XtraBars.BarButtonItem blbiKJSW_CHSM;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.TreeView tvBoxes;
        private DevExpress.XtraBars.BarLargeButtonItem blbiCancelSign;
        private DevExpress.XtraBars.BarButtonItem blbiPCTXX;
        private DevExpress.XtraTreeList.TreeList tlvMain;
        private System.Windows.Forms.ImageList StateImageList;
        private System.Windows.Forms.ContextMenuStrip cmsTreeList;
        private System.Windows.Forms.ToolStripMenuItem smiTreeListEdit;
        private System.Windows.Forms.ToolStripMenuItem smiTreeListDelete;
        private System.Windows.Forms.ToolStripMenuItem smiTreeListView;
        private System.Windows.Forms.FlowLayoutPanel flpRight;
        private System.Windows.Forms.LinkLabel llModify;
        private System.Windows.Forms.LinkLabel llView;
        private System.Windows.Forms.LinkLabel llDelete;
        private System.Windows.Forms.LinkLabel llExport;
        private System.Windows.Forms.LinkLabel llImport;
        private System.Windows.Forms.LinkLabel llConditions;
        private System.Windows.Forms.FlowLayoutPanel flpLeft;
        private System.Windows.Forms.ComboBox cmbSQLXList;
        private System.Windows.Forms.PictureBox pbBarGround;
        private DevExpress.XtraBars.BarSubItem bsiKJSW;
        private DevExpress.XtraBars.BarButtonItem bbiCaseExport;
        private DevExpress.XtraBars.BarButtonItem bbiCaseSeek;
        private DevExpress.XtraBars.BarButtonItem bbiSign;
        private DevExpress.XtraBars.BarButtonItem bbiCancelSign;
        private DevExpress.XtraBars.BarButtonItem bbiTZSReceive;
        private DevExpress.XtraBars.BarButtonItem bbiTZSImport;
        private DevExpress.XtraBars.BarButtonItem bbiTZSExport;
        private DevExpress.XtraBars.BarSubItem bsiHelp;
        private DevExpress.XtraBars.BarButtonItem bbiHelp;
        private DevExpress.XtraBars.BarButtonItem bbiAbout;
        private System.Windows.Forms.ContextMenuStrip cmsSeekOption;
        private System.Windows.Forms.ToolStripMenuItem smiSeekOptionInventName;
        private System.Windows.Forms.ToolStripMenuItem smiSeekOptionApplyNumber;
        private System.Windows.Forms.ToolStripMenuItem smiSeekOptionCaseName;
        private System.Windows.Forms.ToolStripMenuItem smiSeekOptionNoticeName;
        private System.Windows.Forms.TextBox txtInputConditions;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolStripSeparator smiSeekOptionSpace;
        private System.Windows.Forms.ToolStripMenuItem smiSeekOptionSenior;
        private System.Windows.Forms.ToolStripMenuItem ImportFile;
        private System.Windows.Forms.ToolStripMenuItem ExportFile;
        private System.Windows.Forms.ContextMenuStrip cmsImport;
        private System.Windows.Forms.ToolStripMenuItem kzt_importCase;
        private System.Windows.Forms.ToolStripMenuItem kzt_importFile;
        private System.Windows.Forms.ToolStripMenuItem kzt_importNotice;
        private System.Windows.Forms.ToolStripSeparator smiTreeListSeparator1;
        private System.Windows.Forms.ToolStripMenuItem smiTreeListRename;
        private DevExpress.XtraBars.BarButtonItem bbiBackup;
        private DevExpress.XtraBars.BarButtonItem bbiRestore;
        private System.Windows.Forms.ContextMenuStrip cmsExport;
        private System.Windows.Forms.ToolStripMenuItem tsm_exportCase;
        private System.Windows.Forms.ToolStripMenuItem tsm_exportFile;
        private System.Windows.Forms.ToolStripMenuItem smiTreeListRenNBBH;
        private System.Windows.Forms.LinkLabel llPreCompute;
        private System.Windows.Forms.LinkLabel llVerify;
        private System.Windows.Forms.LinkLabel llPrint;
        private DevExpress.XtraBars.BarButtonItem bbiTrueType;
        private System.Windows.Forms.ToolStripMenuItem smiSeekOptionCaseCode;
        private System.Windows.Forms.Timer tmrHandleWordProcess;
        private DevExpress.XtraBars.BarButtonItem bbiRubbish;
        private DevExpress.XtraBars.BarButtonItem blbiKJSW_ZJZDZ;
        private DevExpress.XtraBars.BarButtonItem bbiUnCommonLib;
        private DevExpress.XtraBars.BarButtonItem bbiSJSM;
        private DevExpress.XtraBars.BarSubItem bsiInterface;
        private DevExpress.XtraBars.BarButtonItem bbiJKPZ;
        private DevExpress.XtraBars.BarButtonItem bbiJSLBGDR;
        private DevExpress.XtraBars.BarButtonItem bbiTZSJK;

        /// <summary>
        /// The splash runs before InitializeComponent, so it is on screen while the controls are
        /// being built. The visibility changes below come after InitializeComponent because they
        /// touch controls it creates.
        /// </summary>
        public frmMain()
        {
            showSplashWindow();
            InitializeComponent();

            // 重新创建缓存目录，清空原有文件夹
            try
            {
                // GuidModel is always left empty. An existing folder is deleted recursively with
                // its contents, then created again.
                if (!Directory.Exists(Program.TEMP_ROOT_PATH + "GuidModel\\"))
                    Directory.CreateDirectory(Program.TEMP_ROOT_PATH + "GuidModel\\");
                else
                {
                    Directory.Delete(Program.TEMP_ROOT_PATH + "GuidModel\\", true);
                    Directory.CreateDirectory(Program.TEMP_ROOT_PATH + "GuidModel\\");
                }

                // An existing download folder is deleted recursively; otherwise it is created.
                if (Directory.Exists(Program.TEMP_ROOT_PATH + "download\\"))
                    Directory.Delete(Program.TEMP_ROOT_PATH + "download\\", true);
                else
                    Directory.CreateDirectory(Program.TEMP_ROOT_PATH + "download\\");
            }
            catch (Exception ex)
            {
                // A failure while deleting or creating these folders is only logged, so start-up
                // continues.
                LogHelper.UIError("启动程序删除目录错误：" , ex);
            }


            // isShowAllFun decides, once, whether the reduced menu set below is applied. Nothing
            // in this constructor sets it back to true later.
            isShowAllFun = getModelbyReg();
            
            if (!isShowAllFun)
            {
                bsiCaseManager.Visibility = BarItemVisibility.Never;
                bsiCertificateManager.Visibility = BarItemVisibility.Never;
                bsiTZSManager.Visibility = BarItemVisibility.Never;

                blbiSign.Visibility = BarItemVisibility.Never;
                blbiCancelSign.Visibility = BarItemVisibility.Never;
                blbiAJManager.Visibility = BarItemVisibility.Never;
                blbiSEND.Visibility = BarItemVisibility.Never;
                blbiRECV.Visibility = BarItemVisibility.Never;

                // The second and third root nodes of tvBoxes are removed. After the first Remove
                // the old third node moves to index 1, so Nodes[1].Remove() is called twice. This
                // needs at least three root nodes; with fewer, the second call throws.
                var node_id = tvBoxes.Nodes[1].Name;
                tvBoxes.Nodes[1].Remove();

                tvBoxes.Nodes[1].Remove();
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so sp already exists when
        /// showSplashWindow starts the splash thread.
        /// </summary>
        splash sp = new splash();

        /// <summary>
        /// Blocks the UI thread for about 1.5 seconds: 1000 ms while the splash is shown on its own
        /// thread, then Abort, then another 500 ms pause.
        /// </summary>
        private void showSplashWindow()
        {
            Thread thr = new Thread(new ThreadStart(doSplash));
            thr.Start();
            Thread.Sleep(1000);
            thr.Abort();

            Thread.Sleep(500);
        }

        /// <summary>
        /// ShowDialog runs its own modal message loop on the splash thread, so the splash stays
        /// responsive while the main thread sleeps.
        /// </summary>
        private void doSplash()
        {
            sp.ShowDialog();
        }

        private void temp_test()
        {
            List<string> lstfile = PDFViewer.CheckPdfFile(@"c:\aaa.pdf");
        }

        /// <summary>
        /// The order matters. The menu reset, registration and function loading come first, then
        /// the pending deletions, then tree focus, layout and bar restoration. After that the fee
        /// data is loaded, and the Word-process timer starts last.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // 如果当前用户上次做为代理机构的操作员登录应用程序后，
            // 将该用户再次做为本机构的操作员登录应用程序，则需要
            // 对主菜单的显示内容进行调整
            IsResetMenu();

            GetRegisterInfo();

            FunctionLoad();

            temp_test();

            #region 执行删除文件
            // Deleted.xml lists pending deletions. Delete processes them and Save writes the list
            // back to the same file.
            DeletedFile df = new DeletedFile(Program.CONFIG_ROOT_PATH + "Deleted.xml");
            df.Delete();
            df.Save();
            #endregion

            // All tvBoxes nodes are expanded, and the first root node is focused and selected so a
            // list is shown at start-up.
            tvBoxes.ExpandAll();
            SetFocusNode(tvBoxes, tvBoxes.Nodes[0]);
            tvBoxes.Select();

            isRefreshData = false;

            // Selects the first entry, so cmbSQLXList must already hold at least one item at this
            // point.
            cmbSQLXList.SelectedIndex = 0;

            // 设置控件背景色
            bmMainBar.GetController().AppearancesBar.SubMenu.Menu.Image = pbBarGround.Image;
            // Keeps the Y position and moves flpRight so its right edge lines up with its parent's
            // right edge. Example: parent Right 800 and width 300 put it at X = 500.
            flpRight.Location = new Point(flpRight.Parent.Right - flpRight.Width,flpRight.Top);

            // The operation bar height persists between sessions in user settings;
            // frmMain_FormClosing writes it back only if it changed.
            int height = Properties.Settings.Default.OperateBarHeight;
            scRight.SplitterDistance = height;


            // Sets the bar localizer globally, so every DevExpress bar created from now on uses
            // it.
            BarLocalizer.Active = new Utility.Controls.BarChineseLocalizer();


            // A saved layout is applied only when the file exists; otherwise the designer layout
            // stays as it is.
            string sMenuBarXml = Program.CONFIG_BAR_ROOT_PATH + this.Name + ".xml";
            if (File.Exists(sMenuBarXml))
                bmMainBar.RestoreFromXml(sMenuBarXml);


            // Seven cost types are each loaded into their own clsPreCompute and appended in this
            // fixed order. frmMain_FormClosing saves the list in the same order and then closes
            // PC_XML, so PC_XML stays open for the life of the form.
            string sConfigFile = Program.CONFIG_ROOT_PATH + "PreCompute.xml";
            PC_XML = new PreComputeXML(sConfigFile);
            clsPreCompute pc = new clsPreCompute();
            PC_XML.LoadPreCompute(pc, EmCostType.HandlingCostMale);
            lsPreCompute.Add(pc);
            pc = new clsPreCompute();
            PC_XML.LoadPreCompute(pc, EmCostType.HandlingCostFemale);
            lsPreCompute.Add(pc);
            pc = new clsPreCompute();
            PC_XML.LoadPreCompute(pc, EmCostType.LawyerCostMale);
            lsPreCompute.Add(pc);
            pc = new clsPreCompute();
            PC_XML.LoadPreCompute(pc, EmCostType.LawyerCostFemale);
            lsPreCompute.Add(pc);
            pc = new clsPreCompute();
            PC_XML.LoadPreCompute(pc, EmCostType.ForeignLawyerCostMale);
            lsPreCompute.Add(pc);
            pc = new clsPreCompute();
            PC_XML.LoadPreCompute(pc, EmCostType.ForeignLawyerCostFemale);
            lsPreCompute.Add(pc);
            pc = new clsPreCompute();
            PC_XML.LoadPreCompute(pc, EmCostType.LawyerCounselCostMale);
            lsPreCompute.Add(pc);

            CommonHelper.UseProxySetting();

            // 检查是否安装word
            string wordVersion = GetWordVersion();

            // An empty version string skips the check. Otherwise the text before the first dot is
            // the major version. Example: "12.0.6425" gives 12, which passes, while "14.0" gives
            // 14 and shows the warning. Only majors 11 and 12 pass without it.
            if (wordVersion != "")
            {
                // Convert.ToInt32 throws a FormatException if the part before the first dot is not
                // numeric.
                int ver = Convert.ToInt32(wordVersion.Split('.')[0]);

                if (ver < 11 || ver > 12)
                {


                    MessageBox.Show("系统最佳推荐Word版本为 Word 2003 或 Word 2007,你的版本为" + ToWordVersionName(ver) + ",请最好更换版本", "警告");
                }
            }

            // 启动处理Word未响应线程
            tmrHandleWordProcess.Start();
        }

        /// <summary>
        /// Runs every time the window gains focus, for example when it returns from the editor, so
        /// the list always reflects edits made elsewhere.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            // 各种情况下重新初始化主窗体树状列表 2007.11.27
            UpdateMainTreeListView(0);
        }

        /// <summary>
        /// Win32 window lookup functions declared through P/Invoke on user32.dll.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("User32.dll ", EntryPoint = "FindWindowEx")]
        private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childe, string strclass, string strname);


        #region 处理被打开最小化的功能实现 2007年12月24日
        /// <summary>
        /// ShowWindow, GetWindowText and GetForegroundWindow are public Win32 imports for finding
        /// and restoring minimized windows.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        [System.Runtime.InteropServices.DllImport("user32.dll",EntryPoint="GetWindowText")]
        public static extern int GetWindowText(IntPtr hWnd, System.Text.StringBuilder lpString, int nMaxCount); 
        
        [DllImport("user32.dll",EntryPoint="GetForegroundWindow")]
        public static extern IntPtr GetForegroundWindow();
        #endregion

        /// <summary>
        /// Saves the bar layout, stores the splitter height only when it differs from the stored
        /// value, and then writes all fee records before closing PC_XML. That close must come last
        /// because SavePreCompute uses the open PC_XML.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveBarStatus();

            int splitterDistance = scRight.SplitterDistance;
            if (Properties.Settings.Default.OperateBarHeight != splitterDistance)
            {
                Properties.Settings.Default.OperateBarHeight = splitterDistance;
                Properties.Settings.Default.Save();
            }

            foreach (clsPreCompute pc in lsPreCompute)
            {
                PC_XML.SavePreCompute(pc);
            }

            PC_XML.Close();
        }

        /// <summary>
        /// If the shared editor is still alive it is only shown and activated. The arguments are
        /// used only when a new frmEditor has to be built. Tag always points back to this form.
        /// </summary>
        private void OpenEditor(EmShowType type)
        {
            if (editor != null && !editor.IsDisposed)
            {
                editor.Tag = this;
                editor.Show();
            }
            else
            {
                editor = new frmEditor(type);
                editor.Tag = this;
                editor.Show();
            }

            editor.Activate();
        }

        /// <summary>
        /// Same reuse rule as the overload above. sqxx reaches the editor only when a new frmEditor
        /// is created.
        /// </summary>
        private void OpenEditor(EmShowType type, ShenQingXX sqxx)
        {
            if (editor != null && !editor.IsDisposed)
            {
                editor.Tag = this;
                editor.Show();
            }
            else
            {
                editor = new frmEditor(type, sqxx);
                editor.Tag = this;
                editor.Show();
            }

            editor.Activate();
        }

        /// <summary>
        /// Same reuse rule. sqxx and isNew are passed on only when the editor is newly constructed.
        /// </summary>
        private void OpenEditor(EmShowType type, ShenQingXX sqxx, bool isNew)
        {
            if (editor != null && !editor.IsDisposed)
            {
                editor.Tag = this;
                editor.Show();
            }
            else
            {
                editor = new frmEditor(type, sqxx, isNew);
                editor.Tag = this;
                editor.Show();
            }

            editor.Activate();
        }

        /// <summary>
        /// Same reuse rule. All four arguments go to the constructor only when no live editor
        /// exists.
        /// </summary>
        private void OpenEditor(EmShowType type, ShenQingXX sqxx, bool isNew, ShenQingWJ immediatelySQWJ)
        {
            if (editor != null && !editor.IsDisposed)
            {
                editor.Tag = this;
                editor.Show();
            }
            else
            {
                editor = new frmEditor(type, sqxx, isNew, immediatelySQWJ);
                editor.Tag = this;
                editor.Show();
            }

            editor.Activate();
        }

        /// <summary>
        /// Bolds rows whose second column holds "未查看". The focused node keeps its normal style, and
        /// a null cell is left alone.
        /// </summary>
        private void tlvMain_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node == tlvMain.FocusedNode)
                return;

            if (e.Node[1] == null)
                return;

            string ssch = e.Node[1].ToString();
            if (ssch == "未查看")
            {
                e.Appearance.Font = new Font(AppearanceObject.DefaultFont, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Runs only in check-box mode. It maps the node's tri-state value to state image index 0
        /// for unchecked, 1 for checked and 2 for indeterminate. A node without a Tag counts as
        /// unchecked.
        /// </summary>
        private void tlvMain_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            if (showCheckBox)
            {
                CheckState state = CheckState.Unchecked;

                if (e.Node != null && e.Node.Tag != null)
                    state = GetCheckState((e.Node.Tag as ExtendTag).StateTag);

                if (state == CheckState.Unchecked)
                    e.NodeImageIndex = 0;
                else if (state == CheckState.Checked)
                    e.NodeImageIndex = 1;
                else
                    e.NodeImageIndex = 2;
            }
        }

        /// <summary>
        /// A left click toggles the check only when it lands on the state image. Clicks elsewhere
        /// in the row just select the node.
        /// </summary>
        private void tlvMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (showCheckBox && e.Button == MouseButtons.Left)
            {
                TreeListHitInfo hi = tlvMain.CalcHitInfo(new Point(e.X, e.Y));
                if (hi.HitInfoType == HitInfoType.StateImage)
                    SetCheckedNode(hi.Node);
            }
        }

        /// <summary>
        /// RefreshContextMenu runs first, and a false result suppresses the menu entirely. The
        /// visibility changes below are layered on top of whatever it has set, based on MainStatus
        /// and the type of the clicked node's data.
        /// </summary>
        private void tlvMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (!RefreshContextMenu())
                return;

            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hi = tlvMain.CalcHitInfo(new Point(e.X, e.Y));
                if (hi.HitInfoType == HitInfoType.Cell)
                {
                    TreeListNode node = hi.Node;

                    // 如果当前状态为审查状态，则设置许可证书为不可用
                    if (MainStatus == EmListViewShow.NewCaseCheck)
                    {
                        object boj = GetDataTag(node.Tag);
                        bool isEnable = false;
                        if (boj != null && boj.GetType() == typeof(AnJuan))
                        {
                            isEnable = true;
                        }
                        if (isEnable)
                        {
                            smiTreeListSeparator1.Visible = true;
                            smiTreeListRename.Visible = true;
                            smiTreeListRenNBBH.Visible = true;
                        }
                    }
                    else if (MainStatus == EmListViewShow.UnChecked)
                    {
                        // In the unchecked list only ShenQingListFiles nodes get the separator and
                        // the internal-number rename; plain rename stays hidden.
                        object obj = GetDataTag(node.Tag);
                        bool isEnable = false;
                        if (obj != null && obj.GetType() == typeof(ShenQingListFiles))
                        {
                            isEnable = true;
                        }
                        if (isEnable)
                        {
                            smiTreeListSeparator1.Visible = true;
                            smiTreeListRename.Visible = false;
                            smiTreeListRenNBBH.Visible = true;
                        }
                    }
                    else if (MainStatus == EmListViewShow.TZSManager_Rubbish ||
                        MainStatus == EmListViewShow.TZSManager_Receive || MainStatus == EmListViewShow.TZSManager_Export)
                    {
                        // In the three notice-management lists, View and Delete are hidden for
                        // nodes holding a ShenQingXX.
                        object obj = GetDataTag(node.Tag);
                        bool isEnable = false;
                        if (obj != null && obj.GetType() == typeof(ShenQingXX))
                        {
                            isEnable = true;
                        }
                        if (isEnable)
                        {
                            smiTreeListView.Visible = false;
                            smiTreeListDelete.Visible = false;
                        }
                    }

                    // The right-clicked node becomes focused unless it is already selected, so
                    // menu commands act on the node under the mouse.
                    if (!node.Selected)
                        tlvMain.SetFocusedNode(node);

                    cmsTreeList.Show(tlvMain, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Space toggles the focused node, the keyboard equivalent of clicking its state image.
        /// </summary>
        private void tlvMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (showCheckBox && e.KeyData == Keys.Space)
                SetCheckedNode(tlvMain.FocusedNode);
        }

        /// <summary>
        /// Draft lists (UnChecked and NewCaseCheck) open the item for editing, and the listed
        /// read-only statuses open it for viewing. Any other MainStatus value does nothing on
        /// double-click.
        /// </summary>
        private void tlvMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (MainStatus)
            {
                case EmListViewShow.None:
                case EmListViewShow.AllCase:
                case EmListViewShow.AllCertificate:
                case EmListViewShow.General:
                case EmListViewShow.OnApplying:
                case EmListViewShow.Finished:
                case EmListViewShow.OnGuideProcess:
                case EmListViewShow.GuideProcessFinished:
                case EmListViewShow.WS_ZX:
                case EmListViewShow.WS_CJ:
                case EmListViewShow.WS_FS:
                case EmListViewShow.WS_HF:
                case EmListViewShow.WS_QX:
                case EmListViewShow.WS_YC:
                case EmListViewShow.Options:
                case EmListViewShow.TZSManager_Rubbish:
                case EmListViewShow.TZSManager_Receive:
                case EmListViewShow.TZSManager_Export:
                    TreeList_ViewInfo();
                    break;
                case EmListViewShow.UnChecked:
                case EmListViewShow.NewCaseCheck:
                    TreeList_EditItem();
                    break;
            }
        }

        /// <summary>
        /// A null StateTag counts as Unchecked. Any other value is unboxed as CheckState, so a
        /// StateTag of another type throws InvalidCastException.
        /// </summary>
        private CheckState GetCheckState(object obj)
        {
            if (obj != null)
                return (CheckState)obj;
            else
                return CheckState.Unchecked;
        }

        /// <summary>
        /// Toggles the node: Unchecked or Indeterminate become Checked, and Checked becomes
        /// Unchecked. The new state is then pushed to all descendants and up through the ancestors.
        /// BeginUpdate and EndUpdate wrap the change so the tree redraws once.
        /// </summary>
        private void SetCheckedNode(TreeListNode node)
        {
            CheckState state = GetCheckState((node.Tag as ExtendTag).StateTag);

            if (state == CheckState.Indeterminate || state == CheckState.Unchecked)
                state = CheckState.Checked;
            else
                state = CheckState.Unchecked;

            TreeList tl = node.TreeList;
            tl.BeginUpdate();
            (node.Tag as ExtendTag).StateTag = state;
            SetCheckedChildNodes(node, state);
            SetCheckedParentNodes(node, state);
            tl.EndUpdate();
        }

        /// <summary>
        /// Every descendant gets the same state, depth first. Every node in the subtree needs an
        /// ExtendTag, or the cast yields null and the assignment throws.
        /// </summary>
        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                (node.Nodes[i].Tag as ExtendTag).StateTag = check;
                SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

        /// <summary>
        /// A parent becomes check if all its children equal check, and Indeterminate if any child
        /// differs. The recursion then compares the grandparent's children with the same check
        /// value. Example: check A while sibling B is unchecked, and the parent turns
        /// Indeterminate. That Indeterminate parent differs from Checked, so the grandparent turns
        /// Indeterminate too.
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            if (node.ParentNode != null)
            {
                bool b = false;
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    if (!check.Equals((node.ParentNode.Nodes[i].Tag as ExtendTag).StateTag))
                    {
                        b = !b;
                        break;
                    }
                }
                (node.ParentNode.Tag as ExtendTag).StateTag = b ? CheckState.Indeterminate : check;
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        /// <summary>
        /// Returns the wrapped DataTag only when Tag's runtime type is exactly ExtendTag; a
        /// subclass, a null Tag or any other object gives null.
        /// </summary>
        private object GetDataTag(object Tag)
        {
            if (Tag != null && Tag.GetType() == typeof(ExtendTag))
            {
                ExtendTag extTag = (ExtendTag)Tag;
                return extTag.DataTag;
            }
            return null;
        }

        /// <summary>
        /// Collects Checked and Indeterminate nodes in depth-first order and descends only into
        /// those nodes. The children of an Unchecked node are never visited, even if some are
        /// Checked.
        /// </summary>
        private TreeListNode[] GetAllCheckedNodes(TreeListNodes tlns)
        {
            ArrayList alCheckedNodes = new ArrayList();

            foreach (TreeListNode tln in tlns)
            {
                CheckState state = GetCheckState((tln.Tag as ExtendTag).StateTag);
                if (state == CheckState.Checked || state == CheckState.Indeterminate)
                {
                    alCheckedNodes.Add(tln);
                    TreeListNode[] retNodes = GetAllCheckedNodes(tln.Nodes);
                    if (retNodes.Length > 0)
                    {
                        alCheckedNodes.AddRange(retNodes);
                    }
                }
            }
            return (TreeListNode[])alCheckedNodes.ToArray(typeof(TreeListNode));
        }

        /// <summary>
        /// The flag decides whether Indeterminate nodes are included in tlns itself. The nested
        /// calls always pass true, so at deeper levels Indeterminate nodes are included either way.
        /// As in the other overload, only Checked or Indeterminate nodes are descended into.
        /// </summary>
        private TreeListNode[] GetAllCheckedNodes(TreeListNodes tlns, bool containIndeterminate)
        {
            ArrayList alCheckedNodes = new ArrayList();

            foreach (TreeListNode tln in tlns)
            {
                CheckState state = GetCheckState((tln.Tag as ExtendTag).StateTag);
                if (state == CheckState.Checked || state == CheckState.Indeterminate)
                {
                    if (state == CheckState.Checked)
                        alCheckedNodes.Add(tln);
                    else if (containIndeterminate)
                        alCheckedNodes.Add(tln);

                    TreeListNode[] retNodes = GetAllCheckedNodes(tln.Nodes ,true);
                    if (retNodes.Length > 0)
                    {
                        alCheckedNodes.AddRange(retNodes);
                    }
                }
            }
            return (TreeListNode[])alCheckedNodes.ToArray(typeof(TreeListNode));
        }

        /// <summary>
        /// Looks only at top-level nodes and returns those fully Checked; Indeterminate roots and
        /// all child nodes are ignored.
        /// </summary>
        private TreeListNode[] GetRootCheckedNodes(TreeList tl)
        {
            ArrayList alCheckedNodes = new ArrayList();

            foreach (TreeListNode tln in tl.Nodes)
            {
                CheckState state = GetCheckState((tln.Tag as ExtendTag).StateTag);
                if (state == CheckState.Checked)
                {
                    alCheckedNodes.Add(tln);
                }
            }
            return (TreeListNode[])alCheckedNodes.ToArray(typeof(TreeListNode));
        }

        /// <summary>
        /// The current list mode. It drives double-click handling and which context menu items
        /// frmMain_MouseUp adjusts.
        /// </summary>
        private EmListViewShow MainStatus = EmListViewShow.None;
        /// <summary>
        /// Enables the tri-state check handling in GetStateImage, MouseDown and KeyDown; while it
        /// is false those handlers do nothing.
        /// </summary>
        private bool showCheckBox = false;
        private bool isRefreshData = false;

        /// <summary>
        /// Public flag that other forms can set to ask for a tree list refresh; this form only
        /// stores it here.
        /// </summary>
        private bool need_refresh_treelist = false;
        public bool NeedRefreshTreeList
        {
            set { need_refresh_treelist = value; }
            get { return need_refresh_treelist; }
        }

        private string m_SQLX_COMBO_Value = string.Empty;

        /// <summary>
        /// 收文管理 中显示的具体项目节点
        /// </summary>
        TreeListNode foucsTzsNode = null; 

        #region 预测费用

        /// <summary>
        /// Holds seven entries in the fixed order loaded by frmMain_Load, and each is saved back
        /// through PC_XML on closing.
        /// </summary>
        List<clsPreCompute> lsPreCompute = new List<clsPreCompute>();
        PreComputeXML PC_XML = null;

        #endregion

        #region 验证节点

        string setupMode = "";

        /// <summary>
        /// Set in the constructor from getModelbyReg. A false value hides the case, certificate and
        /// notice menus and buttons and removes two tvBoxes root nodes.
        /// </summary>
        private bool isShowAllFun = true;

        #endregion

        #region 打印图像

        /// <summary>
        /// The image and print dialog kept between the steps of printing an image.
        /// </summary>
        private Image Image_ForPrint = null;
        private PrintDialog Image_ShowedPrintDg = null;
        #endregion

        #region 添加报告文件
        /// <summary>
        /// Fields kept between the steps of adding a report file.
        /// </summary>
        private bool initSort = false;
        private string fileName = "";
        #endregion

        // 未相应处理word进程告诉
        List<HandleProcess.NoRespondingHandingMode> lstNoRespondingWordProcess = new List<HandleProcess.NoRespondingHandingMode>();
    }
}
