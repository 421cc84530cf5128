/*
 * Lets the user pick a document template, either as a fixed new-document type or by starting from
 * an existing source: a notice's returned attachments, the files of a case file, or XML files on
 * local drives. Each source fills lvModify, and m_SHOW_STATUS records which one did, because
 * lvModify's double-click casts the item Tag to a different type per source. Results go back
 * through s_text, s_bgdm, m_filePath and m_sqlf, and setting DialogResult to OK closes the dialog.
 * Callers set IsNew, TransTZS and TransSQXX before showing it, since Load reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.Word;
using DAL;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;

namespace TALSALIA.MID
{
    /// <summary>
    /// 修改文本
    /// </summary>
    public partial class frmModifyText : System.Windows.Forms.Form
    {
        /// <summary>
        /// open_type is stored for Load, which uses it to decide what goes into the notice list.
        /// </summary>
        public frmModifyText(BLL.EmShowType open_type)
        {
            InitializeComponent();
            this.open_type = open_type;
        }

        #region "窗体加载和关闭"
        /// <summary>
        /// ShowInit runs first so the new/modify panels match isNew before any list is filled.
        /// </summary>
        private void frmModifyText_Load(object sender, EventArgs e)
        {
            ShowInit();
            // Pre-selects the first template so a double-click on it works at once.
            if (lvNew.Items.Count > 0)
                lvNew.Items[0].Selected = true;

            // In this mode only the single notice in m_tzs is listed and its attachments are
            // shown, so TransTZS has to be set because FillTZSList reads its fields.
            if (open_type == BLL.EmShowType.OPEN_BUQIAN_FUXIE_WENDANG)
            {
                FillTZSList(null);
                StuffReturnedFiles(m_tzs);
            }
            else if (open_type == BLL.EmShowType.OPEN_XINGZHENGSQ_BUZHENG_WENDANG)
                FillTZSList(m_sqxx);
            // Case files can only be looked up through an application; an empty search box lists
            // all of them.
            if (m_sqxx != null)
            {
                FillAnJuanList(m_sqxx, tstSearchAnJuanMC.Text.Trim());
                m_sqlf.SQXX = m_sqxx;
            }

            // The first tree hides CD and removable drives; the two toolbar toggles rebuild it
            // with those shown.
            ShowDirectoryInfo(false, false);

            // PX_px is created here and used again in FormClosing to save the window position.
            PX_form_name = this.Name;
            PX_px = new BLL.PositionXML(PX_fullpath);
            PX_px.LoadSize(this, PX_form_name);
        }

        /// <summary>
        /// Rebuilds the drive tree from scratch. A skipped drive type adds no node at all. Each
        /// drive gets a placeholder child tagged "temp" so it shows an expand button; BeforeExpand
        /// later swaps it for real folders.
        /// </summary>
        private void ShowDirectoryInfo(bool showcd, bool showremovable)
        {
            tvDirectoryList.Nodes.Clear();
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                TreeNode node = new TreeNode();
                node.Text = drive.Name;
                switch (drive.DriveType)
                {
                    case DriveType.CDRom:
                        if (!showcd) continue;
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 2;
                        break;
                    case DriveType.Fixed:
                        node.ImageIndex = 1;
                        node.SelectedImageIndex = 1;
                        break;
                    case DriveType.Network:
                        node.ImageIndex = 3;
                        node.SelectedImageIndex = 3;
                        break;
                    case DriveType.Removable:
                        if (!showremovable) continue;
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 0;
                        break;
                    default:
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 0;
                        break;
                }
                TreeNode tempnode = new TreeNode();
                tempnode.Tag = "temp";
                node.Nodes.Add(tempnode);

                tvDirectoryList.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Sets status 0 and clears the list even when tzs is null, so the list is left empty. Only
        /// attachments of type FJLX_QTFJ are listed. Each one gets a back-reference to its notice,
        /// which lvModify_MouseDoubleClick uses to reach the notice and, through its Tag, the
        /// application.
        /// </summary>
        private void StuffReturnedFiles(Model.TongZhiShu tzs)
        {
            m_SHOW_STATUS = 0;
            lvModify.Items.Clear();
            if (tzs == null) return;
            String sTONGZHISBH = tzs.TONGZHISBH;
            List<Model.WenJianFJ> fujiansList = new BLL.Models.WenJianFJS().GetFuJianList(sTONGZHISBH);
            if (fujiansList == null) return;
            lvModify.BeginUpdate();
            ListViewItem lvi;
            foreach (Model.WenJianFJ fj in fujiansList)
            {
                if (fj.FUJIANLX != Model.EmFJLX.FJLX_QTFJ)
                {
                    continue;
                }
                fj.TZS = tzs;
                lvi = new ListViewItem();
                lvi.Text = fj.FUJIANMC;
                lvi.ImageIndex = 1;
                lvi.Tag = fj;
                lvModify.Items.Add(lvi);
            }
            lvModify.EndUpdate();
        }

        private void FillTZSList(Model.ShenQingXX sqxx)
        {
            ListViewItem lvi;
            // A null sqxx in the supplement mode lists just m_tzs; with any other mode and a null
            // sqxx the list is left as it was.
            if (sqxx == null && open_type == BLL.EmShowType.OPEN_BUQIAN_FUXIE_WENDANG)
            {
                lvTZSList.Items.Clear();
                lvi = new ListViewItem();
                lvi.Text = m_tzs.TONGZHISMC;
                lvi.SubItems.Add(m_tzs.FAWENRQ.ToString("yyyy-MM-dd"));
                lvi.SubItems.Add(m_tzs.FAWENXLH);
                m_tzs.Tag = m_sqxx;
                lvi.Tag = m_tzs;
                lvTZSList.Items.Add(lvi);
            }
            else if (sqxx != null)
            {
                // Every notice's Tag is set to its application, which lvTZSList_MouseDoubleClick
                // and lvModify_MouseDoubleClick later read as ShenQingXX.
                List<Model.TongZhiShu> tzslist = new BLL.Models.TongZhiShuS().GetTongZhiShuList(sqxx.ShenQingBH);
                lvTZSList.Items.Clear();
                lvTZSList.BeginUpdate();
                foreach (Model.TongZhiShu tzs in tzslist)
                {
                    lvi = new ListViewItem();
                    lvi.Text = tzs.TONGZHISMC;
                    lvi.SubItems.Add(tzs.FAWENRQ.ToString("yyyy-MM-dd"));
                    lvi.SubItems.Add(tzs.FAWENXLH);
                    tzs.Tag = sqxx;
                    lvi.Tag = tzs;
                    lvTZSList.Items.Add(lvi);
                }
                lvTZSList.EndUpdate();
            }
        }

        /// <summary>
        /// The filter is a substring match on the case-file name; for example, filter "补" keeps
        /// "补正案卷" and drops "原始案卷". If the lookup returns null, the previous items stay on screen.
        /// </summary>
        private void FillAnJuanList(Model.ShenQingXX sqxx, string filter_string)
        {
            if (sqxx == null) return;
            List<Model.AnJuan> anjuanList = new BLL.Models.AnJuanS().GetAnJuanListByShenQingBH(sqxx.ShenQingBH);
            if (anjuanList == null) return;
            lvAnJuanList.Items.Clear();
            lvAnJuanList.BeginUpdate();
            ListViewItem lvi;
            foreach (Model.AnJuan aj in anjuanList)
            {
                if (filter_string != "" &&
                    !aj.ANJUANMC.Contains(filter_string))
                {
                    continue;
                }
                lvi = new ListViewItem();
                lvi.Text = aj.ANJUANMC;
                lvi.SubItems.Add(aj.ANJUANH);
                lvi.SubItems.Add(sqxx.ZhuanLiMC);
                lvi.Tag = aj;
                lvAnJuanList.Items.Add(lvi);
            }
            lvAnJuanList.EndUpdate();
        }

        /// <summary>
        /// isNew alone decides the layout: new mode shows the template list and hides the source
        /// panel, and modify mode does the opposite. Both check items are set from it, so the two
        /// buttons behave as a pair.
        /// </summary>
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

        /// <summary>
        /// Unchecking does not change isNew; only a check switches modes, and ShowInit then
        /// restores both check states from isNew.
        /// </summary>
        private void bciNew_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bciNew.Checked)
                isNew = true;

            ShowInit();
        }

        private void bbiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Setting DialogResult on a modal form closes it without a selection.
            DialogResult = DialogResult.Cancel;
        }

        private void bciModify_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bciModify.Checked)
                isNew = false;

            ShowInit();
        }

        /// <summary>
        /// Returns the caption and the template code held in the item's Tag; for example, "说明书"
        /// returns "100002".
        /// </summary>
        private void lvNew_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvNew.SelectedItems.Count > 0)
            {
                s_text = lvNew.SelectedItems[0].Text;
                s_bgdm = lvNew.SelectedItems[0].Tag.ToString();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Switches to case-file mode (status 1) and stores the chosen case file in m_sqlf before
        /// querying.
        /// </summary>
        private void lvAnJuanList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvAnJuanList.SelectedItems.Count > 0)
            {
                m_SHOW_STATUS = 1;
                lvModify.Items.Clear();
                Model.AnJuan anjuan = lvAnJuanList.SelectedItems[0].Tag as Model.AnJuan;
                m_sqlf.AJ = anjuan;

                // Builds a quoted comma list from the codes; for example, codes A and B give
                // "'A','B'".
                String bargindmlist = "";
                List<String> nowubangqFileBGDMList = BLL.ConstClass.GetWuShuBGDMList();
                foreach (String str in nowubangqFileBGDMList)
                {
                    if (bargindmlist != "")
                        bargindmlist += ",'" + str + "'";
                    else
                        bargindmlist = "'" + str + "'";
                }
                List<Model.ShenQingWJ> wjlist = new BLL.Models.ShenQingWJS().GetSQFileList(anjuan.ANJUANBH, bargindmlist);
                // With no files the list stays cleared and status stays 1.
                if (wjlist.Count <= 0)
                    return;
                lvModify.BeginUpdate();
                ListViewItem lvi;
                foreach (Model.ShenQingWJ wj in wjlist)
                {
                    lvi = new ListViewItem();
                    lvi.Text = wj.WENJIANMC;
                    lvi.ImageIndex = 8;
                    lvi.Tag = wj;
                    lvModify.Items.Add(lvi);
                }
                lvModify.EndUpdate();
            }
        }

        /// <summary>
        /// Gathers the caption, template code and optional file path according to which source last
        /// filled the list, then accepts the result only for the two supported template codes.
        /// </summary>
        private void lvModify_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvModify.SelectedItems.Count > 0)
            {
                if (m_SHOW_STATUS == 0)
                {
                    Model.WenJianFJ tongzhishu = lvModify.SelectedItems[0].Tag as Model.WenJianFJ;
                    Model.TongZhiShu tzs = tongzhishu.TZS;
                    m_sqlf.SQXX = tzs.Tag as Model.ShenQingXX;
                    // The application type is fixed from the notice's application, so the user
                    // only picks the template.
                    frmSelectBGDM sbgdm = new frmSelectBGDM();
                    sbgdm.CanSelectSQLX = false;
                    sbgdm.SQLX = m_sqlf.SQXX.ShenQingLX;
                    if (DialogResult.OK == sbgdm.ShowDialog())
                    {
                        s_bgdm = sbgdm.BGDM;
                        // The caption gets a 14-digit timestamp suffix, for example "Title-"
                        // followed by yyyyMMddHHmmss.
                        s_text = sbgdm.Title + "-" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        // The source file is the stored notice attachment: store root, then the
                        // notice's attachment folder, then the attachment name.
                        m_filePath = Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Attachment_Path(tzs.TONGZHISBH) + tongzhishu.FUJIANMC;
                    }
                }
                else if (m_SHOW_STATUS == 1)//案卷文档
                {
                    s_text = lvModify.SelectedItems[0].Text;
                    Model.ShenQingWJ wj = lvModify.SelectedItems[0].Tag as Model.ShenQingWJ;
                    // Case-file documents carry their own template code, so no selection dialog is
                    // shown and m_filePath is left unchanged.
                    m_sqlf.SQWJ = wj;
                    s_bgdm = wj.BIAOGEDM;
                    s_text = lvModify.SelectedItems[0].Text + "-" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                }
                else if (m_SHOW_STATUS == 2)//其他文件
                {
                    String s_filepath = lvModify.SelectedItems[0].Tag as String;
                    frmSelectBGDM sbgdm = new frmSelectBGDM();
                    // Local files have no application, so the application type can be chosen here.
                    sbgdm.CanSelectSQLX = true;
                    if (DialogResult.OK == sbgdm.ShowDialog())
                    {
                        s_bgdm = sbgdm.BGDM;
                        s_text = sbgdm.Title + "-" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        m_filePath = s_filepath;
                    }
                }

                // If the selection dialog was cancelled, s_bgdm keeps its earlier value, which is
                // "" on a first try, so this message appears. Any code other than 100001 or 100002
                // leaves the dialog open.
                if (s_bgdm == "")
                {
                    MessageBox.Show("对不起,该模板正在制作中...", "出错提示");
                }
                else if (s_bgdm != "100001" && s_bgdm != "100002")
                {
                    MessageBox.Show("目前补正仅支持[权利要求书]和[说明书]!", "出错提示");
                }
                else
                    DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The position is saved only when the XML already has a node for this form's name.
        /// </summary>
        private void frmModifyText_FormClosing(object sender, FormClosingEventArgs e)
        {
            //保存窗口位置
            System.Xml.XmlNode xmlNode = PX_px.GetSuitNode(PX_form_name);
            if (xmlNode != null)
            {
                PX_px.SaveNewPosition(xmlNode, this);
            }
        }
        #endregion

        /// <summary>
        /// Re-runs the case-file query with the trimmed search text and links the application to
        /// the result.
        /// </summary>
        private void tsbSearchAnJuanMC_Click(object sender, EventArgs e)
        {
            if (m_sqxx != null)
            {
                FillAnJuanList(m_sqxx, tstSearchAnJuanMC.Text.Trim());
                m_sqlf.SQXX = m_sqxx;
            }
        }

        /// <summary>
        /// Lists every notice of the application; with no application set, it behaves as
        /// FillTZSList(null) does.
        /// </summary>
        private void tsbSearchRelative_Click(object sender, EventArgs e)
        {
            FillTZSList(m_sqxx);
        }

        /// <summary>
        /// Loads folders lazily on expand. A drive that is not ready loses its children, so it
        /// cannot expand.
        /// </summary>
        private void tvDirectoryList_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Level == 0)
            {
                DriveInfo driveinfo = new DriveInfo(node.Text);
                if (!driveinfo.IsReady)
                {
                    node.Nodes.Clear();
                    return;
                }
            }
            // Only a node whose first child is still the placeholder is loaded, so later
            // expansions do not reload it.
            TreeNode tempnode = node.Nodes[0];
            if (tempnode.Tag == null || tempnode.Tag.ToString() != "temp") return;
            String path = node.FullPath;
            DirectoryInfo directoryinfo = new DirectoryInfo(path);
            DirectoryInfo[] directories;
            try
            {
                directories = directoryinfo.GetDirectories();
            }
            catch (UnauthorizedAccessException)
            {
                node.Nodes.Remove(tempnode);
                return;
            }
            foreach (DirectoryInfo directory in directories)
            {
                TreeNode newnode = new TreeNode();
                newnode.Text = directory.Name;
                // Folder icons 11 and 12 give different closed and selected images.
                newnode.ImageIndex = 11;
                newnode.SelectedImageIndex = 12;
                TreeNode newtempnode = new TreeNode();
                newtempnode.Tag = "temp";
                newnode.Nodes.Add(newtempnode);
                node.Nodes.Add(newnode);
            }
            // Removing the placeholder after adding real children leaves only the folders.
            if (tempnode.Tag.ToString() == "temp")
                node.Nodes.Remove(tempnode);
        }

        /// <summary>
        /// Selecting a drive or folder lists its top-level .xml files as source documents (status
        /// 2), with each item's Tag holding the full path.
        /// </summary>
        private void tvDirectoryList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            if (node == null) return;
            if (node.Level == 0)
            {
                DriveInfo driveinfo = new DriveInfo(node.Text);
                if (!driveinfo.IsReady)
                {
                    node.Nodes.Clear();
                    return;
                }
            }
            String path = node.FullPath;
            DirectoryInfo directoryinfo = new DirectoryInfo(path);
            FileInfo[] files;
            try
            {
                files = directoryinfo.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
            }
            catch (UnauthorizedAccessException)
            {
                return;
            }
            m_SHOW_STATUS = 2;
            lvModify.Items.Clear();
            lvModify.BeginUpdate();
            foreach (FileInfo fileinfo in files)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = fileinfo.Name;
                lvi.ImageIndex = 7;
                lvi.Tag = fileinfo.FullName;
                lvModify.Items.Add(lvi);
            }
            lvModify.EndUpdate();
        }

        /// <summary>
        /// Links the selected notice's application to the result before showing its attachments.
        /// </summary>
        private void lvTZSList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvTZSList.SelectedItems.Count > 0)
            {
                Model.TongZhiShu tzs = lvTZSList.SelectedItems[0].Tag as Model.TongZhiShu;
                m_sqlf.SQXX = tzs.Tag as Model.ShenQingXX;
                StuffReturnedFiles(tzs);
            }
        }

        /// <summary>
        /// Both toggles pass both current states, so one change keeps the other setting. Rebuilding
        /// collapses any expanded folders.
        /// </summary>
        private void tsbShowFloppy_Click(object sender, EventArgs e)
        {
            ShowDirectoryInfo(tsbShowCD.Checked, tsbShowFloppy.Checked);
        }

        /// <summary>
        /// Same rebuild as the removable-drive toggle, reading both check states.
        /// </summary>
        private void tsbShowCD_Click(object sender, EventArgs e)
        {
            ShowDirectoryInfo(tsbShowCD.Checked, tsbShowFloppy.Checked);
        }
    }
}
