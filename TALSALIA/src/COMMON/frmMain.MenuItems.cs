/*
 * Handles the main form's toolbar buttons and search controls, mostly by routing each click to a
 * dialog or to a helper in another part of frmMain. Many handlers first test MainStatus, the
 * current tree view state, and do nothing outside the states they list. Every tree reload goes
 * through UpdateMainTreeListView, right after need_refresh_treelist is set to true. Its leading
 * number differs by trigger: 0 after a notice import, 1 on a type change, 2 for a plain search and
 * 3 for a senior search. The search label and the state of the input box are set by SeekUseOption.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;


using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using Microsoft.Win32;
using BLL;
using Model;
using DevExpress.XtraGrid.Columns;
using Utility;
using System.IO.Compression;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DAL;
namespace TALSALIA.COMMON
{
    public partial class frmMain : Form
    {
        #region 函数

        /// <summary>
        /// Collects the checked items of the tree into fresh ShenQingListFiles objects and opens a
        /// cancel-sign window over them. The work depends on MainStatus: in the two CASE_GUID
        /// states the checked items are roots, and in the two FILE states they are sub-root nodes
        /// under a root.
        /// </summary>
        private void CancelSign()
        {
            // Any other state returns here, so one of the two branches below always assigns nodes
            // before nodes.Length is read.
            if (MainStatus != EmListViewShow.CASE_GUID2 && MainStatus != EmListViewShow.FILE2
                && MainStatus != EmListViewShow.CASE_GUID4 && MainStatus != EmListViewShow.FILE4) return;

            TreeListNode[] nodes = null;
            if (MainStatus == EmListViewShow.CASE_GUID2 || MainStatus == EmListViewShow.CASE_GUID4)
                nodes = GetRootCheckedNodes(tlvMain);
            else if (MainStatus == EmListViewShow.FILE2 || MainStatus == EmListViewShow.FILE4)
                nodes = GetSubRootCheckedNodes(tlvMain);

            int cnt = nodes.Length;
            // With nothing checked, no window is opened or replaced.
            if (cnt <= 0) return;

            List<ShenQingListFiles> lssqlf = new List<ShenQingListFiles>();

            foreach (TreeListNode node in nodes)
            {
                object obj = GetDataTag(node.Tag);
                ShenQingListFiles sqlf = new ShenQingListFiles();
                if (MainStatus == EmListViewShow.CASE_GUID2 || MainStatus == EmListViewShow.CASE_GUID4)
                {
                    // In case states the node's tag must itself be a ShenQingListFiles; any other
                    // tag, or none, skips the node.
                    if (obj == null || obj.GetType() != typeof(ShenQingListFiles)) continue;
                    ShenQingListFiles temp = (ShenQingListFiles)obj;
                    sqlf.SQXX = temp.SQXX;
                    sqlf.AJ = temp.AJ;
                    sqlf.SQWJ = temp.SQWJ;
                }
                else if (MainStatus == EmListViewShow.FILE2 || MainStatus == EmListViewShow.FILE4)
                {
                    // In file states the checked node must hold an AnJuan. Its parent supplies
                    // SQXX and SQWJ, so a file whose parent tag is not a ShenQingListFiles is
                    // skipped too.
                    if (obj == null || obj.GetType() != typeof(AnJuan)) continue;
                    object objx = GetDataTag(node.ParentNode.Tag);//父节点是申请信息材料
                    if (objx == null || objx.GetType() != typeof(ShenQingListFiles)) continue;
                    ShenQingListFiles temp = (ShenQingListFiles)objx;
                    sqlf.SQXX = temp.SQXX;
                    sqlf.AJ = (AnJuan)obj;
                    sqlf.SQWJ = temp.SQWJ;
                }
                // If every checked node is skipped, the list stays empty and the window below
                // still opens with zero entries.
                lssqlf.Add(sqlf);
            }
            if (lssqlf == null) return;
            //获取选择后的数据

            if (cancelsignwindow != null && !cancelsignwindow.IsDisposed)
            {
                // An open cancel-sign window is closed and replaced rather than reused, so at most
                // one is held in cancelsignwindow and it always shows the latest selection.
                cancelsignwindow.Close();
                cancelsignwindow = new frmCancelSign(lssqlf);
                // Tag carries a reference back to this main form for the child window.
                cancelsignwindow.Tag = this;
                cancelsignwindow.Show(this);
            }
            else
            {
                cancelsignwindow = new frmCancelSign(lssqlf);
                cancelsignwindow.Tag = this;
                cancelsignwindow.Show(this);
            }
            // Activate brings the window to the front in both branches, including when it was
            // newly shown.
            cancelsignwindow.Activate();
        }

        #endregion

        #region 工具条按钮触发事件

        private void bbiOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmOptions fOptions = new frmOptions();
            fOptions.LsPreCompute = lsPreCompute;
            // Pre-compute settings can be changed only when PC_XML reports at least one node.
            fOptions.CanSetPreCompute = (PC_XML.GetNodesCount() > 0);
            // With OK, the chosen SetupMode is copied and FunctionLoad rerun. When the dialog is
            // cancelled while the stored mode is "0", the options dialog is shown a second time.
            if (DialogResult.OK == fOptions.ShowDialog())
            {
                setupMode = fOptions.SetupMode;
                FunctionLoad();
            }
            else
            {
                // The result of this second showing is not read, so it changes neither setupMode
                // nor the loaded functions.
                if (setupMode == "0")
                    fOptions.ShowDialog();
            }
        }

        private void blbiAJManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A new non-modal case list is created on each click, with Tag pointing back to this
            // form; bbiCaseSeek opens the same form the same way.
            frmCaseList fcl = new frmCaseList();
            fcl.Tag = this;
            fcl.Show();
        }

        private void bbiAgencyOrganSet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmDelegateCompany frmdlgt_btch = new frmDelegateCompany();
            // Both delegate settings forms are modal, so the main form waits until they close.
            frmdlgt_btch.ShowDialog();
        }

        private void bbiAgentSet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmDelegatePerson frmdlgt_psn = new frmDelegatePerson();
            frmdlgt_psn.ShowDialog();
        }

        private void cmbSQLXList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first selection change only records the value, sets isRefreshData and focuses
            // the tree, without reloading. Only later changes can trigger a refresh.
            if (!isRefreshData)
            {
                isRefreshData = true;

                if (cmbSQLXList.SelectedItem.ToString() != m_SQLX_COMBO_Value)
                    m_SQLX_COMBO_Value = cmbSQLXList.SelectedItem.ToString();

                this.tlvMain.Focus();

                return;
            }

            // Reselecting the value already stored does not reload the tree.
            if (cmbSQLXList.SelectedItem.ToString() != m_SQLX_COMBO_Value)
            {
                m_SQLX_COMBO_Value = cmbSQLXList.SelectedItem.ToString();
                need_refresh_treelist = true;
                // The "all" entry passes null as the type. Any other entry is converted to an
                // EmSQLX by ConvertEnumValue.SQLX before reload mode 1.
                if (m_SQLX_COMBO_Value == "--所有--")
                {
                    UpdateMainTreeListView(1, null, null);
                }
                else
                {
                    EmSQLX tempsqlx = ConvertEnumValue.SQLX(m_SQLX_COMBO_Value);
                    UpdateMainTreeListView(1, tempsqlx, null);
                }
            }
            tlvMain.Focus();

        }

        private void bbiDFBZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenEditor(EmShowType.ZiXingShiShen);
        }

        private void bbiZDTJ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenEditor(EmShowType.ShenXingShenLi);
        }

        private void bbiSign_ItemClick(object sender, ItemClickEventArgs e)
        {
            Sign();
        }

        private void bbiCancelSign_ItemClick(object sender, ItemClickEventArgs e)
        {
            CancelSign();
        }

        private void bbiCaseSend_ItemClick(object sender, ItemClickEventArgs e)
        {
            Send();
        }

        private void bbiCaseSeek_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmCaseList fcl = new frmCaseList();
            fcl.Tag = this;
            fcl.Show();
        }

        private void bbiTZSReceive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Recieve();
        }

        private void bbiCaseExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Export runs only in the case and file states listed; every other state ignores the
            // button.
            switch (MainStatus)
            {
                case EmListViewShow.CASE_GUID0:           //初始化
                case EmListViewShow.CASE_GUID1:
                case EmListViewShow.CASE_GUID2:
                case EmListViewShow.FILE2:
                case EmListViewShow.CASE_GUID3:
                case EmListViewShow.FILE3:
                case EmListViewShow.CASE_GUID4:
                case EmListViewShow.FILE4:
                case EmListViewShow.CASE_GUID5:
                case EmListViewShow.FILE5:
                    ArrayList lbItem = new ArrayList();
                    // Only root nodes are checked, and a partly checked root counts. The list only
                    // gates the call; exportCase receives none of it.
                    foreach (TreeListNode tni in tlvMain.Nodes)
                    {
                        CheckState state = GetCheckState((tni.Tag as ExtendTag).StateTag);
                        if (state == CheckState.Checked
                            || state == CheckState.Indeterminate)
                        {
                            lbItem.Add(tni);

                        }
                    }
                    if (lbItem.Count > 0)
                    {
                        exportCase();
                    }
                    break;

            }
        }

        private void bbiCaseImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            switch (MainStatus)
            {
                // Case import is offered only in the first two case states.
                case EmListViewShow.CASE_GUID0:           //初始化
                case EmListViewShow.CASE_GUID1:
                    ImportCase();
                    break;
                    
            }
        }

        private void bbiTZSImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // The tree is reloaded with mode 0 after every import attempt, whatever importNotice
            // did.
            importNotice();
            need_refresh_treelist = true;

            UpdateMainTreeListView(0, null, null);
        }

        private void bbiTZSExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Notice export works only in the three notice-file states and, like case export,
            // needs at least one root that is checked or partly checked.
            switch (MainStatus)
            {
                case EmListViewShow.FILE9:
                case EmListViewShow.FILE10:
                case EmListViewShow.FILE11:
                    ArrayList lbItem = new ArrayList();
                    foreach (TreeListNode tni in tlvMain.Nodes)
                    {
                        CheckState state = GetCheckState((tni.Tag as ExtendTag).StateTag);
                        if (state == CheckState.Checked
                            || state == CheckState.Indeterminate)
                        {
                            lbItem.Add(tni);
                        }
                    }
                    if (lbItem.Count > 0)
                    {
                        exportNotice();
                    }
                    break;

            }
        }

        private void bbiCertificateManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmCertificateManager fCM = new frmCertificateManager();
            fCM.ShowDialog();
        }

        /// <summary>
        /// Adjusts the certificate selection dialog once it exists. The timer is stopped first, so
        /// each Start gives a single adjustment.
        /// </summary>
        private void set_center_timer_Tick(object sender, EventArgs e)
        {
            //关闭定时器
            (sender as System.Windows.Forms.Timer).Stop();
            //获取会话话游标的句柄
            IntPtr handle = FindWindow("#32770", "证书");
            //判断是否打开了证书对话框
            if (handle != IntPtr.Zero)
            {
                //原有大小
                Rectangle rect = new Rectangle();
                // GetWindowRect fills rect with the dialog's current bounds, and its Width and
                // Height feed the centring below.
                Utility.User32.GetWindowRect((int)handle, ref rect);
                Rectangle screen = Screen.PrimaryScreen.WorkingArea;

                int aa = -1;
                int bb = 0x001;
                // The dialog is centred in the primary working area: with a 1920x1040 area and a
                // 600x400 dialog it moves to (660, 320).
                Utility.User32.SetWindowPos((int)handle, aa, (screen.Width - rect.Width) / 2,
                    (screen.Height - rect.Height) / 2, 0, 0, bb);

                //寻找该对话框的子类ListView的句柄
                IntPtr explore = User32.FindWindowEx(handle, IntPtr.Zero, "SysListView32", "证书列表");
                // The column widths are changed only when the child list titled "证书列表" is found;
                // otherwise only the position changes.
                if (explore != IntPtr.Zero)
                {
                    const int LVM_FIRST = 0x1000;			// ListView messages
                    const int LVM_SETCOLUMNWIDTH = (LVM_FIRST + 30);
                    //listview列的个数就是发送这条消息的个数

                    Utility.User32.SendMessage(explore, LVM_SETCOLUMNWIDTH, 0, 100);//第0列宽度
                    // Columns 0 and 1 get 100 pixels, column 4 gets 80 and column 5 gets 0, so it
                    // is not visible. Columns 2 and 3 keep their widths.
                    Utility.User32.SendMessage(explore, LVM_SETCOLUMNWIDTH, 1, 100);
                    Utility.User32.SendMessage(explore, LVM_SETCOLUMNWIDTH, 4, 80);
                    Utility.User32.SendMessage(explore, LVM_SETCOLUMNWIDTH, 5, 0);//第5列宽度
   
                }
            }
        }

        private void bbiSystemUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RegistryKey root = Registry.LocalMachine;
            // The updater path is read from the HKLM Run value "updateRalsazo". If the key is
            // missing nothing happens. If the value is missing no process starts, but an updater
            // window that is already open is still looked for.
            RegistryKey updRoot = root.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");

            if (updRoot != null)
            {
                object value = updRoot.GetValue("updateRalsazo");
                if (value != null)
                {
                    Process p = new Process();
                    p.StartInfo.FileName = value.ToString();
                    p.Start();
                    // WaitForExit(3000) blocks the UI thread for up to three seconds, less if the
                    // updater exits sooner, before the search for its window.
                    p.WaitForExit(3000);
                }

                // The window is searched for by its title alone. If none is found, nothing more
                // happens.
                IntPtr ptrFather = FindWindow(null, "软件更新");
                if (ptrFather != IntPtr.Zero)
                    ShowWindow(ptrFather, 1);
            }
        }

        private void bbiHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The help file is opened through the shell from the application's startup folder by a
            // fixed file name.
            Process.Start(Application.StartupPath + "/用户使用手册-离线客户端.chm");
        }

        private void bbiAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmAbout fAbout = new frmAbout();
            fAbout.ShowDialog();
        }

        #region 查询设置

        private void llConditions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The options menu opens just below the link label, 20 pixels in from its left edge.
            cmsSeekOption.Show(llConditions, new Point(20, llConditions.Height));
        }

        private void smiSeekOptionInventName_Click(object sender, EventArgs e)
        {
            SeekUseOption(EmSeekOption.InventName);
        }

        /// <summary>
        /// 查询选择
        /// </summary>
        /// <param name="seekoption"></param>
        private void SeekUseOption(EmSeekOption seekoption)
        {
            // Each option sets the label text and a Tag string naming the option. The five plain
            // options enable the text box and search button. Senior and any unknown value disable
            // both, since a senior search takes its criteria from its own dialog.
            switch (seekoption)
            {
                case EmSeekOption.ApplyNumber:
                    llConditions.Text = "申请号:";
                    llConditions.Tag = "ApplyNumber";
                    this.txtInputConditions.Enabled = true;
                    this.btnSearch.Enabled = true;
                    break;

                case EmSeekOption.CaseCode:                      
                    llConditions.Text = "案卷号:";
                    llConditions.Tag = "CaseCode";
                    this.txtInputConditions.Enabled = true;
                    this.btnSearch.Enabled = true;
                    break;
                case EmSeekOption.CaseName:
                    llConditions.Text = "案卷名称:";
                    llConditions.Tag = "CaseName";
                    this.txtInputConditions.Enabled = true;
                    this.btnSearch.Enabled = true;
                    break;
                case EmSeekOption.InventName:
                    llConditions.Text = "发明名称:";
                    llConditions.Tag = "InventName";
                    this.txtInputConditions.Enabled = true;
                    this.btnSearch.Enabled = true;
                    break;
                case EmSeekOption.NoticeName:
                    llConditions.Text = "通知书名称:";
                    llConditions.Tag = "NoticeName";
                    this.txtInputConditions.Enabled = true;
                    this.btnSearch.Enabled = true;
                    break;
                case EmSeekOption.Senior:
                    llConditions.Text = "高级:";
                    llConditions.Tag = "Senior";
                    this.txtInputConditions.Enabled = false;
                    this.btnSearch.Enabled = false;
                    break;
                default:
                    llConditions.Text = "条件:";
                    llConditions.Tag = "Conditions";
                    this.txtInputConditions.Enabled = false;
                    this.btnSearch.Enabled = false;
                    break;
            }            
            // Keeps flpRight flush with its parent's right edge after the label text changes: with
            // parent Right 800 and width 300 it is placed at x 500, at the same Top.
            flpRight.Location = new Point(flpRight.Parent.Right - flpRight.Width, flpRight.Top);
        }

        private void smiSeekOptionApplyNumber_Click(object sender, EventArgs e)
        {
            SeekUseOption(EmSeekOption.ApplyNumber);
        }

        private void smiSeekOptionCaseCode_Click(object sender, EventArgs e)
        {
            SeekUseOption(EmSeekOption.CaseCode);
        }

        private void smiSeekOptionCaseName_Click(object sender, EventArgs e)
        {
            SeekUseOption(EmSeekOption.CaseName);
        }

        private void smiSeekOptionNoticeName_Click(object sender, EventArgs e)
        {
            SeekUseOption(EmSeekOption.NoticeName);
        }

        private void txtInputConditions_KeyPress(object sender, KeyPressEventArgs e)
        {
            string cur_tp = cmbSQLXList.SelectedItem.ToString();
            // Only the Enter key starts a search, and it does the same as the search button:
            // reload mode 2, with null as the type for the "all" entry.
            if (e.KeyChar == '\r')
            {
                need_refresh_treelist = true;
                if (cur_tp == "--所有--")
                {
                    UpdateMainTreeListView(2, null, null);
                }
                else
                {
                    EmSQLX tempsqlx = ConvertEnumValue.SQLX(cur_tp);
                    UpdateMainTreeListView(2, tempsqlx, null);
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string cur_tp = cmbSQLXList.SelectedItem.ToString();
            need_refresh_treelist = true;
            if (cur_tp == "--所有--")
            {
                UpdateMainTreeListView(2, null, null);
            }
            else
            {
                EmSQLX tempsqlx = ConvertEnumValue.SQLX(cur_tp);
                UpdateMainTreeListView(2, tempsqlx, null);
            }
        }

        private void smiSeekOptionSenior_Click(object sender, EventArgs e)
        {
            frmSeniorSeekForm fSSS = new frmSeniorSeekForm();
            // Which fields the senior search dialog offers depends on MainStatus. The notice and
            // sent states also rename the date filter caption, and states with empty cases or no
            // case keep the dialog's defaults.
            switch (MainStatus)
            {
                case EmListViewShow.CASE_GUID1:            //初始化
                case EmListViewShow.FILE2:
                case EmListViewShow.FILE4:
                case EmListViewShow.FILE5:
                    fSSS.ShowSQH = true;
                    fSSS.ShowAJMC = true;
                    break;
                case EmListViewShow.FILE9:
                case EmListViewShow.FILE10:
                case EmListViewShow.FILE11:
                    fSSS.ShowSQH = true;
                    fSSS.ShowTZSMC = true;
                    fSSS.ShowZCDM = true;
                    fSSS.ShowPCTSQH = true;
                    fSSS.SetFilterDateCaption("发文日期");
                    break;
                case EmListViewShow.CASE_GUID3:
                    fSSS.ShowZCDM = true;
                    fSSS.ShowSQH = true;
                    fSSS.ShowAJH=true;
                    fSSS.SetFilterDateCaption("发送日期");
                    break;
                case EmListViewShow.FILE3:
                    fSSS.ShowSQH = true;
                    fSSS.ShowAJH = true;
                    fSSS.ShowAJMC = true;
                    fSSS.ShowZCDM = true;
                    fSSS.SetFilterDateCaption("发送日期");
                    break;
                case EmListViewShow.CASE_GUID5:
                    break;

                case EmListViewShow.CASE_GUID4:
                    break;
                case EmListViewShow.FILE7:
                    break;

                case EmListViewShow.FILE8:
                    break;

            }
            // A cancelled dialog changes nothing. On OK the criteria in SSOI drive reload mode 3,
            // and the label switches to Senior, which disables the plain search box.
            if (DialogResult.OK == fSSS.ShowDialog())
            {
                SeneriorSeekOptionItem sold = fSSS.SSOI;
                need_refresh_treelist = true;
                UpdateMainTreeListView(3, null, sold);
                SeekUseOption(EmSeekOption.Senior);
            }
        }

        #endregion
        #endregion



    }
}
