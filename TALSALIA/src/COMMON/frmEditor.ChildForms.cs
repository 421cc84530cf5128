/*
 * Shows an application case's files in list views, opens them in MDI child editors, and keeps a
 * tab strip of open documents in step with those editors. Each open document is a BarCheckItem in
 * bmMainBar whose Tag is an ExtendBCITag holding the kind of child form, the file and the form
 * itself. ChangeForm, CloseSingleDoc and SelectExtraBCI switch and close documents through those
 * tags and the shared field m_ActiveDocument_BCI. Closing also reads and writes the isAllClose,
 * isDelete and isSheetClosed flags. Tabs must be added by AddWindowTitle only after the child form
 * is shown, because the tag captures childform_getactiveform at that moment. The notice list is
 * rebuilt by SearchTZS whenever one of its filters changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utility;
using BLL;
using BLL.Models;
using DevExpress.XtraBars;
using System.IO;
using Model;
namespace TALSALIA.COMMON
{
    public partial class frmEditor : Form
    {
        /// <summary>
        /// 刷新申请文件列表 on 20101103
        /// </summary>
        /// <param name="aj">案件</param>
        /// <param name="conPatch">目标显示列表</param>
        /// <param name="lswjlx">所允许显示的文件类型集合</param>
        /// <param name="show_type">打开类型</param>
        void RefreshSQFileList(AnJuan aj, Utility.Controls.patchcontrol conPatch, List<EmWJLX> lswjlx, BLL.EmShowType show_type)
        {
            // The list is rebuilt from scratch on each call, and BeginUpdate/EndUpdate wrap the
            // loop so the ListView repaints once rather than once per added item.
            conPatch.Lists.Items.Clear();
            int x = aj.Files.Count;
            conPatch.Lists.Items.Clear();
            conPatch.Lists.BeginUpdate();
            // Each file in the case is tested against the allowed types, given an icon, and tagged
            // according to show_type. Files keep the order they have in aj.Files.
            for (int i = 0; i < x; i++)
            {
                ShenQingWJ tsf = aj.Files[i];
                ListViewItem lvi = new ListViewItem();
                lvi.Text = tsf.WENJIANMC;
                // A file whose WENJIANLX is not in lswjlx is skipped entirely, so an empty lswjlx
                // leaves the list empty.
                if (!lswjlx.Contains(tsf.WENJIANLX))
                {
                    continue;
                }

                // Icon 0 is used for form codes found in ConstClass.GetNeedFlieBGDMList and icon 1
                // for every other code. Both are indices into the list view's image list.
                if (ConstClass.GetNeedFlieBGDMList().Contains(tsf.BIAOGEDM))
                    lvi.ImageIndex = 0;//不可编辑表格
                else
                {
                    lvi.ImageIndex = 1; //可编辑表格
                }

                // The Tag shape depends on the mode. PatchReply stores a TZSReplyFile that pairs
                // the file with its ReplyTZS, PatchAlone stores the ShenQingWJ itself, and any
                // other mode leaves Tag null. Code reading these tags must therefore expect the
                // type that matches the mode used here.
                if (show_type == EmShowType.PatchReply)
                {
                    TZSReplyFile t = new TZSReplyFile();
                    t.SQWJ = tsf;
                    t.TZS = tsf.ReplyTZS;
                    lvi.Tag = t;
                }
                else
                    if (show_type == EmShowType.PatchAlone)
                    {
                        lvi.Tag = tsf;
                    }

                conPatch.Lists.Items.Add(lvi);
            }
            conPatch.Lists.EndUpdate();
        }

        /// <summary>
        /// Chooses which panels to update from the form's showtype. PTSQ updates the document and
        /// extra-document lists only. The PCT and FSWX modes also update dcModifyText. Any other
        /// mode returns without changing anything.
        /// </summary>
        void RefreshPageNumber(ShenQingWJ tempSQFile)
        {
            Utility.Controls.dockcontrol dc_wordDatas2 = null;
            Utility.Controls.dockcontrol dc_extraFiles2 = null;
            Utility.Controls.ModifyText mt2 = null;

            if (showtype == EmShowType.PTSQ)
            {
                dc_wordDatas2 = dcDocument;
                dc_extraFiles2 = dcExtraDocument;
            }
            else if (showtype == EmShowType.PCTNewApply || showtype == EmShowType.PCTNewAlone)
            {
                dc_wordDatas2 = dcPCTNewApply;
                dc_extraFiles2 = dcPCTExtraFiles;
                mt2 = dcModifyText;
            }
            else if (showtype == EmShowType.FSWXNewApply || showtype == EmShowType.FSWXNewAlone)
            {
                dc_wordDatas2 = dcFSWXNewApply;
                dc_extraFiles2 = dcFSWXExtraFiles;
                mt2 = dcModifyText;
            }
            else return;

            // Both the main list and the extra-files list are checked, because the file may be
            // listed in either one. Each helper stops at its own first match.
            UpdateDockControlPageNumber(dc_wordDatas2, tempSQFile);
            UpdateDockControlPageNumber(dc_extraFiles2, tempSQFile);
            if (mt2 != null) UpdateModifyTextControlPageNumber(mt2, tempSQFile);
        }

        /// <summary>
        /// Finds the list item whose file has the same CUNCHULJ string as tempSQFile and rewrites
        /// its second column with the page and count text. Each item's Tag is expected to be a
        /// ShenQingWJ and to have a second subitem, as CreateXtrAddNewFile builds them.
        /// </summary>
        void UpdateDockControlPageNumber(Utility.Controls.dockcontrol dc, ShenQingWJ tempSQFile)
        {

            //根据当期设置的文档改变对应列表中列表项的显示
            if (dc == null) return;
            if (dc.Lists.Items.Count <= 0) return;
            //遍历所有横排列表项
            foreach (ListViewItem lvi in dc.Lists.Items)
            {
                ShenQingWJ tsf2 = lvi.Tag as ShenQingWJ;
                if (tsf2.CUNCHULJ == tempSQFile.CUNCHULJ)
                {
                    // Only the first matching item is refreshed, so a file listed twice would only
                    // have its first entry updated.
                    lvi.SubItems[1].Text = Get_SQWJ_Show_Count(tempSQFile);
                    break;
                }
            }
        }

        /// <summary>
        /// Same lookup and rewrite as UpdateDockControlPageNumber, but over the ModifyText
        /// control's list, which is only supplied in PCT and FSWX modes.
        /// </summary>
        void UpdateModifyTextControlPageNumber(Utility.Controls.ModifyText mt, ShenQingWJ tempSQFile)
        {
            //根据当期设置的文档改变对应列表中列表项的显示
            if (mt == null) return;
            if (mt.Lists.Items.Count <= 0) return;
            //遍历所有横排列表项
            foreach (ListViewItem lvi in mt.Lists.Items)
            {
                ShenQingWJ tsf2 = lvi.Tag as ShenQingWJ;
                if (tsf2.CUNCHULJ == tempSQFile.CUNCHULJ)
                {
                    lvi.SubItems[1].Text = Get_SQWJ_Show_Count(tempSQFile);
                    break;
                }
            }
        }

        /// <summary>
        /// 打开导入文件
        /// </summary>
        /// <param name="tsf"></param>
        private void OpenImportFile(ShenQingWJ tsf, string fullfilepath)
        {

            // The comparison trims and lowercases the extension, so ".DOC " also counts as a doc
            // file. A doc file opens in the built-in XML editor only when a file with the same
            // name and an .xml extension sits next to it. For example, "a\b.doc" checks for
            // "a\b.xml". Every other file is handed to CommonHelper.OpenOutsideDocument.
            string EhtensionName = Path.GetExtension(fullfilepath);
            if (EhtensionName.Trim().ToLower() == ".doc")
            {
                string xmlpath = Path.ChangeExtension(fullfilepath, ".xml");
                if (File.Exists(xmlpath))
                {
                    AddXMLAloneForm(tsf, xmlpath);
                }
                else
                {
                    CommonHelper.OpenOutsideDocument(fullfilepath);
                }
            }
            else
            {
                CommonHelper.OpenOutsideDocument(fullfilepath);
            }
        }

        void Update_Main_Window()
        {
            // Only flags the owner for a tree refresh. Tag must be exactly a frmMain, because
            // GetType equality does not match subclasses.
            if (this.Tag == null) return;

            if (this.Tag.GetType() == typeof(frmMain))
            {
                frmMain f = this.Tag as frmMain;
                f.NeedRefreshTreeList = true;
            }
        }

        /// <summary>
        /// 生成显示条目
        /// </summary>
        /// <param name="tsqf"></param>
        /// <returns></returns>
        string Get_SQWJ_Show_Count(ShenQingWJ tsqf)
        {

            // The text is empty when PAGES is zero or negative, which leaves the page column
            // blank.
            if (tsqf.PAGES <= 0) return "";

            // For example, PAGES 3 and COUNTS 12 give "3页:12项" for code "100001", "3页:12幅" for
            // "130001" or "100003", and "3页" for any other code.
            if (tsqf.BIAOGEDM == "100001")
            {
                return tsqf.PAGES.ToString() + "页:" + tsqf.COUNTS.ToString() + "项";
            }
            else
                if (tsqf.BIAOGEDM == "130001" || tsqf.BIAOGEDM == "100003")
                {
                    return tsqf.PAGES.ToString() + "页:" + tsqf.COUNTS.ToString() + "幅";
                }
                else
                {
                    return tsqf.PAGES.ToString() + "页";
                }
        }

        frmEditSheet GetEditSheet()
        {
            // There is one shared frmEditSheet, found by its form name, that holds every sheet
            // document. It is created, parented to this MDI window and shown only when none exists
            // yet. Documents inside it are then switched with ActiveDocument.
            frmEditSheet tmpForm = (frmEditSheet)GetExistWindow(SUBFORMNAME_FRMEDITSHEET);
            if (tmpForm == null)
            {
                tmpForm = new frmEditSheet();
                tmpForm.MdiParent = this;
                tmpForm.Show();
            }
            return tmpForm;
        }

        bool AddTempAloneForm_new(ShenQingWJ tsf, string autoString)
        {
            #region 判断是否已经打开该窗口，有则跳出
            // Calling GetEditSheet first guarantees the shared sheet exists and has focus before
            // an existing tab is reused or a new document is opened in it.
            frmEditSheet f = GetEditSheet();

            // Full paths are built by plain string concatenation of STORE_ROOT_PATH with the
            // stored relative paths. The doc path and the XML path are kept separately because
            // DOCOrXml decides which one is shown.
            string tmp = Program.STORE_ROOT_PATH + tsf.CUNCHULJ;
            string tmpxmlpath = Program.STORE_ROOT_PATH + tsf.XmlPath;
           
            
            // The cast assumes every BarCheckItem in bmMainBar carries an ExtendBCITag, as
            // AddWindowTitle sets. Only edit-sheet tabs are compared, and files match by equal
            // CUNCHULJ text, not by object identity.
            foreach (DevExpress.XtraBars.BarCheckItem item in GetCheckItemList(bmMainBar))
            {
                ExtendBCITag tag = (ExtendBCITag)item.Tag;
                if (tag.Caption != SUBFORMNAME_FRMEDITSHEET) continue;
                
                 ShenQingWJ tmpTSQ = tag.SQWJ;
                if (tmpTSQ.CUNCHULJ == tsf.CUNCHULJ)
                {
                    // When the file is already open, the shared sheet switches to its XML or doc
                    // path, the sheet's title and file are reset, and that tab becomes the only
                    // checked one. No second copy is opened.
                    if(tmpTSQ.DOCOrXml)
                     f.ActiveDocument(tmpxmlpath);
                    else
                    f.ActiveDocument(tmp);
                    m_ActiveDocument_BCI = item;


                    f.Text=tmpTSQ.WENJIANMC;
                f.Tsq = tmpTSQ;
                f.Tag = tmpTSQ;
                

                    bbiParagraphReplace.Enabled = false;
                    UnCheckAllCheckItem(bmMainBar);
                    item.Checked = true;
                    return true;
                }
            }
            #endregion

            // The file counts as present when either the stored doc path or the same path with an
            // .xml extension exists.
            string fullfilepath = Path.ChangeExtension(tmp, ".xml");
            if (!File.Exists(tmp) && !File.Exists(fullfilepath))
            {
                MessageBox.Show("文件不存在");
                return false;
            }
            if (tsf != null && tsf.CUNCHULJ != null && tsf.CUNCHULJ != "")
            {

                // DOCOrXml is only ever set to true here, and only when the XmlPath file exists.
                // It later decides which path ActiveDocument receives, both here and in
                // ChangeForm.
                if (File.Exists(Program.STORE_ROOT_PATH + tsf.XmlPath))
                    tsf.DOCOrXml= true;

                f.Text = tsf.WENJIANMC;
                f.Tsq = tsf;
                f.Tag = tsf;
                // The document is always opened with the doc path and autoString. Only afterwards
                // is the XML or doc view chosen for activation.
                f.OpenDocument(tmp, autoString);
                if (tsf.DOCOrXml)
                    f.ActiveDocument(tmpxmlpath);
                else
                    f.ActiveDocument(tmp);
                // The tab is added after the document is open, so the ExtendBCITag stores the
                // current active child form for ChangeForm to restore later.
                AddWindowTitle(tsf, SUBFORMNAME_FRMEDITSHEET, childform_getactiveform());
                bbiParagraphReplace.Enabled = false;
                return true;
            }
            else
            {
                MessageBox.Show("模板正在制作中...");
                return false;
            }

        }

        #region 获取子窗体

        /// <summary>
        /// 获取存在的子窗体//依据文档名来搜索//存在的话，调出。不能重复打开
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        System.Windows.Forms.Form GetExistWindow(string name)
        {
            // Forms are matched by Form.Name, not by caption. The first match is focused and
            // returned, and null means no child with that name exists.
            int num = this.MdiChildren.Length;
            for (int i = 0; i < num; i++)
            {
                if (this.MdiChildren[i].Name == name)
                {
                    this.MdiChildren[i].Focus();
                    return (System.Windows.Forms.Form)this.MdiChildren[i];
                }
            }
            return null;
        }

        /// <summary>//添加标签项
        /// </summary>
        /// <param name="sqwj"></param>
        /// <param name="classname"></param>
        /// <param name="acvform"></param>
        void AddWindowTitle(ShenQingWJ sqwj, string classname, System.Windows.Forms.Form acvform)
        {
            // The tab shows the file's display name, keeps the full doc path as its hint, and
            // stores the form kind, the file and the form in its ExtendBCITag.
            string DOCFilePath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;//已经正确归档的doc档案
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(DOCFilePath);

            //添加标签项
            DevExpress.XtraBars.BarCheckItem bci = new DevExpress.XtraBars.BarCheckItem();
            bci.Caption = sqwj.WENJIANMC;
            bci.Hint = DOCFilePath;
            ExtendBCITag tag = new ExtendBCITag(classname, sqwj, acvform);
            bci.Tag = tag;
            bci.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            //caption显示文档名字
            //tag用来存储子窗体句柄，用来切换显示 包括填写表格、表格编辑情形
            //id
            bci.Id = bmMainBar.GetNewItemId();
            bci.ItemClick += new ItemClickEventHandler(barCheckItemClick);
            // The new tab becomes the active document and the only checked item, and the
            // open-files bar is made visible in case it was hidden after the last close.
            m_ActiveDocument_BCI = bci;
            bmMainBar.Items.Add(bci);
            OpenFileListBar.AddItem(bci);
            UnCheckAllCheckItem(bmMainBar);
            bci.Checked = true;
            OpenFileListBar.Visible = true;
        }
        #endregion

        private void barCheckItemClick(object sender, ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarCheckItem thisbci = (DevExpress.XtraBars.BarCheckItem)e.Item;
            // A tab click is cast to BarCheckItem, which matches the items AddWindowTitle creates
            // and wires to this handler.
            ChangeForm(thisbci);
        }

        public void ChangeForm(DevExpress.XtraBars.BarCheckItem bci)
        {
            ExtendBCITag tag = (ExtendBCITag)bci.Tag;
            ShenQingWJ tsf = tag.SQWJ;
            // The stored child form is activated first. For edit-sheet tabs the single shared
            // sheet is then pointed at this tab's document and its Tsq, Tag and title are reset,
            // because one form serves every sheet tab.
            childform_setactiveform(tag.Active_Form);
            if (tag.Caption == SUBFORMNAME_FRMEDITSHEET)
            {
                string tmp = Program.STORE_ROOT_PATH + tsf.CUNCHULJ;
                string tmpxmlpath = Program.STORE_ROOT_PATH + tsf.XmlPath;
                frmEditSheet f = GetEditSheet();
                if (tsf.DOCOrXml)
                    f.ActiveDocument(tmpxmlpath);
                else
                    f.ActiveDocument(tmp);

                f.Tsq = tsf;
                f.Tag = tsf;
                f.Text = tsf.WENJIANMC;
            }
            //判断打开的子页面类型是否属于补正编辑
            bbiParagraphReplace.Enabled = tag.Caption == SUBFORMNAME_FRMEDITPATCHSHEET;

            // Recording the item as active and leaving it as the only checked item keeps
            // m_ActiveDocument_BCI and the visible check state in agreement.
            m_ActiveDocument_BCI = bci;
            UnCheckAllCheckItem(bmMainBar);
            bci.Checked = true;
        }

        void UnCheckAllCheckItem(DevExpress.XtraBars.BarManager bm)
        {
            // Clears the check mark on every tab so the caller can then check exactly one.
            List<DevExpress.XtraBars.BarCheckItem> bciList = GetCheckItemList(bm);
            foreach (DevExpress.XtraBars.BarCheckItem thisBCI in bciList)
            {
                thisBCI.Checked = false;
            }
        }

        List<DevExpress.XtraBars.BarCheckItem> GetCheckItemList(DevExpress.XtraBars.BarManager bm)
        {
            List<DevExpress.XtraBars.BarCheckItem> bciList = new List<DevExpress.XtraBars.BarCheckItem>();
            foreach (DevExpress.XtraBars.BarItem item in bm.Items)
            {
                // The exact type comparison includes only BarCheckItem itself, not derived types.
                // The list keeps the order of bm.Items, which the close logic uses to pick the
                // next tab.
                if (item.GetType() == typeof(DevExpress.XtraBars.BarCheckItem))
                {
                    DevExpress.XtraBars.BarCheckItem bci = (DevExpress.XtraBars.BarCheckItem)item;
                    bciList.Add(bci);
                }
            }
            return bciList;
        }
        /// <summary>
        /// 关闭子窗体的方法  
        /// </summary>
        public void CloseSingleDoc()
        {
            List<DevExpress.XtraBars.BarCheckItem> bciList = GetCheckItemList(bmMainBar);
            // i is the tab count before anything is closed. It decides later whether this close
            // empties the bar.
            int i = bciList.Count;
            if (i == 0) return;
            // The active tab's tag selects the document. Only edit-sheet tabs are closed by this
            // method, and any other tab kind leaves everything untouched.
            ExtendBCITag tag = (ExtendBCITag)m_ActiveDocument_BCI.Tag;
            ShenQingWJ sqwj = tag.SQWJ;
            string fullfilepath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
            DevExpress.XtraBars.BarCheckItem lastbci = null;
            //caption为frmEditPatchSheet的关闭按钮已经屏蔽处理，在子窗口中关闭
            if (tag.Caption == SUBFORMNAME_FRMEDITSHEET)
            {
                #region 获取当前打开的子窗体
                frmEditSheet f = GetEditSheet();
                #endregion

                //申请表删除的时候是仍然要关闭当前打开的填报页或申请表
                int retCode = -1;

                // Close-all runs in two passes. The first pass asks CloseDocumentIsSave for every
                // tab and aborts the whole operation on any negative result, before any document
                // has been closed by the second pass. Only when every tab agrees does
                // CloseDocumentAll run. For example, with three tabs where the second returns -1,
                // nothing is closed and both flags are reset.
                if (isAllClose)
                {
                    foreach (DevExpress.XtraBars.BarCheckItem item in bciList)
                    {
                        // ChangeForm makes the item the active document, which is why the tag and
                        // file are read again from m_ActiveDocument_BCI.
                        ChangeForm(item);
                        tag = (ExtendBCITag)m_ActiveDocument_BCI.Tag;
                        sqwj = tag.SQWJ;
                        fullfilepath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                        if (item != m_ActiveDocument_BCI)
                        {
                            f.ActiveDocument(fullfilepath);
                        }
                        retCode = f.CloseDocumentIsSave(fullfilepath);
                        if (retCode < 0)
                        {
                            isSheetClosed = false;
                            isAllClose = false;
                            return;
                        }
                    }
                    foreach (DevExpress.XtraBars.BarCheckItem item in bciList)
                    {
                        ChangeForm(item);
                        tag = (ExtendBCITag)m_ActiveDocument_BCI.Tag;
                        sqwj = tag.SQWJ;
                        sqwj = tag.SQWJ;
                        fullfilepath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                        if (item != m_ActiveDocument_BCI)
                        {
                            f.ActiveDocument(fullfilepath);
                        }
                        retCode = f.CloseDocumentAll(fullfilepath);
                        if (retCode < 0)
                        {
                            isSheetClosed = false;
                            isAllClose = false;
                            return;
                        }
                        if (retCode == 0)
                        {
                            RefreshPageNumber(sqwj);
                            //保存成功后更新缓存队列中数据
                            CommonHelper.GetSaveSQFileInfo(sqwj);
                        }
                    }
                }
                else
                {
                    // A single close hands the delete flag to the sheet before closing, so the
                    // sheet's close routine sees it.
                    f.isDelete = isDelete;
                    retCode = f.CloseDocument(fullfilepath);
                    if (retCode == 0)
                    {
                        RefreshPageNumber(sqwj);
                        //保存成功后更新缓存队列中数据
                        CommonHelper.GetSaveSQFileInfo(sqwj);
                    }
                    if (retCode < 0)
                    {
                        isSheetClosed = false;//關閉文档失败,Form并没有关闭
                        return;
                    }
                }
                // When this was the only tab, the bar is hidden and the shared sheet is disposed.
                // Otherwise the first other tab in list order is chosen to become active.
                if (i <= 1)
                {
                    OpenFileListBar.Visible = false;
                    f.Dispose();
                }
                else
                {
                    foreach (DevExpress.XtraBars.BarCheckItem item in bciList)
                    {
                        if (item != m_ActiveDocument_BCI)
                        {
                            lastbci = item;
                            break;
                        }
                    }
                }
                // The next tab is activated before the closed tab's item is disposed, so
                // ChangeForm never runs against the item being removed.
                if (lastbci != null)
                {
                    DevExpress.XtraBars.BarCheckItem tbci = m_ActiveDocument_BCI;
                    m_ActiveDocument_BCI = lastbci;
                    ChangeForm(m_ActiveDocument_BCI);
                    tbci.Dispose();
                }
                else
                {
                    DevExpress.XtraBars.BarCheckItem tbci = m_ActiveDocument_BCI;
                    m_ActiveDocument_BCI = null;
                    tbci.Dispose();
                }
                // After the switch, paragraph replace follows the new active tab's kind, or is
                // disabled when no tab is left.
                if (m_ActiveDocument_BCI != null)
                {
                    ExtendBCITag tag_tmp = (ExtendBCITag)m_ActiveDocument_BCI.Tag;
                    //获取激活窗体绑定的tag，判断窗体打开类型是否是矫正打开
                    bbiParagraphReplace.Enabled = tag_tmp.Caption == SUBFORMNAME_FRMEDITPATCHSHEET;
                }
                else
                {
                    //当前不存在激活子窗体，连杠替换图标灰化
                    bbiParagraphReplace.Enabled = false;
                }
                // isSheetClosed becomes true only on this path, after every close call has
                // returned a non-negative code.
                isSheetClosed = true;
            }
        }

        /// <summary>
        /// 切到另一子窗体的方法 
        /// </summary>
        public void SelectExtraBCI()
        {
            // Uses the same tab-switching logic as the end of CloseSingleDoc but closes no
            // document. With one tab left, it hides the bar and disposes whichever child form is
            // active. Otherwise it moves to the first other tab and disposes the old tab item.
            List<DevExpress.XtraBars.BarCheckItem> bciList = GetCheckItemList(bmMainBar);
            int i = bciList.Count;
            if (i == 0) return;
            DevExpress.XtraBars.BarCheckItem lastbci = null;
            if (i <= 1)
            {
                OpenFileListBar.Visible = false;
                Form f = childform_getactiveform();
                f.Dispose();
            }
            else
            {
                foreach (DevExpress.XtraBars.BarCheckItem item in bciList)
                {
                    if (item != m_ActiveDocument_BCI)
                    {
                        lastbci = item;
                        break;
                    }
                }
            }

            // As in CloseSingleDoc, the new tab is activated before the old item is disposed.
            if (lastbci != null)
            {
                DevExpress.XtraBars.BarCheckItem tbci = m_ActiveDocument_BCI;
                m_ActiveDocument_BCI = lastbci;
                ChangeForm(m_ActiveDocument_BCI);
                tbci.Dispose();
            }
            else
            {
                DevExpress.XtraBars.BarCheckItem tbci = m_ActiveDocument_BCI;
                m_ActiveDocument_BCI = null;
                tbci.Dispose();
            }
            //如果存在激活子窗体，判断其打开类型是否是补正
            if (m_ActiveDocument_BCI != null)
            {
                ExtendBCITag tag = (ExtendBCITag)m_ActiveDocument_BCI.Tag;
                bbiParagraphReplace.Enabled = tag.Caption == SUBFORMNAME_FRMEDITPATCHSHEET;
            }
            else
            {
                bbiParagraphReplace.Enabled = false;
            }
        }

        private void bbiClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The close button closes only the active tab, because isAllClose is left as it is.
            CloseSingleDoc();
        }

        /// <summary>
        /// 增加临时表格表编辑相关子窗口
        /// </summary>
        bool AddTempAloneForm(ShenQingWJ tsf)
        {
            // Reuses the form whose Tag is this same file object; the match is by reference. A
            // hidden match is shown and returned without creating a new form. A visible match
            // returns false and nothing is opened.
            if (childform_getallform().Length > 0)
            {
                //窗体内部小窗体计数
                System.Windows.Forms.Form[] allform = childform_getallform();
                for (int i = 0; i < allform.Length; i++)
                {
                    Form tmpForm = allform[i];
                    if (tmpForm.Tag == tsf)
                    {
                        if (tmpForm.Visible == false)
                        {
                            tmpForm.Show();
                            childform_setactiveform(tmpForm);
                            return true;//切回之后要跳出循环，但要跳过AddTempForm(tsf)执行
                        }
                        else
                        {
                            return false;//当前窗体被激活，直接返回
                        }
                    }
                }
                //没有找到已经打开的子窗口，调用AddTempForm()新建子窗口
                return AddTempForm(tsf);
            }
            else
            {
                return AddTempForm(tsf);
            }
        }
        private bool AddTempForm(ShenQingWJ tsf)
        {
            // Opens the file in a new, separate frmEditSheet built from the doc path. It runs the
            // same existence and path checks as AddTempAloneForm_new but adds no tab to bmMainBar.
            string tmpPath = Program.STORE_ROOT_PATH + tsf.CUNCHULJ;
            string fullfilepath = Path.ChangeExtension(tmpPath, ".xml");
            if (!File.Exists(tmpPath) && !File.Exists(fullfilepath))
            {
                MessageBox.Show("文件不存在");
                return false;
            }
            if (tsf != null && tsf.CUNCHULJ != null && tsf.CUNCHULJ != "")
            {
                frmEditSheet ChildFrm = new frmEditSheet(tmpPath);
                ChildFrm.Text = tsf.WENJIANMC;
                ChildFrm.MdiParent = this;
                ChildFrm.Tsq = tsf;
                ChildFrm.Tag = tsf;
                ChildFrm.Show();
                return true;
            }
            else
            {
                MessageBox.Show("模板正在制作中...");
                return false;
            }
        }

        private bool AddTempAloneForm(ShenQingWJ tsf, string auto_str)
        {
            // This overload uses the same by-reference reuse rule as the one-argument version and
            // passes auto_str on only when a new form has to be created.
            if (childform_getallform().Length > 0)
            {
                //窗体内部小窗体计数
                System.Windows.Forms.Form[] allform = childform_getallform();
                for (int i = 0; i < allform.Length; i++)
                {
                    Form tmpForm = allform[i];
                    if (tmpForm.Tag == tsf)
                    {
                        if (tmpForm.Visible == false)
                        {
                            tmpForm.Show();
                            childform_setactiveform(tmpForm);
                            return true;//切回之后要跳出循环，但要跳过AddTempForm(tsf)执行
                        }
                        else
                        {
                            return false;//当前窗体被激活，直接返回
                        }
                    }
                }
                //没有找到已经打开的子窗口，调用AddTempForm()新建子窗口
                return AddTempForm(tsf, auto_str);
            }
            else
            {
                return AddTempForm(tsf, auto_str);
            }
        }

        private bool AddTempForm(ShenQingWJ tsf, string auto_str)
        {
            string tmpPath = Program.STORE_ROOT_PATH + tsf.CUNCHULJ;
            string fullfilepath = Path.ChangeExtension(tmpPath, ".xml");
            if (!File.Exists(tmpPath) && !File.Exists(fullfilepath))
            {
                MessageBox.Show("文件不存在");
                return false;
            }
            if (tsf != null && tsf.CUNCHULJ != null && tsf.CUNCHULJ != "")
            {
                // The auto_str value goes to the frmEditSheet constructor together with the doc
                // path. The title, MdiParent and file are then set before the form is shown.
                frmEditSheet ChildFrm = new frmEditSheet(tmpPath, auto_str);
                ChildFrm.Text = tsf.WENJIANMC;
                ChildFrm.MdiParent = this;
                ChildFrm.Tsq = tsf;
                ChildFrm.Tag = tsf;
                ChildFrm.Show();
                return true;
            }
            else
            {
                MessageBox.Show("模板正在制作中...");
                return false;
            }
        }

        bool AddPatchForm(ShenQingWJ tsqf, string srcpath)
        {
            // A patch form requires the file at XmlPath to exist, not the doc file. A missing XML
            // file stops it even when the doc file exists.
            string fullfilepath = Program.STORE_ROOT_PATH + tsqf.XmlPath;
            if (!File.Exists(fullfilepath))
            {
                MessageBox.Show("文件不存在");
                return false;
            }
            if (tsqf != null && tsqf.CUNCHULJ != null && tsqf.CUNCHULJ != "")
            {
                frmEditPatchSheet ChildFrm = new frmEditPatchSheet(fullfilepath);//只负责呈现

                ChildFrm.Text = tsqf.WENJIANMC;
                // Convert.ToInt32 turns the form code into FileType. A null code gives 0, and a
                // non-numeric code throws FormatException.
                ChildFrm.FileType = Convert.ToInt32(tsqf.BIAOGEDM);
                ChildFrm.SrcPath = srcpath;//源doc文档
                ChildFrm.MdiParent = this;
                ChildFrm.Tsq = tsqf;
                ChildFrm.Tag = tsqf;
                ChildFrm.Show();
                // The tab is added after Show so that the tag records the new patch form as the
                // active child. Paragraph replace is enabled because a patch tab is now active.
                AddWindowTitle(tsqf, SUBFORMNAME_FRMEDITPATCHSHEET, childform_getactiveform());
                bbiParagraphReplace.Enabled = true;
                return true;
            }
            else
            {
                MessageBox.Show("模板正在制作中...");
                return false;
            }
        }

        bool AddAlonePatchForm(ShenQingWJ tsqf, string srcpath)
        {
            // An open form is found by reference to the same file object. It is shown and
            // activated, and the patch tab with the same CUNCHULJ, if any, becomes the only
            // checked tab. The method returns true even when no tab matches, and creates a new
            // patch form only when no child form holds this file.
            foreach(Form f in childform_getallform())
            {
                if (f.Tag == tsqf)
                {
                    f.Show();
                    childform_setactiveform(f);

                    foreach (DevExpress.XtraBars.BarCheckItem item in GetCheckItemList(bmMainBar))
                    {
                        ExtendBCITag tag = (ExtendBCITag)item.Tag;
                        if (tag.Caption != SUBFORMNAME_FRMEDITPATCHSHEET) continue;

                        ShenQingWJ tmpTSQ = tag.SQWJ;
                        if (tmpTSQ.CUNCHULJ == tsqf.CUNCHULJ)
                        {
                            m_ActiveDocument_BCI = item;

                            bbiParagraphReplace.Enabled = true;
                            UnCheckAllCheckItem(bmMainBar);
                            item.Checked = true;
                            break;
                        }
                    }
                    return true;
                }
            }
            return AddPatchForm(tsqf, srcpath);
        }

        bool AddXMLForm(ShenQingWJ tsf, string xmlPath)
        {
            string tmpPath = Program.STORE_ROOT_PATH + tsf.CUNCHULJ;
            // Either the doc file or the given XML path must exist. The doc path is still used to
            // construct the form, and XmlFilePath is set before Show.
            if (!File.Exists(tmpPath) && !File.Exists(xmlPath))
            {
                MessageBox.Show("文件不存在");
                return false;
            }
            if (tsf != null && tsf.CUNCHULJ != null && tsf.CUNCHULJ != "")
            {
                frmEditSheet ChildFrm = new frmEditSheet(tmpPath);
                ChildFrm.Text = tsf.WENJIANMC;
                ChildFrm.MdiParent = this;
                ChildFrm.Tsq = tsf;
                ChildFrm.Tag = tsf;
                ChildFrm.XmlFilePath = xmlPath;
                ChildFrm.Show();
                return true;
            }
            else
            {
                MessageBox.Show("模板正在制作中...");
                return false;
            }
        }

        bool AddXMLAloneForm(ShenQingWJ tsf, string xmlPath)
        {
            // Uses the same reuse rule as AddTempAloneForm: a hidden form holding the same file
            // object is shown and true is returned, a visible one gives false, and otherwise a new
            // XML form is created.
            if (childform_getallform().Length > 0)
            {
                //窗体内部小窗体计数
                System.Windows.Forms.Form[] allform = childform_getallform();
                for (int i = 0; i < allform.Length; i++)
                {
                    Form tmpForm = allform[i];
                    if (tmpForm.Tag == tsf)
                    {
                        if (tmpForm.Visible == false)
                        {
                            tmpForm.Show();
                            childform_setactiveform(tmpForm);
                            return true;//切回之后要跳出循环，但要跳过AddTempForm(tsf)执行
                        }
                        else
                        {
                            return false;//当前窗体被激活，直接返回
                        }
                    }
                }
                //没有找到已经打开的子窗口，调用AddTempForm()新建子窗口
                return AddXMLForm(tsf, xmlPath);
            }
            else
            {
                return AddXMLForm(tsf, xmlPath);
            }
        }


        void CreateXtrAddNewFile(ImportedFile importedfile)
        {
            // A duplicate is detected by display text equal to the imported FileType, and only in
            // dcDocument. An item already in the PCT list is not checked.
            foreach (ListViewItem i in dcDocument.Lists.Items)
            {
                if (i.Text == importedfile.FileType)
                {
                    MessageBox.Show("已存在" + importedfile.FileType, "提示");
                    return;
                }
            }
            MoBanPZS mbpzs = new MoBanPZS();
            // The template is looked up by form code. When no template exists the user is told and
            // nothing is created.
            MoBanPZ mbpz = mbpzs.GetMoBanPZ(importedfile.FileBGDM);
            if (mbpz == null)
            {
                MessageBox.Show("对不起,该模板正在制作中...");
                return;
            }
            ShenQingWJ tsf = new ShenQingWJ();
            tsf.WENJIANMC = mbpz.BiaoGeMC;
            tsf.BIAOGEDM = mbpz.BiaoGeDM;
            tsf.WENJIANLX = mbpz.WenJianLX;
            tsf.IsSaved = false;
            tsf.RelatedAnJuan = pubSQXX.RelatedAnJuan;
            tsf.ANJUANBH = pubSQXX.RelatedAnJuan.ANJUANBH;
            // Files live under the case folder in a subfolder named after the form code. For
            // example, AnJuanPath "X\" and code "C" give "X\C\C.doc" and "X\C\C.xml".
            string userpath = pubSQXX.RelatedAnJuan.AnJuanPath + tsf.BIAOGEDM + @"\";
            tsf.CUNCHULJ = userpath + tsf.BIAOGEDM + ".doc";
            //xml存储路径
            tsf.XmlPath = userpath + tsf.BIAOGEDM + ".xml";
            tsf.WENJIANZT = EmWJZT.NEW_SAVE;
            //给新建文件添加XSD校验规则
            tsf.XSDPath = mbpz.XSDLJ;
            tsf.DTDPath = mbpz.DTDLJ;

            //向文件缓存列表中加入该文件信息
            pubSQXX.RelatedAnJuan.Files.Add(tsf);
            string fileType = "";
            if (!importedfile.IsNew)
            {
                fileType = Path.GetExtension(importedfile.FileName);
            }
            try
            {
                // A new file copies the template doc, and the template XML when one exists,
                // overwriting any earlier copy. An XML import copies the template doc only if none
                // is stored yet and places the imported XML at XmlPath. Any other import rewrites
                // CUNCHULJ to keep the imported file's extension; for example, "report.rtf"
                // becomes the code plus ".rtf".
                if (importedfile.IsNew)
                {
                    tsf.CHUANGJIANLX = EmCJLX.NEW;
                    tsf.WENJIANZT = EmWJZT.LOADED;
                    Directory.CreateDirectory(Program.STORE_ROOT_PATH + userpath);
                    System.IO.File.Copy(Program.TEMPLE_ROOT_PATH + mbpz.BiaoGeLJ, Program.STORE_ROOT_PATH + tsf.CUNCHULJ, true);
                    if (File.Exists(Program.TEMPLE_ROOT_PATH + mbpz.XMLLJ))
                    {
                        System.IO.File.Copy(Program.TEMPLE_ROOT_PATH + mbpz.XMLLJ, Program.STORE_ROOT_PATH + tsf.XmlPath, true);
                    }
                }
                else if (fileType.ToLower() == ".xml")
                {
                    tsf.CHUANGJIANLX = EmCJLX.IMPORT;

                    if (!Directory.Exists(Program.STORE_ROOT_PATH + userpath))
                    {
                        Directory.CreateDirectory(Program.STORE_ROOT_PATH + userpath);
                    }
                    if (!File.Exists(Program.STORE_ROOT_PATH + tsf.CUNCHULJ))
                    {
                        System.IO.File.Copy(Program.TEMPLE_ROOT_PATH + mbpz.BiaoGeLJ, Program.STORE_ROOT_PATH + tsf.CUNCHULJ, true);
                    }
                    if (File.Exists(importedfile.FileName))
                    {
                        System.IO.File.Copy(importedfile.FileName, Program.STORE_ROOT_PATH + tsf.XmlPath, true);
                    }

                }
                else
                {
                    tsf.CHUANGJIANLX = EmCJLX.IMPORT;

                    if (!Directory.Exists(Program.STORE_ROOT_PATH + userpath))
                    {
                        Directory.CreateDirectory(Program.STORE_ROOT_PATH + userpath);
                    }
                    if (File.Exists(importedfile.FileName))
                    {
                        tsf.CUNCHULJ = userpath + tsf.BIAOGEDM + Path.GetExtension(importedfile.FileName);
                        System.IO.File.Copy(importedfile.FileName, Program.STORE_ROOT_PATH + tsf.CUNCHULJ, true);
                    }
                }

            }
            catch (System.Exception ex)
            {
                LogHelper.UIError("操作失败-----------", ex);
                MessageBox.Show(ex.ToString());
            }
            // The list entry is built even after a failed copy. PCT_NEW and PCT_JOIN cases go to
            // the PCT list, and every other case type goes to dcDocument.
            ListViewItem lvi = new ListViewItem();
            lvi.Text = importedfile.FileType;
            lvi.ImageIndex = 1; //可编辑表格
            //第一列为页数：条数
            lvi.SubItems.Add(Get_SQWJ_Show_Count(tsf));
            lvi.Tag = tsf;
            if (tsf.RelatedAnJuan.RelatedSQXX.ShenQingLX == EmSQLX.PCT_NEW || tsf.RelatedAnJuan.RelatedSQXX.ShenQingLX == EmSQLX.PCT_JOIN)
                dcPCTNewApply.Lists.Items.Add(lvi);
            else
                dcDocument.Lists.Items.Add(lvi);
            //保存成功后更新缓存队列中数据
            CommonHelper.GetSaveSQFileInfo(tsf);
        }

        private void nlNoticeList_PTSQChanged(object sender, EventArgs e)
        {
            // Each filter-change handler, like the search click, simply reruns the full notice
            // search with the current filter values.
            SearchTZS();
        }

        private void nlNoticeList_PCTChanged(object sender, EventArgs e)
        {
            SearchTZS();
        }

        private void nlNoticeList_FSWXChanged(object sender, EventArgs e)
        {
            SearchTZS();
        }

        private void nlNoticeList_SFDFChanged(object sender, EventArgs e)
        {
            SearchTZS();
        }

        private void nlNoticeList_SearchTZSClick(object sender, EventArgs e)
        {
            SearchTZS();
        }

        private void nlNoticeList_diffTZSClick(object sender, EventArgs e)
        {
            // Selecting a different notice is refused while patch items exist. The previous
            // selection is restored through selectKey, because Items[key] looks items up by Name,
            // which is why Name is set to the text when a notice is chosen.
            if (nlNoticeList.Lists.SelectedItems.Count <= 0)
                return;

            if (pcPatchControl.Lists.Items.Count > 0)
            {
                MessageBox.Show("原有通知书已经添加补正，请删除后再选择新通知书！", "提示");
                if (!string.IsNullOrEmpty(selectKey))
                    nlNoticeList.Lists.Items[selectKey].Selected = true;
            }
            else
            {
                selectKey = nlNoticeList.Lists.SelectedItems[0].Text;
                nlNoticeList.Lists.SelectedItems[0].Name = selectKey;
            }
        }

        void SearchTZS()
        {
            // Every filter is read from the notice list control on each run. The text filters are
            // trimmed before the query, and the query always starts from the same fixed date.
            bool isShowPTSQ = nlNoticeList.ShowPTSQ;
            bool isShowPCT = nlNoticeList.ShowPCT;
            bool isShowFSWX = nlNoticeList.ShowFSWX;
            string filtertzs = nlNoticeList.FilterTZS.Trim();
            string shenqinghao = nlNoticeList.ShenQingHao.Trim();
            bool isShowSFDF = nlNoticeList.ShowSFDF;


            TongZhiShuS tzss = new TongZhiShuS();
            List<TongZhiShu> ntzss = tzss.GetTongZhiShuList(DateTime.Parse("1970-01-01"), isShowPTSQ, isShowPCT, isShowFSWX, isShowSFDF, shenqinghao, filtertzs);

            // Items and groups are cleared and the three groups are recreated each time, so groups
            // from earlier runs never pile up.
            ListView lv = nlNoticeList.Lists;
            lv.Items.Clear();
            ListViewGroup group;
            lv.Groups.Clear();
            group = new ListViewGroup("ptsq", "普通申请");
            lv.Groups.Add(group);
            group = new ListViewGroup("pct", "PCT申请");
            lv.Groups.Add(group);
            group = new ListViewGroup("fswx", "复审无效");
            lv.Groups.Add(group);
            lv.BeginUpdate();
            // The patch control's buttons are enabled only while PCT notices are included in the
            // search.
            if (isShowPCT)
            {
                pcPatchControl.ButtonEnabled = true;
            }
            else
            {
                pcPatchControl.ButtonEnabled = false;
            }
            foreach (TongZhiShu xj in ntzss)
            {

                ListViewItem lvi = new ListViewItem();
                // Each notice's Tag must be a ShenQingXX. Application types outside the three
                // groups get no group assignment.
                ShenQingXX tmpSqxx = (ShenQingXX)xj.Tag;
                switch (tmpSqxx.ShenQingLX)
                {
                    case EmSQLX.PTSQ_O:
                    case EmSQLX.PTSQ_I:
                    case EmSQLX.PTSQ_S:
                        lvi.Group = lv.Groups["ptsq"];
                        break;
                    case EmSQLX.PCT_NEW:
                    case EmSQLX.PCT_JOIN:
                        lvi.Group = lv.Groups["pct"];
                        break;
                    case EmSQLX.FSWXSQ_JUJIE:
                    case EmSQLX.FSWXSQ_ZHONGZHI:
                        lvi.Group = lv.Groups["fswx"];
                        break;
                }
                string ShenqingBH = SQWJClass.GetCommonSQH(tmpSqxx);
                string TONGZHISMC = xj.TONGZHISMC;
                DateTime RIQI = xj.DAFURQ;
                lvi.Text = ShenqingBH;
                lvi.SubItems.Add(TONGZHISMC);
                lvi.SubItems.Add(RIQI.ToString("yyyy-MM-dd"));
                // Notices whose DAFURQ is already earlier than the current time are drawn in gray.
                // The date column uses the yyyy-MM-dd format, and the item's Tag keeps the
                // TongZhiShu for later use.
                if (RIQI < System.DateTime.Now)
                {
                    lvi.ForeColor = Color.Gray;
                }
                lvi.Tag = xj;
                lv.Items.Add(lvi);
            }
            lv.EndUpdate();
        }
    }
}
