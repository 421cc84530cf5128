/*
 * Deletes the items chosen in the main tree list in one of three ways, picked by MainStatus:
 * application records with their volumes and files, process records with their volumes and files,
 * or notices. Each branch first collects its targets, either the checked nodes or the first
 * selected node depending on DeleteCheckItems, and then asks for a Yes/No confirmation. Records
 * are removed through the BLL service classes. Only when a service call does not return -1 is the
 * matching folder under Program.STORE_ROOT_PATH removed from disk, and folder errors are logged
 * rather than shown. Branches that reach their end set need_refresh_treelist and call
 * UpdateMainTreeListView(0, null, null), and the notice branch calls ShowNewTZSAmount first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BLL.Models;
using Model;
using TALSALIA.COMMON;
using System.IO;
using BLL;
using Utility;
using Utility.Controls;
using ImageHandle;
using System.IO.Compression;


namespace TALSALIA.COMMON
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Any MainStatus other than the listed ones does nothing. DeleteCheckItems true works on
        /// the checked nodes, and false works on the first node of the current selection. An empty
        /// target set, a No answer or certain failures cause an early return, and these returns
        /// skip the closing tree refresh.
        /// </summary>
        private void TreeList_DeleteItem(bool DeleteCheckItems)
        {
            #region 申请信息
            if (MainStatus == BLL.EmListViewShow.ShenQingXinXi)
            {
                // Deletion is refused while FindWindow finds a window with this exact class name
                // and title, which it reports as a non-zero handle.
                IntPtr hwndName = FindWindow("WindowsForms10.Window.8.app.0.202c666", "电子申请编辑器");
                if (hwndName != IntPtr.Zero)
                {
                    MessageBox.Show("请先关闭编辑器！", "提示");
                    return;
                }

                #region

                // This stays null when nothing is selected in single mode, and the null check
                // below turns that into a silent return.
                TreeListNode[] TreeNode = null;
                if (DeleteCheckItems)
                    TreeNode = GetSubRootCheckedNodes(tlvMain);
                else
                {
                    if (tlvMain.Selection.Count > 0)
                    {
                        TreeNode = new TreeListNode[1];
                        TreeNode[0] = this.tlvMain.Selection[0];
                    }
                }

                if (TreeNode == null)
                    return;

                int Count = TreeNode.Length;

                if (Count <= 0)
                    return;

                // The prompt comes before any tag is examined, so answering Yes can still delete
                // nothing if no node carries a usable tag.
                if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("确实要删除选中的案卷和文件吗？", "请确定", System.Windows.Forms.MessageBoxButtons.YesNo))
                {
                    return;
                }

                // Volumes and files are queued first and deleted in later passes, so the
                // protected-file check can reject the whole request before anything is removed.
                List<AnJuan> ajList = new List<AnJuan>();
                List<ShenQingWJ> wjList = new List<ShenQingWJ>();

                if (DeleteCheckItems)
                {
                    foreach (var t in TreeNode)
                    {
                        TreeListNode currentNode = t;      
                        TreeListNode parentNode = currentNode.ParentNode;
                        object SubMemberData = GetDataTag(currentNode.Tag);
                        // A node whose parent is fully checked stands for the parent's volume
                        // rather than for itself. Every Tag read here must be an ExtendTag,
                        // otherwise the StateTag access throws.
                        if (parentNode != null && GetCheckState((parentNode.Tag as ExtendTag).StateTag) == CheckState.Checked)
                        {
                            object ParentMemberData = GetDataTag(parentNode.Tag);

                            // The comparison is by exact type, so a subclass of ShenQingListFiles
                            // is skipped as well.
                            if (ParentMemberData == null || !ParentMemberData.GetType().Equals(typeof(ShenQingListFiles)))
                                continue;

                            ShenQingListFiles SQLM = (ShenQingListFiles)ParentMemberData;
                            if (SQLM == null)
                                continue;
                            AnJuan aj = SQLM.AJ;
                            // A missing volume ends the whole method here, before anything is
                            // deleted, not just the handling of this node.
                            if (aj == null)
                                return;
                            // RelatedSQXX is filled in because the deletion pass reads ShenQingLX
                            // from it to build the project folder path.
                            aj.RelatedSQXX = SQLM.SQXX;
                            // Several checked children under one checked parent all reach the same
                            // volume, and Contains keeps it in the list once when they yield an
                            // equal object.
                            if (!ajList.Contains(aj))
                                ajList.Add(aj);
                        }
                        else
                        {
                            // Otherwise the node itself must hold a ShenQingWJ. Top-level checked
                            // nodes also land here and are skipped unless they hold one.
                            if (SubMemberData == null || !SubMemberData.GetType().Equals(typeof(ShenQingWJ)))
                                continue;

                            ShenQingWJ wj = (ShenQingWJ)SubMemberData;
                            if (!wjList.Contains(wj))
                                wjList.Add(wj);
                        }
                    }
                }
                else
                {
                    // Single mode looks at one node only: a file tag queues that file, and any
                    // other tag falls through to the volume path below.
                    object MemberData = GetDataTag(TreeNode[0].Tag);
                    if (MemberData != null && MemberData.GetType().Equals(typeof(ShenQingWJ)))
                    {
                        ShenQingWJ wj = (ShenQingWJ)MemberData;
                        if (!wjList.Contains(wj))
                            wjList.Add(wj);
                    }
                    else
                    {
                        // Any non-file selection must be ShenQingListFiles with a volume, or
                        // nothing is deleted.
                        MemberData = GetDataTag(TreeNode[0].Tag);
                        ShenQingListFiles SQLM = MemberData as ShenQingListFiles;
                        if (SQLM == null || SQLM.AJ == null)
                            return;
                        AnJuan aj = SQLM.AJ;
                        aj.RelatedSQXX = SQLM.SQXX;
                        if (!ajList.Contains(aj))
                            ajList.Add(aj);
                    }

                }

                //删除申请文件
                foreach (ShenQingWJ item in wjList)
                {
                    ShenQingWJ wj = item;

                    // If any queued file's BIAOGEDM is in the protected list, the whole request is
                    // cancelled. Because this loop runs before the delete loop, no file or volume
                    // is removed in that case.
                    if (BLL.ConstClass.GetCanNotDeleteFileBGDMList().Contains(wj.BIAOGEDM))
                    {
                        MessageBox.Show(wj.WENJIANMC + "不能被删除,请重新操作!!", "提示");
                        return;
                    }
                }
                foreach (var item in wjList)
                {
                    ShenQingWJ wj = item;
                    // This is plain string concatenation, so STORE_ROOT_PATH or CUNCHULJ must
                    // supply the separator. The folder holding the file is removed, not only the
                    // file: for example, a stored path of a\b\f.xml removes the folder a\b under
                    // the root with all its contents.
                    string FileAbsolutePath = Program.STORE_ROOT_PATH + wj.CUNCHULJ;
                    string dirToDelete = Path.GetDirectoryName(FileAbsolutePath);//CUNCHULJ

                    // A result of -1 means the record was not deleted. The error is shown, that
                    // file's folder is left in place, and the loop moves on to the next file.
                    if (-1 == new ShenQingWJS().Delete(wj.WENJIANBH))
                    {
                        MessageBox.Show("删除申请文件" + wj.WENJIANMC + "出错!", "出错提示");
                    }
                    else
                    {
                        try
                        {
                            if (Directory.Exists(dirToDelete))
                                Directory.Delete(dirToDelete, true);
                        }
                        catch (Exception ex)
                        {
                            // Folder errors after a successful record delete are only logged, so
                            // the record is gone even if its files remain on disk.
                            LogHelper.UIError("操作失败-----------", ex);
                        }
                    }
                }
                //删除案卷
                foreach (AnJuan item in ajList)
                {
                    AnJuan aj = item;
                    // The volume record is deleted using both the application number and the
                    // volume number.
                    if (-1 == new ShenQingXXS().Delete(aj.SHENQINGBH, aj.ANJUANBH))
                    {
                        MessageBox.Show("删除案卷" + aj.ANJUANMC + "出错!",
                            "出错提示");
                    }
                    else
                    {
                        // Get_Project_FullPath must return a path ending in a separator, because
                        // the literal new\ is appended to it directly.
                        string dirToDelete = CommonHelper.Get_Project_FullPath(aj.RelatedSQXX.ShenQingLX, aj.SHENQINGBH.ToString()) + @"new\";
                        string projectDir = CommonHelper.Get_Project_FullPath(aj.RelatedSQXX.ShenQingLX, aj.SHENQINGBH.ToString());

                        try
                        {
                            // If the project folder's only subfolder is this volume's, the whole
                            // project folder is removed. Any loose
                            // files in it go too.
                            if (Directory.GetDirectories(projectDir).Length == 1 && Directory.Exists(dirToDelete))
                                Directory.Delete(projectDir, true);
                            // This removes only the new folder when the project folder has other
                            // subfolders. After the whole-project delete above, this check finds
                            // nothing.
                            if (Directory.Exists(dirToDelete))
                                Directory.Delete(dirToDelete, true);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.UIError("操作失败-----------", ex);
                        }
                    }
                }
                // This is reached after every queued item has been tried, including items whose
                // delete failed.
                need_refresh_treelist = true;
                UpdateMainTreeListView(0, null, null);
                #endregion
            }
            #endregion
            #region 流程信息
            else if (MainStatus == BLL.EmListViewShow.LiuChengXinXi)
            {
                IntPtr hwndName = FindWindow("WindowsForms10.Window.8.app.0.202c666", "电子申请编辑器");
                if (hwndName != IntPtr.Zero)
                {
                    MessageBox.Show("请先关闭编辑器！", "提示");
                    return;
                }

                #region
                // Single mode reads Selection[0] directly, so it expects at least one selected
                // node.
                if (!DeleteCheckItems)
                {
                    TreeListNode TreeNode = this.tlvMain.Selection[0];
                    if (TreeNode == null)
                        return;

                    // The confirmation comes before the tag is read, so a Yes on a node without
                    // data deletes nothing.
                    if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("确实要删除选中的项目吗？", "请确定", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        return;
                    }

                    object MemberData = GetDataTag(TreeNode.Tag);
                    if (MemberData == null)
                        return;

                    // The tag's exact type decides what is removed. ShenQingListFiles removes the
                    // application's volumes through DeleteAjBySqh along with its others folder,
                    // AnJuan removes one volume and its case folder, and ShenQingWJ removes one
                    // file and its folder. In this mode any failed record delete returns at once
                    // and skips the refresh.
                    if (MemberData.GetType().Equals(typeof(ShenQingListFiles)))//删除信息
                    {
                        ShenQingListFiles SQLM = (ShenQingListFiles)MemberData;
                        //删除文件
                        string dirToDelete = BLL.ConstClass.Get_Project_FullPath(Program.STORE_ROOT_PATH, SQLM.SQXX.ShenQingLX, SQLM.SQXX.ShenQingBH.ToString()) + "others";
                        if (-1 == new ShenQingXXS().DeleteAjBySqh(SQLM.SQXX.ShenQingBH))
                        {
                            MessageBox.Show("删除申请信息" + SQLM.SQXX.ZhuanLiMC + "出错!", "出错提示");
                            return;
                        }
                        try
                        {
                            if (Directory.Exists(dirToDelete))
                                Directory.Delete(dirToDelete, true);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.UIError("操作失败-----------", ex);
                        }
                    }
                    else if (MemberData.GetType().Equals(typeof(AnJuan)))//删除流程节点
                    {
                        AnJuan aj = (AnJuan)MemberData;
                        // The volume's parent node must hold a ShenQingListFiles, because its SQXX
                        // supplies the ShenQingLX needed for the case folder path.
                        MemberData = GetDataTag(TreeNode.ParentNode.Tag);
                        ShenQingListFiles SQLM = (ShenQingListFiles)MemberData;
                        //删除文件
                        string dirToDelete = BLL.ConstClass.Get_ZJWJ_Case_FullPath(Program.STORE_ROOT_PATH, SQLM.SQXX.ShenQingLX, aj.SHENQINGBH.ToString(), aj.ANJUANBH.ToString());
                        // This is the same two-key delete as in the application branch, whereas
                        // the batch path below deletes volumes by ANJUANBH alone through AnJuanS.
                        if (-1 == new ShenQingXXS().Delete(aj.SHENQINGBH, aj.ANJUANBH))
                        {
                            MessageBox.Show("删除案卷" + aj.ANJUANMC + "出错!", "出错提示");
                            return;
                        }
                        try
                        {
                            if (Directory.Exists(dirToDelete))
                                Directory.Delete(dirToDelete, true);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.UIError("操作失败-----------", ex);
                        }
                    }
                    else if (MemberData.GetType().Equals(typeof(ShenQingWJ)))//删除文件
                    {
                        ShenQingWJ wj = (ShenQingWJ)MemberData;
                        string FileAbsolutePath = Program.STORE_ROOT_PATH + wj.CUNCHULJ;
                        // As in the other file deletes, the folder containing the stored path is
                        // removed only after the record delete succeeds.
                        string dirToDelete = Path.GetDirectoryName(FileAbsolutePath);

                        if (-1 == new ShenQingWJS().Delete(wj.WENJIANBH))
                        {
                            MessageBox.Show("删除申请文件" + wj.WENJIANMC + "出错!", "出错提示");
                            return;
                        }
                        try
                        {
                            if (Directory.Exists(dirToDelete))
                                Directory.Delete(dirToDelete, true);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.UIError("操作失败-----------", ex);
                        }
                    }
                }
                else//批量删除
                {
                    // Batch mode reads check states itself over the top three levels of
                    // tlvMain.Nodes instead of calling GetSubRootCheckedNodes. A fully checked
                    // node is queued whole and its children are not visited, and only an
                    // Indeterminate node is opened up. As a result, each item is queued at its
                    // highest fully checked level, and unchecked nodes are ignored.
                    List<ShenQingXX> SqList = new List<ShenQingXX>();
                    List<AnJuan> AjList = new List<AnJuan>();
                    List<ShenQingWJ> WjList = new List<ShenQingWJ>();

                    foreach (TreeListNode item1 in tlvMain.Nodes)
                    {
                        CheckState state1 = GetCheckState((item1.Tag as ExtendTag).StateTag);
                        object MemberData1 = GetDataTag(item1.Tag);
                        // These are hard casts. Every top-level node must hold a
                        // ShenQingListFiles, every second-level node an AnJuan and every
                        // third-level node a ShenQingWJ, and every Tag must be an ExtendTag, or
                        // the walk throws.
                        ShenQingListFiles SQLM1 = (ShenQingListFiles)MemberData1;

                        if (state1 == System.Windows.Forms.CheckState.Checked)//获取申请信息
                        {
                            SqList.Add(SQLM1.SQXX);
                        }
                        else if (state1 == CheckState.Indeterminate)
                        {
                            foreach (TreeListNode item2 in item1.Nodes)//获取所有流程节点
                            {
                                CheckState state2 = GetCheckState((item2.Tag as ExtendTag).StateTag);
                                object MemberData2 = GetDataTag(item2.Tag);
                                AnJuan aj = (AnJuan)MemberData2;
                                // This is set on every volume visited, checked or not, because the
                                // volume deletion pass reads ShenQingLX from RelatedSQXX.
                                aj.RelatedSQXX = SQLM1.SQXX;

                                if (state2 == System.Windows.Forms.CheckState.Checked)
                                {
                                    AjList.Add(aj);
                                }
                                else if (state2 == CheckState.Indeterminate)
                                {
                                    foreach (TreeListNode item3 in item2.Nodes)//获取所有申请文件
                                    {
                                        CheckState state3 = GetCheckState((item3.Tag as ExtendTag).StateTag);
                                        object MemberData3 = GetDataTag(item3.Tag);
                                        ShenQingWJ wj = (ShenQingWJ)MemberData3;

                                        if (state3 == System.Windows.Forms.CheckState.Checked)
                                            WjList.Add(wj);
                                    }
                                }
                            }
                        }
                    }

                    //删除申请文件
                    foreach (ShenQingWJ item in WjList)
                    {
                        ShenQingWJ wj = item;

                        // Protected files cancel the request before the confirmation prompt and
                        // before any delete.
                        if (BLL.ConstClass.GetCanNotDeleteFileBGDMList().Contains(wj.BIAOGEDM))
                        {
                            MessageBox.Show(wj.WENJIANMC + "不能被删除,请重新操作!!", "提示");
                            return;
                        }
                    }
                    // The prompt appears only when something was queued. With nothing queued, the
                    // loops below do nothing and the tree is still refreshed.
                    if ((SqList.Count > 0 || AjList.Count > 0 || WjList.Count > 0)
                        && System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("确实要删除选中的项目吗？", "请确定", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        return;
                    }
                    // Deletion runs leaf first: files, then volumes, then applications. A failed
                    // record delete is reported and the loop moves on.
                    foreach (var item in WjList)
                    {
                        ShenQingWJ wj = item;
                        string FileAbsolutePath = Program.STORE_ROOT_PATH + wj.CUNCHULJ;
                        string dirToDelete = Path.GetDirectoryName(FileAbsolutePath);//CUNCHULJ

                        if (-1 == new ShenQingWJS().Delete(wj.WENJIANBH))
                        {
                            MessageBox.Show("删除申请文件" + wj.WENJIANMC + "出错!", "出错提示");
                        }
                        else
                        {
                            try
                            {
                                if (Directory.Exists(dirToDelete))
                                    Directory.Delete(dirToDelete, true);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.UIError("操作失败-----------", ex);
                            }
                        }
                    }
                    //删除案卷
                    foreach (AnJuan item in AjList)
                    {
                        AnJuan aj = item;
                        // Batch volumes are deleted through AnJuanS using the volume number only.
                        if (-1 == new AnJuanS().Delete(aj.ANJUANBH))
                        {
                            MessageBox.Show("删除案卷" + aj.ANJUANMC + "出错!",
                                "出错提示");
                        }
                        else
                        {
                            // Each volume's folder sits under others. For example, a project path
                            // P\ with ANJUANBH 12 gives P\others\12.
                            string dirToDelete = CommonHelper.Get_Project_FullPath(aj.RelatedSQXX.ShenQingLX, aj.SHENQINGBH.ToString()) + @"others\" + aj.ANJUANBH.ToString();
                            string othersDir = CommonHelper.Get_Project_FullPath(aj.RelatedSQXX.ShenQingLX, aj.SHENQINGBH.ToString()) + @"others\";

                            try
                            {
                                // If this volume's folder is the only subfolder of "others", the
                                // whole "others" folder is removed. The later
                                // Exists check then finds nothing to remove.
                                if (Directory.GetDirectories(othersDir).Length == 1 && Directory.Exists(dirToDelete))
                                    Directory.Delete(othersDir, true);
                                if (Directory.Exists(dirToDelete))
                                    Directory.Delete(dirToDelete, true);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.UIError("操作失败-----------", ex);
                            }
                        }
                    }
                    //删除申请信息
                    foreach (ShenQingXX item in SqList)
                    {
                        // A whole application loses its others folder after DeleteAjBySqh
                        // succeeds, but the project folder itself is kept.
                        string dirToDelete = BLL.ConstClass.Get_Project_FullPath(Program.STORE_ROOT_PATH, item.ShenQingLX, item.ShenQingBH.ToString()) + "others";
                        if (-1 == new ShenQingXXS().DeleteAjBySqh(item.ShenQingBH))
                        {
                            MessageBox.Show("删除申请信息" + item.ZhuanLiMC + "出错!", "出错提示");
                        }
                        else
                        {
                            try
                            {
                                if (Directory.Exists(dirToDelete))
                                    Directory.Delete(dirToDelete, true);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.UIError("操作失败-----------", ex);
                            }
                        }
                    }
                }
                // This runs after both single and batch modes, unless single mode returned early
                // on a failure.
                need_refresh_treelist = true;
                UpdateMainTreeListView(0, null, null);
                #endregion
            }
            #endregion

            #region 通知书信息
            else if (MainStatus == BLL.EmListViewShow.TongzhishuXinxi ||
                MainStatus == BLL.EmListViewShow.TongzhishuLiebiao ||
                MainStatus == BLL.EmListViewShow.TongzhishuBJNR)
            {
                // The notice branch has no editor-window check. Target collection and confirmation
                // follow the same pattern as the application branch.
                TreeListNode[] TreeNode = null;
                if (DeleteCheckItems)
                    TreeNode = GetSubRootCheckedNodes(tlvMain);
                else
                {
                    if (tlvMain.Selection.Count > 0)
                    {
                        TreeNode = new TreeListNode[1];
                        TreeNode[0] = this.tlvMain.Selection[0];
                    }
                }

                if (TreeNode == null)
                    return;

                int Count = TreeNode.Length;

                if (Count <= 0)
                    return;

                if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("确实要删除选中的通知书吗？", "请确定", System.Windows.Forms.MessageBoxButtons.YesNo))
                {
                    return;
                }

                foreach (TreeListNode t in TreeNode)
                {
                    TreeListNode currentNode = t;
                    object input2db = GetDataTag(currentNode.Tag);
                    TongZhiShu tzs = null;
                    // Nodes whose tag is not exactly a TongZhiShu are skipped.
                    if (input2db != null &&
                        input2db.GetType().Equals(typeof(TongZhiShu)))
                        tzs = (TongZhiShu)input2db;

                    if (tzs == null)
                        continue;

                    // There are two delete paths. Outside TongzhishuBJNR only
                    // DeleteTongZhiShuFirst runs and no folder is touched. In TongzhishuBJNR the
                    // notice folder is removed first, and then DeleteTongZhiShuSecond runs.
                    if (MainStatus != BLL.EmListViewShow.TongzhishuBJNR)
                    {
                        // A -1 result ends the whole method. Later notices stay in place and the
                        // count update and refresh are skipped, while notices already processed
                        // stay deleted.
                        if (-1 == new TongZhiShuS().DeleteTongZhiShuFirst(tzs.TONGZHISBH))
                        {
                            System.Windows.Forms.MessageBox.Show("数据库删除内容出错", "出错提示");
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            // The folder path is the root, the notice base path, TONGZHISBH and a
                            // trailing separator, joined as plain strings.
                            string DirPath = Program.STORE_ROOT_PATH + ConstClass.Get_Notice_Base_Path() + tzs.TONGZHISBH + @"\";
                            // A missing folder is skipped. Other errors are caught and then
                            // stop the loop, and that notice and all later notices keep their
                            // records.
                            if (Directory.Exists(DirPath))
                                Directory.Delete(DirPath, true);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.UIError("", ex);
                            return;
                        }

                        if (-1 == new TongZhiShuS().DeleteTongZhiShuSecond(tzs.TONGZHISBH))
                        {
                            System.Windows.Forms.MessageBox.Show("数据库删除内容出错", "出错提示");
                            return;
                        }
                    }
                }
                // This is reached only if every notice went through, and the new-notice count is
                // updated before the tree is refreshed.
                ShowNewTZSAmount();
                need_refresh_treelist = true;
                UpdateMainTreeListView(0, null, null);
            }
            #endregion
        }
    }
}
