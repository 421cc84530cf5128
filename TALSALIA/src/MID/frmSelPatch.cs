/*
 * Lets the user choose a correction document to produce, either as a new document or as a change
 * to an existing one. In new mode it offers document kinds for the application type (lvNew) and an
 * optional import file. In modify mode the left dock offers three sources for lvModify: notice
 * attachments, case-file documents, or XML files on local drives. m_SHOW_STATUS records which
 * source last filled lvModify, and lvModify's double-click reads each item's Tag by that value.
 * The caller sets TransSQXX (and, in 发文返回 mode, TransTZS) before showing, because Load reads them.
 * After DialogResult OK, the caller reads ReturnCaption, ReturnBGDM, FilePath, ReturnSQLF and
 * importfile; the window's size and position are stored in Position.xml.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.IO;
using Model;
using TALSALIA.COMMON;
using TALSALIA.MID;
using DevExpress.XtraBars;
using BLL;
using BLL.Models;
using Utility;
using System.Xml;
namespace TALSALIA.MID
{
    /// <summary>
    /// 有两种情况
    /// １　新增文件
    ///  a 预处理后得到的文件
    ///  b 从本地导入的文件
    /// ２　修改已有的文件
    ///  a 从数据库导入
    ///  ｂ 从数据库回传的文件
    ///  ｃ 正式申请文件
    /// </summary>
    public partial class frmSelPatch : Form
    {
        /// <summary>
        /// Selects the mode: ShowInit shows pnlNew when true and pnlModify plus the left dock when
        /// false; the two toolbar check items change it.
        /// </summary>
        private bool isNew = true;

        /// <summary>
        /// s_text and s_bgdm are the result pair. Selecting in lvNew or double-clicking lvModify
        /// sets them, and btnOK_Click copies them into importfile.
        /// </summary>
        private string s_text = "";//补正文件名
        private string s_bgdm = "";//补正编号
        //出单参数
        private ShenQingXX m_sqxx = null;//申请信息
        private TongZhiShu m_tzs = null;//通知书

        /// <summary>
        /// Collects the chosen source for the caller. SQXX is set at load, on search and on a
        /// notice double-click; AJ is set on a case-file double-click; SQWJ is set on a case-file
        /// document double-click.
        /// </summary>
        private ShenQingListFiles m_sqlf = new ShenQingListFiles();

        /*
         * 为保存对话框位置和大小增加的变量
         */
        private string PX_fullpath = Program.CONFIG_ROOT_PATH + "Position.xml";
        /// <summary>
        /// Created in Load and used again in FormClosing, both keyed by the form's Name.
        /// </summary>
        private PositionXML PX_px = null;
        private string PX_form_name = "";

        public ShenQingListFiles ReturnSQLF
        {
            get
            {
                return this.m_sqlf;
            }
            set
            {
                this.m_sqlf = value;
            }
        }
        /// <summary>
        /// 回传的通知书
        /// </summary>
        public TongZhiShu TransTZS
        {
            get
            {
                return this.m_tzs;
            }
            set
            {
                this.m_tzs = value;
            }
        }
        /// <summary>
        /// 传递的申请信息
        /// </summary>
        public ShenQingXX TransSQXX
        {
            get
            {
                return this.m_sqxx;
            }
            set
            {
                this.m_sqxx = value;
            }
        }
        /// <summary>
        /// 新增补正文件
        /// </summary>
        public bool IsNew
        {
            get
            {
                return this.isNew;
            }
            set
            {
                this.isNew = value;
            }
        }
        /// <summary>
        /// 补正文件名
        /// </summary>
        public string ReturnCaption
        {
            get
            {
                return this.s_text;
            }
            set
            {
                this.s_text = value;
            }
        }
        /// <summary>
        /// 补正编号
        /// </summary>
        public string ReturnBGDM
        {
            get
            {
                return this.s_bgdm;
            }
            set
            {
                this.s_bgdm = value;
            }
        }
        /// <summary>
        /// 显示状态
        /// </summary>
        private int m_SHOW_STATUS = 0;
        /// <summary>
        /// 0 means lvModify holds notice attachments (WenJianFJ tags), 1 means case-file documents
        /// (ShenQingWJ tags), and 2 means disk XML files (full-path string tags).
        /// </summary>
        public int SHOWSTATUS
        {
            get
            {
                return m_SHOW_STATUS;
            }
            set
            {
                this.m_SHOW_STATUS = value;
            }
        }

        private string m_filePath = "";
        /// <summary>
        /// Set only by a lvModify double-click in status 0 or 2; otherwise it keeps its previous
        /// value, "" at start.
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.m_filePath;
            }
            set
            {
                this.m_filePath = value;
            }
        }

        private EmShowType open_type = EmShowType.发文返回;
        /// <summary>
        /// open_type decides in Load which notices go into lvTZSList and whether attachments are
        /// listed at once.
        /// </summary>
        public frmSelPatch(EmShowType open_type)
        {
            InitializeComponent();
            this.open_type = open_type;
        }

        private void frmSelPatch_Load(object sender, EventArgs e)
        {
            //载入News列表
            LoadNewDocList(m_sqxx.ShenQingLX);

            // Selecting item 0 raises SelectedIndexChanged, and ResetStart then fills s_text and
            // s_bgdm, so a default document kind is chosen before the user acts.
            ShowInit();
            //根据申请类型默认显示补正文件菜单
            if (lvNew.Items.Count > 0)
                lvNew.Items[0].Selected = true;

            // In 发文返回 mode a new correction lists only the passed notice, and a modification lists
            // all notices of the application; both list that notice's attachments. 指定通知书 lists all
            // notices but leaves lvModify empty until a notice is double-clicked.
            if (this.open_type == EmShowType.发文返回)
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
            else if (this.open_type == EmShowType.指定通知书)
            {
                FillTZSList(m_sqxx);
            }
            // The search box is still empty at load, so every case file of the application is
            // listed.
            if (m_sqxx != null)
            {
                FillAnJuanList(m_sqxx, this.tstSearchAnJuanMC.Text.Trim());
                m_sqlf.SQXX = this.m_sqxx;
            }

            //组织补正目录树
            ShowDirectoryInfo(false, false);

            // Runs last, so the saved size overrides the designer layout after all lists are
            // filled.
            PX_form_name = this.Name;
            PX_px = new PositionXML(PX_fullpath);
            PX_px.LoadSize(this, PX_form_name);
        }
        /// <summary>
        /// 载入News
        /// </summary>
        private void LoadNewDocList(EmSQLX sqlx)
        {
            // Replaces the designer's fixed items with the BLL dictionary for this application
            // type: the key becomes Tag (later read as the code s_bgdm) and the value becomes the
            // shown text.
            lvNew.Items.Clear();
            Dictionary<string, string> dicNews = BLL.clsNewPatchDoc.Get_Patch_NewDoc_List(sqlx);

            lvNew.BeginUpdate();
            ListViewItem lvi;
            foreach (KeyValuePair<string, string> item in dicNews)
            {
                lvi = new ListViewItem();
                lvi.Text = item.Value;
                lvi.Tag = item.Key;
                lvi.ImageIndex = 9;
                this.lvNew.Items.Add(lvi);
            }
            lvNew.EndUpdate();
        }
        /// <summary>
        /// 获取所有可以访问的磁盘驱动器
        /// </summary>
        private void ShowDirectoryInfo(bool showcd, bool showremovable)
        {
            // Rebuilds the drive roots. CD and removable drives are skipped unless their flag is
            // set. Each root gets one placeholder child tagged "temp" so it shows an expand sign,
            // and BeforeExpand swaps the placeholder for real folders.
            this.tvDirectoryList.Nodes.Clear();
            DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            foreach (DriveInfo di in drives)
            {
                TreeNode tnRootNode = new TreeNode();
                tnRootNode.Text = di.Name;
                // Each folder's node is named by its full path, as the file system writes it.
                tnRootNode.Name = di.Name;
                // Image indices point into ilDirectories: 0 removable or other, 1 fixed, 2 CD, 3
                // network.
                switch (di.DriveType)
                {
                    case DriveType.CDRom:
                        // continue here skips to the next drive in the foreach, so the node is
                        // never added to the tree.
                        if (!showcd)
                            continue;
                        tnRootNode.ImageIndex = 2;
                        tnRootNode.SelectedImageIndex = 2;
                        break;
                    case DriveType.Fixed:
                        tnRootNode.ImageIndex = 1;
                        tnRootNode.SelectedImageIndex = 1;
                        break;
                    case DriveType.Network:
                        tnRootNode.ImageIndex = 3;
                        tnRootNode.SelectedImageIndex = 3;
                        break;
                    case DriveType.Removable:
                        if (!showremovable)
                            continue;
                        tnRootNode.ImageIndex = 0;
                        tnRootNode.SelectedImageIndex = 0;
                        break;
                    default:
                        tnRootNode.ImageIndex = 0;
                        tnRootNode.SelectedImageIndex = 0;
                        break;

                } TreeNode tnTemp = new TreeNode();
                // This placeholder marks a folder whose subfolders have not yet been read.
                tnTemp.Tag = "temp";
                tnRootNode.Nodes.Add(tnTemp);
                this.tvDirectoryList.Nodes.Add(tnRootNode);
            }
        }

        /// <summary>
        /// Resets to status 0 and clears lvModify before the null check, so a null notice leaves an
        /// empty list. Only attachments of type 申请 are shown. Each one keeps a link to its notice
        /// so a later double-click can reach the notice number and its tagged ShenQingXX.
        /// </summary>
        private void  StuffReturnedFiles(TongZhiShu tzs)
        {
            m_SHOW_STATUS = 0;
            lvModify.Items.Clear();
            if (tzs == null) return;
            string tz_sbh = tzs.TONGZHISBH;
            List<WenJianFJ> lstFuJian = new WenJianFJS().GetFuJianList(tz_sbh);
            if (lstFuJian == null)
                return;
            lvModify.BeginUpdate();
            ListViewItem lvItem;
            foreach (WenJianFJ item in lstFuJian)
            {
                //只显示申请
                if (item.FUJIANLX != EmFJLX.申请)
                    continue;
                item.TZS = tzs;
                lvItem = new ListViewItem();
                // Codes longer than five characters also get a readable name; for example 100001
                // has six digits, so the text becomes name(readable name).
                if (item.WENJIANBH.ToString().Length > 5)
                    lvItem.Text = item.FUJIANMC + "(" + CommonHelper.getNamebyCode(item.WENJIANBH) + ")";
                else
                    lvItem.Text = item.FUJIANMC;
                lvItem.ImageIndex = 1;
                lvItem.Tag = item;
                this.lvModify.Items.Add(lvItem);
            }
            this.lvModify.EndUpdate();
        }
        /// <summary>
        /// 根据申请信息获取通知书列表
        /// </summary>
        private void FillTZSList(ShenQingXX sqxx)
        {
            //初始化
            if (sqxx == null && open_type == EmShowType.发文返回)
            {
                // With no application in 发文返回 mode, the list holds only m_tzs. With no application
                // in any other mode, the list is left unchanged. The notice's Tag is set to the
                // application so a double-click can recover it.
                this.lvTZSList.Items.Clear();
                ListViewItem tzsItem = new ListViewItem();
                tzsItem.Text = this.m_tzs.TONGZHISMC;
                tzsItem.SubItems.Add(m_tzs.FAWENRQ.ToString("yyyy-MM-dd"));
                tzsItem.SubItems.Add(m_tzs.FAWENXLH);
                m_tzs.Tag = m_sqxx;
                tzsItem.Tag = m_tzs;
                this.lvTZSList.Items.Add(tzsItem);
            }
            else if (sqxx != null)
            {
                // Lists every notice of the application, each tagged with sqxx for the same later
                // recovery.
                List<TongZhiShu> lstTzs = new TongZhiShuS().GetTongZhiShuList(sqxx.ShenQingBH);
                lvTZSList.Items.Clear();
                lvTZSList.BeginUpdate();
                 ListViewItem tzsItem ;
                foreach (TongZhiShu item in lstTzs)
                {
                    tzsItem = new ListViewItem();
                    tzsItem.Text = item.TONGZHISMC;
                    tzsItem.SubItems.Add(item.FAWENRQ.ToString("yyyy-MM-dd"));
                    tzsItem.SubItems.Add(item.FAWENXLH);
                    item.Tag = sqxx;
                    tzsItem.Tag = item;
                    this.lvTZSList.Items.Add(tzsItem);
                }
                lvTZSList.EndUpdate();
            }
           
        }
        /// <summary>
        /// 根据申请信息获取案卷列表
        /// </summary>
        private void FillAnJuanList(ShenQingXX sqxx,string filter_string)
        {
            // A null application or a null result keeps the current rows. The filter is a
            // case-sensitive substring test on the case-file name, and "" shows all. The third
            // column repeats the application's invention name on every row.
            if (sqxx == null)
                return;
            List<AnJuan> lstAnJuan = new AnJuanS().GetAnJuanListByShenQingBH(sqxx.ShenQingBH);
            if (lstAnJuan == null)
                return;
            lvAnJuanList.Items.Clear();
            lvAnJuanList.BeginUpdate();
            ListViewItem lvItem;
            foreach (AnJuan item in lstAnJuan)
            {
                if (filter_string != "" && !item.ANJUANMC.Contains(filter_string))
                    continue;
                lvItem = new ListViewItem();
                lvItem.Text = item.ANJUANMC;
                lvItem.SubItems.Add(item.ANJUANH);
                lvItem.SubItems.Add(sqxx.ZhuanLiMC);
                lvItem.Tag = item;
                this.lvAnJuanList.Items.Add(lvItem);
            }
            this.lvAnJuanList.EndUpdate();
        }
        /// <summary>
        /// 显示状态
        /// </summary>
        private void ShowInit()
        {
            // Hides the left dock in new mode, because its sources only feed lvModify, which is
            // used only in modify mode.
            if (isNew)
            {
                this.bciNew.Checked = true;
                this.bciModify.Checked = false;
                this.pnlNew.Visible = true;
                this.pnlNew.Dock = DockStyle.Fill;
                this.pnlModify.Visible = false;
                this.pcLeft.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
            else
            {
                this.bciNew.Checked = false;
                this.bciModify.Checked = true;
                this.pnlModify.Visible = true;
                this.pnlModify.Dock = DockStyle.Fill;
                this.pnlNew.Visible = false;
                this.pcLeft.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }
        }
        /// <summary>
        /// Sets isNew only when the item becomes checked; ShowInit then forces both check items to
        /// match isNew, so the pair acts like radio buttons.
        /// </summary>
        private void bciNew_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.bciNew.Checked)
                isNew = true;
            ShowInit();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it with Cancel.
        /// </summary>
        private void bbiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void bciModify_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.bciModify.Checked)
                isNew = false;
            ShowInit();
        }

        /// <summary>
        /// Returns at once with the kind's text and code; the import box is not involved on this
        /// path.
        /// </summary>
        private void lvNew_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            if (this.lvNew.SelectedItems.Count > 0)
            {
                this.s_text = this.lvNew.SelectedItems[0].Text;
                this.s_bgdm = this.lvNew.SelectedItems[0].Tag.ToString();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void lvAnJuanList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Switches lvModify to case-file documents (status 1) and records the case file in
            // m_sqlf. If the query returns no rows, the list stays empty.
            if (this.lvAnJuanList.SelectedItems.Count > 0)
            {
                this.m_SHOW_STATUS = 1;

                this.lvModify.Items.Clear();

                AnJuan anjuan = this.lvAnJuanList.SelectedItems[0].Tag as AnJuan;
                this.m_sqlf.AJ = anjuan;
                Guid shenqingbh = anjuan.ANJUANBH;
                string wushubgdms = "";
                List<string> lstWuShu = ConstClass.GetWuShuBGDMList();
                // Builds a quoted, comma-separated list for the query; the items A and B give
                // 'A','B'.
                foreach (var item in lstWuShu)
                {
                    if (wushubgdms != "")
                        wushubgdms += ",'" + item + "'";
                    else
                        wushubgdms += "'" + item + "'";
                }
                List<ShenQingWJ> lstShenQingWJ = new ShenQingWJS().GetSQFileList(shenqingbh, wushubgdms);
                if (lstShenQingWJ.Count <= 0)
                    return;
                this.lvModify.BeginUpdate();
                ListViewItem lvi;
                foreach (ShenQingWJ item in lstShenQingWJ)
                {
                    lvi = new ListViewItem();
                    lvi.Text = item.WENJIANMC;
                    lvi.ImageIndex = 8;
                    lvi.Tag = item;
                    this.lvModify.Items.Add(lvi);
                }
                this.lvModify.EndUpdate();
            }
        }
        /// <summary>
        /// Reads the selected Tag according to the source that filled the list. On OK, s_text,
        /// s_bgdm and, for sources 0 and 2, m_filePath are filled; an empty code keeps the form
        /// open.
        /// </summary>
        private void lvModify_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lvModify.SelectedItems.Count > 0)
            {
                if (this.m_SHOW_STATUS == 0)
                {
                    WenJianFJ wjfj = this.lvModify.SelectedItems[0].Tag as WenJianFJ;
                    TongZhiShu tzs = wjfj.TZS;
                    m_sqlf.SQXX = tzs.Tag as ShenQingXX;
                    s_bgdm = wjfj.WENJIANBH.ToString();
                    // Codes 100001 and 100002 keep fixed names. Every other attachment gets its
                    // name plus a 14-digit yyyyMMddHHmmss stamp.
                    if (s_bgdm == "100001")
                    {
                        s_text = "权利要求书";
                    }
                    else if (s_bgdm == "100002")
                    {
                        s_text = "说明书";
                    }
                    else
                    {
                        s_text = wjfj.FUJIANMC + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    }

                    // Starts from the attachment's folder and appends the first top-level file
                    // whose lower-cased extension is .txt, .xml, .tif or .tiff. If none matches,
                    // FilePath stays the folder path.
                    m_filePath = Program.STORE_ROOT_PATH + ConstClass.Get_Notice_Attachment_Path(tzs.TONGZHISBH) + wjfj.FUJIANMC;

                    DirectoryInfo root = new DirectoryInfo(m_filePath);
                    foreach (FileInfo f in root.GetFiles("*.*", SearchOption.TopDirectoryOnly))//只搜索当前目录
                    {
                        try
                        {
                            string temp = f.Extension.ToLower();
                            if (temp == ".txt" || temp == ".xml" || temp == ".tif" || temp == ".tiff")
                            { m_filePath = m_filePath + "\\" + f.Name; break; }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.UIError("操作失败-----------", ex);
                        }
                    }
                }
                else if (m_SHOW_STATUS == 1)
                {
                    // The plain text is replaced two lines later by a time-stamped caption; the
                    // code comes from the document's BIAOGEDM.
                    s_text = this.lvModify.SelectedItems[0].Text;
                    ShenQingWJ sqwj = this.lvModify.SelectedItems[0].Tag as ShenQingWJ;
                    m_sqlf.SQWJ = sqwj;
                    s_bgdm = sqwj.BIAOGEDM;
                    s_text = this.lvModify.SelectedItems[0].Text + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                }
                else if (m_SHOW_STATUS == 2)
                {
                    // The user picks the code and title in frmSelectBGDM. Cancelling returns
                    // without closing the form and without changing any result.
                    string filePath = this.lvModify.SelectedItems[0].Tag as string;
                    frmSelectBGDM dlg = new frmSelectBGDM();
                    dlg.CanSelectSQLX = true;//可以选择申请类型
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        s_bgdm = dlg.BGDM;
                        s_text = dlg.Title + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        m_filePath = filePath;
                    }
                    else
                        return;
                }

                // An empty code shows the "template in progress" message and keeps the form open.
                if (s_bgdm == "")
                {
                    MessageBox.Show("对不起,该模板正在制作中...", "出错提示");
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// 窗体关闭前保存位置和大小
        /// </summary>
        private void frmSelPatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves only when Position.xml already has a node for this form's name.
            XmlNode node = PX_px.GetSuitNode(PX_form_name);
            if (node != null)
            {
                PX_px.SaveNewPosition(node, this);
            }
        }
        /// <summary>
        /// Re-lists the case files with the typed filter, trimmed.
        /// </summary>
        private void tsbSearchAnJuanMC_Click(object sender, EventArgs e)
        {
            if (m_sqxx != null)
            {
                FillAnJuanList(m_sqxx, this.tstSearchAnJuanMC.Text.Trim());
                m_sqlf.SQXX = this.m_sqxx;
            }
        }
        /// <summary>
        /// 显示当前申请的相关通知书
        /// </summary>
        private void tsbSearchRelative_Click(object sender, EventArgs e)
        {
            // Replaces the single passed notice with all notices of the current application.
            FillTZSList(m_sqxx);
        }
        /// <summary>
        /// 展开打开国盘目录文件夹
        /// </summary>
        private void tvDirectoryList_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A root whose drive is not ready, such as an empty CD drive, loses its placeholder,
            // so it cannot expand. Folders load only once: a first child not tagged "temp" means
            // the folder is already loaded. If access is denied, the expand is cancelled and the
            // placeholder kept, so a later try reads again.
            TreeNode node = e.Node;
            //如果是根节点，根据驱动器的不同状态判断是否有子节点
            if (node.Level == 0)
            {
                DriveInfo drivenode = new DriveInfo(node.Text);
                if (!drivenode.IsReady)
                {
                    node.Nodes.Clear();
                    return;
                }
            }
            //文件夹还处在没有搜索的状态,显示导航符号
            TreeNode tnTemp = node.Nodes[0];
            if (tnTemp.Tag == null || tnTemp.Tag.ToString() != "temp")
                return;
            string strFullPath = node.Name;
            DirectoryInfo df = new DirectoryInfo(strFullPath);
            DirectoryInfo[] drTemp;
            try
            {
                drTemp = df.GetDirectories();
            }
            catch (UnauthorizedAccessException ex)
            {
                LogHelper.UIError("操作失败-----------", ex);
                e.Cancel = true;
                return;
            }
            foreach (DirectoryInfo di in drTemp)
            {
                TreeNode tnTemp1 = new TreeNode();
                tnTemp1.Text = di.Name;
                // Stores the full path in Name, because expand and select read the path from Name.
                tnTemp1.Name = di.FullName;
                tnTemp1.ImageIndex = 11;
                tnTemp1.SelectedImageIndex = 12;
                TreeNode tnTemp2 = new TreeNode();
                tnTemp2.Tag = "temp";
                tnTemp1.Nodes.Add(tnTemp2);
                node.Nodes.Add(tnTemp1);
            }
            // The placeholder is removed after the real children are added; a folder without
            // subfolders ends up with no children.
            if (tnTemp.Tag.ToString() == "temp")
                node.Nodes.Remove(tnTemp);
        }
        /// <summary>
        /// Lists the top-level *.xml files of the selected folder as source 2. A not-ready drive
        /// returns before the status changes, so lvModify keeps its old items.
        /// </summary>
        private void tvDirectoryList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tnSelected = e.Node;
            if (tnSelected == null) return;

            //如果是根节点，根据驱动器的不同状态判断是否有子节点
            if (tnSelected.Level == 0)
            {
                DriveInfo drivenode = new DriveInfo(tnSelected.Text);
                if (!drivenode.IsReady)
                {
                    tnSelected.Nodes.Clear();
                    return;
                }
            }
            //得到所在文件的绝对路径
            string strFullPath = tnSelected.Name;
            DirectoryInfo df = new DirectoryInfo(strFullPath);
            this.m_SHOW_STATUS = 2;
            this.lvModify.Items.Clear();
            this.lvModify.BeginUpdate();
            FileInfo[] subsFiles;
            try
            {
                subsFiles = df.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
            }
            catch (UnauthorizedAccessException ex)
            {
                LogHelper.UIError("操作失败-----------", ex);
                // Keeps BeginUpdate balanced on the error path so the list repaints again.
                this.lvModify.EndUpdate();
                return;
            }
            ListViewItem l;
            foreach (FileInfo sf in subsFiles)
            {
                l = new ListViewItem();
                l.Text = sf.Name;
                l.ImageIndex = 7;
                l.Tag = sf.FullName;
                this.lvModify.Items.Add(l);
            }
            this.lvModify.EndUpdate();
        }

        /// <summary>
        /// Takes the application from the notice's Tag and lists that notice's application
        /// attachments.
        /// </summary>
        private void lvTZSList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lvTZSList.SelectedItems.Count > 0)
            {
                TongZhiShu tzs = this.lvTZSList.SelectedItems[0].Tag as TongZhiShu;
                m_sqlf.SQXX = tzs.Tag  as ShenQingXX;
                StuffReturnedFiles(tzs);
            }
        }
        /// <summary>
        /// CheckOnClick has already toggled Checked before Click runs, so both buttons rebuild the
        /// tree from the current state of both check items.
        /// </summary>
        private void tsbShowFloppy_Click(object sender, EventArgs e)
        {
            this.ShowDirectoryInfo(this.tsbShowCD.Checked, this.tsbShowFloppy.Checked);
        }

        private void tsbShowCD_Click(object sender, EventArgs e)
        {
            this.ShowDirectoryInfo(this.tsbShowCD.Checked, this.tsbShowFloppy.Checked);
        }

        #region 选择补正文件
        /// <summary>
        /// Filled only by btnOK_Click; it stays null if the form closes another way.
        /// </summary>
        public BLL.ImportedFile importfile;
        /// <summary>
        /// 所选文件的扩展名
        /// </summary>
        public string FileExt = "";
        #endregion

        /// <summary>
        /// Only records the chosen path and shows it in a tooltip together with the current
        /// document type; nothing is read from the file here.
        /// </summary>
        private void beSelectFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = @"数据文件(*.doc;*.pdf;*.docx)|*.doc;*.pdf;*.docx" };

            if (DialogResult.OK == dlg.ShowDialog())
            {
                beSelectFile.EditValue = dlg.FileName;
                beSelectFile.ToolTip = @"名称:" + dlg.FileName + "\n类型:" + s_text;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 导入文件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a chosen file, OK does nothing and the form stays open.
            if (beSelectFile.EditValue == null)
                return;
            importfile = new BLL.ImportedFile();
            importfile.FileType = s_text;//补正文件的类型
            importfile.FileBGDM = s_bgdm;//补正文件的编号
            // FileName and FileExt are filled only when the new ImportedFile's IsNew reads false;
            // in that branch a .doc extension (trimmed, any case) sets IsNew to false.
            if (!importfile.IsNew)
            {
                string filepath = beSelectFile.EditValue.ToString();
                FileExt = System.IO.Path.GetExtension(filepath);
                if (FileExt.Trim().ToLower() == ".doc")
                {
                    importfile.IsNew = false;
                }
                importfile.FileName = filepath;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Raised by lvNew both when an item is selected and when the selection is cleared.
        /// </summary>
        private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetStart();
        }
        //根据文件选择情况重设开始制作按钮状态
        private void ResetStart()
        {

            // With no selection, s_text and s_bgdm keep their earlier values. The four names
            // listed below enable the import box even when SetImportStatus disabled it. The chosen
            // file is always cleared, so an old path is never imported under a new type.
            if (this.lvNew.SelectedItems.Count > 0)
            {
                this.s_text = this.lvNew.SelectedItems[0].Text;
                this.s_bgdm = this.lvNew.SelectedItems[0].Tag.ToString();

                SetImportStatus(s_bgdm);
            }
            switch (s_text)
            {
                case "说明书":
                case "说明书摘要":
                case "权利要求书":
                case "说明书核苷酸和氨基酸序列表":
                    gbBuilder.Enabled = true;
                    break;
                default:
                    break;
            }


            beSelectFile.EditValue = null;
        }
        private void SetImportStatus(string bgdm)
        {
            // Enables the import box only when the code is in the same list that the case-file
            // query uses.
            gbBuilder.Enabled = ConstClass.GetWuShuBGDMList().Contains(bgdm);
        }


    }
}
