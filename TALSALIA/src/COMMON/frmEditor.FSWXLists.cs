/*
 * Adds, edits, deletes and opens the documents attached to the current application held in
 * pubSQXX, and handles the supplement and correction flows behind pcPatchControl. Each add handler
 * shows a selection dialog that returns a name and a BGDM code, and rejects the code if any list
 * item's Tag already carries it. It then gets a ShenQingWJ from CommonHelper.CopyMobanFile or
 * builds one by hand, stores it with CommonHelper.GetSaveSQFileInfo, redraws the list with
 * RefreshSQFileList filtered by EmWJLX values, and may open an editor through AddTempAloneForm_new
 * or AddAlonePatchForm. The shared state is pubSQXX, showtype, isNew, and in the 补缴专利文件 mode the
 * Tag of pcPatchControl. Deletes run in a fixed order: confirm, dispose linked MDI children,
 * remove the folder, drop the record from the case, delete the saved database row, and refresh the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;

using BLL;
using Model;
using Utility;
using Utility.Controls;
using TALSALIA.INV;
using TALSALIA.PCT;
using TALSALIA.MID;
using TALSALIA.REI;

using System.IO.Compression;

namespace TALSALIA.COMMON
{
    public partial class frmEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds an extra (附件) file for the application type of pubSQXX. When the dialog reports
        /// NewBuild, the file is built from a template and opened in the editor. Otherwise a
        /// template configuration is looked up and an external file is imported for it.
        /// </summary>
        void dcFSWXExtraFiles_NewClick(object sender, EventArgs e)
        {
            
            TALSALIA.PCT.frmSelectPCTExtraFile fm = new TALSALIA.PCT.frmSelectPCTExtraFile(pubSQXX.ShenQingLX);
            if (DialogResult.OK == fm.ShowDialog())
            {
                string bgmc = fm.BGMC;
                string bgdm = fm.BGDM;
                bool newbuild = fm.NewBuild;
                string importfilepath = fm.ImportPath;
                frmImportWindow.ImportFileFormat importfileformat = fm.ImportFormat;

                // Every item Tag in this list is a ShenQingWJ, so a second file with the same
                // BIAOGEDM is refused before anything is created on disk.
                foreach (System.Windows.Forms.ListViewItem item in dcFSWXExtraFiles.Lists.Items)
                {
                    if ((item.Tag as ShenQingWJ).BIAOGEDM == bgdm)
                    {
                        MessageBox.Show("已存在" + bgmc, "提示");
                        return;
                    }
                }


                if (pubSQXX != null)
                {
                    if (newbuild)
                    {
                        // A null result from CopyMobanFile means nothing was created, so the
                        // handler stops without refreshing.
                        ShenQingWJ sqwj = CommonHelper.CopyMobanFile(bgdm, pubSQXX);

                        if (sqwj == null)
                            return;

                        CommonHelper.GetSaveSQFileInfo(sqwj);

                        List<EmWJLX> ffwjlx = new List<EmWJLX>(new EmWJLX[] { EmWJLX.附件 });
                        // The filter holds only EmWJLX.附件, so this list shows only extra files.
                        RefreshSQFileList(pubSQXX.RelatedAnJuan, dcFSWXExtraFiles, ffwjlx);

                        AddTempAloneForm_new(sqwj, "");

                    }
                    else//导入模板
                    {

                        BLL.Models.TemplateService ms = new BLL.Models.TemplateService();

                        // A null MoBanPZ means no configuration exists for the code; the user is
                        // told and nothing is created.
                        Model.MoBanPZ model = ms.GetMoBanPZ(bgdm);


                        if (model == null)
                        {
                            MessageBox.Show("对不起,该模板正在制作中...");
                            return;
                        }


                        ShenQingWJ sqwj = new ShenQingWJ();
                        sqwj.WENJIANMC = model.BiaoGeMC;
                        sqwj.BIAOGEDM = model.BiaoGeDM;
                        sqwj.WENJIANLX = model.WenJianLX;
                        sqwj.IsSaved = false;
                        sqwj.RelatedAnJuan = pubSQXX.RelatedAnJuan;
                        // AnJuanPath is joined without adding a separator. For example, AnJuanPath
                        // "A\" with code "X1" gives subdir "A\X1\", CUNCHULJ "A\X1\X1.doc" and
                        // XmlPath "A\X1\X1.xml". All of these are relative and only become real
                        // paths with Program.STORE_ROOT_PATH in front.
                        string subdir = pubSQXX.RelatedAnJuan.AnJuanPath + sqwj.BIAOGEDM + "\\";
                        sqwj.CUNCHULJ = subdir + sqwj.BIAOGEDM + ".doc";
                        sqwj.XmlPath = subdir + sqwj.BIAOGEDM + ".xml";
                        sqwj.WENJIANZT = EmWJZT.未制作;

                        sqwj.XSDPath = model.XSDLJ;
                        sqwj.DTDPath = model.DTDLJ;

                        // The record joins RelatedAnJuan.Files here, before any copy. It therefore
                        // stays in the case with the default .doc path even when neither import
                        // branch below copies a file.
                        pubSQXX.RelatedAnJuan.Files.Add(sqwj);
                        sqwj.CHUANGJIANLX = Model.EmCJLX.操作制作;

                        // The target folder is created under STORE_ROOT_PATH so the File.Copy
                        // calls below have somewhere to write.
                        if (!System.IO.Directory.Exists(Program.STORE_ROOT_PATH + subdir))
                        {
                            System.IO.Directory.CreateDirectory(Program.STORE_ROOT_PATH + subdir);
                        }



                        if (importfileformat == frmImportWindow.ImportFileFormat.TextFile)
                        {
                            if (System.IO.File.Exists(importfilepath))
                            {
                                // Text imports keep the source file name. For example,
                                // "C:\in\notes.txt" is stored as subdir + "notes.txt". Copy
                                // overwrites any existing file.
                                string filename = System.IO.Path.GetFileName(importfilepath);
                                sqwj.CUNCHULJ = subdir + filename;
                                System.IO.File.Copy(importfilepath, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);

                                if (sqwj != null)
                                {
                                    List<EmWJLX> ffwjlx = new List<EmWJLX>(new EmWJLX[] { EmWJLX.附件 });
                                    RefreshSQFileList(pubSQXX.RelatedAnJuan, dcFSWXExtraFiles, ffwjlx);
                                }



                            }
                        }
                        else if (importfileformat == frmImportWindow.ImportFileFormat.WordPDFFile)
                        {
                            if (System.IO.File.Exists(importfilepath))
                            {
                                // Word and PDF imports are renamed to the code plus the source
                                // extension. For example, "report.pdf" with code "X1" becomes
                                // subdir + "X1.pdf".
                                sqwj.CUNCHULJ = subdir + bgdm + System.IO.Path.GetExtension(importfilepath);
                                System.IO.File.Copy(importfilepath, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);

                                if (sqwj != null)
                                {
                                    List<EmWJLX> ffwjlx = new List<EmWJLX>(new EmWJLX[] { EmWJLX.附件 });
                                    RefreshSQFileList(pubSQXX.RelatedAnJuan, dcFSWXExtraFiles, ffwjlx);
                                }

                            }
                        }

                        // The file info is saved on every import path, including when the source
                        // file was missing and nothing was copied.
                        CommonHelper.GetSaveSQFileInfo(sqwj);
                    }

                }
            }




        }
        void dcModifyText_NewClick(object sender, EventArgs e)
        {
            // Chooses the creation routine by showtype. Show types other than these four do
            // nothing.
            if (showtype == EmShowType.变更授权委托书 || showtype == EmShowType.变更声明)
            {
                CreateNewPCIModifyText();
            }
            else if (showtype == EmShowType.非实物生物物申请 || showtype == EmShowType.微生物申请)
            {
                // 文件不能重复增加
                CreateNewFSWXModifyText();
            }

        }
        /// <summary>
        /// Creates a 变更后申请文件 entry for pubSQXX from the code returned by frmModifyText. It either
        /// opens a blank editor, or loads an existing XML file as the adjusted source through
        /// AddAlonePatchForm.
        /// </summary>
        void CreateNewFSWXModifyText()
        {

            TALSALIA.MID.frmModifyText fm = new TALSALIA.MID.frmModifyText(showtype);
            
            // temp refers to the same object as pubSQXX, and it is later used to build the action
            // string for a new editor.
            ShenQingXX temp = pubSQXX;
            fm.TransSQXX = temp;
            if (DialogResult.OK != fm.ShowDialog())
                return;

            string bgmc = fm.ReturnCaption;
            string bgdm = fm.ReturnBGDM;

            foreach (System.Windows.Forms.ListViewItem item in dcModifyText.Lists.Items)
            {
                Model.ShenQingWJ sq = item.Tag as Model.ShenQingWJ;
                if (sq.BIAOGEDM == bgdm)
                {
                    MessageBox.Show("已存在" + bgmc, "提示");
                    return;
                }
            }

            // The import argument is null here, so CopyMobanFile creates the file from the
            // template alone; a null return stops the handler.
            Model.ShenQingWJ sqwj = CommonHelper.CopyMobanFile(bgdm, Model.EmWJLX.变更后申请文件, pubSQXX, null);

            if (sqwj == null)
                return;
            // The caption from the dialog replaces the name that CopyMobanFile set, before the
            // info is saved.
            sqwj.WENJIANMC = bgmc;
            CommonHelper.GetSaveSQFileInfo(sqwj);

            List<EmWJLX> sqwjlx = new List<EmWJLX>(new EmWJLX[] { EmWJLX.变更后申请文件 });
            RefreshSQFileList(pubSQXX.RelatedAnJuan, dcModifyText, sqwjlx);

            #region 变更后申请文件新建
            if (fm.IsNew)
            {
                // The action string built from the application is handed to the new editor window
                // along with the file.
                string action = BLL.SQWJClass.CreateAutoString(temp);
                AddTempAloneForm_new(sqwj, action);
            }
            else
            {
                // SHOWSTATUS 0 or 2 uses the dialog's FilePath directly. Status 1 derives an XML
                // file beside a stored file: stored "A\B\doc1.doc" gives STORE_ROOT_PATH +
                // "A\B\doc1.xml". Any other value leaves path empty, so File.Exists fails and the
                // error message is shown.
                int a = fm.SHOWSTATUS;
                string path = "";
                if (a == 0 || a == 2)
                {
                    path = fm.FilePath;
                }
                else if (a == 1)
                {
                    ShenQingListFiles sqlf = fm.ReturnSQLF;
                    string abosepath = Program.STORE_ROOT_PATH + sqlf.SQWJ.CUNCHULJ;
                    string dir = System.IO.Path.GetDirectoryName(abosepath);
                    string filename = System.IO.Path.GetFileNameWithoutExtension(abosepath);
                    path = dir + "\\" + filename + ".xml";
                }

                if (!System.IO.File.Exists(path))
                {
                    System.Windows.Forms.MessageBox.Show(path + " 文件不存在", "出错提示");
                }
                else
                {
                    // The file is marked as adjusted and remembers its source path before the
                    // patch form opens it.
                    sqwj.IsAdjustFile = true;
                    sqwj.SrcAdjustFile = path;

                    AddAlonePatchForm(sqwj, path);
                }
            }

            #endregion
        }


        private void dcModifyText_EditClick(object sender, FileInfoEvent e)
        {
            string filename = e.Filename;
            // SelectedItems[0] requires a selected item in the list. Files created as 操作制作
            // (imports) open in an outside program by their absolute path; all others open in the
            // built-in editor.
            Model.ShenQingWJ sq = (Model.ShenQingWJ)dcModifyText.Lists.SelectedItems[0].Tag;
            if (sq.CHUANGJIANLX != Model.EmCJLX.操作制作)
                AddTempAloneForm_new(sq, "");
            else
            {
                string abosepath = Program.STORE_ROOT_PATH + sq.CUNCHULJ;
                CommonHelper.OpenOutsideDocument(abosepath);
            }
        }

        void dcModifyText_DeleteClick(object sender, FileInfoEvent e)
        {
            string filename = e.Filename;

            // The default button is No (Button2), so pressing Enter does not delete.
            if (DialogResult.No == MessageBox.Show("是否确实删除" + filename, "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                return;

            
            //关闭相关联的窗口
            foreach (System.Windows.Forms.Form frm in childform_getallform())
            {
                // The comparison is by reference: a child form whose Tag is the same ShenQingWJ
                // instance as the selected item is disposed before its files go.
                if (frm.Tag == dcModifyText.Lists.SelectedItems[0].Tag)
                    frm.Dispose();
            }

            Model.ShenQingWJ sq = (Model.ShenQingWJ)dcModifyText.Lists.SelectedItems[0].Tag;
            AnJuan curaj = sq.RelatedAnJuan;
            string fulldelpath = Program.STORE_ROOT_PATH + sq.CUNCHULJ;
            string deldir = System.IO.Path.GetDirectoryName(fulldelpath);
            try
            {
                // The whole folder holding the stored file is deleted recursively, so the XML and
                // any other files beside it go too. A failure is logged and shown, but the removal
                // below still runs.
                System.IO.Directory.Delete(deldir, true);

            }
            catch (System.Exception ex)
            {

                LogHelper.UIError("操作失败-----------", ex);
                MessageBox.Show(ex.Message);           
            }
            
            curaj.Files.Remove(sq);
            // Only saved files have a database row, keyed by BIAOGEDM and ANJUANBH. A return of -1
            // shows an error and skips the refresh, after the in-memory removal has already
            // happened.
            if (sq.IsSaved)
            {
                BLL.Models.ShenQingWJS dels = new BLL.Models.ShenQingWJS();
                if (-1 == dels.Delete(sq.BIAOGEDM, curaj.ANJUANBH))
                {
                    System.Windows.Forms.MessageBox.Show("数据库删除内容出错", "出错提示");
                    return;
                }
            }

            // The refresh filter matches the list: only 变更后申请文件 entries are shown.
            List<EmWJLX> temp = new List<EmWJLX>(new EmWJLX[] { EmWJLX.变更后申请文件 });
            RefreshSQFileList(curaj, dcModifyText, temp);
        }



        void dcFSWXExtraFiles_EditClick(object sender, FileInfoEvent e)
        {
            string filename = e.Filename;
            // Same rule as dcModifyText_EditClick, applied to the extra files list.
            Model.ShenQingWJ sq = (Model.ShenQingWJ)dcFSWXExtraFiles.Lists.SelectedItems[0].Tag;
            if (sq.CHUANGJIANLX != Model.EmCJLX.操作制作)
                AddTempAloneForm_new(sq, "");
            else
            {
                string abosepath = Program.STORE_ROOT_PATH + sq.CUNCHULJ;
                CommonHelper.OpenOutsideDocument(abosepath);
            }
        }

        void dcFSWXExtraFiles_DeleteClick(object sender, FileInfoEvent e)
        {
            string filename = e.Filename;

            // Same sequence as dcModifyText_DeleteClick, on the extra files list and refreshed
            // with the 附件 filter.
            if (DialogResult.No == MessageBox.Show("是否确实删除" + filename, "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                return;

            //关闭相关联的窗口
            foreach (System.Windows.Forms.Form frm in childform_getallform())
            {
                if (frm.Tag == dcFSWXExtraFiles.Lists.SelectedItems[0].Tag)
                    frm.Dispose();
            }

            Model.ShenQingWJ sq = (Model.ShenQingWJ)dcFSWXExtraFiles.Lists.SelectedItems[0].Tag;
            AnJuan curaj = sq.RelatedAnJuan;
            string fulldelpath = Program.STORE_ROOT_PATH + sq.CUNCHULJ;
            string deldir = System.IO.Path.GetDirectoryName(fulldelpath);
            try
            {
                System.IO.Directory.Delete(deldir, true);

            }
            catch (System.Exception ex)
            {

                LogHelper.UIError("操作失败-----------", ex);
                MessageBox.Show(ex.Message);
            }
            curaj.Files.Remove(sq);
            if (sq.IsSaved)
            {
                BLL.Models.ShenQingWJS dels = new BLL.Models.ShenQingWJS();
                if (-1 == dels.Delete(sq.BIAOGEDM, curaj.ANJUANBH))
                {
                    System.Windows.Forms.MessageBox.Show("数据库删除内容出错", "出错提示");
                    return;
                }
            }

            List<EmWJLX> temp = new List<EmWJLX>(new EmWJLX[] { EmWJLX.附件 });
            RefreshSQFileList(curaj, dcFSWXExtraFiles, temp);
        }

        /// <summary>
        /// Opens a stored file according to its BIAOGEDM. Seven codes each map to a dedicated form,
        /// which is shown as an MDI child of this form and given the absolute path and the record.
        /// The 101001 form takes the record through Submission instead of Tsq.
        /// </summary>
        void OpenGuidModel(Model.ShenQingWJ tsq)
        {
            string tspath = Program.STORE_ROOT_PATH + tsq.CUNCHULJ;
            switch (tsq.BIAOGEDM)
            {
                case "110101":
                    frmPatentApplicationsWizard f1 = new frmPatentApplicationsWizard(tspath);
                    f1.Tsq = tsq;
                    f1.MdiParent = this;
                    f1.Show();
                    break;
                case "130101":
                    frmPatentWGSJ wg = new frmPatentWGSJ(tspath);
                    wg.Tsq = tsq;
                    wg.MdiParent = this;
                    wg.Show();
                    break;
                case "120101":
                    frmPatentSYXX f2 = new frmPatentSYXX(tspath);
                    f2.Tsq = tsq;
                    f2.MdiParent = this;
                    f2.Show();
                    break;
                case "150101":
                    frmPCTFMApplicationsWizard f3 = new frmPCTFMApplicationsWizard(tspath);
                    f3.Tsq = tsq;
                    f3.MdiParent = this;
                    f3.Show();
                    break;
                case "150102":
                    frmPCTFmXx f4 = new frmPCTFmXx(tspath);
                    f4.Tsq = tsq;
                    f4.MdiParent = this;
                    f4.Show();
                    break;
                case "100901":
                    frmFSApplicationsWizard f5 = new frmFSApplicationsWizard(tspath);
                    f5.Tsq = tsq;
                    f5.MdiParent = this;
                    f5.Show();
                    break;
                case "101001":
                    frmWXApplicationsWizard f6 = new frmWXApplicationsWizard(tspath);
                    f6.Submission = tsq;
                    f6.MdiParent = this;
                    f6.Show();
                    break;
                default:
                    // Other codes follow the same split as the edit handlers. However, imported
                    // (操作制作) files go through OpenImportFile instead of the outside-document call.
                    if (tsq.CHUANGJIANLX != Model.EmCJLX.操作制作)
                        AddTempAloneForm_new(tsq, "");
                    else
                    {
                        string abosepath = Program.STORE_ROOT_PATH + tsq.CUNCHULJ;

                        OpenImportFile(tsq, abosepath);
                    }
                    break;
            }
        }



        /// <summary>
        /// Return the opened windows
        /// </summary>
        /// <returns></returns>
        Form[] childform_getallform()
        {
            // These helpers wrap this form's MDI child collection; the delete handlers use
            // childform_getallform to find windows tied to a file.
            return this.MdiChildren;
        }
        void childform_setactiveform(Form frm)
        {
            frm.Activate();
        }
        Form childform_getactiveform()
        {
            return this.ActiveMdiChild;
        }
        int childform_getcount()
        {
            return this.MdiChildren.Length;
        }

        /// <summary>
        /// Turns the two semicolon-separated strings from GetDocumentInfo and GetExtraDocumentInfo
        /// into TempSQFile objects. Each record is comma-separated: index 2 is the code, 3 the name
        /// and 4 the page count. For example, "a,b,X1,说明书,3" gives Bgdm X1, Wjmc 说明书 and Pages 3.
        /// </summary>
        public System.Collections.ArrayList getFileLsit()
        {
            System.Collections.ArrayList arr = new System.Collections.ArrayList();
            string fullstr = GetDocumentInfo();
            string fullstr2 = GetExtraDocumentInfo();
            string[] temips;
            string[] tmpfujian;
            string[] infoPart = null;
            string[] infoPart1 = null;
            Model.TempSQFile tmpfile;
            temips = fullstr.Split(';');
            tmpfujian = fullstr2.Split(';');
            foreach (string temp in temips)
            {
                // Empty segments, such as the one after a trailing ';', are skipped. A record with
                // fewer than five fields, or a non-numeric count, throws.
                if (temp == "")
                {

                }
                else
                {
                    infoPart = temp.Split(',');
                    tmpfile = new TempSQFile();
                    tmpfile.Wjmc = infoPart[3];
                    tmpfile.Pages = Convert.ToInt32(infoPart[4]);
                    // Only records named 权利要求书 read a sixth field, into Counts.
                    if (infoPart[3] == "权利要求书")
                        tmpfile.Counts = Convert.ToInt32(infoPart[5]);
                    // XSDPath receives the name field, the same value as Wjmc.
                    tmpfile.XSDPath = infoPart[3];
                    tmpfile.Bgdm = infoPart[2];
                    // Path records which source string the entry came from: 申请文件清单 for the main
                    // list, 附加文件清单 for the extra list.
                    tmpfile.Path = "申请文件清单";//申请文件
                    arr.Add(tmpfile);
                }
            }

            foreach (string temp in tmpfujian)
            {
                if (temp == "")
                {

                }
                else
                {
                    infoPart1 = temp.Split(',');
                    tmpfile = new TempSQFile();
                    tmpfile.Wjmc = infoPart1[3];
                    tmpfile.Pages = Convert.ToInt32(infoPart1[4]);
                    if (infoPart1[3] == "权利要求书")
                        tmpfile.Counts = Convert.ToInt32(infoPart1[5]);
                    tmpfile.XSDPath = infoPart1[3];
                    tmpfile.Bgdm = infoPart1[2];
                    tmpfile.Path = "附加文件清单";
                    arr.Add(tmpfile);
                }
            }
            return arr;

        }

        /// <summary>
        /// Handles the pcPatchControl button in two modes. 变更文件管理 files replies to a notice, and
        /// 补缴专利文件 files supplements for an application chosen in the tree.
        /// </summary>
        private void pcPatchControl_PctClick(object sender, EventArgs e)
        {
            #region 变更授权委托书与变更声明

            if (showtype == EmShowType.变更文件管理)
            {
                TongZhiShu tzs = null;

                ShenQingXX sqxx = null;  

                // In new mode the application comes from the selected notice, whose Tag holds the
                // ShenQingXX. Otherwise pubSQXX is used and tzs stays null.
                if (isNew)
                {
                    if (nlNoticeList.Lists.SelectedItems.Count <= 0)
                    {
                        MessageBox.Show("必须先选择一个通知书", "出错提示");
                        return;
                    }

                    System.Windows.Forms.ListViewItem ltemp = nlNoticeList.Lists.SelectedItems[0];
                    tzs = (TongZhiShu)ltemp.Tag;
                    sqxx = (ShenQingXX)tzs.Tag;
                    // The flow requires the application to already have an application number
                    // (CheckExistSQH); otherwise the user is told to wait for the acceptance
                    // notice.
                    if (!BLL.SQWJClass.CheckExistSQH(sqxx))
                    {
                        System.Windows.Forms.MessageBox.Show("该申请还未获得[受理通知书]，请等待!!");
                        return;
                    }

                    // pubSQXX is created on first use with GenerateTPI in PCI mode. Later clicks
                    // must have the same ShenQingBH, so the list only ever holds files of one
                    // application.
                    if (pubSQXX == null)
                    {
                        pubSQXX = GenerateTPI(sqxx, Model.EmTXMS.PCI);
                    }
                    else
                    {
                        if (pubSQXX.ShenQingBH != sqxx.ShenQingBH)
                        {
                            MessageBox.Show("不是同一个申请项目", "出错提示");
                            return;
                        }

                    }
                }
                else
                {
                    sqxx = pubSQXX;
                }

                TALSALIA.MID.frmSelPctPatch fm = new TALSALIA.MID.frmSelPctPatch(showtype);
                fm.TransSQXX = sqxx;
                fm.TransTZS = tzs;
                if (!isNew)
                {
                    fm.IsNew = false;
                }

                if (DialogResult.OK != fm.ShowDialog())
                {
                    // Cancelling in new mode while the list is still empty clears pubSQXX, so the
                    // next notice may belong to a different application.
                    if (pcPatchControl.Lists.Items.Count <= 0 && isNew)
                        pubSQXX = null;
                    return;
                }

                string bgmc = fm.ReturnCaption;
                string bgdm = fm.ReturnBGDM;

                foreach (System.Windows.Forms.ListViewItem item in pcPatchControl.Lists.Items)
                {
                    // In this mode the list Tags are BLL.TZSReplyFile objects, with the ShenQingWJ
                    // under SQWJ; the duplicate check reads the code from there.
                    BLL.TZSReplyFile sq = item.Tag as BLL.TZSReplyFile;
                    if (sq.SQWJ.BIAOGEDM == bgdm)
                    {
                        MessageBox.Show("已存在" + bgmc, "提示");
                        return;
                    }
                }

                BLL.ImportedFile importF = fm.importfile;
                Model.ShenQingWJ sqwj = 
                    CommonHelper.CopyMobanFile(bgdm, Model.EmWJLX.受理通知后补正, pubSQXX, importF);
                if (sqwj == null)
                    return;
                // The new file is linked to the chosen notice; tzs is null when not in new mode.
                sqwj.ReplyTZS = tzs;
                
                sqwj.WENJIANMC = bgmc;

                List<EmWJLX> sqwjlx = new List<EmWJLX>(new EmWJLX[] { 
                    EmWJLX.申请请求书,EmWJLX.变更后申请文件,EmWJLX.受理通知后补正 });
                // The list shows request, changed and post-notice correction files together under
                // this show type.
                RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, sqwjlx,EmShowType.变更文件管理);

                // Once the list has at least one item, the button caption changes from 答复 to 增加.
                if (pcPatchControl.Lists.Items.Count > 0)
                {
                    pcPatchControl.ButtonCaption = "增加";
                }
                else
                {
                    pcPatchControl.ButtonCaption = "答复";
                }

                // When the dialog supplied an imported file, the new record is saved and no editor
                // is opened.
                if (importF != null)
                {
                    CommonHelper.GetSaveSQFileInfo(sqwj);
                    return;
                }

                #region 变更后申请文件新建
                if (fm.IsNew)
                {
                    string action = string.Empty;
                    // The action string includes the notice when one was chosen, and otherwise
                    // uses the application alone.
                    if (tzs != null)
                        action = BLL.SQWJClass.CreateAutoString(tzs, sqxx);
                    else
                        action = BLL.SQWJClass.CreateAutoString(sqxx);
                    AddTempAloneForm_new(sqwj, action);
                }
                else
                {
                    int a = fm.SHOWSTATUS;
                    string path = "";
                    if (a == 0 || a == 2)
                    {
                        if (System.IO.File.Exists(fm.FilePath))
                        {
                            // The chosen source XML is copied over the new file's XmlPath under
                            // Program.TEMPLE_ROOT_PATH before the patch form opens. The copy is
                            // skipped if the source is missing, and the existence check below then
                            // reports it.
                            System.IO.File.Copy(fm.FilePath,
                                Program.TEMPLE_ROOT_PATH + sqwj.XmlPath, true);
                        }
                        path = fm.FilePath;
                    }
                    else if (a == 1)
                    {
                        Model.ShenQingListFiles sqlf = fm.ReturnSQLF;
                        string abosepath = Program.STORE_ROOT_PATH + sqlf.SQWJ.CUNCHULJ;
                        string dir = System.IO.Path.GetDirectoryName(abosepath);
                        string filename = System.IO.Path.GetFileNameWithoutExtension(abosepath);
                        // Status 1 derives the XML beside the stored file of the picked list
                        // entry, as in CreateNewFSWXModifyText.
                        path = dir + "\\" + filename + ".xml";
                        if (System.IO.File.Exists(path))
                        {
                            System.IO.File.Copy(path,
                                Program.TEMPLE_ROOT_PATH + sqwj.XmlPath, true);
                        }
                    }

                    if (!System.IO.File.Exists(path))
                    {
                        System.Windows.Forms.MessageBox.Show(path + " 文件不存在", "出错提示");
                    }
                    else
                    {
                        sqwj.IsAdjustFile = true;
                        sqwj.SrcAdjustFile = path;

                        AddAlonePatchForm(sqwj, path);
                    }
                }
                #endregion

            }
            #endregion
            else if (showtype == EmShowType.补缴专利文件)
            {
                // In the 补缴专利文件 mode the application comes from pcPatchControl's Tag once it has
                // been set, and otherwise from the selected tree node.
                System.Windows.Forms.TreeNode node = slSQXXList.tree.SelectedNode;
                Model.ShenQingXX sqxx = null;

                if (((System.Windows.Forms.Control)pcPatchControl).Tag != null)
                {
                    sqxx = ((System.Windows.Forms.Control)pcPatchControl).
                        Tag as Model.ShenQingXX;
                }
                else
                {
                    if (node == null || node.Tag == null)
                    {
                        MessageBox.Show("必须先选择一个申请项目", "出错提示");
                        return;
                    }
                    sqxx = node.Tag as Model.ShenQingXX;
                }

                if (!BLL.SQWJClass.CheckExistSQH(sqxx))
                {
                    System.Windows.Forms.MessageBox.Show("该申请还未获得[受理通知书]，请等待!!");
                    return;
                }

                if (pubSQXX == null)
                {
                    // The application is stored on the control's Tag, so later clicks reuse it
                    // even if the tree selection changes.
                    pubSQXX = GenerateTPI(sqxx, Model.EmTXMS.PCI);
                    ((System.Windows.Forms.Control)pcPatchControl).Tag = sqxx;
                }
                else
                {
                    if (pubSQXX.ShenQingBH != sqxx.ShenQingBH)
                    {
                        MessageBox.Show("不是同一个申请项目", "出错提示");
                        return;
                    }
                }

                TALSALIA.MID.frmSelPctPatch fm = new TALSALIA.MID.frmSelPctPatch(showtype);
                fm.TransSQXX = sqxx;

                if (DialogResult.OK != fm.ShowDialog())
                {
                    // Cancelling with an empty list clears both pubSQXX and the control's Tag, so
                    // another application can be chosen.
                    if (!(pcPatchControl.Lists.Items.Count > 0))
                    {
                        pubSQXX = null;
                        ((System.Windows.Forms.Control)pcPatchControl).Tag = null;
                    }
                    return;
                }
                string bgmc = fm.ReturnCaption;
                string bgdm = fm.ReturnBGDM;
                BLL.ImportedFile importF = fm.importfile;

                foreach (System.Windows.Forms.ListViewItem item in pcPatchControl.Lists.Items)
                {
                    // Here the list Tags are ShenQingWJ objects directly, unlike the notice mode.
                    Model.ShenQingWJ sq = item.Tag as Model.ShenQingWJ;
                    if (sq.BIAOGEDM == bgdm)
                    {
                        MessageBox.Show("已存在" + bgmc, "提示");
                        return;
                    }
                }


                Model.ShenQingWJ sqwj 
                    = CommonHelper.CopyMobanFile(bgdm, Model.EmWJLX.受理通知后补正, pubSQXX, importF);
                if (sqwj == null)
                    return;
                sqwj.WENJIANMC = bgmc;

                List<EmWJLX> sqwjlx = new List<EmWJLX>(new EmWJLX[] { 
                    EmWJLX.申请请求书,EmWJLX.变更后申请文件,EmWJLX.受理通知后补正 });
                RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, sqwjlx,EmShowType.补缴专利文件);

                // An imported file ends the flow after saving, without opening an editor.
                if(importF!=null)
                {
                    CommonHelper.GetSaveSQFileInfo(sqwj);
                    return;
                }

                #region 增补页面新建
                if (fm.IsNew)
                {
                    // The action string for the new editor comes from the application only; there
                    // is no notice in this mode.
                    string path = SQWJClass.CreateAutoString(sqxx);
                    AddTempAloneForm_new(sqwj, path);
                }
                else//导入情况
                {
                    // The same status rules as the notice mode apply: 0 or 2 use FilePath, 1 uses
                    // the XML beside the stored file, and both are copied to TEMPLE_ROOT_PATH
                    // first.
                    int a = fm.SHOWSTATUS;
                    string path = "";
                    if (a == 0 || a == 2)
                    {
                        if (System.IO.File.Exists(fm.FilePath))
                        {
                            System.IO.File.Copy(fm.FilePath,
                                Program.TEMPLE_ROOT_PATH + sqwj.XmlPath, true);
                        }
                        path = fm.FilePath;
                    }
                    else if (a == 1)
                    {
                        Model.ShenQingListFiles sqlf = fm.ReturnSQLF;
                        string abosepath = Program.STORE_ROOT_PATH + sqlf.SQWJ.CUNCHULJ;
                        string dir = System.IO.Path.GetDirectoryName(abosepath);
                        string filename = System.IO.Path.GetFileNameWithoutExtension(abosepath);
                        path = dir + "\\" + filename + ".xml";

                        if (System.IO.File.Exists(path))
                        {
                            System.IO.File.Copy(path, 
                                Program.TEMPLE_ROOT_PATH + sqwj.XmlPath, true);
                        }
                    }

                    if (!System.IO.File.Exists(path))
                    {
                        System.Windows.Forms.MessageBox.Show(path + " 文件不存在", "出错提示");
                    }
                    else
                    {
                        sqwj.IsAdjustFile = true;
                        sqwj.SrcAdjustFile = path;

                        AddAlonePatchForm(sqwj, path);
                    }
                }
                #endregion
            }
        }

        private void slSQXXList_SelectClick(object sender, EventArgs e)
        {
            System.Windows.Forms.TreeNode node = slSQXXList.tree.SelectedNode;

            // The button is enabled only when the selected node's parent text is "PCT申请". Root
            // nodes leave the state unchanged, and a null selection would throw.
            if (node.Parent != null)
            {
                if(node.Parent.Text == "PCT申请")
                    pcPatchControl.ButtonEnabled = true;
                else
                    pcPatchControl.ButtonEnabled = false;
            }
        }

        #region 对内容的操作

        private void dcPCTNewApply_NewClick(object sender, EventArgs e)
        {
            // Shows frmAddFile for the application type and passes the chosen import to
            // CreateXtrAddNewFile on OK.
            TALSALIA.INV.frmAddFile fm = new TALSALIA.INV.frmAddFile(pubSQXX.ShenQingLX);
            DialogResult dr = fm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                CreateXtrAddNewFile(fm.importfile);
            }
        }

        #endregion


        /// <summary>
        /// 审批资料管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiSPZGL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens frmSPZGL modally on the "uncommon" folder under the case path; AnJuanPath is
            // joined without a separator.
            frmSPZGL fm = 
                new frmSPZGL(Program.STORE_ROOT_PATH 
                + pubSQXX.RelatedAnJuan.AnJuanPath + "uncommon");
            fm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only during explicit disposal, then lets the base form
            // release itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
