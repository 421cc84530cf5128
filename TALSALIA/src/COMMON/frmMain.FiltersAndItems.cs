/*
 * Refreshes the notice-count captions, reads the current search option, and drives the main
 * window's filters, context menu and item actions from MainStatus, the list-view status of the box
 * currently shown. HandleConditionStatus and RefreshContextMenu choose which condition-bar
 * controls, bar items, search options and tree menu items are visible or enabled for that status.
 * The TreeList_* handlers act on the first selected node of tlvMain. For container statuses they
 * move focus in tvBoxes to the matching child box. For leaf statuses they open a viewer, the
 * editor or a rename dialog, depending on the data object behind the node and its ancestors.
 * Viewing a notice rewrites its stored status and then recounts notices through ShowNewTZSAmount.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using Utility;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using BLL;
using BLL.Models;
using Model;
using TALSALIA.MID;
using System.Drawing;
using System.Xml.Serialization;

using TALSALIA.NOTICE;
using ImageHandle;
using Microsoft.Office.Interop.Word;

using DevExpress.Utils;
namespace TALSALIA.COMMON
{
    public partial class frmMain : Form
    {
        #region 事件处理

        /// <summary>
        /// Returns midnight of the same calendar day; for example, a value at 15:42:10 becomes
        /// 00:00:00 of that day. Any time of day, including milliseconds, is discarded, and the new
        /// value is built by the plain constructor, so its Kind is Unspecified whatever the input's
        /// Kind was.
        /// </summary>
        private DateTime GetDay0Hour(DateTime dateTime)
        {
            int year = dateTime.Year;
            int month = dateTime.Month;
            int day = dateTime.Day;
            return new DateTime(year, month, day, 0, 0, 0);
        }

        /// <summary>
        /// 显示待下载通知书数量
        /// </summary>
        private void ShowNewTZSAmount()
        {
            // Two separate queries for notices in the 新文件 state: this one counts those not marked
            // deleted and the next counts those marked deleted. Each count is shown on its own
            // tree node.
            int new_tzs_new_amount = new TongZhiShuS().GetDownloadNoticeNum(EmTZSZT.新文件, Model.EmSFSC.未删除);
            int new_tzs_old_amount = new TongZhiShuS().GetDownloadNoticeNum(EmTZSZT.新文件, Model.EmSFSC.已删除);
            TreeNode newtzs_node;
            string node_caption;
            //更新tree的节点显示
            if (new_tzs_new_amount > 0)
            {
                // The node and its base caption are looked up separately and then combined with
                // the count by UpdateFileAmount. Only a positive count reaches that call, so a
                // count of zero leaves the node's current caption as it is here.
                newtzs_node = GetNodeFromListViewShow(BLL.EmListViewShow.已下载通知书);
                node_caption = GetNodeCaptionFromListViewShow(BLL.EmListViewShow.已下载通知书);
                UpdateFileAmount(newtzs_node, node_caption, new_tzs_new_amount);
            }
            // The deleted-notice count goes to the 已删除通知书 node, independently of the branch above.
            if (new_tzs_old_amount > 0)
            {
                newtzs_node = GetNodeFromListViewShow(BLL.EmListViewShow.已删除通知书);
                node_caption = GetNodeCaptionFromListViewShow(BLL.EmListViewShow.已删除通知书);
                UpdateFileAmount(newtzs_node, node_caption, new_tzs_old_amount);
            }


        }

        /// <summary>
        /// 根据各个操作设置搜索条件对象
        /// </summary>
        /// <returns></returns>
        private BLL.EmSeekOption GetFilterSeekOption()
        {
            // The condition link's Tag holds the name of the active EmSeekOption as a string.
            string s_Tag = llConditions.Tag as string;
            // Enum.Parse ignores case here and also accepts a numeric string. A null Tag throws
            // ArgumentNullException, and text that names no member throws ArgumentException;
            // nothing here catches either one.
            BLL.EmSeekOption curSeekOption = (BLL.EmSeekOption)Enum.Parse(typeof(BLL.EmSeekOption), s_Tag, true);
            return curSeekOption;
        }


        #endregion
        #region 自定义函数



        /// <summary>
        /// 根据当前选中的主界面处理条件区控制条的状态
        /// </summary>
        private void HandleConditionStatus(int i_type)
        {

            // The cases fall into three groups: container boxes with no type filter, leaf boxes
            // for applications and intermediate files, and the three notice boxes. Any other
            // status falls through every case, so the controls keep whatever state they had
            // before, and only the final repositioning of flpRight runs.
            switch (MainStatus)
            {
                // Container nodes only list child boxes. The type combo and right panel are
                // hidden, and every sign, cancel-sign and send command is disabled in both the
                // link bar and the bar-button set.
                case BLL.EmListViewShow.草稿箱:
                case BLL.EmListViewShow.发送箱:
                case BLL.EmListViewShow.待发送:
                case BLL.EmListViewShow.已发送:
                case BLL.EmListViewShow.服务器拒收:
                case BLL.EmListViewShow.已删除:
                case BLL.EmListViewShow.通知书箱:

                    cmbSQLXList.Visible = false;
                    flpRight.Visible = false;

                    blbiSign.Enabled = false;
                    blbiCancelSign.Enabled = false;
                    blbiSEND.Enabled = false;

                    this.bbiSign.Enabled = false;
                    this.bbiCancelSign.Enabled = false;
                    this.bbiCaseSend.Enabled = false;

                    break;

                // Leaf boxes for new applications and intermediate files. In the steps below, the
                // draft boxes allow editing, signing and import. The waiting-to-send boxes allow
                // cancel-sign and send. The rejected boxes allow cancel-sign in the link bar only.
                case BLL.EmListViewShow.草稿箱_新申请:
                case BLL.EmListViewShow.草稿箱_中间文件:
                case BLL.EmListViewShow.待发送_新申请:
                case BLL.EmListViewShow.待发送_中间文件:
                case BLL.EmListViewShow.已发送_新申请:
                case BLL.EmListViewShow.已发送_中间文件:
                case BLL.EmListViewShow.服务器拒收_新申请:
                case BLL.EmListViewShow.服务器拒收_中间文件:
                case BLL.EmListViewShow.已删除_新申请:
                case BLL.EmListViewShow.已删除_中间文件:

                    // i_type decides how much gets reset. Values 0 and 3 reset the type combo to
                    // index 0, and any value other than 2 resets the search option to 发明名称. With
                    // i_type 2, both the combo choice and the search option are kept; with 1, only
                    // the search option is reset.
                    cmbSQLXList.Visible = true;
                    // The else below binds to the inner if, so isRefreshData is written only for
                    // i_type 0 or 3. It is cleared just before an assignment that actually changes
                    // the index, and set when the index is already 0, where no change event would
                    // occur. For any other i_type the flag keeps its previous value.
                    if (i_type == 0 || i_type == 3)
                        if (cmbSQLXList.SelectedIndex != 0)
                        {
                            isRefreshData = false;
                            cmbSQLXList.SelectedIndex = 0;
                        }
                        else
                        {
                            isRefreshData = true;
                        }

                    // Drafts can be modified and verified but have no read-only view. Every other
                    // box in this group gets only the view link.
                    if (MainStatus == BLL.EmListViewShow.草稿箱_新申请 ||
                        MainStatus == BLL.EmListViewShow.草稿箱_中间文件)
                    {
                        this.llView.Visible = false;
                        this.llModify.Visible = true;
                        this.llVerify.Visible = true;
                    }
                    else
                    {
                        this.llView.Visible = true;
                        this.llModify.Visible = false;
                        this.llVerify.Visible = false;
                    }
                    // Pre-compute is offered only for new applications in drafts or waiting to
                    // send. For example, 待发送_中间文件 hides it.
                    this.llPreCompute.Visible = MainStatus == BLL.EmListViewShow.草稿箱_新申请 || MainStatus == BLL.EmListViewShow.待发送_新申请;

                    llPrint.Visible = false;

                    flpRight.Visible = true;

                    // In the drafts, signing and import are enabled together. Note that
                    // blbiCancelSign also covers the rejected boxes, while bbiCancelSign below
                    // covers only the waiting boxes.
                    this.blbiSign.Enabled = MainStatus == BLL.EmListViewShow.草稿箱_新申请
                        || MainStatus == BLL.EmListViewShow.草稿箱_中间文件;
                    llImport.Enabled = MainStatus == BLL.EmListViewShow.草稿箱_新申请
                        || MainStatus == BLL.EmListViewShow.草稿箱_中间文件;
                    blbiCancelSign.Enabled = MainStatus == BLL.EmListViewShow.待发送_新申请
                        || MainStatus == BLL.EmListViewShow.待发送_中间文件
                        || MainStatus == BLL.EmListViewShow.服务器拒收_新申请
                        || MainStatus == BLL.EmListViewShow.服务器拒收_中间文件;

                    this.blbiSEND.Enabled = MainStatus == BLL.EmListViewShow.待发送_新申请
                            || MainStatus == BLL.EmListViewShow.待发送_中间文件;

                    this.bbiSign.Enabled = MainStatus == BLL.EmListViewShow.草稿箱_新申请
                        || MainStatus == BLL.EmListViewShow.草稿箱_中间文件;
                    this.bbiCancelSign.Enabled = MainStatus == BLL.EmListViewShow.待发送_新申请
                            || MainStatus == BLL.EmListViewShow.待发送_中间文件;
                    this.bbiCaseSend.Enabled = MainStatus == BLL.EmListViewShow.待发送_新申请
                            || MainStatus == BLL.EmListViewShow.待发送_中间文件;

                    // With i_type 2 the current search option is kept and not reset to 发明名称.
                    if (i_type != 2)
                        SeekUseOption(EmSeekOption.发明名称);

                    smiSeekOptionInventName.Visible = true;

                    // Search by application number is offered for every intermediate-file box and
                    // for sent new applications. New applications still in drafts, waiting,
                    // rejected or deleted do not get it.
                    this.smiSeekOptionApplyNumber.Visible = MainStatus == BLL.EmListViewShow.草稿箱_中间文件
                    || MainStatus == BLL.EmListViewShow.待发送_中间文件
                    || MainStatus == BLL.EmListViewShow.已发送_中间文件
                    || MainStatus == BLL.EmListViewShow.服务器拒收_中间文件
                    || MainStatus == BLL.EmListViewShow.已删除_中间文件
                    || MainStatus == BLL.EmListViewShow.已发送_新申请;

                    this.smiSeekOptionCaseName.Visible = MainStatus == BLL.EmListViewShow.草稿箱_中间文件
                    || MainStatus == BLL.EmListViewShow.待发送_新申请
                    || MainStatus == BLL.EmListViewShow.待发送_中间文件
                    || MainStatus == BLL.EmListViewShow.已发送_新申请
                    || MainStatus == BLL.EmListViewShow.已发送_中间文件
                    || MainStatus == BLL.EmListViewShow.服务器拒收_中间文件
                    || MainStatus == BLL.EmListViewShow.已删除_中间文件;

                    // Search by case code is limited to the two sent boxes.
                    this.smiSeekOptionCaseCode.Visible = MainStatus == BLL.EmListViewShow.已发送_新申请 ||
                        MainStatus == BLL.EmListViewShow.已发送_中间文件;
                    this.smiSeekOptionNoticeName.Visible = false;

                    // This group shows the case and file import entries and hides notice import;
                    // the notice group below does the reverse.
                    this.kzt_importCase.Visible = true;
                    this.kzt_importFile.Visible = true;
                    this.kzt_importNotice.Visible = false;

                    break;

                // The three notice boxes. All sign and send commands are disabled here, and
                // printing, notice-name search and notice import are enabled. llView is left as it
                // was.
                case BLL.EmListViewShow.已下载通知书:
                case BLL.EmListViewShow.待答复通知书:
                case BLL.EmListViewShow.已删除通知书:
                    cmbSQLXList.Visible = true;

                    llModify.Visible = false;
                    llPrint.Visible = true;
                    flpRight.Visible = true;
                    // The same combo reset and isRefreshData handling as in the application group,
                    // under the same i_type rule.
                    if (i_type == 0 || i_type == 3)
                        if (cmbSQLXList.SelectedIndex != 0)
                        {
                            isRefreshData = false;
                            cmbSQLXList.SelectedIndex = 0;
                        }
                        else
                        {
                            isRefreshData = true;
                        }

                    this.blbiSign.Enabled = false;
                    this.blbiCancelSign.Enabled = false;
                    this.blbiSEND.Enabled = false;

                    this.bbiSign.Enabled = false;
                    this.bbiCancelSign.Enabled = false;
                    this.bbiCaseSend.Enabled = false;
                    // Each of the three case labels makes this true, so import is always enabled
                    // in this group.
                    llImport.Enabled = MainStatus == BLL.EmListViewShow.已删除通知书
                        || MainStatus == BLL.EmListViewShow.已下载通知书
                        || MainStatus == BLL.EmListViewShow.待答复通知书;

                    llPreCompute.Visible = false;
                    llVerify.Visible = false;

                    // The same rule as above: only i_type 2 keeps the current search option.
                    if (i_type != 2)
                        SeekUseOption(EmSeekOption.发明名称);

                    smiSeekOptionInventName.Visible = true;

                    this.smiSeekOptionApplyNumber.Visible = true;

                    this.smiSeekOptionCaseName.Visible = false;
                    this.smiSeekOptionNoticeName.Visible = true;

                    this.kzt_importCase.Visible = false;
                    this.kzt_importFile.Visible = false;
                    this.kzt_importNotice.Visible = true;

                    break;
            }

            // This runs for every status, including ones no case matched. It keeps flpRight's
            // right edge flush with its parent's right edge after visibility changes; the vertical
            // position is kept.
            flpRight.Location = new Point(flpRight.Parent.Right - flpRight.Width, flpRight.Top);
        }

        /// <summary>
        /// Sets up the tlvMain context menu for MainStatus and returns whether that menu should be
        /// used at all. It returns false for the container boxes and for every status not listed.
        /// That includes 服务器拒收_新申请, 服务器拒收_中间文件 and the 服务器拒收 and 已删除 containers, which reach
        /// default.
        /// </summary>
        private bool RefreshContextMenu()
        {
            // The separator and both rename items are hidden on every call. No branch below shows
            // them again.
            this.smiTreeListSeparator1.Visible = false;
            smiTreeListRename.Visible = false;
            this.smiTreeListRenNBBH.Visible = false;
            // Starts as true; only the container and default branches clear it and also hide
            // cmsTreeList.
            bool flag = true;

            switch (MainStatus)
            {
                case BLL.EmListViewShow.草稿箱:
                case BLL.EmListViewShow.发送箱:
                case BLL.EmListViewShow.待发送:
                case BLL.EmListViewShow.已发送:
                case BLL.EmListViewShow.通知书箱:
                    cmsTreeList.Visible = false;
                    flag = false;
                    break;
                // Read-only boxes: view and delete are offered, edit is not.
                case BLL.EmListViewShow.待发送_新申请:
                case BLL.EmListViewShow.待发送_中间文件:
                case BLL.EmListViewShow.已发送_新申请:
                case BLL.EmListViewShow.已发送_中间文件:
                case BLL.EmListViewShow.已下载通知书:
                case BLL.EmListViewShow.待答复通知书:
                case BLL.EmListViewShow.已删除通知书:
                    this.smiTreeListEdit.Visible = false;
                    this.smiTreeListView.Visible = true;
                    smiTreeListDelete.Visible = true;
                    break;
                // Only drafts offer edit in place of view.
                case BLL.EmListViewShow.草稿箱_新申请:
                case BLL.EmListViewShow.草稿箱_中间文件:
                    smiTreeListEdit.Visible = true;
                    smiTreeListView.Visible = false;
                    smiTreeListDelete.Visible = true;
                    break;

                // The deleted application boxes get the same items as the read-only group above.
                case BLL.EmListViewShow.已删除_新申请:
                case BLL.EmListViewShow.已删除_中间文件:
                    this.smiTreeListEdit.Visible = false;
                    this.smiTreeListView.Visible = true;
                    smiTreeListDelete.Visible = true;
                    break;
                default:
                    cmsTreeList.Visible = false;
                    flag = false;
                    break;
            }

            return flag;
        }


        #endregion
        #region 列表右侧右键菜单事件处理
        /// <summary>
        /// 查看
        /// </summary>
        private void TreeList_ViewInfo()
        {
            // Only the first selected node is used when several are selected. With no selection
            // the method does nothing.
            if (this.tlvMain.Selection.Count > 0)
            {
                TreeListNode tln = this.tlvMain.Selection[0];

                if (tln != null)
                {
                    // Column 0's display text is what the container cases match on. A text that
                    // matches none of their labels changes nothing.
                    string s_LeafNodetext = tln.GetDisplayText(0);
                    // GetDataTag turns the node's Tag into its data object. The parent's object is
                    // also read, though only obj_cur is used by the cases below.
                    object obj_cur = GetDataTag(tln.Tag);
                    object obj_parent = null;
                    if (tln.ParentNode != null)
                        obj_parent = GetDataTag(tln.ParentNode.Tag);
                    else obj_parent = null;

                    frmShowSQFileList frmsqfile = null;
                    AnJuan aj = null;

                    // Container statuses move focus in tvBoxes to the child box whose key matches
                    // the row's label. Leaf statuses open a window for the data object behind the
                    // row.
                    switch (MainStatus)
                    {
                        // These Nodes[...] lookups expect tvBoxes to contain the keyed nodes. A
                        // missing key yields null, which is passed on to SetFocusNode.
                        case BLL.EmListViewShow.草稿箱:
                            switch (s_LeafNodetext)
                            {
                                case "新申请":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["DraftBox"].Nodes["DraftXSQ"]);
                                    break;
                                case "中间文件":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["DraftBox"].Nodes["DraftZJWJ"]);
                                    break;
                            }
                            break;
                        case BLL.EmListViewShow.发送箱:
                            switch (s_LeafNodetext)
                            {
                                case "待发送":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["WaitForSend"]);
                                    break;
                                case "已发送":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Sent"]);
                                    break;
                                case "服务器拒收":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Reject"]);
                                    break;
                                case "已删除":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Deleted"]);
                                    break;
                            }
                            break;
                        case BLL.EmListViewShow.待发送:
                            switch (s_LeafNodetext)
                            {
                                case "新申请":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["WaitForSend"].Nodes["WaitForSendXSQ"]);
                                    break;
                                case "中间文件":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["WaitForSend"].Nodes["WaitForSendZJWJ"]);
                                    break;
                            }
                            break;
                        // The type check is exact: GetType() == typeof(...). An object of a
                        // derived type does not match, and the method returns.
                        case BLL.EmListViewShow.待发送_新申请:
                            // 是 ShenQingListFiles 
                            if (obj_cur != null && obj_cur.GetType() == typeof(ShenQingListFiles))
                                aj = ((ShenQingListFiles)obj_cur).AJ;
                            // Returning here skips the foucsTzsNode update at the end of the
                            // method.
                            if (aj == null)
                                return;
                            frmsqfile = new frmShowSQFileList(aj);
                            frmsqfile.Show();

                            break;
                        case BLL.EmListViewShow.待发送_中间文件:
                            if (obj_cur != null && obj_cur.GetType() == typeof(AnJuan))
                                aj = (AnJuan)obj_cur;
                            if (aj == null)
                                return;
                            frmsqfile = new frmShowSQFileList(aj);
                            frmsqfile.Show();

                            break;
                        case BLL.EmListViewShow.已发送:

                            switch (s_LeafNodetext)
                            {
                                case "新申请":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Sent"].Nodes["SentXSQ"]);
                                    break;
                                case "中间文件":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Sent"].Nodes["SentZJWJ"]);
                                    break;
                            }
                            break;
                        case BLL.EmListViewShow.服务器拒收:

                            switch (s_LeafNodetext)
                            {
                                case "新申请":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Reject"].Nodes["RejectXSQ"]);
                                    break;
                                case "中间文件":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Reject"].Nodes["RejectZJWJ"]);
                                    break;
                            }
                            break;
                        case BLL.EmListViewShow.已删除:

                            switch (s_LeafNodetext)
                            {
                                case "新申请":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Deleted"].Nodes["DeletedXSQ"]);
                                    break;
                                case "中间文件":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Deleted"].Nodes["DeletedZJWJ"]);
                                    break;
                            }
                            break;
                        // For application rows the case object is the AJ of the ShenQingListFiles.
                        // The intermediate-file cases below expect the row itself to be an AnJuan.
                        case BLL.EmListViewShow.已发送_新申请:
                        case BLL.EmListViewShow.服务器拒收_新申请:
                        case BLL.EmListViewShow.已删除_新申请:
                            aj = null;
                            if (obj_cur != null && obj_cur.GetType() == typeof(ShenQingListFiles))
                                aj = ((ShenQingListFiles)obj_cur).AJ;
                            if (aj == null)
                                return;
                            frmsqfile = new frmShowSQFileList(aj);
                            frmsqfile.Show();

                            break;
                        case BLL.EmListViewShow.已发送_中间文件:
                        case BLL.EmListViewShow.服务器拒收_中间文件:
                        case BLL.EmListViewShow.已删除_中间文件:
                            if (obj_cur != null && obj_cur.GetType() == typeof(AnJuan))
                                aj = (AnJuan)obj_cur;
                            if (aj == null)
                                return;
                            frmsqfile = new frmShowSQFileList(aj);
                            frmsqfile.Show();

                            break;
                        case BLL.EmListViewShow.通知书箱:

                            switch (s_LeafNodetext)
                            {
                                case "已下载通知书":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["NoticeBox"].Nodes["DownloadNotice"]);
                                    break;
                                case "待答复通知书":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["NoticeBox"].Nodes["WaitForReplyNotice"]);
                                    break;
                                case "已删除通知书":
                                    SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["NoticeBox"].Nodes["DeletedNotice"]);
                                    break;
                            }
                            break;

                        // Notices whose code is not one of the five listed are shown from their
                        // stored folder in frmShowNotice. The five listed codes instead get a
                        // preview document generated from the notice's XML file and an HTML
                        // template.
                        case BLL.EmListViewShow.已下载通知书:
                        case BLL.EmListViewShow.待答复通知书:
                        case BLL.EmListViewShow.已删除通知书:

                            TongZhiShu tongzs = null;
                            if (obj_cur != null && obj_cur.GetType() == typeof(TongZhiShu))
                                tongzs = (TongZhiShu)obj_cur;

                            if (tongzs == null)
                                return;
                            // TONGZHISDM is dereferenced directly, so a notice with a null code
                            // throws here, outside the try block below.
                            if (!tongzs.TONGZHISDM.Equals("200105") &&
                                !tongzs.TONGZHISDM.Equals("200109") &&
                                !tongzs.TONGZHISDM.Equals("200603") &&
                                !tongzs.TONGZHISDM.Equals("200112") &&
                                !tongzs.TONGZHISDM.Equals("200113"))
                            {
                                //主路径
                                string path = "";
                                // The folder is named after TONGZHISBH and nested three levels
                                // deep when that level exists, otherwise two. For example, with
                                // TONGZHISBH "A1" the paths tried are base+"A1\A1\A1\" and then
                                // base+"A1\A1\", each with a trailing backslash.
                                if (Directory.Exists(Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Base_Path() + tongzs.TONGZHISBH + "\\" + tongzs.TONGZHISBH + "\\" + tongzs.TONGZHISBH + "\\"))
                                {
                                    path = Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Base_Path() + tongzs.TONGZHISBH + "\\" + tongzs.TONGZHISBH + "\\" + tongzs.TONGZHISBH + "\\";

                                }
                                else
                                {

                                    path = Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Base_Path() + tongzs.TONGZHISBH + "\\" + tongzs.TONGZHISBH + "\\";
                                }

                                // The viewer is modeless. It gets the notices currently shown, so
                                // it can move between them, and this form as its Tag.
                                frmShowNotice frmsn = new frmShowNotice(path, tongzs);
                                frmsn.SetTZSList(this.GetShownTZS());
                                frmsn.Tag = this;
                                frmsn.Show();

                                // A notice still in the 新文件 state is moved to 修改过 once it is
                                // opened. ShowNewTZSAmount below then recounts.
                                if (tongzs.ZHUANGTAI == EmTZSZT.新文件)
                                    (new TongZhiShuS()).UpdateTongZhiShuZhuangTai(EmTZSZT.修改过, tongzs.TONGZHISBH);
                            }
                            else
                            {
                                // Both the generation and the status update are inside the try. If
                                // generation throws, the exception is only logged and the notice
                                // keeps the 新文件 status.
                                try
                                {
                                    //创建主体模板文件

                                    string path = Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Base_Path() + tongzs.TONGZHISBH + "\\" + tongzs.TONGZHISDM + ".xml";
                                    // 打开进度条
                                    using (WaitDialogForm dialog = new WaitDialogForm("预览生成中", "请等待..."))
                                    {
                                        // Codes 200105 and 200109 share the 200105 template and
                                        // generator class, and the actual code is passed to
                                        // outFile. Codes 200112 and 200113 each use their own
                                        // template folder.
                                        if (tongzs.TONGZHISDM.Equals("200105") || tongzs.TONGZHISDM.Equals("200109"))
                                        {
                                            ClsCreateTzhHzWord clscteatetzs = new ClsCreateTzhHzWord();
                                            // The input is base+TONGZHISBH+"\"+TONGZHISDM+".xml",
                                            // and the template path is STORE_ROOT_PATH plus
                                            // "\template\<code>\<code>.htm". The using block keeps
                                            // the wait dialog open only while one of these
                                            // generators runs.
                                            clscteatetzs.outFile(path, Program.STORE_ROOT_PATH + "\\template\\200105\\200105.htm", tongzs.TONGZHISDM);
                                        }
                                        else if (tongzs.TONGZHISDM.Equals("200603"))
                                        {
                                            ClsCreateSCXXTSWord clscteatetzs = new ClsCreateSCXXTSWord();
                                            clscteatetzs.outFile(path, Program.STORE_ROOT_PATH + "\\template\\200603\\200603.htm", tongzs.TONGZHISDM);
                                        }
                                        else if (
                                          tongzs.TONGZHISDM.Equals("200112") ||
                                          tongzs.TONGZHISDM.Equals("200113"))
                                        {
                                            // This generator takes the code in its constructor,
                                            // not in outFile.
                                            ClsCreateYJTzhHzWord clscteatetzs = new ClsCreateYJTzhHzWord(tongzs.TONGZHISDM);

                                            clscteatetzs.outFile(path, Program.STORE_ROOT_PATH + "\\template\\" + tongzs.TONGZHISDM + "\\" + tongzs.TONGZHISDM + ".htm");

                                        }
                                    }
                                    if (tongzs.ZHUANGTAI == EmTZSZT.新文件)
                                        (new TongZhiShuS()).UpdateTongZhiShuZhuangTai(EmTZSZT.修改过, tongzs.TONGZHISBH);
                                }
                                catch (Exception ex)
                                {
                                    // Failures are logged only. The user sees no message, and the
                                    // count refresh below still runs.
                                    LogHelper.UIError("操作失败-----------", ex);
                                }
                            }
                            // Both notice branches end here. The counts are refreshed and
                            // need_refresh_treelist is set so the list is rebuilt.
                            ShowNewTZSAmount();
                            need_refresh_treelist = true;
                            break;
                    }

                    // This is reached only when no case returned early. It records the row just
                    // acted on, including container rows whose action was a focus move.
                    foucsTzsNode = tln;
                }
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void TreeList_EditItem()
        {
            // As in TreeList_ViewInfo, only the first selected node is used. Only the two draft
            // statuses do anything here.
            if (this.tlvMain.Selection.Count > 0)
            {

                TreeListNode tln = this.tlvMain.Selection[0];

                ShenQingWJ cpcwj = null;

                if (tln != null)
                {

                    string s_LeafNodetext = tln.GetDisplayText(0);
                    // A row can be the container object itself or a file beneath it. The parent's
                    // object tells which one it is.
                    object obj_cur = GetDataTag(tln.Tag);
                    object obj_parent = null;
                    if (tln.ParentNode != null)
                        obj_parent = GetDataTag(tln.ParentNode.Tag);
                    else
                        obj_parent = null;

                    switch (MainStatus)
                    {
                        // When a file row is selected, its parent ShenQingListFiles is used, and
                        // the file is kept in cpcwj and passed to OpenEditor along with the
                        // application. When the application row itself is selected, cpcwj stays
                        // null.
                        case BLL.EmListViewShow.草稿箱_新申请:
                            ShenQingListFiles sqlistfiles = null;
                            if (obj_cur != null && obj_cur.GetType() == typeof(ShenQingListFiles))
                                sqlistfiles = (ShenQingListFiles)obj_cur;
                            else if (obj_parent != null && obj_parent.GetType() == typeof(ShenQingListFiles))
                            {
                                // This branch casts obj_cur straight to ShenQingWJ, so under an
                                // application node only file rows are expected.
                                sqlistfiles = (ShenQingListFiles)obj_parent;
                                cpcwj = (ShenQingWJ)obj_cur;
                            }
                            if (sqlistfiles == null)
                                return;

                            // GetTPI builds the application info from the list. A null result
                            // means no editor opens.
                            ShenQingXX tpi = GetTPI(sqlistfiles);
                            if (tpi != null)
                            {
                                // Program.m_Current_SQXX is set before OpenEditor runs, so the
                                // editor works on this application.
                                Program.m_Current_SQXX = tpi;
                                EmShowType emstype = EmShowType.编辑申请_国内发明审查;

                                // The editor type follows the application type, and the three
                                // invention types share one editor. Any type not listed keeps the
                                // default, 编辑申请_国内发明审查.
                                switch (tpi.ShenQingLX)
                                {
                                    case EmSQLX.发明专利申请:
                                    case EmSQLX.发明专利申请_进入国家阶段:
                                    case EmSQLX.发明专利申请_单一性:
                                        emstype = EmShowType.编辑申请_国内发明审查;
                                        break;
                                    case EmSQLX.实用新型专利申请:
                                        emstype = EmShowType.编辑申请_国内实用新型;
                                        break;
                                    case EmSQLX.外观设计专利申请:
                                        emstype = EmShowType.编辑申请_国内外观设计;
                                        break;
                                    case EmSQLX.微生物菌种保藏证明材料:
                                        emstype = EmShowType.编辑申请_国内微生物菌种;
                                        break;
                                    case EmSQLX.遗传资源申报材料:
                                        emstype = EmShowType.编辑申请_国内遗传资源;
                                        break;
                                }

                                OpenEditor(emstype, tpi, false, cpcwj);
                            }
                            break;
                        // An intermediate-file case sits under its application's ShenQingListFiles
                        // node. Selecting the case reads the application info from the parent, and
                        // selecting a file under the case reads it from the grandparent.
                        case BLL.EmListViewShow.草稿箱_中间文件:
                            AnJuan aj2 = null;
                            // It starts as an empty object, so the null check below catches only a
                            // null SQXX on the list object.
                            ShenQingXX sqxx2 = new ShenQingXX();
                            if (obj_cur != null && obj_cur.GetType() == typeof(AnJuan))
                            {
                                aj2 = (AnJuan)obj_cur;
                                sqxx2 = ((ShenQingListFiles)GetDataTag(tln.ParentNode.Tag)).SQXX;
                            }
                            else if (obj_parent != null && obj_parent.GetType() == typeof(AnJuan))
                            {
                                aj2 = (AnJuan)obj_parent;
                                sqxx2 = ((ShenQingListFiles)GetDataTag(tln.ParentNode.ParentNode.Tag)).SQXX;
                                cpcwj = (ShenQingWJ)obj_cur;
                            }
                            if (aj2 == null)
                                return;

                            if (sqxx2 == null)
                                return;


                            // 从申请信息对象中取 ApplyInfo 对象
                            ShenQingXX applyInfo2 = BLL.SQWJClass.GetTPIFromSQXX(sqxx2);
                            // Both new objects are marked saved and linked to each other before
                            // the file list is fetched. The editor therefore receives a linked
                            // pair and not the raw objects from the tree.
                            applyInfo2.IsSaved = true;
                            // 创建新案卷信息
                            AnJuan newAj2 = BLL.SQWJClass.GetTCIFromAnJuan(aj2, applyInfo2);
                            newAj2.IsSaved = true;
                            applyInfo2.RelatedAnJuan = newAj2;
                            newAj2.RelatedSQXX = applyInfo2;

                            // The second argument is passed as true; what it controls lies inside
                            // FetchSQFileListFromTCI.
                            BLL.SQWJClass.FetchSQFileListFromTCI(newAj2, true);

                            // 如果创建成功
                            if (applyInfo2 != null)
                            {
                                // The fill mode picks the editor. Both PCT modes share the PCT
                                // editor, 国内视同申请 gets the domestic one, and any other mode opens
                                // no editor, although m_Current_SQXX has already been replaced.
                                Program.m_Current_SQXX = applyInfo2;
                                // 判断填写类型
                                if (newAj2.TIANXIEMS == EmTXMS.PCT视同申请 || newAj2.TIANXIEMS == EmTXMS.PCT国内视同申请)
                                    OpenEditor(EmShowType.编辑申请_PCT视同, applyInfo2, false, cpcwj);
                                //打开编辑界面
                                else if (newAj2.TIANXIEMS == EmTXMS.国内视同申请)
                                    OpenEditor(EmShowType.编辑申请_国内视同本, applyInfo2, false, cpcwj);
                            }
                            break;
                    }


                    // As in TreeList_ViewInfo, this is reached only when no early return happened.
                    foucsTzsNode = tln;
                }
            }
        }

        /// <summary>
        /// 重命名
        /// </summary>
        private void TreeList_RenameItem()
        {
            // Only the first selected row of a draft box is renamed. In every other status the
            // method does nothing and shows no dialog.
            if (this.tlvMain.Selection.Count > 0)
            {

                TreeListNode tln = this.tlvMain.Selection[0];

                if (tln != null)
                {

                    object obj_cur = GetDataTag(tln.Tag);

                    switch (MainStatus)
                    {
                        // For new applications the name edited is the application's ZhuanLiMC. The
                        // database row is found by ShenQingBH.
                        case BLL.EmListViewShow.草稿箱_新申请:
                            ShenQingListFiles sqlistfiles = null;
                            if (obj_cur != null && obj_cur.GetType() == typeof(ShenQingListFiles))
                            {
                                sqlistfiles = (ShenQingListFiles)obj_cur;
                            }
                            if (sqlistfiles == null)
                                return;

                            //打开输入窗口
                            frmRenameString frm = new frmRenameString();
                            frm.SetItemText("申请名称");
                            frm.OriginValue = sqlistfiles.SQXX.ZhuanLiMC;
                            // The dialog is modal, and only an OK result changes anything.
                            if (DialogResult.OK == frm.ShowDialog())
                            {
                                //显示在树上
                                string per = frm.NewValue;
                                // The tree cell and the in-memory name are updated even when the
                                // database update returns -1. In that case the user sees the
                                // failure message, but the display still shows the new name until
                                // the data is reloaded.
                                tln.SetValue(0, per);
                                //修改数据库
                                if (-1 == (new ShenQingXXS()).UpdateZLMC(per, sqlistfiles.SQXX.ShenQingBH))
                                {
                                    MessageBox.Show("存储失败", "提示");
                                }
                                sqlistfiles.SQXX.ZhuanLiMC = per;
                            }

                            break;
                        // For intermediate files the case name ANJUANMC is renamed the same way,
                        // and the database row is found by ANJUANBH through
                        // AnJuanS.ChangeAnjuanMC.
                        case BLL.EmListViewShow.草稿箱_中间文件:
                            AnJuan aj = null;
                            if (obj_cur != null && obj_cur.GetType() == typeof(AnJuan))
                            {
                                aj = (AnJuan)obj_cur;
                            }
                            if (aj == null)
                                return;
                            //打开输入窗口
                            frmRenameString frm1 = new frmRenameString();
                            frm1.SetItemText("案卷名称");
                            frm1.OriginValue = aj.ANJUANMC;
                            if (DialogResult.OK == frm1.ShowDialog())
                            {
                                //显示在树上
                                string per = frm1.NewValue;
                                tln.SetValue(0, per);
                                //修改数据库
                                if (-1 == (new AnJuanS()).ChangeAnjuanMC(per, aj.ANJUANBH))
                                {
                                    MessageBox.Show("存储失败", "提示");
                                }
                                // This is set after the failure check, so it runs whether or not
                                // ChangeAnjuanMC returned -1.
                                aj.ANJUANMC = per;
                            }
                            break;

                    }
                }
            }
        }

        #endregion
    }
}
