/*
 * Handles the file list of the editor form, which collects supplementary or freely filled
 * documents for one patch application, and sets up the docked panels for each display mode. The
 * value of showtype decides what each list item's Tag holds. In the supplementary mode it is a
 * TZSReplyFile wrapping a ShenQingWJ. In the free-fill mode it is the ShenQingWJ itself. The add,
 * edit and delete handlers share pubSQXX: the first successful add binds it to one application,
 * and it is cleared again whenever the list ends up empty. AddFileToDockControl fills the lists
 * that the click handlers later read, and SaveAllModifiedFiles saves every open editor and reports
 * which documents were saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Docking;
using BLL;
using BLL.Interface;
using Model;
using Utility.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace TALSALIA.COMMON
{
    public partial class frmEditor : Form
    {
        #region patchcontrol events

        /// <summary>
        /// Opens the selected list entry in the right viewer for how its document was created.
        /// Requires a selected item, because SelectedItems[0] is read without a check.
        /// </summary>
        private void pcPathControl_EditClick(object sender, FileInfoEvent e)
        {
            string FileName = e.Filename;
            // In this mode the list Tag is a TZSReplyFile, so the document is reached through
            // rf.SQWJ.
            if (showtype == BLL.EmShowType.emAddInformation)  //附加文件
            {
                BLL.TZSReplyFile rf = (BLL.TZSReplyFile)pcPatchControl.Lists.SelectedItems[0].Tag;
                // Reply files linked to a notice can be externally created, adjusted from a source
                // file, or built in the editor; each kind opens differently below.
                if (rf.TZS != null)   //受理通知书给出的修改要求文件
                {
                    ShenQingXX sq = (ShenQingXX)rf.TZS.Tag;
                    Model.ShenQingWJ sqwj = rf.SQWJ;
                    // Externally created documents are opened from their stored path under
                    // STORE_ROOT_PATH instead of in an editor form.
                    if (sqwj.CHUANGJIANLX == EmCJLX.emOutSide)
                    {
                        string fn = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                        CommonHelper.OpenOutsideDocument(fn);

                    }
                    else
                    {
                        // A document marked as adjusted reopens from the source file recorded when
                        // it was added, so edits continue from that file and not from a blank
                        // template.
                        if (sqwj.IsAdjustFile && sqwj.SrcAdjustFile != "")
                        {
                            AddAlonePatchForm(sqwj, sqwj.SrcAdjustFile);
                        }
                        else
                        {
                            // Documents created inside the program open in the stand-alone editor
                            // with an empty auto-fill string.
                            if (sqwj.CHUANGJIANLX != EmCJLX.emOutSide)
                                AddTempAloneForm_new(sqwj, "");
                            else
                            {
                                string fn = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                                OpenImportFile(sqwj, fn);
                            }
                        }
                    }

                }
                else
                {
                    // A reply file with no notice has no adjusted-file case; it opens either in
                    // the editor or as an outside document.
                    Model.ShenQingWJ sqwj = rf.SQWJ;
                    if (sqwj.CHUANGJIANLX != EmCJLX.emOutSide)
                    {
                        AddTempAloneForm_new(rf.SQWJ, "");
                    }
                    else
                    {
                        string fn = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                        CommonHelper.OpenOutsideDocument(fn);
                    }
                }

            }
            else if (showtype == BLL.EmShowType.emFreeFill)  //自由填写界面
            {
                // In free-fill mode the Tag is the ShenQingWJ itself. An externally created file
                // goes through OpenImportFile here, not CommonHelper.OpenOutsideDocument as in the
                // reply-file branch.
                Model.ShenQingWJ sqwj = (Model.ShenQingWJ)pcPatchControl.Lists.SelectedItems[0].Tag;
                if (sqwj.IsAdjustFile && sqwj.SrcAdjustFile != "")
                {
                    AddAlonePatchForm(sqwj, sqwj.SrcAdjustFile);
                }
                else
                {
                    if (sqwj.CHUANGJIANLX != EmCJLX.emOutSide)
                        AddTempAloneForm_new(sqwj, "");
                    else
                    {
                        string fn = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                        OpenImportFile(sqwj, fn);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new document to the list. It picks the application, checks it matches the one
        /// already bound, lets the user choose a form in frmSelPatch, rejects duplicates by form
        /// code, and then either saves an imported file, opens a new form, or opens a copy adjusted
        /// from an existing file.
        /// </summary>
        private void pcPathControl_ArchiveClick(object sender, EventArgs e)
        {
            if (showtype == BLL.EmShowType.emAddInformation)
            {
                
                ShenQingXX sq = null;

                TongZhiShu tzs = null;
                // A new reply takes its application from the notice selected in the notice list.
                // An existing reply reuses pubSQXX and leaves tzs null.
                if (isNew)
                {
                    // A notice must be selected first, or the handler stops with a message.
                    if (nlNoticeList.Lists.SelectedItems.Count <= 0)
                    {
                        MessageBox.Show("必须先选择一个通知书", "出错提示");
                        return;
                    }
                    ListViewItem lvi = nlNoticeList.Lists.SelectedItems[0];
                    tzs = (TongZhiShu)lvi.Tag;
                    // The notice's Tag carries the application it belongs to.
                    sq = (ShenQingXX)tzs.Tag;

                    // Files can only be added once the application has an acceptance notice on
                    // record, as CheckExistSQH reports.
                    if (!SQWJClass.CheckExistSQH(sq))
                    {
                        MessageBox.Show("该申请还未获得[受理通知书]，请等待!!");
                        return;
                    }
                    // The first add binds pubSQXX to this application. Later adds must carry the
                    // same ShenQingBH, which keeps every listed file under one application.
                    if (pubSQXX == null)
                    {
                        pubSQXX = GenerateTPI(sq, Model.EmTXMS.emFill); //初始化一个对象，产生相应的编号
                    }
                    else
                    {
                        if (pubSQXX.ShenQingBH != sq.ShenQingBH)
                        {
                            MessageBox.Show("不是同一个申请项目", "出错提示");
                            return;
                        }
                    }
                }
                else
                {
                    // When editing an existing reply, tzs stays null, so the new document gets no
                    // linked notice and the auto-fill string below is built from the application
                    // alone.
                    sq = pubSQXX;
                }
                // The selection dialog receives the application and notice. It returns the
                // caption, the form code (ReturnBGDM), an optional imported file, and how the
                // content should be sourced.
                TALSALIA.MID.frmSelPatch sp = new TALSALIA.MID.frmSelPatch(showtype);
                sp.TransSQXX = sq;
                sp.TransTZS = tzs;
                if (!isNew)
                {
                    sp.IsNew = false;
                }


                // On cancel, a pubSQXX bound only for this attempt is released when nothing is
                // listed, so another notice's application can be chosen next time.
                if (DialogResult.OK != sp.ShowDialog())
                {
                    if (pcPatchControl.Lists.Items.Count <= 0 && isNew)
                        pubSQXX = null;
                    return;
                }
                string FileName = sp.ReturnCaption;
                string BGDM = sp.ReturnBGDM;
                // Only one document per form code is allowed. The check runs after the dialog
                // because the code is only known once the user has chosen.
                foreach (ListViewItem lvi in pcPatchControl.Lists.Items)
                {
                    BLL.TZSReplyFile rf = ((lvi as ListViewItem).Tag as BLL.TZSReplyFile);
                    if (rf.SQWJ.BIAOGEDM == BGDM)
                    {
                         MessageBox.Show("已存在" + FileName, "提示");
                         return;
                    }
                }
                ImportedFile importfile = sp.importfile;
                // CopyMobanFile creates the document record from the template for this code under
                // pubSQXX. A null result means nothing was created, so the handler stops quietly.
                Model.ShenQingWJ sqwj = CommonHelper.CopyMobanFile(BGDM, EmWJLX.emAddInformation, pubSQXX, importfile);
                if (sqwj == null) return;
                sqwj.ReplyTZS = tzs;
                sqwj.WENJIANMC = FileName;

                EmWJLX[] wjlx = {EmWJLX.emZXWJ,EmWJLX.emChengShu,EmWJLX.emAddInformation};
                List<EmWJLX> wsqwjlx = new List<EmWJLX>(wjlx);

                // The list is rebuilt from the case file's documents of the three listed types, so
                // the new document shows before any editor opens.
                RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, wsqwjlx, BLL.EmShowType.emAddInformation);
                // The button reads "增加" (add) once any file is listed and "答复" (reply) while the
                // list is empty.
                if (pcPatchControl.Lists.Items.Count > 0)
                {
                    pcPatchControl.ButtonCaption = "增加";
                }
                else
                {
                    pcPatchControl.ButtonCaption = "答复";
                }
                // There are three outcomes. An imported file only has its save info recorded. A
                // new form opens with an auto-filled string. Otherwise the form opens from an
                // existing file chosen in the dialog.
                if (importfile != null)
                {
                    CommonHelper.GetSaveSQFileInfo(sqwj);
                }
                else if (sp.IsNew)
                {
                    // The auto-fill string comes from both the notice and the application when a
                    // notice is linked, and from the application alone otherwise.
                    string POA = "";
                    if (tzs != null)
                        POA = SQWJClass.CreateAutoString(tzs, sq);
                    else if (tzs == null)
                        POA = SQWJClass.CreateAutoString(sq);
                    AddTempAloneForm_new(sqwj, POA);
                }
                else
                {
                    int SHOWSTATUS = sp.SHOWSTATUS;
                    string temp_filename = "";
                    // For SHOWSTATUS 0 or 2 the dialog's FilePath is the source. It is copied over
                    // the document's XML in the template folder, and the copy is skipped if the
                    // file is missing.
                    if (SHOWSTATUS == 0 || SHOWSTATUS == 2)
                    {
                        if (System.IO.File.Exists(sp.FilePath))
                        {
                            System.IO.File.Copy(sp.FilePath, Program.TEMPLE_ROOT_PATH + sqwj.XmlPath, true);
                        }
                        temp_filename = sp.FilePath;
                    }
                    else if (SHOWSTATUS == 1)
                    {
                        // For SHOWSTATUS 1 the source is the XML file stored next to a previously
                        // saved document from the dialog's ShenQingListFiles.
                        ShenQingListFiles file = sp.ReturnSQLF;
                        string orginPath = Program.STORE_ROOT_PATH + file.SQWJ.CUNCHULJ;
                        string fpath = System.IO.Path.GetDirectoryName(orginPath);
                        string fname = System.IO.Path.GetFileNameWithoutExtension(orginPath);
                        // The stored path keeps its folder and file name and takes the extension
                        // ".xml"; for example "<STORE_ROOT_PATH>a\b\form.doc" becomes
                        // "<STORE_ROOT_PATH>a\b\form.xml".
                        temp_filename = fpath + "\\" + fname + ".xml";
                        if (System.IO.File.Exists(temp_filename))
                        {
                            System.IO.File.Copy(temp_filename, Program.TEMPLE_ROOT_PATH + sqwj.XmlPath, true);
                        }
                    }
                    // Any other SHOWSTATUS leaves temp_filename empty, so this check fails and the
                    // handler stops with the message. The document created above remains listed.
                    if (!System.IO.File.Exists(temp_filename))
                    {
                        MessageBox.Show(temp_filename + " 文件不存在", "出错提示");
                        return;
                    }
                    // Recording the source here is what makes the edit handler reopen this
                    // document through AddAlonePatchForm later.
                    sqwj.IsAdjustFile = true;
                    sqwj.SrcAdjustFile = temp_filename;
                    AddAlonePatchForm(sqwj, temp_filename);
                }
            }
            else if (showtype == BLL.EmShowType.emFreeFill)  //自由填写
            {
                // Free-fill mode takes its application from the list's Tag once a file has been
                // added, and from the selected tree node before that.
                TreeNode selTN = slSQXXList.tree.SelectedNode;

                ShenQingXX sq = null;
                // A Tag that is not a ShenQingXX gives a null sq here.
                if (this.pcPatchControl.Tag != null)
                {
                    sq = this.pcPatchControl.Tag as ShenQingXX;
                }
                else
                {
                    if ((selTN == null) || (selTN.Tag == null))
                    {
                        MessageBox.Show("必须先选择一个申请项目", "出错提示");
                        return;
                    }
                    sq = selTN.Tag as ShenQingXX;
                }

                if (!SQWJClass.CheckExistSQH(sq))
                {
                    MessageBox.Show("该申请还未获得[受理通知书]，请等待!!");
                    return;
                }
                // The Tag is set together with pubSQXX, so later adds stay on the same application
                // even if the tree selection changes.
                if (pubSQXX == null)
                {
                    pubSQXX = GenerateTPI(sq, Model.EmTXMS.emFreeFilling); //初始化一个对象，产生相应的编号
                    this.pcPatchControl.Tag = sq;
                }
                else
                {
                    if (pubSQXX.ShenQingBH != sq.ShenQingBH)
                    {
                        MessageBox.Show("不是同一个申请项目", "出错提示");
                        return;
                    }
                }
                TALSALIA.MID.frmSelPatch sp = new TALSALIA.MID.frmSelPatch(showtype);

                sp.TransSQXX = sq;

                // Cancelling with nothing listed releases both pubSQXX and the Tag, so any
                // application can be picked next time.
                if (DialogResult.OK != sp.ShowDialog())
                {
                    if (!(pcPatchControl.Lists.Items.Count > 0))
                    {
                        pubSQXX = null;
                        this.pcPatchControl.Tag = null;
                    }
                    return;
                }

                string FileName = sp.ReturnCaption;
                string BGDM = sp.ReturnBGDM;

                ImportedFile importfile = sp.importfile;

                // Same duplicate rule as the reply mode, but list Tags here are ShenQingWJ
                // objects.
                foreach (ListViewItem lvi in pcPatchControl.Lists.Items)
                {
                    Model.ShenQingWJ rf = (lvi.Tag as Model.ShenQingWJ);
                    if (rf.BIAOGEDM == BGDM)
                    {
                        MessageBox.Show("已存在" + FileName, "提示");
                        return;
                    }
                }
                // Free-fill documents are also created with file type emAddInformation, one of the
                // three types the list is refreshed with.
                Model.ShenQingWJ sqwj = CommonHelper.CopyMobanFile(BGDM, EmWJLX.emAddInformation, pubSQXX, importfile);
                if (sqwj == null) return;
                sqwj.WENJIANMC = FileName;

                EmWJLX[] wjlx = {EmWJLX.emZXWJ,EmWJLX.emChengShu,EmWJLX.emAddInformation};
                List<EmWJLX> wsqwjlx = new List<EmWJLX>(wjlx);

                RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, wsqwjlx, BLL.EmShowType.emFreeFill);

                // An imported file is fully handled once its save info is recorded, so no editor
                // opens.
                if (importfile != null)
                {
                    CommonHelper.GetSaveSQFileInfo(sqwj);
                    return;
                }
                // With no notice in this mode, the auto-fill string is always built from the
                // application alone.
                if (sp.IsNew)
                {
                    string POA = SQWJClass.CreateAutoString(sq);
                    AddTempAloneForm_new(sqwj, POA);
                }
                else
                {
                    // Same source rules as the reply branch: 0 or 2 uses the dialog's FilePath, 1
                    // uses the XML next to the stored document, and anything else ends at the
                    // missing-file message.
                    int SHOWSTATUS = sp.SHOWSTATUS;
                    string temp_filename = "";
                    if (SHOWSTATUS == 0 ||
                        SHOWSTATUS == 2)
                    {
                        if (System.IO.File.Exists(sp.FilePath))
                        {
                            System.IO.File.Copy(sp.FilePath, Program.TEMPLE_ROOT_PATH + sqwj.XmlPath, true);
                        }
                        temp_filename = sp.FilePath;
                    }
                    else if (SHOWSTATUS == 1)
                    {
                        ShenQingListFiles file = sp.ReturnSQLF;
                        string orginPath = Program.STORE_ROOT_PATH + file.SQWJ.CUNCHULJ;
                        string fpath = System.IO.Path.GetDirectoryName(orginPath);
                        string fname = System.IO.Path.GetFileNameWithoutExtension(orginPath);
                        temp_filename = fpath + "\\" + fname + ".xml";
                        if (System.IO.File.Exists(temp_filename))
                        {
                            System.IO.File.Copy(temp_filename, Program.TEMPLE_ROOT_PATH + sqwj.XmlPath, true);
                        }
                    }
                    if (!System.IO.File.Exists(temp_filename))
                    {
                        MessageBox.Show(temp_filename + " 文件不存在", "出错提示");
                        return;
                    }
                    sqwj.IsAdjustFile = true;
                    sqwj.SrcAdjustFile = temp_filename;
                    AddAlonePatchForm(sqwj, temp_filename);
                }
            }
        }
        
        /// <summary>
        /// Deletes the selected document. It closes any editor showing it, removes its storage
        /// folder, drops it from the case file, deletes its database row if it was saved, and
        /// refreshes the list. A selected item is required.
        /// </summary>
        private void pcPathControl_DeleteClick(object sender, FileInfoEvent e)
        {
            
            // isDelete stays true for the whole removal and is set back to false only after the
            // database step succeeds.
            isDelete = true;
            string FileName = e.Filename;
            // The confirmation defaults to No (Button2), so pressing Enter does not delete.
            if (DialogResult.No == MessageBox.Show("是否确实删除" + FileName, "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                return;
            //close the opened forms.

            foreach (Form fm in childform_getallform())
            {
                // The sheet host form holds several documents as bar check items. Each item is
                // matched against the selected document, and matches are closed.
                if (fm.Name == SUBFORMNAME_FRMEDITSHEET)
                {
                    foreach (DevExpress.XtraBars.BarCheckItem bbi in GetCheckItemList(bmMainBar))
                    {
                        // CloseSingleDoc takes no document argument, so the ChangeForm call just
                        // before it is what ties the close to this bar item.
                        ChangeForm(bbi);
                        ExtendBCITag ebci = (ExtendBCITag)bbi.Tag;
                        Model.ShenQingWJ sqwj = ebci.SQWJ;
                        if (showtype == BLL.EmShowType.emAddInformation)
                        {
                            // Reply-mode list Tags wrap the document, so the comparison uses
                            // replyfile.SQWJ, by reference.
                            BLL.TZSReplyFile replyfile = (BLL.TZSReplyFile)pcPatchControl.Lists.SelectedItems[0].Tag;
                            if (sqwj == replyfile.SQWJ)
                            {
                                CloseSingleDoc();
                            }
                        }
                        else if (showtype == BLL.EmShowType.emFreeFill)
                        {
                            Model.ShenQingWJ sqwj_del = (Model.ShenQingWJ)pcPatchControl.Lists.SelectedItems[0].Tag;
                            if (sqwj == sqwj_del)
                            {
                                CloseSingleDoc();
                            }
                        }


                    }
                }
                else
                {
                    // Stand-alone editor forms carry their document in Tag, so a reference match
                    // against the selected list item's document picks the window to dispose.
                    object selTag = pcPatchControl.Lists.SelectedItems[0].Tag;
                    BLL.TZSReplyFile selReply = selTag as BLL.TZSReplyFile;
                    if (fm.Tag == selTag || (selReply != null && fm.Tag == selReply.SQWJ))
                        fm.Dispose();
                }
            }

            //base delete
            Model.ShenQingWJ sqwj_del_base = null;
            try
            {
                // The Tag is a ShenQingWJ in free-fill mode. In reply mode the cast throws, and
                // the catch reads the wrapped document instead.
                sqwj_del_base = (Model.ShenQingWJ)pcPatchControl.Lists.SelectedItems[0].Tag;
            }
            catch
            {
                sqwj_del_base = ((BLL.TZSReplyFile)pcPatchControl.Lists.SelectedItems[0].Tag).SQWJ;
            }
            Model.AnJuan ajxx = sqwj_del_base.RelatedAnJuan;

            string sourceFile = Program.STORE_ROOT_PATH + sqwj_del_base.CUNCHULJ;
            // The whole folder of the stored file is removed recursively; for example
            // "<STORE_ROOT_PATH>x\y\doc.xml" deletes "<STORE_ROOT_PATH>x\y" with all its contents.
            string stime = System.IO.Path.GetDirectoryName(sourceFile);
            try
            {
                // Failures such as a missing folder are swallowed, so deletion goes on to the
                // in-memory and database steps.
                System.IO.Directory.Delete(stime, true);
            }
            catch
            {
            }
            // The document is dropped from the case file's collection before the database step, so
            // the refreshed list no longer shows it even if the database delete fails.
            ajxx.Files.Remove(sqwj_del_base);

            //delete the record in DB
            if (sqwj_del_base.IsSaved)
            {
                BLL.Models.ShenQingWJS sqwjs = new BLL.Models.ShenQingWJS();
                // Only documents already saved have a row, found by form code and case number. A
                // return of -1 reports a failure and ends the handler before the list is
                // refreshed.
                if (-1 == sqwjs.Delete(sqwj_del_base.BIAOGEDM, ajxx.ANJUANBH))
                {
                    MessageBox.Show("数据库删除内容出错", "出错提示");
                    return;
                }
            }
            isDelete = false;
            EmWJLX[] wjlx = {EmWJLX.emZXWJ,EmWJLX.emChengShu,EmWJLX.emAddInformation};
            List<EmWJLX> wsqwjlx = new List<EmWJLX>(wjlx);
            // The list is rebuilt from pubSQXX's case file with the same three types used when
            // adding.
            RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, wsqwjlx, showtype);

            // An empty list releases the bound application, as the add handlers do on cancel, so a
            // different application can be chosen next.
            if (!(pcPatchControl.Lists.Items.Count > 0))
            {
                pubSQXX = null;
                this.pcPatchControl.Tag = null;
            }
        }

        private void pcPathControl_SelNoticeClick(object sender, EventArgs e)
        {
            // The notice selection dialog opens modally, and its result is not read here.
            TALSALIA.MID.frmSelNotice sn = new TALSALIA.MID.frmSelNotice();
            sn.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Fills the document lists for the current showtype from the application's case file,
        /// shows only the panels that mode uses, and sets their titles and add menus. When isFold
        /// is true the shown panels are set to auto-hide. Afterwards it opens immediatelySQWJ if
        /// one is set.
        /// </summary>
        private void AddFileToDockControl(ShenQingXX sqxx,bool isFold)
        {
            // A null application leaves the panels untouched.
            if (sqxx == null) return;
            AnJuan aj = sqxx.RelatedAnJuan;
            List<Model.EmWJLX> sqylfile = null;
            List<Model.EmWJLX> sqylfile_e = null;

            switch (showtype)
            {
                // The guided new-application mode lists application documents (emSHENQING) in one
                // panel and extra documents (emZXWJ) in another.
                case BLL.EmShowType.emGuideSQ:    //发明专利新申请引导
                    Model.EmWJLX[] wjlx = { EmWJLX.emSHENQING };
                    sqylfile = new List<EmWJLX>(wjlx);
                    RefreshSQFileList(aj, this.dcDocument, sqylfile);

                    Model.EmWJLX[] wjlx_e = { Model.EmWJLX.emZXWJ };
                    sqylfile_e = new List<EmWJLX>(wjlx_e);
                    RefreshSQFileList(aj, this.dcExtraDocument, sqylfile_e);
                    this.dpExtraDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    this.dpDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;

                    this.dpNoticeList.Visibility = DockVisibility.Hidden;
                    this.dpSQXXList.Visibility = DockVisibility.Hidden;
                    this.dpDFBZ.Visibility = DockVisibility.Hidden;
                    this.dpFSWXNewApply.Visibility = DockVisibility.Hidden;
                    this.dpFSWXExtraFiles.Visibility = DockVisibility.Hidden;
                    this.dpModifyText.Visibility = DockVisibility.Hidden;
                    this.dpPCTNewApply.Visibility = DockVisibility.Hidden;
                    this.dpPCTExtraFiles.Visibility = DockVisibility.Hidden;

                    // The add menu lists the documents filed for each application type. Types
                    // other than these three keep whatever MenuList the control already had.
                    if (sqxx.ShenQingLX == Model.EmSQLX.emInvent)     //发明专利提交文件清单！！
                    {
                        dcDocument.MenuList = new string[] {"发明专利请求书", "权利要求书", "说明书", "摘要附图", "说明书摘要", "说明书附图", "说明书核苷酸和氨基酸序列表" };
                    }
                    else if (sqxx.ShenQingLX == Model.EmSQLX.emExteriorDesign)
                    {
                        dcDocument.MenuList = new string[] { "外观设计专利请求书", "外观设计简要说明", "外观设计图片或照片" };
                    }
                    else if (sqxx.ShenQingLX == Model.EmSQLX.emUtilityModel)
                    {
                        dcDocument.MenuList = new string[] { "实用新型专利请求书", "说明书", "权利要求书", "说明书附图", "说明书摘要", "摘要附图" };
                    }

                    this.dcExtraDocument.ShowAddNewMenu = false;
                    // Auto-hide is applied after the panels are made Visible, so they start
                    // collapsed but stay docked.
                    if (isFold)
                    {
                        this.dpExtraDocument.Visibility = DockVisibility.AutoHide;
                        this.dpDocument.Visibility = DockVisibility.AutoHide;
                    }
                    break;
                // Both PCT modes show the new-application, extra-file and translation
                // (emTranslate) lists and differ only in the titles and menu below.
                case BLL.EmShowType.emToPCTSQ: //发明和实用新型的PCT专利新申请
                case BLL.EmShowType.emModifyPCTText: //发明和实用新型的PCT专利修改译文
                    Model.EmWJLX[] wjlxc8 = { EmWJLX.emSHENQING };
                    sqylfile = new List<EmWJLX>(wjlxc8);
                    RefreshSQFileList(aj, this.dcPCTNewApply, sqylfile);
                    Model.EmWJLX[] wjlxc8add = { EmWJLX.emZXWJ};
                    sqylfile_e = new List<EmWJLX>(wjlxc8add);
                    RefreshSQFileList(aj, this.dcPCTExtraFiles, sqylfile_e);
                    //PCT发明专利修改译文
                    Model.EmWJLX[] wjlxc6 = { EmWJLX.emTranslate };
                    sqylfile_e = new List<EmWJLX>(wjlxc6);
                    RefreshSQFileList(aj, this.dcModifyText, sqylfile_e);

                    this.dpDocument.Visibility = DockVisibility.Hidden;
                    this.dpExtraDocument.Visibility = DockVisibility.Hidden;
                    this.dpNoticeList.Visibility = DockVisibility.Hidden;
                    this.dpSQXXList.Visibility = DockVisibility.Hidden;
                    this.dpDFBZ.Visibility = DockVisibility.Hidden;
                    this.dpFSWXNewApply.Visibility = DockVisibility.Hidden;
                    this.dpFSWXExtraFiles.Visibility = DockVisibility.Hidden;
                    this.dpPCTExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    this.dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    this.dpPCTNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;

                    dcPCTNewApply.ShowAddNewMenu = true;
                    dcPCTExtraFiles.ShowAddNewMenu = false;
                    this.dpModifyText.Text = "修改译文";   //default
                    // The invention menu adds the sequence-listing entry that the utility-model
                    // menu lacks.
                    if (showtype == BLL.EmShowType.emToPCTSQ)
                    {
                        this.dpPCTNewApply.Text = "PCT发明专利新申请";   //default
                        this.dpPCTExtraFiles.Text = "PCT发明专利附加文件";   //default
                        this.dcPCTNewApply.MenuList = new string[] { "国际申请进入中国国家阶段声明（PCT发明）", "说明书", "权利要求书", "说明书附图", "说明书摘要", "摘要附图", "说明书核苷酸和氨基酸序列表" };
                    }
                    else
                    {
                        this.dpPCTNewApply.Text = "PCT实用新型新申请";   //default
                        this.dpPCTExtraFiles.Text = "PCT实用新型附加文件";   //default
                        this.dcPCTNewApply.MenuList = new string[] { "国际申请进入中国国家阶段声明（PCT新型）", "说明书", "权利要求书", "说明书附图", "说明书摘要", "摘要附图" };

                    }
                    if (isFold)
                    {
                        this.dpPCTExtraFiles.Visibility = DockVisibility.AutoHide;
                        this.dpModifyText.Visibility = DockVisibility.AutoHide;
                        this.dpPCTNewApply.Visibility = DockVisibility.AutoHide;
                    }
                    break;
                // Supplementary mode shows the file list with the reply panel and notice list. It
                // stores the application in the list's Tag so later handlers can find it.
                case  BLL.EmShowType.emAddInformation:    //核心 补充材料
                    Model.EmWJLX[] wjlx_emAddInformation = { EmWJLX.emZXWJ, EmWJLX.emChengShu, EmWJLX.emAddInformation };
                    sqylfile = new List<EmWJLX>(wjlx_emAddInformation);

                    RefreshSQFileList(aj, this.pcPatchControl, sqylfile, BLL.EmShowType.emAddInformation);
                    this.pcPatchControl.Tag = sqxx;
                    this.dpExtraDocument.Visibility = DockVisibility.Hidden;
                    this.dpDocument.Visibility = DockVisibility.Hidden;

                    this.dpDFBZ.Visibility = DockVisibility.Visible;
                    this.dpNoticeList.Visibility = DockVisibility.Visible;
                    this.dpSQXXList.Visibility = DockVisibility.Hidden;
                    this.dpFSWXNewApply.Visibility = DockVisibility.Hidden;
                    this.dpFSWXExtraFiles.Visibility = DockVisibility.Hidden;
                    this.dpModifyText.Visibility = DockVisibility.Hidden;
                    this.dpPCTNewApply.Visibility = DockVisibility.Hidden;
                    this.dpPCTExtraFiles.Visibility = DockVisibility.Hidden;

                    // The relation button is hidden in this mode.
                    this.pcPatchControl.ReleationButton = DevExpress.XtraBars.BarItemVisibility.Never;
                    // The notice list controls are disabled here.
                    nlNoticeList.SetWholeControlsStatus(false);
                     // The caption follows the same rule as after an add: "增加" when files exist,
                     // "答复" when the list is empty.
                     if (pcPatchControl.Lists.Items.Count > 0)
                        {
                            pcPatchControl.ButtonCaption = "增加";
                        }
                        else
                        {
                            pcPatchControl.ButtonCaption = "答复";
                        }

                     if (isFold)
                     {
                         this.dpDFBZ.Visibility = DockVisibility.AutoHide;
                         this.dpNoticeList.Visibility = DockVisibility.AutoHide;
                     }
                    break;
                // Free-fill mode pairs the file list with the application tree. The application
                // tree is filled by SearchSQXXList.
                case BLL.EmShowType.emFreeFill:    //自由填写
                    Model.EmWJLX[] wjlx_emFreeFill = { EmWJLX.emZXWJ, EmWJLX.emChengShu, EmWJLX.emAddInformation };
                    sqylfile = new List<EmWJLX>(wjlx_emFreeFill);
                    RefreshSQFileList(aj, this.pcPatchControl, sqylfile, BLL.EmShowType.emFreeFill);
                    this.pcPatchControl.Tag = sqxx;
                   
                    this.dpExtraDocument.Visibility = DockVisibility.Hidden;
                    this.dpDocument.Visibility = DockVisibility.Hidden;

                    this.dpDFBZ.Visibility = DockVisibility.Visible;
                    this.dpSQXXList.Visibility = DockVisibility.Visible;
                    this.dpNoticeList.Visibility = DockVisibility.Hidden;
                    this.dpFSWXNewApply.Visibility = DockVisibility.Hidden;
                    this.dpFSWXExtraFiles.Visibility = DockVisibility.Hidden;
                    this.dpModifyText.Visibility = DockVisibility.Hidden;
                    this.dpPCTNewApply.Visibility = DockVisibility.Hidden;
                    this.dpPCTExtraFiles.Visibility = DockVisibility.Hidden;
                    this.pcPatchControl.ReleationButton = DevExpress.XtraBars.BarItemVisibility.Never;
                    // In free-fill mode the button always reads "增加", whether or not files exist.
                    this.pcPatchControl.ButtonCaption = "增加";

                    SearchSQXXList();
                    if (isFold)
                    {
                        this.dpDFBZ.Visibility = DockVisibility.AutoHide;
                        this.dpSQXXList.Visibility = DockVisibility.AutoHide;
                    }
                    break;
                // Reexamination and invalidation requests share one layout. Their new-application
                // list cannot add or delete, and a third list shows modified texts (emModify).
                case BLL.EmShowType.emFSWX:      //复审请求 无效宣告请求
                case BLL.EmShowType.emWXXG:
                    Model.EmWJLX[] wjlx_emFSWX = { EmWJLX.emSHENQING };
                    sqylfile = new List<EmWJLX>(wjlx_emFSWX);
                    RefreshSQFileList(aj, this.dcFSWXNewApply, sqylfile);

                    Model.EmWJLX[] wjlx_emFSWXe = { EmWJLX.emZXWJ };
                    sqylfile_e = new List<EmWJLX>(wjlx_emFSWXe);
                    RefreshSQFileList(aj, this.dcFSWXExtraFiles, sqylfile_e);

                    Model.EmWJLX[] wjlx_emFSWXxg = { EmWJLX.emModify };
                    sqylfile_e = new List<EmWJLX>(wjlx_emFSWXxg);
                    RefreshSQFileList(aj, this.dcModifyText, sqylfile_e);

                    this.dpExtraDocument.Visibility = DockVisibility.Hidden;
                    this.dpDocument.Visibility = DockVisibility.Hidden;
                    this.dpDFBZ.Visibility = DockVisibility.Hidden;
                    this.dpSQXXList.Visibility = DockVisibility.Hidden;
                    this.dpNoticeList.Visibility = DockVisibility.Hidden;
                    this.dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    this.dpFSWXExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    this.dpFSWXNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    this.dpPCTExtraFiles.Visibility = DockVisibility.Hidden;
                    this.dpPCTNewApply.Visibility = DockVisibility.Hidden;

                    this.dpModifyText.Text = "修改文本列表";

                    // The new-application list here has its new and delete buttons disabled.
                    dcFSWXNewApply.DisabledNewButton();
                    dcFSWXNewApply.DisabledDeleteButton();

                    if (showtype == BLL.EmShowType.emFSWX)
                    {
                        this.dpFSWXNewApply.Text = "复审新申请";
                        this.dpFSWXExtraFiles.Text = "复审附加文件";

                    }
                    else
                    {
                        this.dpFSWXNewApply.Text = "无效新申请";
                        this.dpFSWXExtraFiles.Text = "无效附加文件";
                    }

                    if (isFold)
                    {
                        this.dpModifyText.Visibility = DockVisibility.AutoHide;
                        this.dpFSWXExtraFiles.Visibility = DockVisibility.AutoHide;
                        this.dpFSWXNewApply.Visibility = DockVisibility.AutoHide;
                    }
                    break; 
                default:
                    break;
            }
            // When a document is set to open straight away, it is looked up in the case file by
            // WENJIANBH and opened in guide mode or in the normal viewer.
            if (immediatelySQWJ != null)
            {
                foreach (Model.ShenQingWJ sqwj_im in aj.Files)
                {
                    // The match is by document number, not by reference, so an immediatelySQWJ
                    // that is a different object for the same document is still found.
                    if (sqwj_im.WENJIANBH == immediatelySQWJ.WENJIANBH)
                    {
                        if (isGuideMode)
                        {
                            this.OpenGuidModel(sqwj_im);
                        }
                        else
                        {
                            if (sqwj_im.CHUANGJIANLX != EmCJLX.emOutSide)
                                AddTempAloneForm_new(sqwj_im, "");
                            else
                            {
                                string fn = Program.STORE_ROOT_PATH + sqwj_im.CUNCHULJ;
                                OpenImportFile(sqwj_im, fn);
                            }
                        }

                        // Only the first matching document is opened.
                        break;
                    }
                }
            }

        }
        /// <summary>
        /// Saves every open editor and adds each document saved to sqwj_list, which must not be
        /// null. A failure shows a message and lets the remaining editors still be saved. The
        /// result is true only if every save succeeded.
        /// </summary>
        private bool SaveAllModifiedFiles(ref List<Model.ShenQingWJ> sqwj_list)
        {
            bool retb = true;
            foreach (Form fm in childform_getallform())
            {
                if (fm.Name == SUBFORMNAME_FRMEDITSHEET)
                {
                    // Every bar item is passed to ChangeForm before the host form's Save is
                    // called. Save is called on the host with each item's document, so the switch
                    // ties each save to its own sheet.
                    foreach (DevExpress.XtraBars.BarCheckItem bbi in GetCheckItemList(bmMainBar))
                    {
                        ChangeForm(bbi);
                        ExtendBCITag ebci = (ExtendBCITag)bbi.Tag;
                        // Bar items whose caption is not the sheet form name belong to other
                        // editors and are skipped.
                        if (ebci.Caption != SUBFORMNAME_FRMEDITSHEET)
                        {
                            continue;
                        }
                        Model.ShenQingWJ sqwj = ebci.SQWJ;
                        frmEditSheet fs = (frmEditSheet)fm;
                        // A non-zero Save result means failure. That document's page count and
                        // file info are not refreshed, and it is left out of sqwj_list.
                        if (fs.Save(sqwj) != 0)
                        {
                            MessageBox.Show(sqwj.WENJIANMC + "保存失败");
                            retb = false;
                        }
                        else//刷新页数
                        {
                            RefreshPageNumber(sqwj);
                            CommonHelper.GetSaveSQFileInfo(sqwj);
                            // A document is added on each successful save. If the host holds
                            // several sheets, each one adds its own entry.
                            sqwj_list.Add(sqwj);   //将保存好的文件存入集合中，方便传到下个页面引导
                        }
                        
                        
                    }
                }
                else
                {
                    // Every child form other than the sheet host is cast to ISavable, so any such
                    // form that does not implement it makes the cast throw.
                    ISavable isav = (ISavable)fm;
                    if (isav.Save() != 0)
                    {
                        MessageBox.Show(isav.GetSQWJ().WENJIANMC + "保存失败");
                        retb = false;
                    }
                    else//刷新页数
                    {
                        RefreshPageNumber(isav.GetSQWJ());
                        CommonHelper.GetSaveSQFileInfo(isav.GetSQWJ());
                        sqwj_list.Add(isav.GetSQWJ());   //将保存好的文件存入集合中，方便传到下个页面引导
                    }
                }
            }
            // The method returns false if any single save failed, even though the others may have
            // been saved and added to the list.
            return retb;
        }
    }
};
