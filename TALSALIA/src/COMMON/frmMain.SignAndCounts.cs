/*
 * Handles the main form's toolbar and menu actions for the mailbox views. It gathers checked rows
 * from the tlvMain tree list into ShenQingListFiles bundles and hands them to the zip, upload or
 * verify windows. It keeps the tvBoxes navigation captions and their counts in step with
 * EmListViewShow, computes the short-message part of fee estimates, reads the installed Word
 * version and opens editors for new applications. MainStatus is set whenever a tvBoxes node is
 * selected, and it decides which tree shape the checked-node walks expect. Zip, upload and
 * download windows are held in fields, reused while not disposed, and tagged with this form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;

using BLL;
using Model;
using BLL.Models;
using ImageHandle;
using Microsoft.Office.Interop.Word;

namespace TALSALIA.COMMON
{
    public partial class frmMain : Form
    {
        #region  Clone

        /// <summary>
        /// Returns a shallow copy made by MemberwiseClone, so the copy's fields refer to the same
        /// controls, child windows and lists as this form; nothing is duplicated.
        /// </summary>
        public object Clone()
        {
            return base.MemberwiseClone();
        }

        #endregion

        #region 打包

        /// <summary>
        /// Packing entry point; it has no effect outside the two draft views because Sign checks
        /// MainStatus before doing anything.
        /// </summary>
        private void blbiSign_ItemClick(object sender, ItemClickEventArgs e)
        {
            Sign();
        }

        private void blbiCancelSign_ItemClick(object sender, ItemClickEventArgs e)
        {
            CancelSign();
        }

        /// <summary>
        /// Collects checked work into an ArrayList of ShenQingListFiles and opens, or reuses, the
        /// zip window with it. In Emailbox_NotSigned each checked root gives one bundle. In
        /// Emailbox_NeedSigned each checked child of a checked root gives a new bundle, built from
        /// the AnJuan found at that level plus the SQXX and SQWJ of the bundle above it.
        /// </summary>
        private void Sign()
        {
            // Only these two views hold trees of the shape read below; in any other view the
            // method returns without touching anything.
            if (MainStatus != EmListViewShow.Emailbox_NotSigned
                       && MainStatus != EmListViewShow.Emailbox_NeedSigned)//非打包状态
                return;
            ArrayList zipFilesList = new ArrayList();
            TreeListNode current_node = null;

            foreach (TreeListNode main_node in tlvMain.Nodes)//第一层可以不用hasChild判断
            {
                // Each root's Tag must be a BLL.ExtendTag, because the as-cast gives null for any
                // other type and reading StateTag then throws. A partly checked (Indeterminate)
                // root also passes, so a root with only some checked children still gets its
                // children examined.
                CheckState main_state = GetCheckState((main_node.Tag as BLL.ExtendTag).StateTag);
                //需要选中或者半选中状态
                if (main_state == CheckState.Checked || main_state == CheckState.Indeterminate)
                {
                    current_node = main_node;
                    ShenQingListFiles curSQLF = null;
                    object current_tag = GetDataTag(current_node.Tag);
                    object current_parent_tag = null;

                    switch (MainStatus)
                    {
                        case EmListViewShow.Emailbox_NotSigned://待加密
                            // The parent tag is consulted only when the node's own tag is not
                            // exactly a ShenQingListFiles. The GetType comparisons are exact, so a
                            // subclass instance would not match either branch.
                            if (current_node.ParentNode != null)
                                current_parent_tag = GetDataTag(current_node.ParentNode.Tag);
                            else current_parent_tag = null;
                            if (current_tag != null && current_tag.GetType() == typeof(ShenQingListFiles))
                                curSQLF = (ShenQingListFiles)current_tag;
                            else if (current_parent_tag != null && current_parent_tag.GetType() == typeof(ShenQingListFiles))
                            {
                                curSQLF = (ShenQingListFiles)current_parent_tag;
                            }
                            // A checked root with no ShenQingListFiles at either level ends the
                            // whole method: bundles already gathered are dropped and no window
                            // opens.
                            if (curSQLF == null) return;
                            zipFilesList.Add(curSQLF);
                            break;

                        case EmListViewShow.Emailbox_NeedSigned://待发送
                            //申请文件list
                            foreach (TreeListNode sub_node in main_node.Nodes)
                            {
                                // curSQLF is reset for each child. It is replaced by the cast
                                // result only when an AnJuan is found, one or two levels up from
                                // where the bundle node sits.
                                curSQLF = new ShenQingListFiles();
                                CheckState state = GetCheckState((sub_node.Tag as BLL.ExtendTag).StateTag);
                                //需要被选中
                                if (state == CheckState.Checked || state == CheckState.Indeterminate)
                                {
                                    current_node = sub_node;
                                    current_tag = GetDataTag(current_node.Tag);
                                    AnJuan curAJ = null;
                                    ShenQingListFiles parentSQLF = new ShenQingListFiles();
                                    if (current_node.ParentNode != null)
                                        current_parent_tag = GetDataTag(current_node.ParentNode.Tag);
                                    else current_parent_tag = null;

                                    // When the child itself carries the AnJuan, its parent holds
                                    // the bundle; when the child's parent carries the AnJuan, the
                                    // bundle sits two levels up. These are direct casts, so a tag
                                    // of any other non-null type there throws
                                    // InvalidCastException.
                                    if (current_tag != null && current_tag.GetType() == typeof(AnJuan))
                                    {
                                        curAJ = (AnJuan)current_tag;
                                        curSQLF = (ShenQingListFiles)GetDataTag(current_node.ParentNode.Tag);
                                    }
                                    else if (current_parent_tag != null && current_parent_tag.GetType() == typeof(AnJuan))
                                    {
                                        curAJ = (AnJuan)current_parent_tag;
                                        curSQLF = (ShenQingListFiles)GetDataTag(current_node.ParentNode.ParentNode.Tag);
                                    }
                                    // A checked child with no AnJuan in reach stops the method in
                                    // the same way, leaving all gathered bundles unused.
                                    if (curAJ == null) return;
                                    if (parentSQLF == null) return;

                                    // A fresh bundle is built for each checked child. Two checked
                                    // AnJuan under one root therefore give two entries with the
                                    // same SQXX and SQWJ but different AJ values.
                                    parentSQLF.AJ = curAJ;
                                    parentSQLF.SQXX = curSQLF.SQXX;
                                    parentSQLF.SQWJ = curSQLF.SQWJ;
                                    zipFilesList.Add(parentSQLF);
                                }
                            }
                            break;
                    }
                }
            }

            // An existing, undisposed zip window is only re-tagged and brought to the front. The
            // list built above is passed only when a new window is constructed, so a live window
            // keeps the content it was created with.
            if (zipFilesList.Count > 0)
            {
                if (zipwindow != null && !zipwindow.IsDisposed)
                {
                    zipwindow.Tag = this;
                }
                else
                {
                    zipwindow = new frmZippedWindow(zipFilesList);
                    zipwindow.Tag = this;
                    zipwindow.Show(this);
                }
                zipwindow.Activate();
            }
        }

        /// <summary>
        /// Keeps, in the order the helper returns them, the checked nodes whose data tag is exactly
        /// a ShenQingWJ; nodes with null tags or tags of other types are skipped.
        /// </summary>
        private System.Collections.Generic.List<DevExpress.XtraTreeList.Nodes.TreeListNode> GetSQWJNodeListFromCheckNodes()
        {
            List<TreeListNode> list = new List<TreeListNode>();
            TreeListNode[] nodes = GetAllCheckedNodes(tlvMain.Nodes);
            foreach (TreeListNode node in nodes)//第一层可以不用hasChild判断
            {
                object tag = GetDataTag(node.Tag);
                if (tag == null) continue;
                if (tag.GetType() != typeof(ShenQingWJ)) continue;
                ShenQingWJ sqwj = (ShenQingWJ)tag;
                if (sqwj == null) continue;
                list.Add(node);
            }
            return list;
        }

        /// <summary>
        /// For each checked ShenQingWJ node, builds a VerifyObject from the XML file stored beside
        /// the document and the rule file for its form code. All results are then shown together in
        /// one modal frmVerify. Nothing is shown when no ShenQingWJ is checked or when MainStatus
        /// is not one of the two draft views.
        /// </summary>
        private void TreeList_VerifyFile()
        {
            System.Collections.Generic.List<DevExpress.XtraTreeList.Nodes.TreeListNode> node_SQWJList = GetSQWJNodeListFromCheckNodes();
            if (node_SQWJList.Count <= 0) return;
            System.Collections.Generic.List<BLL.VerifyObject> verifyObjs = new System.Collections.Generic.List<BLL.VerifyObject>();
            switch (MainStatus)
            {
                case EmListViewShow.Emailbox_NotSigned://待加密
                case EmListViewShow.Emailbox_NeedSigned://待发送
                    foreach (TreeListNode node_SQWJ in node_SQWJList)//第一层可以不用hasChild判断
                    {
                        //申请文件对象list
                        ShenQingWJ sqwj = (ShenQingWJ)GetDataTag(node_SQWJ.Tag);
                        ShenQingListFiles sqlf = null;
                        if (MainStatus == EmListViewShow.Emailbox_NotSigned)//待加密
                        {
                            // In the not-signed view the file sits directly under its bundle node.
                            // In the need-signed view an AnJuan level lies between them, so the
                            // bundle is two parents up.
                            sqlf = (ShenQingListFiles)GetDataTag(node_SQWJ.ParentNode.Tag);
                        }
                        else//待发送
                        {
                            sqlf = (ShenQingListFiles)GetDataTag(node_SQWJ.ParentNode.ParentNode.Tag);
                        }

                        // CUNCHULJ is appended to STORE_DATA_PATH by plain concatenation, so it
                        // must carry any separator itself. The XML path only swaps the extension,
                        // so a stored path ending in a.doc is checked through a.xml in the same
                        // folder.
                        string m_dataDocfilePath = Program.STORE_DATA_PATH + sqwj.CUNCHULJ;
                        string m_dataXmlfilePath = System.IO.Path.ChangeExtension(m_dataDocfilePath, ".xml");
                        MoBanPZ mbpz = new MoBanPZS().GetMoBanPZ(sqwj.BIAOGEDM);//当前非暂存表格的模板

                        //验证表格格式
                        string m_VerifyLogPath = Program.VALIDATE_ROOT_PATH + sqwj.BIAOGEDM + ".verify";
                        // The rule file is VALIDATE_ROOT_PATH plus the form code plus .verify, so
                        // every form code reads its own rule file. Keywords and check items are
                        // assigned before GetVerifyObject is called.
                        clsVerify cVerify = new clsVerify(m_dataXmlfilePath, m_VerifyLogPath, sqwj.BIAOGEDM);

                        //获取需要检查的关键字表
                        cVerify.LSKeyWord = ConstClass.Get_Verify_KeyWord_List();
                        //获取检查项目列表
                        cVerify.DCSets = ConstClass.Get_Verify_SetItem_List();

                        List<ReturnCheckString> CheckResultList = cVerify.GetVerifyObject();
                        string sqwjname = sqwj.WENJIANMC;
                        // The application name falls back to an empty string when the bundle or
                        // its SQXX is missing. The VerifyObject constructor below still reads
                        // sqlf.AJ, so the bundle and its AJ must be present.
                        string sqxxname = "";
                        if (sqlf != null && sqlf.SQXX != null)
                            sqxxname = sqlf.SQXX.ZhuanLiMC;

                        VerifyObject v = new VerifyObject(sqlf.AJ.ANJUANLX);
                        v.SqwjName = sqwjname;
                        v.SqxxName = sqxxname;
                        v.FilePath = m_dataDocfilePath;
                        v.RCSList = CheckResultList;

                        verifyObjs.Add(v);
                    }
                    // One modal dialog lists every checked file, and this form waits until the
                    // dialog closes.
                    frmVerify child = new frmVerify();
                    child.VerifyObjList = verifyObjs;
                    child.ShowDialog();
                    break;

            }
        }

        private void smiTreeListEdit_Click(object sender, System.EventArgs e)
        {
            TreeList_EditItem();
        }

        private void smiTreeListView_Click(object sender, System.EventArgs e)
        {
            TreeList_ViewInfo();
        }

        private void smiTreeListDelete_Click(object sender, System.EventArgs e)
        {
            // The draft and notice-box views call TreeList_DeleteItem with false; every other view
            // uses that method's default argument.
            if (MainStatus == EmListViewShow.Emailbox_NotSigned || MainStatus == EmListViewShow.Emailbox_NeedSigned
                || MainStatus == EmListViewShow.NoticeBox_DownLoaded || MainStatus == EmListViewShow.NoticeBox_WaitForReply
                || MainStatus == EmListViewShow.NoticeBox_SOFTDELETE)
                TreeList_DeleteItem(false);
            else
                TreeList_DeleteItem();
        }

        private void smiTreeListRenNBBH_Click(object sender, System.EventArgs e)
        {
            TreeList_RenNBBHItem();
        }
        #endregion

        #region 通知书
        /// <summary>
        /// Picks the notice list for the current notice-box view: not-deleted notices, notices
        /// waiting for a reply from a fixed earliest date, or deleted notices. Any other view
        /// leaves the result null, so callers must check for null.
        /// </summary>
        private System.Collections.Generic.List<TongZhiShu> GetShownTZS()
        {
            List<TongZhiShu> lsTZS = null;
            TongZhiShuS tzss = new TongZhiShuS();
            if (MainStatus == EmListViewShow.NoticeBox_DownLoaded)
                lsTZS = tzss.GetTongZhiShuList(EmSFSC.NO);
            else if (MainStatus == EmListViewShow.NoticeBox_WaitForReply)
                lsTZS = tzss.GetWaitForReplyTZSList(DateTime.Parse("1970-01-01"));
            else if (MainStatus == EmListViewShow.NoticeBox_SOFTDELETE)
                lsTZS = tzss.GetTongZhiShuList(EmSFSC.YES);
            return lsTZS;
        }

        /// <summary>
        /// Rebuilds the application and its AnJuan from the bundle through SQWJClass and marks both
        /// as saved. Only the rebuilt ShenQingXX is returned.
        /// </summary>
        private ShenQingXX GetTPI(ShenQingListFiles curSQLF)
        {
            ShenQingXX sqxx = SQWJClass.GetTPIFromSQXX(curSQLF.SQXX);
            sqxx.IsSaved = true;
            AnJuan aj = SQWJClass.GetTCIFromAnJuan(curSQLF.AJ, sqxx);
            aj.IsSaved = true;
            // The AnJuan is given the rebuilt application's ShenQingBH before its file list is
            // fetched from it.
            aj.SHENQINGBH = sqxx.ShenQingBH;
            SQWJClass.FetchSQFileListFromTCI(aj, true);
            return sqxx;
        }

        /// <summary>
        /// Linear search that returns the first application whose ShenQingBH matches, or null when
        /// none does or the list is empty.
        /// </summary>
        private ShenQingXX Get_SQXX_From_TZS_ShenQingBH(List<ShenQingXX> AllSQXXList, Guid shenqingbh)
        {
            foreach (ShenQingXX sqxx in AllSQXXList)
            {
                if (sqxx.ShenQingBH == shenqingbh)
                {
                    return sqxx;
                }
            }
            return null;
        }
        #endregion

        #region 文件list形状
        /// <summary>
        /// 设置焦点node处于选中状态
        /// </summary>
        /// <param name="treeview">           树节点</param>
        /// <param name="treenode">本次选中的树节点</param>
        private void SetFocusNode(System.Windows.Forms.TreeView treeview, System.Windows.Forms.TreeNode treenode)
        {
            if (!treenode.IsSelected)
            {
                treeview.SelectedNode = treenode;
            }
        }

        /// <summary>
        /// 根据指定节点内容，更新节点名称，格式为"文件夹名称(X/X)"
        /// </summary>
        /// <param name="node">待更新的节点</param>
        /// <param name="nodetext">显示的字符串</param>
        /// <param name="count">文件计数</param>
        private void UpdateFileAmount(System.Windows.Forms.TreeNode node, string nodetext, int count, int newfile)
        {
            // Writes both counts, e.g. nodetext X, newfile 2 and count 5 give X(2/5). GetNodeCount
            // cannot parse this form back.
            node.Text = nodetext + "(" + newfile + "/" + count + ")";
        }

        private void UpdateFileAmount(System.Windows.Forms.TreeNode node, string nodetext, int count)
        {
            // The single-count form writes X(5), and only when isShowAllFun is set; otherwise the
            // node text is left as it was. GetNodeCount reads this form back.
            if (isShowAllFun)
            {
                node.Text = nodetext + "(" + count + ")";
            }
        }

        /// <summary>
        /// 选择视图选项事件，根据当前树节点判断事件
        /// </summary>
        /// <param name="sender">    发送事件的对象</param>
        /// <param name="e"> 树节点选择事件对象</param>
        private void tvBoxes_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Clears the tree list's columns and rows, raises need_refresh_treelist, sets
            // MainStatus by case-insensitively parsing the selected node's Name, then rebuilds the
            // view. Every tvBoxes node Name must parse as EmListViewShow, or Enum.Parse throws
            // ArgumentException.
            System.Windows.Forms.TreeNode treenode = e.Node;
            string nodeText = treenode.Name;
            tlvMain.Columns.Clear();
            tlvMain.Nodes.Clear();
            need_refresh_treelist = true;

            //获取当前视图状态
            this.MainStatus = (BLL.EmListViewShow)Enum.Parse(typeof(BLL.EmListViewShow), tvBoxes.SelectedNode.Name, true);

            UpdateMainTreeListView();
            initSort = false;
        }

        private void InitAllNodeCount()
        {
        }

        private void SetNodeCount(EmListViewShow emListViewShow)
        {
        }

        private void SetNodeCount(EmListViewShow emListViewShow, int count)
        {
            // The node's Name stays the enum name; only its Text changes. When isShowAllFun is
            // false, the lookup returns null for outbox and notice sub-views, but UpdateFileAmount
            // then never touches the node.
            string nodeName = emListViewShow.ToString();
            System.Windows.Forms.TreeNode node = GetNodeFromListViewShow(emListViewShow);
            string caption = GetNodeCaptionFromListViewShow(emListViewShow);
            UpdateFileAmount(node, caption, count);
        }

        private int GetNodeCount(EmListViewShow emListViewShow)
        {
            // Text equal to the bare caption means 0. Otherwise the digits between the first '('
            // and the first ')' are parsed: for X(12), start is 2 and end is 4, giving "12". Text
            // in the X(2/5) form makes Convert.ToInt32 throw FormatException. Text with no
            // parentheses that differs from the caption makes Substring throw.
            System.Windows.Forms.TreeNode node = GetNodeFromListViewShow(emListViewShow);
            string nodeText = node.Text;
            string caption = GetNodeCaptionFromListViewShow(emListViewShow);
            if (nodeText == caption)
                return 0;
            else
            {
                int start = nodeText.IndexOf('(') + 1;
                int end = nodeText.IndexOf(')');
                string countText = nodeText.Substring(start, end - start);
                return Convert.ToInt32(countText);
            }
        }

        /// <summary>
        /// 树节点的名称：一个取值有几个名称时，取最先声明的那个，即树节点的名称
        /// </summary>
        private static string NodeName(EmListViewShow e)
        {
            // Returns the name of the first field GetFields reports whose value equals e, and
            // falls back to ToString only when none matches. Enum.ToString does not specify which
            // of several equal-valued names it returns.
            foreach (System.Reflection.FieldInfo f in typeof(EmListViewShow).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if ((EmListViewShow)f.GetValue(null) == e) return f.Name;
            return e.ToString();
        }
        /// <summary>
        /// Looks up tvBoxes by Name keys built with NodeName. Draft, Outbox and NoticeBox are
        /// roots, their sub-views are one level down, and the leaf views are two levels down. For
        /// example, Outbox_Sent_MidFiles resolves to
        /// Nodes[Outbox].Nodes[Outbox_Sent].Nodes[Outbox_Sent_MidFiles], and Emailbox_Packing sits
        /// under Outbox and Outbox_WaitForSend.
        /// </summary>
        private System.Windows.Forms.TreeNode GetNodeFromListViewShow(EmListViewShow emListViewShow)
        {
            System.Windows.Forms.TreeNode node = null;
            string rootName = "";
            string childName = "";
            string leafName = "";
            // The TreeNodeCollection string indexer returns null for a missing key, so a missing
            // intermediate node makes the next .Nodes access throw NullReferenceException. Values
            // not listed in a switch return null.
            if (isShowAllFun)
            {
                switch (emListViewShow)
                {
                    case EmListViewShow.Draft:
                    case EmListViewShow.Outbox:
                    case EmListViewShow.NoticeBox:
                        rootName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName];
                        break;
                    case EmListViewShow.Emailbox_NotSigned:
                    case EmListViewShow.Emailbox_NeedSigned:
                        rootName = NodeName(EmListViewShow.Draft);
                        childName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName].Nodes[childName];
                        break;
                    case EmListViewShow.Outbox_WaitForSend:
                    case EmListViewShow.Outbox_Sent:
                    case EmListViewShow.Outbox_Rejected:
                    case EmListViewShow.Outbox_Deleted:
                        rootName = NodeName(EmListViewShow.Outbox);
                        childName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName].Nodes[childName];
                        break;
                    case EmListViewShow.Emailbox_Packing:
                    case EmListViewShow.Emailbox_MidPackets:
                        rootName = NodeName(EmListViewShow.Outbox);
                        childName = NodeName(EmListViewShow.Outbox_WaitForSend);
                        leafName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName].Nodes[childName].Nodes[leafName];
                        break;
                    case EmListViewShow.Outbox_Sent_NewApply:
                    case EmListViewShow.Outbox_Sent_MidFiles:
                        rootName = NodeName(EmListViewShow.Outbox);
                        childName = NodeName(EmListViewShow.Outbox_Sent);
                        leafName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName].Nodes[childName].Nodes[leafName];
                        break;
                    case EmListViewShow.Outbox_Rejected_NewApply:
                    case EmListViewShow.Outbox_Rejected_MidFiles:
                        rootName = NodeName(EmListViewShow.Outbox);
                        childName = NodeName(EmListViewShow.Outbox_Rejected);
                        leafName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName].Nodes[childName].Nodes[leafName];
                        break;
                    case EmListViewShow.Outbox_Deleted_NewApply:
                    case EmListViewShow.Outbox_Deleted_MidFiles:
                        rootName = NodeName(EmListViewShow.Outbox);
                        childName = NodeName(EmListViewShow.Outbox_Deleted);
                        leafName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName].Nodes[childName].Nodes[leafName];
                        break;
                    case EmListViewShow.NoticeBox_DownLoaded:
                    case EmListViewShow.NoticeBox_WaitForReply:
                    case EmListViewShow.NoticeBox_SOFTDELETE:
                        rootName = NodeName(EmListViewShow.NoticeBox);
                        childName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName].Nodes[childName];
                        break;
                }
            }
            else
            {
                // With isShowAllFun off, only the three roots and the two draft sub-views are
                // mapped. Every outbox and notice sub-view gives null here.
                switch (emListViewShow)
                {
                    case EmListViewShow.Draft:
                    case EmListViewShow.Outbox:
                    case EmListViewShow.NoticeBox:
                        rootName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName];
                        break;
                    case EmListViewShow.Emailbox_NotSigned:
                    case EmListViewShow.Emailbox_NeedSigned:
                        rootName = NodeName(EmListViewShow.Draft);
                        childName = NodeName(emListViewShow);
                        node = tvBoxes.Nodes[rootName].Nodes[childName];
                        break;
                }
            }
            return node;
        }

        /// <summary>
        /// Several views share one caption: five NewApply-type views show 新申请 and five
        /// MidFiles-type views show 中间文件, so a caption alone does not identify a view. GetNodeCount
        /// compares node text against these strings, so node text must begin with the exact
        /// caption.
        /// </summary>
        private string GetNodeCaptionFromListViewShow(EmListViewShow emListViewShow)
        {
            string caption = "";
            switch (emListViewShow)
            {
                case EmListViewShow.Draft:
                    caption = "草稿箱";
                    break;
                case EmListViewShow.Emailbox_NotSigned:
                case EmListViewShow.Emailbox_Packing:
                case EmListViewShow.Outbox_Sent_NewApply:
                case EmListViewShow.Outbox_Rejected_NewApply:
                case EmListViewShow.Outbox_Deleted_NewApply:
                    caption = "新申请";
                    break;
                case EmListViewShow.Emailbox_NeedSigned:
                case EmListViewShow.Emailbox_MidPackets:
                case EmListViewShow.Outbox_Sent_MidFiles:
                case EmListViewShow.Outbox_Rejected_MidFiles:
                case EmListViewShow.Outbox_Deleted_MidFiles:
                    caption = "中间文件";
                    break;
                case EmListViewShow.Outbox:
                    caption = "发件箱";
                    break;
                case EmListViewShow.Outbox_WaitForSend:
                    caption = "待发送";
                    break;
                case EmListViewShow.Outbox_Sent:
                    caption = "已发送";
                    break;
                case EmListViewShow.Outbox_Rejected:
                    caption = "服务器拒收";
                    break;
                case EmListViewShow.Outbox_Deleted:
                    caption = "已删除";
                    break;
                case EmListViewShow.NoticeBox:
                    caption = "收件箱";
                    break;
                case EmListViewShow.NoticeBox_DownLoaded:
                    caption = "已下载通知书";
                    break;
                case EmListViewShow.NoticeBox_WaitForReply:
                    caption = "待答复通知书";
                    break;
                case EmListViewShow.NoticeBox_SOFTDELETE:
                    caption = "已删除通知书";
                    break;
            }
            return caption;
        }

        #endregion

        #region 年费计算
        /// <summary>
        /// Builds a multi-line fee summary: a header with the invention name and internal number,
        /// one line per ordinary entry in lsPreCompute, then the short-message amount and the
        /// total. For example, entries giving 100 and 50 plus a short-message amount of 30 end with
        /// a total of 180. A bundle missing SQXX or AJ gets a fixed message instead.
        /// </summary>
        private string GetPreComputValue(ShenQingListFiles sqlf)
        {
            if (sqlf == null || sqlf.SQXX == null || sqlf.AJ == null)
                return "对象不存在";

            string ret = "";
            int sum = 0;
            clsPreCompute PC_Yesno = null;
            clsPreCompute PC_SMS = null;
            ret += "发明名称:" + sqlf.SQXX.ZhuanLiMC + "       内部编号:" + sqlf.AJ.NEIBUBH + "\n";

            // ShortMsg and YesOrNo entries are held back from the per-entry lines and passed to
            // the short-message rule. If the list contains several of either type, the last one
            // wins.
            foreach (clsPreCompute pc in lsPreCompute)
            {
                if (pc.CostType == EmCostType.ShortMsg)
                {
                    PC_SMS = pc;
                    continue;
                }
                if (pc.CostType == EmCostType.YesOrNo)
                {
                    PC_Yesno = pc;
                    continue;
                }
                int tran = pc.GetPreComputeValue(sqlf, Program.STORE_ROOT_PATH);

                sum += tran;
                ret += CommonHelper.ShowCostType(pc.CostType) + "(" + tran.ToString() + ")\n";
            }

            // PC_SMS or PC_Yesno stays null when lsPreCompute has no entry of that type.
            // Get_SMS_PreComputeValue reads IsUsed on both once its early checks pass, so both
            // entries must exist for applications that reach that point.
            int theval1 = Get_SMS_PreComputeValue(sqlf, PC_SMS, PC_Yesno);
            sum += theval1;

            ret += CommonHelper.ShowCostType(EmCostType.ShortMsg) + "(" + theval1.ToString() + ") ";

            ret += "总计费用:" + sum.ToString();
            return ret;
        }

        /// <summary>
        /// 获取短信和有无标志的费用	/*计算 短信	 */
        /// 有独立的一套规则
        /// 取得标识＋计算短信
        /// </summary>
        /// <param name="sqlf"></param>
        /// <param name="pc_addition1"></param>
        /// <param name="pc_addition2"></param>
        /// <returns></returns>
        public int Get_SMS_PreComputeValue(ShenQingListFiles sqlf, clsPreCompute pc_addition1, clsPreCompute pc_addition2)
        {
            // Zero is returned for a missing bundle, AJ or SQXX; for WaiGuan cases; for
            // ChangDuYouXiao and GongTongDaiLiRen applications; when neither flag is used; when
            // the looked-up file is absent or Blank; and when its page count does not exceed the
            // relevant limit.
            if (sqlf == null)
                return 0;

            if (sqlf.AJ == null)
                return 0;

            if (sqlf.SQXX == null)
                return 0;

            if (sqlf.AJ.ANJUANLX == EmAJLX.WaiGuan)
                return 0;

            if (sqlf.SQXX.ShenQingLX == EmSQLX.ChangDuYouXiao
                || sqlf.SQXX.ShenQingLX == EmSQLX.GongTongDaiLiRen)
                return 0;

            // Packs the two flags into one number: 2 means pc_addition1 alone, 1 means
            // pc_addition2 alone, and 3 means both.
            int smsAmount = Convert.ToInt32(pc_addition1.IsUsed) * 2 + Convert.ToInt32(pc_addition2.IsUsed);
            if (smsAmount == 0)
                return 0;

            //检索是否计算短信需要
            int val = 0;
            ShenQingWJS sqwjs = new ShenQingWJS();
            // The page count comes from the AnJuan's file with form code 100002; other files in
            // the AnJuan do not affect the charge.
            ShenQingWJ sqwj = sqwjs.GetShenQingWJ(sqlf.AJ.ANJUANBH, "100002");
            if (sqwj == null)
                return 0;

            if (sqwj.WENJIANZT == EmWJZT.Blank)
                return 0;

            int m_total = sqwj.PAGES;
            // With a single flag, that entry's Conditions is the free page limit, and each page
            // above it costs the entry's amount for the application type. For example, 35 pages
            // with Conditions 30 and amount 50 give 5 × 50 = 250.
            if (smsAmount == 1 || smsAmount == 2)
            {
                clsPreCompute pc = (smsAmount == 1 ? pc_addition2 : pc_addition1);
                if (m_total > pc.Conditions)
                {
                    int off = m_total - pc.Conditions;
                    val = off * pc.Get_SQLX_Amount(sqlf.SQXX.ShenQingLX);
                }
            }
            else
            {
                // With both flags the charge is tiered. Pages between pc_addition1.Conditions and
                // pc_addition2.Conditions use pc_addition1's rate, and pages above
                // pc_addition2.Conditions use pc_addition2's rate. For example, 320 pages with
                // limits 30 and 300 and rates 50 and 100 give 270 × 50 + 20 × 100 = 15500.
                if (m_total > pc_addition2.Conditions)
                {
                    int off = m_total - pc_addition2.Conditions;
                    int off2 = pc_addition2.Conditions - pc_addition1.Conditions;
                    val = off2 * pc_addition1.Get_SQLX_Amount(sqlf.SQXX.ShenQingLX)
                        + off * pc_addition2.Get_SQLX_Amount(sqlf.SQXX.ShenQingLX);
                }
                else if (m_total > pc_addition1.Conditions)
                {
                    // Between the two limits only the lower tier applies: with 100 pages, a limit
                    // of 30 and a rate of 50, the charge is 70 × 50 = 3500.
                    int off2 = m_total - pc_addition1.Conditions;
                    val = off2 * pc_addition1.Get_SQLX_Amount(sqlf.SQXX.ShenQingLX);
                }

            }
            return val;
        }

        #endregion

        #region word

        /// <summary>
        /// 获取word版本号
        /// </summary>
        /// <returns></returns>
        private string GetWordVersion()
        {
            // Starts a Word instance through COM interop, reads its Version string and quits
            // without saving. Any exception gives an empty result, including one thrown by Quit
            // after Version was already read, because the catch overwrites the value.
            string wordVersion1;
            try
            {
                //新建Word应用程序
                Microsoft.Office.Interop.Word.Application myWord = new Microsoft.Office.Interop.Word.ApplicationClass();

                //Word版本号
                wordVersion1 = myWord.Version;

                //Word退出标志
                object obj = System.Type.Missing;
                object WdDoNotSaveChanges = WdSaveOptions.wdDoNotSaveChanges;
                myWord.Quit(ref WdDoNotSaveChanges, ref obj, ref obj);
            }
            catch (Exception) { wordVersion1 = ""; }
            return wordVersion1;
        }

        /// <summary>
        /// Maps major version numbers 7 through 12 to display names; any other number, including
        /// later releases, gives 未知.
        /// </summary>
        private string ToWordVersionName(int version)
        {
            string msg = "未知";
            switch (version)
            {
                case 7:
                    msg = "Word 95";
                    break;
                case 8:
                    msg = "Word 97";
                    break;
                case 9:
                    msg = "Word 2000";
                    break;
                case 10:
                    msg = "Word XP";
                    break;
                case 11:
                    msg = "Word 2003";
                    break;
                case 12:
                    msg = "Word 2007";
                    break;
                default:
                    break;
            }
            return msg;
        }
        #endregion

        #region 选择界面
        /// <summary>
        /// Opens the same request as blbiKJSW_ZZQQ_ItemClick.
        /// </summary>
        private void blbiKJSW_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateKJSWItem("100017", "中止程序请求书", true);
        }

        /// <summary>
        /// Shows frmSelNotice modally, calling ShowProjects first when showSQXXOnly is set. Only an
        /// OK result opens a non-modal frmQuickRequest for form code bgdm, titled with title and
        /// seeded with the selected SQXX and TZS. Each call creates new windows, and none of them
        /// are kept in fields.
        /// </summary>
        private void CreateKJSWItem(string bgdm, string title, bool showSQXXOnly)
        {
            TALSALIA.MID.frmSelNotice selNotice = new TALSALIA.MID.frmSelNotice();
            if (showSQXXOnly) selNotice.ShowProjects();
            if (DialogResult.OK == selNotice.ShowDialog())
            {
                TALSALIA.MID.frmQuickRequest quickRequest = new TALSALIA.MID.frmQuickRequest(bgdm);
                quickRequest.SQWJ_Text = title;
                quickRequest.SQXX = selNotice.SQXX;
                quickRequest.TZS = selNotice.TZS;
                quickRequest.Show();
            }
        }

        //快捷申请-中止程序请求书
        private void blbiKJSW_ZZQQ_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateKJSWItem("100017", "中止程序请求书", true);
        }

        //快捷申请-实审请求书
        private void blbiKJSW_SSQQ_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateKJSWItem("110401", "实质审查请求书", true);
        }

        //恢复权利请求书
        private void blbiKJSW_HFQQ_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This is the only quick request that passes false, so its selection dialog skips
            // ShowProjects.
            CreateKJSWItem("100010", "恢复权利请求书", false);
        }

        //延长期限请求书
        private void blbiKJSW_YCQX_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateKJSWItem("100009", "延长期限请求书", true);
        }

        //撤回声明
        private void blbiKJSW_CHSM_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateKJSWItem("100013", "撤回专利申请声明", true);
        }

        //纸件转电子
        private void blbiKJSW_ZJZDZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateKJSWItem("100039", "纸件转电子申请请求书", true);
        }

        //灵活处理：待办文件
        private void blbiDFBZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenEditor(EmShowType.CustomApply);
        }

        //灵活处理：正当提交
        private void blbiZDTJ_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenEditor(EmShowType.CustomSubmit);
        }
        #endregion

        #region 主界面

        #region barbutton

        #region 收发

        private void blbiSEND_ItemClick(object sender, ItemClickEventArgs e)
        {
            Send();
        }

        private void blbiRECV_ItemClick(object sender, ItemClickEventArgs e)
        {
            Recieve();
        }

        /// <summary>
        /// 选择中间文件夹的卷，选择后显示上传窗口
        /// </summary>
        private void Send()
        {
            // Accepts only the two waiting-to-send views. In Emailbox_Packing, checked roots
            // carrying ShenQingListFiles are copied into new bundles. In Emailbox_MidPackets,
            // checked nodes one level down carrying AnJuan are combined with their parent's SQXX
            // and SQWJ. Unlike Sign, nodes with other tags are skipped rather than ending the
            // method.
            if (MainStatus != EmListViewShow.Emailbox_Packing
                       && MainStatus != EmListViewShow.Emailbox_MidPackets)//非打包状态
                return;

            TreeListNode[] checkRoots = null;
            if (MainStatus == EmListViewShow.Emailbox_Packing)
                checkRoots = GetRootCheckedNodes(tlvMain);
            else if (MainStatus == EmListViewShow.Emailbox_MidPackets)
                checkRoots = GetSubRootCheckedNodes(tlvMain);

            // checkRoots is always assigned at this point because the guard above leaves only the
            // two views. The method returns when nothing is checked.
            int count = checkRoots.Length;
            if (count <= 0) return;

            List<ShenQingListFiles> SQLFList = new List<ShenQingListFiles>();
            //递归过滤非选中节点
            foreach (TreeListNode node in checkRoots)
            {
                //对于二级 required SQXX，AJ
                object tag = GetDataTag(node.Tag);

                ShenQingListFiles SQLF = new ShenQingListFiles();
                if (MainStatus == EmListViewShow.Emailbox_Packing)//在拆包界面
                {
                    if (tag == null || tag.GetType() != typeof(ShenQingListFiles))
                        continue;
                    ShenQingListFiles currentSQLF = (ShenQingListFiles)tag;

                    SQLF.SQXX = currentSQLF.SQXX;
                    SQLF.AJ = currentSQLF.AJ;
                    SQLF.SQWJ = currentSQLF.SQWJ;
                }
                else if (MainStatus == EmListViewShow.Emailbox_MidPackets)//在上传界面
                {
                    if (tag == null || tag.GetType() != typeof(AnJuan))
                        continue;
                    object node_parent_tag = GetDataTag(node.ParentNode.Tag);
                    if (node_parent_tag == null || node_parent_tag.GetType() != typeof(ShenQingListFiles))
                        continue;

                    ShenQingListFiles parentSQLF = (ShenQingListFiles)node_parent_tag;

                    SQLF.SQXX = parentSQLF.SQXX;
                    SQLF.AJ = (AnJuan)tag;
                    SQLF.SQWJ = parentSQLF.SQWJ;
                }

                SQLFList.Add(SQLF);
            }

            if (SQLFList == null) return;
            // As with the zip window, a live upload window is only re-tagged and activated, and
            // the list built above is used only when a new window is created. If every checked
            // node was skipped, a new window still opens with an empty list.
            if (uploadwindow != null && !uploadwindow.IsDisposed)
            {
                uploadwindow.Tag = this;
            }
            else
            {
                //过滤出申请文件节点,根据这一层过滤
                uploadwindow = new frmUploadWindow(SQLFList);
                uploadwindow.Tag = this;
                uploadwindow.Show(this);
            }
            uploadwindow.Activate();
        }

        /// <summary>
        /// 弹出下载窗口
        /// </summary>
        private void Recieve()
        {
            // Keeps a single download window. It is created and shown with this form as owner the
            // first time or after disposal, and reused otherwise; either way it is tagged with
            // this form and activated.
            if (downloadwindow != null && !downloadwindow.IsDisposed)
            {
                downloadwindow.Tag = this;
            }
            else
            {
                downloadwindow = new frmDownloadWindow();
                downloadwindow.Tag = this;
                downloadwindow.Show(this);
            }
            downloadwindow.Activate();
        }

        #endregion

        #region 输入

        /// <summary>
        /// Each new-application button creates a temporary ShenQingXX of one application type under
        /// STORE_ROOT_PATH, makes it Program.m_Current_SQXX and opens the editor in a matching
        /// mode. When creation returns null, nothing opens and the current application is left
        /// unchanged.
        /// </summary>
        private void blbiFSWX_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShenQingXX SQXXtemp = SQWJClass.CreateTempNewApply(Program.STORE_ROOT_PATH, EmSQLX.GongTongDaiLiRen);
            if (SQXXtemp != null)
            {
                Program.m_Current_SQXX = SQXXtemp;
                OpenEditor(EmShowType.FuShiDaiLiWeiTuo_FuShi, SQXXtemp);//模板已经封到对应类型里
            }
        }

        /// <summary>
        /// Uses the same application type and editor mode as blbiFSWX_ItemClick. Applications of
        /// this type, like the ChangDuYouXiao ones created below, are charged nothing by
        /// Get_SMS_PreComputeValue.
        /// </summary>
        private void blbiFSWXFS_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShenQingXX SQXXtemp = SQWJClass.CreateTempNewApply(Program.STORE_ROOT_PATH, EmSQLX.GongTongDaiLiRen);
            if (SQXXtemp != null)
            {
                Program.m_Current_SQXX = SQXXtemp;
                OpenEditor(EmShowType.FuShiDaiLiWeiTuo_FuShi, SQXXtemp);//模板已经封到对应类型里
            }
        }

        /// <summary>
        /// Uses the ChangDuYouXiao type with the WeiTuo editor mode.
        /// </summary>
        private void blbiFSWXWX_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShenQingXX SQXXtemp = SQWJClass.CreateTempNewApply(Program.STORE_ROOT_PATH, EmSQLX.ChangDuYouXiao);
            if (SQXXtemp != null)
            {
                Program.m_Current_SQXX = SQXXtemp;
                OpenEditor(EmShowType.FuShiDaiLiWeiTuo_WeiTuo, SQXXtemp);//模板已经封到对应类型里
            }
        }

        private void blbiPTSQXX_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShenQingXX SQXXtemp = SQWJClass.CreateTempNewApply(Program.STORE_ROOT_PATH, EmSQLX.PuTongShenQing);
            if (SQXXtemp != null)
            {
                Program.m_Current_SQXX = SQXXtemp;
                OpenEditor(EmShowType.PuTongShenQing, SQXXtemp);
            }
        }

        private void blbiPCT_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShenQingXX SQXXtemp = SQWJClass.CreateTempNewApply(Program.STORE_ROOT_PATH, EmSQLX.ShiYongNeiBuZhuanLi);
            if (SQXXtemp != null)
            {
                Program.m_Current_SQXX = SQXXtemp;
                OpenEditor(EmShowType.PCTanCe, SQXXtemp);
            }
        }

        /// <summary>
        /// Uses the same type and PCTanCe mode as blbiPCT_ItemClick.
        /// </summary>
        private void blbiPCTFM_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShenQingXX SQXXtemp = SQWJClass.CreateTempNewApply(Program.STORE_ROOT_PATH, EmSQLX.ShiYongNeiBuZhuanLi);
            if (SQXXtemp != null)
            {
                Program.m_Current_SQXX = SQXXtemp;
                OpenEditor(EmShowType.PCTanCe, SQXXtemp);
            }
        }

        /// <summary>
        /// Uses the YiYongShuJu type and opens the editor in PCXiuGai mode.
        /// </summary>
        private void blbiPCTXX_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShenQingXX SQXXtemp = SQWJClass.CreateTempNewApply(Program.STORE_ROOT_PATH, EmSQLX.YiYongShuJu);
            if (SQXXtemp != null)
            {
                Program.m_Current_SQXX = SQXXtemp;
                OpenEditor(EmShowType.PCXiuGai, SQXXtemp);
            }
        }

        /// <summary>
        /// Uses the same PuTongShenQing editor mode as blbiPTSQXX_ItemClick, but creates a
        /// ChuTiZhuanLi application.
        /// </summary>
        private void blbiPTSQ_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShenQingXX SQXXtemp = SQWJClass.CreateTempNewApply(Program.STORE_ROOT_PATH, EmSQLX.ChuTiZhuanLi);
            if (SQXXtemp != null)
            {
                Program.m_Current_SQXX = SQXXtemp;
                OpenEditor(EmShowType.PuTongShenQing, SQXXtemp);
            }
        }

        /// <summary>
        /// Also uses the PuTongShenQing editor mode, here with a WaiGuanShenQin application.
        /// </summary>
        private void blbiPTSQWG_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShenQingXX SQXXtemp = SQWJClass.CreateTempNewApply(Program.STORE_ROOT_PATH, EmSQLX.WaiGuanShenQin);
            if (SQXXtemp != null)
            {
                Program.m_Current_SQXX = SQXXtemp;
                OpenEditor(EmShowType.PuTongShenQing, SQXXtemp);
            }
        }
        #endregion
        #endregion

        #endregion

    }
}
