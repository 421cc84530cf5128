/*
 * Carries out the main form's tree-view actions. These are deleting checked cases, volumes, file
 * records and notices, printing notice images, editing a case or volume internal number, showing
 * fee estimates and gathering checked file records. Each action reads tlvMain, and most branch on
 * MainStatus to decide which tree level to read and which data types to expect in node tags. Tags
 * are unwrapped through GetDataTag and check states are read through GetCheckState. In some views
 * deletions remove folders under the case storage paths, and in all of them they call
 * business-layer deletes; when no early return intervenes they then set need_refresh_treelist and
 * call UpdateMainTreeListView. Printing shares two form fields: PrintTZS loads each image into
 * Image_ForPrint before calling Print, so that printDocument_PrintPage can draw it, and it keeps
 * the accepted PrintDialog in Image_ShowedPrintDg so later images reuse it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using BLL;
using BLL.Models;
using Model;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Utility;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using TALSALIA.MID;

namespace TALSALIA.COMMON
{
    partial class frmMain
    {
        #region 文件删除处理

        /// <summary>
        /// Deletes the checked items in the tree from disk and database, with rules that depend on
        /// which view MainStatus selects. The dialog appears only when something is selected, but
        /// what gets deleted comes from check states, not from the selection.
        /// </summary>
        private void TreeList_DeleteItem()
        {
            if (tlvMain.Selection.Count > 0)
            {
                // Only the first selected node is read. Its tag objects are replaced inside each
                // loop below before they are used, and only the ShenQingJuanFiles view tests this
                // node itself.
                TreeListNode oNode = tlvMain.Selection[0];
                if (oNode != null)
                {
                    string strCaption = oNode.GetDisplayText(0);

                    object oRootObj = GetDataTag(oNode.Tag); ;
                    object oSubRootObj = null;
                    if (oNode.ParentNode != null)
                        oSubRootObj = GetDataTag(oNode.ParentNode.Tag);
                    else
                        oSubRootObj = null;

                    // Both business objects are created once and reused by whichever branch runs.
                    // SQWJS handles the per-file record deletes, and SQS handles the case and
                    // volume deletes through Delete, DeleteFirst or DeleteSecond.
                    ShenQingWJS SQWJS = new ShenQingWJS();
                    ShenQingXXS SQS = new ShenQingXXS();

                    // These are left unassigned here because every branch fills them from node
                    // tags before using them.
                    ShenQingListFiles SQListFiles;
                    ShenQingXX SQXX;
                    ShenQingWJ SQWJ;
                    AnJuan AJ;
                    TreeListNode[] NeedHandleNodes;
                    int iTotalSelectHost;
                    // MainStatus, the view the form is currently showing, picks the tree level to
                    // read and the delete calls to make. A view that is not listed matches no
                    // case, so nothing happens.
                    switch (MainStatus)
                    {
                        #region 申请卷迹象物管理
                        // In this view the roots are cases (ShenQingListFiles) and their children
                        // are file records (ShenQingWJ), as the type checks below expect.
                        case EmListViewShow.ShenQingJuanMat:
                            // Counting checked nodes at the second level is only the gate for the
                            // prompt; the loop below walks every root node's check state instead.
                            NeedHandleNodes = GetSubRootCheckedNodes(tlvMain);
                            iTotalSelectHost = NeedHandleNodes.Length;
                            // When no second-level node is checked, the branch ends with no
                            // prompt, no change and no tree refresh.
                            if (iTotalSelectHost <= 0)
                                break;
                            // Answering No leaves the branch before any folder or database change
                            // and skips the refresh.
                            if (DialogResult.No == MessageBox.Show("确实要删除选中文件吗？", "请确定", MessageBoxButtons.YesNo))
                                break;
                            //删除依赖所选择根文件的后代文件（申请件卷）
                            foreach (TreeListNode oChildNode in tlvMain.Nodes)
                            {
                                #region 根文件处理
                                // A root node whose state is Checked is deleted as a whole case;
                                // Indeterminate means only some children are checked and those are
                                // handled one by one.
                                CheckState childNodeAllCheckState = GetCheckState((oChildNode.Tag as ExtendTag).StateTag);
                                if (childNodeAllCheckState == CheckState.Checked)
                                {
                                    // oRootObj is reused as scratch for each root's tag, so the
                                    // value read earlier from the selected node is overwritten
                                    // here.
                                    oRootObj = GetDataTag(oChildNode.Tag);
                                    // The test compares exact runtime types rather than using
                                    // "is", so a root whose tag is any other type is skipped
                                    // without a message.
                                    if (oRootObj != null && oRootObj.GetType() == typeof(ShenQingListFiles))
                                    {
                                        SQListFiles = (ShenQingListFiles)oRootObj;
                                        #region 选中状态判定
                                        if (SQListFiles == null)
                                            return;
                                        // SQXX carries the case type and case number that build
                                        // the storage paths and identify the case against the one
                                        // open in the editor.
                                        SQXX = SQListFiles.SQXX;
                                        // A missing case record returns from the whole method.
                                        // Roots after this one are not processed and the tree is
                                        // not refreshed.
                                        if (SQXX == null)
                                            return;
                                        // A case that is open in the editor stops the whole
                                        // operation, and cases already processed earlier in the
                                        // loop stay deleted.
                                        if (Program.m_Current_SQXX != null && SQXX.ShenQingBH == Program.m_Current_SQXX.ShenQingBH)
                                        {
                                            MessageBox.Show("已打开编辑器编辑", "提示");
                                            return;
                                        }
                                        #endregion
                                        // Both paths start from the same case folder. For example,
                                        // if Get_Project_FullPath gives C\, then strFilePath is
                                        // C\new\ and strParentDirectroy is C\.
                                        string strFilePath = CommonHelper.Get_Project_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString()) + "new\\";
                                        string strParentDirectroy = CommonHelper.Get_Project_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString());
                                        //删除目录
                                        try
                                        {
                                            // Deletes the whole case folder when it has exactly
                                            // one subfolder, so a case with several subfolders
                                            // keeps its root and only the "new" folder below is
                                            // removed.
                                            if (Directory.GetDirectories(strParentDirectroy).Length == 1)//父目录下：只有一个连接档案文件夹
                                                Directory.Delete(strParentDirectroy, true);
                                            // When the parent folder was already deleted this
                                            // check is false, so the second delete never throws on
                                            // a missing path.
                                            if (Directory.Exists(strFilePath))
                                                Directory.Delete(strFilePath, true);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed disk delete is only logged; the database
                                            // delete below still runs, so disk and database can
                                            // drift apart.
                                            LogHelper.UIError("操作失败-----------", ex);
                                        }
                                        //删除主件
                                        if (-1 == SQS.Delete(SQXX.ShenQingBH, SQListFiles.AJ.ANJUANBH))     //申请件与卷因为存在一对多关系：当根文件删除时：后代文件只删除根文件对应的
                                        {
                                            // In this view a failed case delete only shows the
                                            // message. The loop goes on to the Indeterminate test,
                                            // which is false for a Checked root, and then to the
                                            // next root.
                                            MessageBox.Show("数据库删除内容出错", "出错提示");
                                        }
                                    }
                                } 
                                #endregion
                                #region 子文件处理
                                // Only a partly checked root reaches the per-file handling. A
                                // fully checked root was handled above, and an unchecked root
                                // matches neither test and is skipped.
                                if (childNodeAllCheckState == CheckState.Indeterminate)
                                {
                                    // Only direct children of the root are visited, and each of
                                    // them is expected to be a file record.
                                    foreach (TreeListNode subNode in oChildNode.Nodes)
                                    {
                                        CheckState subNodeCheckState = GetCheckState((subNode.Tag as ExtendTag).StateTag);
                                        if (subNodeCheckState == CheckState.Checked)
                                        {
                                            oRootObj = GetDataTag(subNode.Tag);
                                            if (oRootObj != null && oRootObj.GetType() == typeof(ShenQingWJ))
                                            {

                                                // The parent found here is the root being iterated,
                                                // read again through ParentNode so that its case
                                                // object can be unwrapped.
                                                if (subNode.ParentNode != null)
                                                    oSubRootObj = GetDataTag((subNode.ParentNode).Tag);
                                                else
                                                    oSubRootObj = null;
                                                SQWJ = (ShenQingWJ)oRootObj;
                                                #region 选中状态判定
                                                if (SQWJ == null)
                                                    return;
                                                // Without a parent case the file's folder and record
                                                // cannot be found, so the whole method returns
                                                // without a refresh.
                                                if (oSubRootObj == null)
                                                    return;
                                                // This is a direct cast, so a parent tag of another
                                                // type throws InvalidCastException instead of being
                                                // skipped.
                                                SQListFiles = (ShenQingListFiles)oSubRootObj;
                                                SQXX = SQListFiles.SQXX;
                                                if (SQXX == null)
                                                    return;
                                                // The open-editor check is repeated for each file,
                                                // because files of the edited case must also stay
                                                // untouched.
                                                if (Program.m_Current_SQXX != null && SQXX.ShenQingBH == Program.m_Current_SQXX.ShenQingBH)
                                                {
                                                    MessageBox.Show("已打开编辑器编辑", "提示");
                                                    return;
                                                }

                                                #endregion

                                                // The protected list is matched against the record's
                                                // stored file name, not against the caption shown in
                                                // the tree.
                                                string strSysOriginalName = SQWJ.WENJIANMC;
                                                // Files whose names are on the protected list end
                                                // the whole operation at the first hit, not just
                                                // this file.
                                                List<string> list = ConstClass.GetCanNotDeleteFileWJMCList();
                                                // List.Contains compares whole strings with default,
                                                // case-sensitive equality, so a name has to match an
                                                // entry exactly to be protected.
                                                if (list.Contains(strSysOriginalName))
                                                {
                                                    MessageBox.Show(strSysOriginalName + "不能被删除", "提示");
                                                    return;
                                                }
                                                
                                                //删除目录
                                                string strInnerAbsolutePath = CommonHelper.Get_XSQ_Case_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString()) + SQWJ.BIAOGEDM + "\\";
                                                // Each file record has its own folder, named after
                                                // its form code BIAOGEDM, under the case folder that
                                                // Get_XSQ_Case_FullPath gives. That folder and
                                                // everything in it are removed only if it exists.
                                                try
                                                {
                                                    if (Directory.Exists(strInnerAbsolutePath))
                                                        Directory.Delete(strInnerAbsolutePath, true);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // A failed folder delete is only logged, and the
                                                    // record delete below still runs for this file.
                                                    LogHelper.UIError("操作失败-----------", ex);
                                                }

                                                //删除主件
                                                AJ = SQListFiles.AJ;
                                                // Deletes the file record for this volume only,
                                                // keyed by form code and volume number.
                                                if (-1 == SQWJS.Delete(SQWJ.BIAOGEDM, AJ.ANJUANBH))     //申请件与卷因为存在一对多关系：当根文件删除时：后代文件只删除根文件对应的
                                                {
                                                    // A failed file-record delete returns at once. Later
                                                    // files in this root and all later roots stay as
                                                    // they are, and the tree is not refreshed.
                                                    MessageBox.Show("数据库删除内容出错", "出错提示");
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            // The tree is refreshed after any outcome that reaches here, even when
                            // some items failed.
                            need_refresh_treelist = true;
                            // In every branch the refresh flag is set just before this call, and
                            // both steps are skipped by any early return above.
                            UpdateMainTreeListView(0, null, null); //这样处理后会停留在申请件界面更新页面
                            break;
#endregion
                        #region 审批检验鉴定文件管理
                        // In this view the tree has three levels: case (ShenQingListFiles), volume
                        // (AnJuan) and file (ShenQingWJ), as the casts below expect.
                        case EmListViewShow.ShenQingJuanFiles:
                            // Returns without asking when the selected node is unchecked; other
                            // checked nodes elsewhere in the tree are then left alone.
                            CheckState checkState= GetCheckState((oNode.Tag as ExtendTag).StateTag);
                            if (checkState == CheckState.Unchecked)
                                return;
                            // This prompt is reached only when the selected node is checked or
                            // partly checked.
                            if (DialogResult.No == MessageBox.Show("确实要删除选中文件吗？", "请确定", MessageBoxButtons.YesNo))
                                break;
                            //删除依赖所选择根文件的后代文件（申请件卷）
                            foreach (TreeListNode oChildNode in tlvMain.Nodes)
                            {
                                #region 根文件处理
                                CheckState childNodeAllCheckState = GetCheckState((oChildNode.Tag as ExtendTag).StateTag);
                                // For a fully checked case, the volume folder under "others" is
                                // removed, then the case-and-volume record. Unlike the
                                // volume-materials view, a failed database delete here returns.
                                if (childNodeAllCheckState == CheckState.Checked)
                                {
                                    oRootObj = GetDataTag(oChildNode.Tag);
                                    if (oRootObj != null && oRootObj.GetType() == typeof(ShenQingListFiles))
                                    {
                                        SQListFiles = (ShenQingListFiles)oRootObj;
                                        #region 选中状态判定
                                        if (SQListFiles == null)
                                            return;
                                        SQXX = SQListFiles.SQXX;
                                        if (SQXX == null)
                                            return;
                                        if (Program.m_Current_SQXX != null && SQXX.ShenQingBH == Program.m_Current_SQXX.ShenQingBH)
                                        {
                                            MessageBox.Show("已打开编辑器编辑", "提示");
                                            return;
                                        }
                                        #endregion
                                        // Each volume has its own folder under "others"; the whole
                                        // "others" folder is deleted when it holds just one
                                        // subfolder.
                                        string strFilePath = CommonHelper.Get_Project_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString()) + "others\\"
                                            + SQListFiles.AJ.ANJUANBH.ToString();
                                        // For example, with case folder C\ and volume 5,
                                        // strParentDirectroy is C\others\ and strFilePath is
                                        // C\others\5, which has no trailing separator.
                                        string strParentDirectroy = CommonHelper.Get_Project_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString())+"others\\";
                                        //删除目录
                                        try
                                        {
                                            // GetDirectories throws DirectoryNotFoundException
                                            // when the others folder is missing. The catch logs
                                            // it, the inner delete is skipped, and the database
                                            // delete still runs.
                                            if (Directory.GetDirectories(strParentDirectroy).Length == 1)//父目录下：只有一个连接档案文件夹
                                                Directory.Delete(strParentDirectroy, true);
                                            if (Directory.Exists(strFilePath))
                                                Directory.Delete(strFilePath, true);
                                        }
                                        catch (Exception ex)
                                        {
                                            LogHelper.UIError("操作失败-----------", ex);
                                        }
                                        //删除主件
                                        if (-1 == SQS.Delete(SQXX.ShenQingBH, SQListFiles.AJ.ANJUANBH))     //申请件与卷因为存在一对多关系：当根文件删除时：后代文件只删除根文件对应的
                                        {
                                            // A failed case delete returns, so later roots are not
                                            // processed and the tree is not refreshed.
                                            MessageBox.Show("数据库删除内容出错", "出错提示");
                                            return;
                                        }
                                    }
                                }
                                #endregion
                                #region 子文件处理
                                // A partly checked case is walked volume by volume. Each volume is
                                // either checked as a whole or partly checked down to its files.
                                if (childNodeAllCheckState == CheckState.Indeterminate)
                                {
                                    foreach (TreeListNode subNode in oChildNode.Nodes)
                                    {
                                        CheckState subNodeCheckState = GetCheckState((subNode.Tag as ExtendTag).StateTag);
                                        // A fully checked volume has its own folder and its volume
                                        // record removed through DeleteFirst.
                                        if (subNodeCheckState == CheckState.Checked)
                                        {
                                            oRootObj = GetDataTag(subNode.Tag);
                                            // Here the second-level node is a volume (AnJuan), so
                                            // the parent is the case list entry.
                                            if (subNode.ParentNode != null)
                                                oSubRootObj = GetDataTag((subNode.ParentNode).Tag);
                                            else
                                                oSubRootObj = null;
                                            
                                            // The casts run before the null checks, so a tag of
                                            // another type throws InvalidCastException rather than
                                            // returning.
                                            SQListFiles = (ShenQingListFiles)oSubRootObj;
                                            AJ = (AnJuan)oRootObj;
                                            // The case record is read from the case list entry
                                            // above this volume.
                                            SQXX = SQListFiles.SQXX;
                                            #region 选中状态判定
                                            if (SQXX == null)
                                                return;
                                            if (SQListFiles == null)
                                                return;
                                            if (AJ == null)
                                                return;
                                            // A volume of the case open in the editor stops the
                                            // whole method, and the volumes handled before it stay
                                            // deleted.
                                            if (Program.m_Current_SQXX != null && SQXX.ShenQingBH == Program.m_Current_SQXX.ShenQingBH)
                                            {
                                                MessageBox.Show("已打开编辑器编辑", "提示");
                                                return;
                                            }
                                            #endregion

                                            //删除目录
                                            string strInnerAbsolutePath = CommonHelper.Get_ZJWJ_Case_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString(), AJ.ANJUANBH.ToString()) + "\\";
                                            // The volume folder comes from Get_ZJWJ_Case_FullPath
                                            // for this case and volume number, with a separator
                                            // added at the end.
                                            try
                                            {
                                               
                                                // With no existence check, a missing folder throws
                                                // and only gets logged.
                                                Directory.Delete(strInnerAbsolutePath, true);
                                                
                                            }
                                            catch (Exception ex)
                                            {
                                                LogHelper.UIError("操作失败-----------", ex);
                                            }

                                            //删除主件
                                            if (-1 == SQS.DeleteFirst(AJ.ANJUANBH))     //申请件与卷因为存在一对多关系：当所有的卷全部移除时：申请件文件记录也一并移除
                                            {
                                                // A failed volume delete returns, which leaves later
                                                // volumes and cases untouched and skips the refresh.
                                                MessageBox.Show("数据库删除内容出错", "出错提示");
                                                return;
                                            }
                                        }

                                        #region 处理鉴定文书
                                        // A volume with some of its files checked is walked one
                                        // level deeper, down to the individual files.
                                        if (subNodeCheckState == CheckState.Indeterminate)
                                        {
                                            // Only direct children of the volume are visited, and
                                            // each is expected to be a file record.
                                            foreach (TreeListNode ssubNode in subNode.Nodes)
                                            {
                                                CheckState ssubCheckState = GetCheckState((ssubNode.Tag as ExtendTag).StateTag);
                                                if (ssubCheckState == CheckState.Checked)
                                                {
                                                    // The file's own tag supplies the ShenQingWJ record,
                                                    // and its parent supplies the volume.
                                                    oRootObj = GetDataTag(ssubNode.Tag);
                                                    if (subNode.ParentNode != null)
                                                        oSubRootObj = GetDataTag((ssubNode.ParentNode).Tag);
                                                    else
                                                        oSubRootObj = null;
                                                    // This is a direct cast, so a checked third-level
                                                    // node whose tag is not a file record throws here.
                                                    SQWJ = (ShenQingWJ)oRootObj;
                                                    #region 选中状态判定
                                                    if (SQWJ == null)
                                                        return;
                                                    object oGrandRootObj = null;
                                                    // The case object sits two levels above the file:
                                                    // file, then volume, then case.
                                                    if (ssubNode.ParentNode.ParentNode != null)
                                                        oGrandRootObj = GetDataTag((ssubNode.ParentNode.ParentNode).Tag);
                                                    if (oGrandRootObj == null)
                                                        return;
                                                    // The grandparent tag is cast directly to the case
                                                    // list entry, and the parent tag is cast to the
                                                    // volume.
                                                    SQListFiles = (ShenQingListFiles)oGrandRootObj;
                                                    AJ = (AnJuan)oSubRootObj;
                                                    SQXX = SQListFiles.SQXX;
                                                    #region 选中状态判定
                                                    if (SQXX == null)
                                                        return;
                                                    if (Program.m_Current_SQXX != null && SQXX.ShenQingBH == Program.m_Current_SQXX.ShenQingBH)
                                                    {
                                                        MessageBox.Show("已打开编辑器编辑", "提示");
                                                        return;
                                                    }
                                                    #endregion

                                                    string strSysOriginalName = SQWJ.WENJIANMC;
                                                    // The protected list is fetched again for each
                                                    // checked file, and a match ends the whole method
                                                    // before any delete of that file.
                                                    List<string> list = ConstClass.GetCanNotDeleteFileWJMCList();
                                                    if (list.Contains(strSysOriginalName))
                                                    {
                                                        MessageBox.Show(strSysOriginalName + "不能被删除", "提示");
                                                        return;
                                                    }
                                                    #endregion

                                                    //删除目录
                                                    string strInnerAbsolutePath = CommonHelper.Get_ZJWJ_Case_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString(), AJ.ANJUANBH.ToString()) + SQWJ.BIAOGEDM + "\\";
                                                    // The file's folder is the volume path with the form
                                                    // code appended. It is deleted without an existence
                                                    // check, so a missing folder is only logged and the
                                                    // record delete still runs.
                                                    try
                                                    {
                                                        
                                                        Directory.Delete(strInnerAbsolutePath, true);
                                                        
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LogHelper.UIError("操作失败-----------", ex);
                                                    }
                                                    //删除主件
                                                    AJ = (AnJuan)oSubRootObj;
                                                    // The delete is keyed by form code and volume
                                                    // number, so the same form held in other volumes of
                                                    // the same case stays.
                                                    if (-1 == SQWJS.Delete(SQWJ.BIAOGEDM, AJ.ANJUANBH))     //申请件与卷因为存在一对多关系：当根文件删除时：后代文件只删除根文件对应的
                                                    {
                                                        MessageBox.Show("数据库删除内容出错", "出错提示");
                                                        // A failed file-record delete ends the method
                                                        // without refreshing the tree.
                                                        return;
                                                        
                                                    }
                                                } 

                                            }
                                        
                                        }
                                        #endregion
                                    }
                                }
                                
                                #endregion
                            }
                            // The refresh runs only if every nested loop above finished without
                            // returning.
                            need_refresh_treelist = true;
                            UpdateMainTreeListView(0, null, null); //这样处理后会停留在申请件界面更新页面
                            break;
                        #endregion
                        #region 审批精算卷管理
                        // These three views list volumes at the second level under their case.
                        // Only database records are removed here, one checked volume at a time.
                        case EmListViewShow.ShenQingJuan:
                        case EmListViewShow.JianYanJuan:
                        case EmListViewShow.JianDingJuan:
                            NeedHandleNodes = GetSubRootCheckedNodes(tlvMain);
                            iTotalSelectHost = NeedHandleNodes.Length;
                            if (iTotalSelectHost <= 0)
                                break;
                            // Declining leaves the branch without changes or a refresh.
                            if (DialogResult.No == MessageBox.Show("确实要删除该文件吗？", "请确定", MessageBoxButtons.YesNo))
                                break;
                            // The type checks skip nodes that are not volumes under a case, so
                            // mixed selections are filtered out without an error.
                            foreach (TreeListNode currentNode in NeedHandleNodes)
                            {
                                // Checked nodes whose tag is not exactly AnJuan are skipped, so
                                // checked case rows do not stop the loop.
                                oRootObj = GetDataTag(currentNode.Tag);
                                if (oRootObj == null || oRootObj.GetType() != typeof(AnJuan))
                                    continue;

                                // ParentNode is dereferenced without a check, so every node that
                                // GetSubRootCheckedNodes returns must have a parent.
                                oSubRootObj = GetDataTag(currentNode.ParentNode.Tag);
                                if (oSubRootObj == null || oSubRootObj.GetType() != typeof(ShenQingListFiles))
                                    continue;

                                SQListFiles = (ShenQingListFiles)oSubRootObj;
                                AJ = (AnJuan)oRootObj;
                                if (SQListFiles == null)
                                    return;
                                if (AJ == null)
                                    return;
                                
                                #region 更新数据库
                                // Only the database is updated in these views; no folders are
                                // touched.
                                if (-1 == SQS.DeleteFirst(AJ.ANJUANBH))     //申请件与卷因为存在一对多关系：当所有的卷全部移除时：申请件文件记录也一并移除
                                {
                                    MessageBox.Show("数据库删除内容出错", "出错提示");
                                    // A failed delete shows a message and moves on to the next
                                    // volume instead of stopping.
                                    continue;
                                }
                                #endregion
                            }
                            // A failed delete does not prevent the refresh, because failures in
                            // this branch only continue the loop.
                            need_refresh_treelist = true;
                            UpdateMainTreeListView(0, null, null); //这样处理后会停留在申请件界面更新页面
                            break;
                        #endregion
                        #region 申请件管理
                        case EmListViewShow.ShenQingJian:
                        case EmListViewShow.JianDingJuanWJ:
                        case EmListViewShow.JianYanJuanWJ:
                            // These views work on root nodes, each a case list entry; deletion
                            // goes through that entry's current volume.
                            NeedHandleNodes = GetRootCheckedNodes(tlvMain);
                            // Each checked root stands for one case, and the delete is keyed by
                            // the volume number of that case's AJ.
                            iTotalSelectHost = NeedHandleNodes.Length;
                            if (iTotalSelectHost <= 0)
                                break;
                            if (DialogResult.No == MessageBox.Show("确实要删除该文件吗？", "请确定", MessageBoxButtons.YesNo))
                                break;
                            foreach (TreeListNode currentNode in NeedHandleNodes)
                            {
                                oRootObj = GetDataTag(currentNode.Tag);
                                // Checked roots that are not exactly ShenQingListFiles are passed
                                // over without a message.
                                if (oRootObj == null || oRootObj.GetType() != typeof(ShenQingListFiles))
                                    continue;
                                SQListFiles = (ShenQingListFiles)oRootObj;
                                #region 选中状态判定
                                if (SQListFiles == null)
                                    return;
                                // A case entry without a case record returns, ending the whole
                                // method before the refresh.
                                SQXX = SQListFiles.SQXX;
                                if (SQXX == null)
                                    return;
                                #endregion

                                //删除主件
                                if (-1 == SQS.DeleteFirst(SQListFiles.AJ.ANJUANBH))
                                {
                                    // A failed delete shows a message and moves on to the next
                                    // checked case.
                                    MessageBox.Show("数据库删除内容出错", "出错提示");
                                    continue;
                                }
                            }
                            need_refresh_treelist = true;
                            UpdateMainTreeListView(0, null, null); //这样处理后会停留在申请件界面更新页面
                            break;
                        #endregion
                        #region 刑事申请管理
                        // In this view both the case folders and the records are removed for each
                        // checked root, and the record delete goes through DeleteSecond rather
                        // than DeleteFirst.
                        case EmListViewShow.XingShiShenQing:
                            NeedHandleNodes = GetRootCheckedNodes(tlvMain);
                            iTotalSelectHost = NeedHandleNodes.Length;
                            if (iTotalSelectHost <= 0)
                                break;
                            if (DialogResult.No == MessageBox.Show("确实要删除该文件吗？", "请确定", MessageBoxButtons.YesNo))
                                break;
                            foreach (TreeListNode currentNode in NeedHandleNodes)
                            {
                                oRootObj = GetDataTag(currentNode.Tag);
                                if (oRootObj == null || oRootObj.GetType() != typeof(ShenQingListFiles))
                                    continue;
                                SQListFiles = (ShenQingListFiles)oRootObj;
                                #region 选中状态判定
                                if (SQListFiles == null)
                                    return;
                                SQXX = SQListFiles.SQXX;
                                // A missing case record returns from the whole method, which
                                // leaves later roots and the refresh undone.
                                if (SQXX == null)
                                    return;

                                // Same folder rule as the volume-management view: the root goes
                                // when it has one subfolder, otherwise only "new".
                                string strFilePath = CommonHelper.Get_Project_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString()) + "new\\";
                                string strParentDirectroy = CommonHelper.Get_Project_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString());
                                //删除目录
                                try
                                {
                                    // When the case folder holds a single subfolder, the case
                                    // folder is removed first and the Exists check then skips the
                                    // "new" folder.
                                    if (Directory.GetDirectories(strParentDirectroy).Length == 1)//父目录下：只有一个连接档案文件夹
                                        Directory.Delete(strParentDirectroy, true);
                                    if (Directory.Exists(strFilePath))
                                        Directory.Delete(strFilePath, true);
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.UIError("操作失败-----------", ex);
                                }

                                //删除主件
                                if (-1 == SQS.DeleteSecond(SQListFiles.AJ.ANJUANBH))     //根据最后一个卷的档案编号删除申请件相关记录
                                {
                                    // Database failures are reported one by one while the
                                    // remaining cases are still processed.
                                    MessageBox.Show("数据库删除内容出错", "出错提示");
                                    continue;
                                }
                                #endregion
                            }
                            need_refresh_treelist = true;
                            UpdateMainTreeListView(0, null, null); //这样处理后会停留在申请件界面更新页面
                            break;
                        #endregion
                        
                        #region 刑事申请卷管理
                        // In this view the second-level volumes are removed with their own folder
                        // and their records through DeleteSecond.
                        case EmListViewShow.XingShiShenQingJuan:
                            NeedHandleNodes = GetSubRootCheckedNodes(tlvMain);
                            iTotalSelectHost = NeedHandleNodes.Length;
                            if (iTotalSelectHost <= 0)
                                break;
                            if (DialogResult.No == MessageBox.Show("确实要删除该文件吗？", "请确定", MessageBoxButtons.YesNo))
                                break;
                            foreach (TreeListNode currentNode in NeedHandleNodes)
                            {
                                oRootObj = GetDataTag(currentNode.Tag);
                                if (oRootObj == null || oRootObj.GetType() != typeof(AnJuan))
                                    continue;



                                // The parent must be the case list entry, otherwise the volume is
                                // skipped without a message.
                                oSubRootObj = GetDataTag(currentNode.ParentNode.Tag);
                                if (oSubRootObj == null || oSubRootObj.GetType() != typeof(ShenQingListFiles))
                                    continue;
                                SQListFiles = (ShenQingListFiles)oSubRootObj;
                                AJ = (AnJuan)oRootObj;
                                #region 选中状态判定
                                if (SQListFiles == null)
                                    return;
                                if (AJ == null)
                                    return;
                                SQXX = SQListFiles.SQXX;
                                // A missing case record returns before any folder or record of
                                // this volume is touched.
                                if (SQXX == null)
                                    return;

                                //删除目录
                                string strInnerAbsolutePath = CommonHelper.Get_ZJWJ_Case_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString(), AJ.ANJUANBH.ToString());
                                // The parent here is the folder that directly holds the volume
                                // folder.
                                string strParentDirectroy = CommonHelper.Get_Project_FullPath(SQXX.ShenQingLX, SQXX.ShenQingBH.ToString()) + @"others\";
                                // For example, if others\ holds only subfolder 7, then all of
                                // others\ is removed and the Exists check skips the inner delete.
                                // If it holds 7 and 8, only the selected volume's folder is
                                // removed.
                                try
                                {
                                    if (Directory.GetDirectories(strParentDirectroy).Length == 1)//父目录下：只有一个连接档案文件夹
                                        Directory.Delete(strParentDirectroy, true);
                                    if (Directory.Exists(strInnerAbsolutePath))
                                        Directory.Delete(strInnerAbsolutePath, true);
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.UIError("操作失败-----------", ex);
                                }
                                #endregion
                                //删除主件
                                if (-1 == SQS.DeleteSecond(AJ.ANJUANBH))     //根据档案编号删除申请件相关记录
                                {
                                    // A failed delete is reported and the loop goes on to the next
                                    // checked volume.
                                    MessageBox.Show("数据库删除内容出错", "出错提示");
                                    continue;
                                }
                            }
                            need_refresh_treelist = true;
                            UpdateMainTreeListView(0, null, null); //这样处理后会停留在申请件界面更新页面
                            break;
                        #endregion

                        #region 通知书管理
                        // In both notice views the roots are notices (TongZhiShu), and each
                        // checked notice is removed through DeleteTongZhiShuFirst.
                        case EmListViewShow.NewTongZhiSMat:
                        case EmListViewShow.AllTongZhiSMat:
                            NeedHandleNodes = GetRootCheckedNodes(tlvMain);
                            iTotalSelectHost = NeedHandleNodes.Length;
                            if (iTotalSelectHost <= 0)
                                break;
                            if (DialogResult.No == MessageBox.Show("确实要删除该通知书吗？", "请确定", MessageBoxButtons.YesNo))
                                break;
                           
                            foreach (TreeListNode currentNode in NeedHandleNodes)
                            {
                                oRootObj = GetDataTag(currentNode.Tag);
                                TongZhiShu tzs = null;
                                // The test compares exact types, so any other tag leaves tzs null,
                                // and the check below then stops the loop.
                                if (oRootObj != null && oRootObj.GetType() == typeof(TongZhiShu))
                                    tzs = (TongZhiShu)oRootObj;
                                #region 选中状态判定
                                // A checked node that is not a notice ends the loop, so later
                                // notices are not deleted.
                                if (tzs == null)
                                    return;
                                #endregion
                                
                                // A new business object is created inside the loop, one for each
                                // checked notice.
                                TongZhiShuS BLLTONGZHISS = new TongZhiShuS();

                                //删除主件
                                if (-1 == BLLTONGZHISS.DeleteTongZhiShuFirst(tzs.TONGZHISBH))     //通知书移出
                                {
                                    // A failed removal is reported and the next notice is still
                                    // processed.
                                    MessageBox.Show("数据库删除内容出错", "出错提示");
                                    continue;
                                }
                            }
                            // Recounts new notices, since deleting from these views changes that
                            // count.
                            ShowNewTZSAmount();
                            need_refresh_treelist = true;
                            UpdateMainTreeListView(0, null, null); //这样处理后会停留在申请件界面更新页面
                            break;
                        #endregion

                        #region 处理已交费通知书管理
                        // In the JiaofeiTZSRemove view the notices sit at the second level and are
                        // removed through DeleteTongZhiShuSecond. Unlike the two notice views
                        // above, no recount of new notices follows.
                        case EmListViewShow.JiaofeiTZSRemove:
                            NeedHandleNodes = GetSubRootCheckedNodes(tlvMain);
                            iTotalSelectHost = NeedHandleNodes.Length;
                            if (iTotalSelectHost <= 0)
                                break;
                            if (DialogResult.No == MessageBox.Show("确实要删除该通知书吗？", "请确定", MessageBoxButtons.YesNo))
                                break;
                            foreach (TreeListNode currentNode in NeedHandleNodes)
                            {
                                oRootObj = GetDataTag(currentNode.Tag);
                                TongZhiShu tzs = null;
                                if (oRootObj != null && oRootObj.GetType() == typeof(TongZhiShu))
                                    tzs = (TongZhiShu)oRootObj;
                                #region 选中状态判定
                                // A checked node that is not a notice returns, which skips the
                                // remaining notices and the refresh.
                                if (tzs == null)
                                    return;
                                #endregion

                                TongZhiShuS BLLTONGZHISS = new TongZhiShuS();
                                //删除主件
                                if (-1 == BLLTONGZHISS.DeleteTongZhiShuSecond(tzs.TONGZHISBH))     //从数据库中删除该通知书
                                {
                                    // A failed removal is reported and the loop continues with the
                                    // next checked notice.
                                    MessageBox.Show("数据库删除内容出错", "出错提示");
                                    continue;
                                }
                            }
                            need_refresh_treelist = true;
                            UpdateMainTreeListView(0, null, null); //这样处理后会停留在申请件界面更新页面
                            break;
                        #endregion
                    }
                }
            } 
        }

        /// <summary>
        /// Prints the scanned images of notices, either every checked second-level node or only the
        /// first selected node, and only in the three notice views.
        /// </summary>
        private void TreeList_PrintItem(bool PrintCheckItems)
        {
            // Any other view ignores the call completely.
            if (MainStatus == EmListViewShow.NewTongZhiSMat || MainStatus == EmListViewShow.AllTongZhiSMat || MainStatus == EmListViewShow.JiaofeiTZSRemove)
            {
                TreeListNode[] NeedHandleNodes=null;
                // When true, the checked second-level nodes are printed. When false, only the
                // first selected node is printed, at whatever level it sits.
                if (PrintCheckItems)
                    NeedHandleNodes = GetSubRootCheckedNodes(tlvMain);
                else
                {
                    if (tlvMain.Selection.Count > 0)
                    {
                        NeedHandleNodes = new TreeListNode[1];
                        NeedHandleNodes[0] = tlvMain.Selection[0];
                    }
                }
                // NeedHandleNodes is still null when the selection is to be printed but nothing is
                // selected.
                if (NeedHandleNodes == null)
                    return;
                int iTotalSelectHost = NeedHandleNodes.Length;
                if (iTotalSelectHost <= 0)
                    return;
                // Declining the prompt leaves the shared print fields as they were from the last
                // run.
                if (DialogResult.No == MessageBox.Show("确实要打印选中的通知书吗？", "请确定", MessageBoxButtons.YesNo))
                    return;

                // Clearing the shared dialog makes the first image of this run ask for a printer
                // again; later images reuse that choice.
                Image_ForPrint = null;
                Image_ShowedPrintDg = null;

                // Unlike deletion, a node that is not a notice is skipped and printing goes on
                // with the rest.
                foreach (TreeListNode currentNode in NeedHandleNodes)
                {
                    object oRootObj = GetDataTag(currentNode.Tag);
                    TongZhiShu tzs = null;
                    if (oRootObj != null && oRootObj.GetType() == typeof(TongZhiShu))
                        tzs = (TongZhiShu)oRootObj;
                    #region 选中状态判定
                    if (tzs == null)
                        continue;
                    #endregion

                    // A notice can have several images, and all of them are printed before the
                    // next notice starts.
                    PrintTZS(tzs);
                }

                
                // The tree is rebuilt after printing even though printing changes no records.
                need_refresh_treelist = true;
                UpdateMainTreeListView(0, null, null); //这样处理后会停留在申请件界面更新页面
            }
        }
        /// <summary>
        /// Finds the .tif images stored for one notice and prints each one through the shared
        /// dialog and printDocument_PrintPage. It returns silently when the notice has no image
        /// folder.
        /// </summary>
        private void PrintTZS(TongZhiShu tzs)
        {
            // Notice images sit three folders deep under the notice number, e.g. number 12 gives
            // <root><base>\12\12\12\.
            string strInnerAbsolutePath = Program.STORE_ROOT_PATH +
                ConstClass.Get_Notice_Base_Path()
                + @"\" + tzs.TONGZHISBH + @"\";
            string searchPath = strInnerAbsolutePath
                + tzs.TONGZHISBH + @"\" + tzs.TONGZHISBH + @"\";//存储档案路径
            // A notice with no image folder prints nothing and shows no message.
            if (!Directory.Exists(searchPath))
                return;
            DirectoryInfo dirInfo = new DirectoryInfo(searchPath);
            // Only .tif files directly in that folder are printed, each as its own job.
            FileInfo[] fullTifPathFilesInSubFolder = dirInfo.GetFiles("*.tif", SearchOption.TopDirectoryOnly);
            // Files are printed in the order GetFiles returns them, which .NET does not guarantee
            // to be sorted.
            foreach (FileInfo nextFile in fullTifPathFilesInSubFolder)
            {
                string strFullPath = nextFile.FullName;
                // The second Bitmap argument is useIcm, which applies any color-management data
                // embedded in the TIFF while it loads.
                try
                {
                    // Each image goes into a form field because the print-page handler reads it
                    // from there.
                    Image_ForPrint = new Bitmap(strFullPath, true);
                }
                catch (Exception ex)
                {
                    LogHelper.UIError("操作失败-----------", ex);
                    // A file that fails to load is logged, reported with its full path, and
                    // skipped, and the next file is tried.
                    MessageBox.Show(this, strFullPath + "加载失败!" + ex.Message);
                    continue;
                }
                if (Image_ForPrint == null)
                    return;

                // Each image gets a fresh PrintDocument wired to the same handler, which draws
                // whatever Image_ForPrint holds when Print runs.
                PrintDocument printDocument = new PrintDocument();
                printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);

                // The dialog is shown only when none has been kept from an earlier image in this
                // run.
                if (Image_ShowedPrintDg == null)
                {
                    Image_ShowedPrintDg = new PrintDialog();
                    // Attaching the document lets the dialog show and change the printer settings
                    // for this job.
                    Image_ShowedPrintDg.Document = printDocument;
                    // Cancelling the dialog skips this image and clears the dialog, so the next
                    // image asks again.
                    if (Image_ShowedPrintDg.ShowDialog(this) != DialogResult.OK)
                    { Image_ShowedPrintDg = null; continue; }
                }
                try
                {
                    // The settings from the first accepted dialog are copied onto every later
                    // document, so later images go to the same printer without asking.
                    printDocument.PrinterSettings = Image_ShowedPrintDg.PrinterSettings;
                    // Print runs synchronously and calls printDocument_PrintPage. Because the
                    // handler leaves HasMorePages false, each image comes out as exactly one page.
                    printDocument.Print();
                }
                catch (Exception ex)
                {
                    LogHelper.UIError("操作失败-----------", ex);
                    // On a print error the print controller is told the job ended and the next
                    // image is tried.
                    printDocument.PrintController.OnEndPrint(printDocument, new PrintEventArgs());
                }
            }
        }

        /// <summary>
        /// Draws the current image at the top-left margin at a fixed 662 x 936 size in hundredths
        /// of an inch, whatever the image or paper size.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // This is the image that PrintTZS stored just before calling Print. When it is null
            // the page comes out blank.
            Image imgPrint = Image_ForPrint;
            if (imgPrint != null)
            {
                // Margins and sizes are in hundredths of an inch, so the image is drawn 6.62 by
                // 9.36 inches from the top-left margin and is stretched when its aspect ratio
                // differs.
                e.Graphics.DrawImage(imgPrint, e.PageSettings.Margins.Left, e.PageSettings.Margins.Top, 662, 936);
            }
        }
        #endregion

        #region 内部编号管理
        /// <summary>
        /// Edits the internal number of the selected case (case view) or volume (volume view) in
        /// storage, the database and the tree.
        /// </summary>
        private void TreeList_RenNBBHItem()
        {
            // Only the first selected node is edited, and views other than the two cases below do
            // nothing.
            if (tlvMain.Selection.Count > 0)
            {
                TreeListNode oNode = tlvMain.Selection[0];
                if (oNode != null)
                {
                    object oRootObj = GetDataTag(oNode.Tag);
                    switch (MainStatus)
                    {
                      
                        #region 修改申请件内部编号
                        // In this view the node is a case entry, and the number that changes is
                        // that of its volume AJ, shown in the tree's second column.
                        case EmListViewShow.ShenQingJuanMat:
                            ShenQingListFiles SQListFiles = null;
                            if (oRootObj != null && oRootObj.GetType() == typeof(ShenQingListFiles))
                            {
                                SQListFiles = (ShenQingListFiles)oRootObj;
                            }
                            if (SQListFiles == null)
                                return;
                            // The rename dialog is labelled for the internal number and starts
                            // from the current value.
                            frmRenameString newDlg = new frmRenameString();
                            newDlg.SetItemText("内部编号");
                            newDlg.OriginValue = SQListFiles.AJ.NEIBUBH;
                            if (DialogResult.OK == newDlg.ShowDialog())
                            {

                                // The new value is taken as typed; this method applies no check
                                // for empty or duplicate numbers.
                                string strNewData = newDlg.NewValue;

                                //档案内容改名（文件按照ot格式存放）
                                if (SQListFiles.SQXX.ShenQingLX != EmSQLX.ShenQingShangGaoFa
                                    && SQListFiles.SQXX.ShenQingLX != EmSQLX.ShenQingCuiBanFa)//高级法院类案件不涉及到改名类似档案实际存储文件的处理
                                {
                                    // A non-empty string from changeNbbh is treated as an error
                                    // message. It is shown, and the database and tree are left
                                    // unchanged. For the two EmSQLX types excluded above, no
                                    // stored files are touched.
                                    string info = changeNbbh(strNewData, SQListFiles, "new");
                                    if (info != "")
                                    {
                                        MessageBox.Show(info, "提示");
                                        break;
                                    }
                                }
                                //更新数据库内容
                                if (-1 == new AnJuanS().ChangeNeiBuBH(strNewData, SQListFiles.AJ.ANJUANBH))
                                {
                                    // On a failed database write the tree cell and the cached AJ
                                    // object keep the old number.
                                    MessageBox.Show("存储失败", "提示");
                                    break;
                                }
                                
                                //刷新界面显示
                                oNode.SetValue(1,strNewData);
                                SQListFiles.AJ.NEIBUBH = strNewData;

                            }
                            
                            break;
                        #endregion
                        #region 修改申请件卷内部编号
                        // In this view the selected node's tag must be a volume, and its own
                        // internal number is edited.
                        case EmListViewShow.ShenQingJuanFiles:
                            AnJuan aj = null;
                            if (oRootObj != null && oRootObj.GetType() == typeof(AnJuan))
                            {
                                aj = (AnJuan)oRootObj;
                            }
                            if (aj == null)
                                return;
                            frmRenameString newDlg2 = new frmRenameString();
                            newDlg2.SetItemText("内部编号");
                            newDlg2.OriginValue = aj.NEIBUBH;
                            // Cancelling the dialog leaves everything unchanged.
                            if (DialogResult.OK == newDlg2.ShowDialog())
                            {

                                string strNewData = newDlg2.NewValue;

                                //刷新界面显示
                                oNode.SetValue(1, strNewData);

                                //更新数据库内容
                                if (-1 == new AnJuanS().ChangeNeiBuBH(strNewData, aj.ANJUANBH))
                                {
                                    MessageBox.Show("存储失败", "提示");
                                    break;
                                }
                                // The cached volume object takes the new number only when the
                                // database write reports success.
                                aj.NEIBUBH = strNewData;

                            }
                            break;
                        #endregion
                    }
                }
            }

           
        }
        #endregion

        #region 费用预算

        /// <summary>
        /// Builds one fee estimate per checked root case in the two case views and shows them all
        /// in one message box.
        /// </summary>
        private void TreeList_PreCompute()
        {
            // Fee estimates are offered only in the two case views, and any other view returns
            // with no message.
            if (MainStatus != EmListViewShow.ShenQingJuanMat && MainStatus != EmListViewShow.ShenQingJian)
                return;
            // Each checked root is expected to be a case entry, and no box appears when nothing is
            // checked.
            TreeListNode[] NeedHandleNodes = GetRootCheckedNodes(tlvMain);
            int iTotalSelectHost = NeedHandleNodes.Length;
            if (iTotalSelectHost <= 0)
                return;

            string strResult = "";
            // The flag turns true after the first node, so the divider goes between entries and
            // never before the first one.
            bool bIsNeedSplitLine = false;
            foreach (TreeListNode currentNode in NeedHandleNodes)
            {
                // A divider goes before every entry after the first; it is still added when the
                // entry that follows is skipped as the wrong type.
                if (bIsNeedSplitLine)
                    strResult += "--------------------------------------------------------------\n";
                else
                    bIsNeedSplitLine = true;
                object oRootObj = GetDataTag(currentNode.Tag);
                if (oRootObj == null || oRootObj.GetType() != typeof(ShenQingListFiles))
                    continue;
                ShenQingListFiles sqlistfiles = (ShenQingListFiles)oRootObj;

                // GetPreComputValue builds the text for one case, and each entry ends with a
                // newline.
                strResult += GetPreComputValue(sqlistfiles)+"\n";
       
            }


            // For example, three checked cases give three estimates separated by two divider lines
            // in a single box.
            MessageBox.Show(strResult, "费用预算");


        }
       
        #endregion

        /// <summary>
        /// 获取所选委鉴书卷
        /// </summary>
        /// <returns></returns>
        private List<ShenQingWJ> GetSQWJListFromCheckNodes()
        {
            List<ShenQingWJ> wjlist = new List<ShenQingWJ>();
            // The search starts from the whole root collection, and checked nodes of every tag
            // type come back and are filtered below.
            TreeListNode[] selWjsNodes = GetAllCheckedNodes(tlvMain.Nodes);
            foreach (TreeListNode node in selWjsNodes)
            {
                object oRootObj = GetDataTag(node.Tag);
                // Only tags that are exactly ShenQingWJ are kept, so checked cases, volumes and
                // notices are dropped.
                if (oRootObj != null && oRootObj.GetType() == typeof(ShenQingWJ))
                {
                    ShenQingWJ SQWJ = (ShenQingWJ)oRootObj;
                    if (SQWJ != null)
                        wjlist.Add(SQWJ);
                }
            }

            // The list is empty, never null, when no checked file record is found, and it follows
            // the order GetAllCheckedNodes returns.
            return wjlist;
        }
    }
}
