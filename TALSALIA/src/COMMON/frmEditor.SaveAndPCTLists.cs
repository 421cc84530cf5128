/*
 * Handles the editor window's save, save-all, exit and paragraph-replace commands, and the add,
 * open and delete actions of the PCT and FSWX file lists. Which lists are persisted depends on
 * `showtype`. Most handlers work on the current case in `pubSQXX` and its `RelatedAnJuan.Files`
 * collection. After a list's files are added or removed, the handler calls `RefreshSQFileList`
 * with the file type that the list shows, so the control is rebuilt from the case. After a save,
 * each saved file is checked by a `clsVerify` built from the file's companion `.xml` and a
 * per-form `.verify` rule file. Any findings are shown in a `frmVerify` dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using TALSALIA.PCT;
using TALSALIA.REI;
using BLL;
using BLL.Models;
using Model;
using Utility;
using Utility.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EvneTro;

namespace TALSALIA.COMMON
{
    public partial class frmEditor : Form
    {
        #region 共用
        // 保存所有改动过的文件信息
        private void SaveAllFiles()
        {
            ListViewItem lvi;
            ShenQingWJ sqwj;
            // The branch taken by `showtype` decides which list controls are persisted. In every
            // branch the leading lists are saved one item at a time, and the first
            // `GetSaveSQFileInfo` that returns false ends the whole method. The last list of each
            // branch is saved without checking the result.
            switch (showtype)
            {
                case EmShowType.NORMAL:
                    foreach (object o in dcDocument.Lists.Items)
                    {
                        lvi = (ListViewItem)o;
                        sqwj = (ShenQingWJ)lvi.Tag;
                        if (!CommonHelper.GetSaveSQFileInfo(sqwj))
                        {
                            // Returning here skips every remaining item and both later lists,
                            // including the extra-documents list.
                            return;
                        }
                    }
                    foreach (object o in dcExtraDocument.Lists.Items)
                    {
                        lvi = (ListViewItem)o;
                        sqwj = (ShenQingWJ)lvi.Tag;
                        CommonHelper.GetSaveSQFileInfo(sqwj);
                    }
                    break;

                case EmShowType.PATCH:
                case EmShowType.WAIGUAN:
                    // Patch and design modes do nothing when the patch list is empty or no case is
                    // loaded. Otherwise they save every file of the case directly, not the list
                    // items.
                    if (this.pcPatchControl.Lists.Items.Count <= 0) return;
                    if (this.pubSQXX == null) return;
                    foreach (ShenQingWJ sqwj_inner in pubSQXX.RelatedAnJuan.Files)
                    {
                        CommonHelper.GetSaveSQFileInfo(sqwj_inner);
                    }
                    break;

                case EmShowType.PCT_FAMING:
                case EmShowType.PCT_XINGSHI:
                    // The PCT modes save the new-application list, then the modification-text
                    // list, then the extra-files list. Only the first two can stop the method on
                    // failure.
                    foreach (object o in dcPCTNewApply.Lists.Items)
                    {
                        lvi = (ListViewItem)o;
                        sqwj = (ShenQingWJ)lvi.Tag;
                        if (!CommonHelper.GetSaveSQFileInfo(sqwj))
                        {
                            return;
                        }
                    }
                    foreach (object o in dcModifyText.Lists.Items)
                    {
                        lvi = (ListViewItem)o;
                        sqwj = (ShenQingWJ)lvi.Tag;
                        if (!CommonHelper.GetSaveSQFileInfo(sqwj))
                        {
                            return;
                        }
                    }
                    foreach (object o in dcPCTExtraFiles.Lists.Items)
                    {
                        lvi = (ListViewItem)o;
                        sqwj = (ShenQingWJ)lvi.Tag;
                        CommonHelper.GetSaveSQFileInfo(sqwj);
                    }
                    break;

                case EmShowType.FJ_FAMING:
                case EmShowType.FJ_XINGSHI:
                    // The FJ modes save their own new-application and extra-files lists, which can
                    // both stop the method. They finish with the same `dcModifyText` list that the
                    // PCT modes use.
                    foreach (object o in dcFSWXNewApply.Lists.Items)
                    {
                        lvi = (ListViewItem)o;
                        sqwj = (ShenQingWJ)lvi.Tag;
                        if (!CommonHelper.GetSaveSQFileInfo(sqwj))
                        {
                            return;
                        }
                    }
                    foreach (object o in dcFSWXExtraFiles.Lists.Items)
                    {
                        lvi = (ListViewItem)o;
                        sqwj = (ShenQingWJ)lvi.Tag;
                        if (!CommonHelper.GetSaveSQFileInfo(sqwj))
                        {
                            return;
                        }
                    }
                    foreach (object o in dcModifyText.Lists.Items)
                    {
                        lvi = (ListViewItem)o;
                        sqwj = (ShenQingWJ)lvi.Tag;
                        CommonHelper.GetSaveSQFileInfo(sqwj);
                    }
                    break;
            }
        }


        private void bbiSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The active child form is cast directly to `ISavable`, so an active form that does
            // not implement it throws `InvalidCastException`. With no active form, nothing
            // happens.
            Form f = this.childform_getactiveform();
            if (f != null)
            {
                BLL.Interface.ISavable iSave = (BLL.Interface.ISavable)f;
                // A `Save()` result of 0 is treated as success. Any other value shows the file
                // name followed by a failure message.
                if (iSave.Save() == 0)
                {
                    // 刷新页码
                    RefreshPageNumber(iSave.GetSQWJ());
                    CommonHelper.GetSaveSQFileInfo(iSave.GetSQWJ());


                    ShenQingWJ sqwj = iSave.GetSQWJ();
                    // Verification reads the stored document under `STORE_DATA_PATH`, while the
                    // edit handlers use `STORE_ROOT_PATH`. The XML to check sits beside the
                    // document with the same name, e.g. `a\b\100001.doc` gives `a\b\100001.xml`.
                    string filefullname = Program.STORE_DATA_PATH + sqwj.CUNCHULJ;
                    string xmlfullname = Path.ChangeExtension(filefullname, ".xml");
                    MoBanPZ mobanpz = new BLL.Models.MoBanPZS().GetMoBanPZ(sqwj.BIAOGEDM);
                    // The rule file is named after the form code, e.g. code `100001` gives
                    // `VALIDATE_ROOT_PATH + "100001.verify"`.
                    string xmlProPath = Program.VALIDATE_ROOT_PATH + sqwj.BIAOGEDM + ".verify";
                    clsVerify cls = new clsVerify(xmlfullname, xmlProPath, sqwj.BIAOGEDM);

                    //设置关键字和参数集
                    cls.LSKeyWord = ConstClass.Get_Verify_KeyWord_List();
                    cls.DCSets = ConstClass.Get_Verify_SetItem_List();
                    // Keywords and parameter sets must be assigned before `GetVerifyObject` runs,
                    // because it produces the check results from them.
                    List<ReturnCheckString> rcss = cls.GetVerifyObject();

                    string sqxxname = sqwj.WENJIANMC;
                    string prjname = "";
                    if (pubSQXX != null) prjname = pubSQXX.ZhuanLiMC;
                    // The case type comes from pubSQXX when it is set, otherwise from the saved
                    // file's own case.
                    VerifyObject vo = new VerifyObject(pubSQXX != null ? pubSQXX.RelatedAnJuan.ANJUANLX : sqwj.RelatedAnJuan.ANJUANLX);
                    vo.SqwjName = sqxxname;
                    vo.SqxxName = prjname;
                    vo.FilePath = filefullname;
                    vo.RCSList = rcss;

                    List<VerifyObject> vos = new List<VerifyObject>();
                    // An empty result list, or a single result carrying the "no verification
                    // needed" message, ends the handler without opening the dialog.
                    if (vo.RCSList.Count <= 0) return;
                    if (vo.RCSList.Count == 1 && vo.RCSList[0].ReturnString == "该文件不需要校验") return;
                        vos.Add(vo);

                    frmVerify fv = new frmVerify();
                    fv.VerifyObjList = vos;
                    // Unlike the verify object, the dialog's case type always comes from the saved
                    // file's own case, even when `pubSQXX` is set.
                    fv.ANJUANLX = iSave.GetSQWJ().RelatedAnJuan.ANJUANLX;
                    fv.ShowDialog();
                }
                else
                {
                    MessageBox.Show(iSave.GetSQWJ().WENJIANMC + "保存失败");
                }
            }
            else
            {
                ;
            }
        }

        private void bbiSaveALL_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no open child forms, the command does nothing.
            if (this.childform_getcount() > 0)
            {
                List<ShenQingWJ> sqwjs = new List<ShenQingWJ>();

                // `SaveAllModifiedFiles` fills `sqwjs` with the files it saved. Each of them is
                // then verified below, and no dialog appears when the list comes back empty.
                this.SaveAllModifiedFiles(ref sqwjs);

                if (sqwjs.Count <= 0) return;

                List<VerifyObject> vos = new List<VerifyObject>();
                // Each file gets the same path derivation and verifier setup as the single-file
                // save. Findings from all files are collected into one list.
                foreach (ShenQingWJ sqwj in sqwjs)
                {
                    string filefullname = Program.STORE_DATA_PATH + sqwj.CUNCHULJ;
                    string xmlfullname = Path.ChangeExtension(filefullname, ".xml");
                    MoBanPZ mobanpz = new BLL.Models.MoBanPZS().GetMoBanPZ(sqwj.BIAOGEDM);
                    string xmlProPath = Program.VALIDATE_ROOT_PATH + sqwj.BIAOGEDM + ".verify";
                    clsVerify cls = new clsVerify(xmlfullname, xmlProPath, sqwj.BIAOGEDM);
                    cls.LSKeyWord = ConstClass.Get_Verify_KeyWord_List();
                    cls.DCSets = ConstClass.Get_Verify_SetItem_List();
                    List<ReturnCheckString> rcss = cls.GetVerifyObject();
                    string sqxxname = sqwj.WENJIANMC;
                    string prjname = "";
                    if (pubSQXX != null) prjname = pubSQXX.ZhuanLiMC;
                    VerifyObject vo = new VerifyObject(pubSQXX != null ? pubSQXX.RelatedAnJuan.ANJUANLX : sqwj.RelatedAnJuan.ANJUANLX);
                    vo.SqwjName = sqxxname;
                    vo.SqxxName = prjname;
                    vo.FilePath = filefullname;
                    vo.RCSList = rcss;
                    // Files with no findings, or only the "no verification needed" message, are
                    // skipped rather than ending the loop. The remaining files are still checked.
                    if (vo.RCSList.Count <= 0)
                    {
                        continue;
                    }
                    else
                    {
                        if (vo.RCSList.Count == 1 && vo.RCSList[0].ReturnString == "该文件不需要校验")
                        {
                            continue;
                        }
                        vos.Add(vo);
                    }
                }

                // One dialog shows the findings of every file. Unlike the single save, it gets no
                // case type.
                if (vos.Count > 0)
                {
                    frmVerify fv = new frmVerify();
                    fv.VerifyObjList = vos;
                    fv.ShowDialog();
                }
            }
            else
            {
                ;
            }
        }

        private void bbiExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The current case and the close-all flag are reset before any confirmation is shown.
            Program.m_Current_SQXX = null;
            isAllClose = true;
            // An existing editor asks for confirmation, and answering No returns without closing.
            // A new editor closes at once.
            if (!isNew)
            {
                if (DialogResult.No == MessageBox.Show("确认退出?", "请确认", MessageBoxButtons.YesNo)) return;
                this.Close();
            }
            else
            {
                this.Close();
            }
        }

        #endregion

        #region 共享事件
        // 证件式补片/外观专利 段落替换
        private void bbiParagraphReplace_ItemClick(object sender, ItemClickEventArgs e)
        {
            Form f = childform_getactiveform();
            // Only the patch sheet editor supports paragraph replacement; any other active form is
            // ignored, as is the case of no active form.
            if (f != null && f.Name == this.SUBFORMNAME_FRMEDITPATCHSHEET)
            {
                frmEditPatchSheet fep = (frmEditPatchSheet)f;
                // The patch sheet form is re-attached to this window as MDI parent before its
                // paragraph list is shown.
                fep.MdiParent = this;
                fep.ShowParas();
            }
        }
        #endregion

        #region PCT.

        void dcPCTNewApply_EditClick(object sender, Utility.Controls.FileInfoEvent e)
        {
            string filename = e.Filename;
            //打开显示文件
            ShenQingWJ sqwj = dcPCTNewApply.Lists.SelectedItems[0].Tag as ShenQingWJ;
            // The path is built from the store root and the file's relative storage path, e.g.
            // root `D:\s\` with `X\150101\150101.doc` gives `D:\s\X\150101\150101.doc`.
            string remotefullname = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
            string biaogedm = sqwj.BIAOGEDM;

            // Codes `150101` and `150102` are the ones the menu handler below assigns to the PCT
            // invention and utility-model national-phase declarations. In guide mode these open a
            // dedicated wizard; otherwise every code goes through the generic editor form.
            switch (biaogedm)
            {
                case "150101":
                    if (isGuideMode)
                    {
                        // `GetExistWindow` is looked up by form name, so at most one wizard of
                        // each kind is opened. If one already exists, the click does nothing.
                        if (GetExistWindow("frmPCTFMApplicationsWizard") == null)
                        {
                            frmPCTFMApplicationsWizard nf = new frmPCTFMApplicationsWizard(remotefullname);
                            nf.Tsq = sqwj;
                            nf.MdiParent = this;
                            nf.Show();
                        }
                    }
                    else
                    {
                        this.AddTempAloneForm_new(sqwj, "");
                    }
                    break;
                case "150102":
                    if (isGuideMode)
                    {
                        if (GetExistWindow("frmPCTFmXx") == null)
                        {
                            TALSALIA.PCT.frmPCTFmXx nf = new frmPCTFmXx(remotefullname);
                            nf.Tsq = sqwj;
                            nf.MdiParent = this;
                            nf.Show();
                        }
                    }
                    else
                    {
                        this.AddTempAloneForm_new(sqwj, "");
                    }
                    break;
                default:
                    // Other codes that were imported open through `OpenImportFile` instead of the
                    // editor form.
                    if (sqwj.CHUANGJIANLX == EmCJLX.IMPORT)
                    {
                        string fullname = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                        this.OpenImportFile(sqwj, fullname);
                    }
                    else
                        this.AddTempAloneForm_new(sqwj, "");
                    break;
            }
        }

        void dcPCTNewApply_XtraBarsItemClick(object sender, ItemClickEventArgs e)
        {
            string captiontext = e.Item.Caption;
            // Starting from `100001` means any caption not listed below is handled as the claims
            // code. E.g. an unknown caption is refused when claims already exist, or else creates
            // claims.
            string biaogedm = "100001";
            switch (captiontext)
            {
                case "国际申请进入中国国家阶段声明（PCT发明）":
                    biaogedm = "150101";
                    break;
                case "国际申请进入中国国家阶段声明（PCT新型）":
                    biaogedm = "150102";
                    break;
                case "说明书摘要":
                    biaogedm = "100004";
                    break;
                case "摘要附图":
                    biaogedm = "100005";
                    break;
                case "权利要求书":
                    biaogedm = "100001";
                    break;
                case "说明书":
                    biaogedm = "100002";
                    break;
                case "说明书附图":
                    biaogedm = "100003";
                    break;
                case "PCT/RO/134表":
                    biaogedm = "150106";
                    break;
                case "说明书核苷酸和氨基酸序列表":
                    biaogedm = "150145";
                    break;
            }

            // Each form code may appear only once in the new-application list. A match ends the
            // handler with a message naming the caption.
            foreach (ListViewItem lvi in this.dcPCTNewApply.Lists.Items)
            {
                if ((lvi.Tag as ShenQingWJ).BIAOGEDM == biaogedm)
                {
                    MessageBox.Show("已存在" + captiontext, "提示");
                    return;
                }
            }

            // Without a loaded case no file is created. `CopyMobanFile` copies the template for
            // the code into the case and returns the new record, or null, in which case nothing is
            // refreshed or opened.
            if (this.pubSQXX != null)
            {   //复制模板文件,并保存起来
                ShenQingWJ sqwj_new = CommonHelper.CopyMobanFile(biaogedm, pubSQXX);
                if (sqwj_new != null)
                {
                    List<EmWJLX> wjlxs = new List<EmWJLX>(new EmWJLX[] { EmWJLX.BIAOGE });
                    // The list is rebuilt with only `BIAOGE`-type files before the new file opens
                    // in its editor.
                    RefreshSQFileList(pubSQXX.RelatedAnJuan, dcPCTNewApply, wjlxs);
                    this.AddTempAloneForm_new(sqwj_new, "");
                }
            }
        }

        void dcPCTExtraFiles_NewClick(object sender, EventArgs e)
        {
            if (pubSQXX == null) return;
            // The selection dialog is given the case's application type. Cancelling it leaves
            // everything unchanged.
            frmSelectPCTExtraFile fsef = new frmSelectPCTExtraFile(pubSQXX.ShenQingLX);
            if (DialogResult.OK == fsef.ShowDialog())
            {
                string bgmc = fsef.BGMC;
                string bgdm = fsef.BGDM;
                // `NewBuild` chooses between copying the template and importing the file at
                // `ImportPath` in the chosen format.
                bool isNew = fsef.NewBuild;
                string importfullname = fsef.ImportPath;
                frmImportWindow.ImportFileFormat importformat = fsef.ImportFormat;

                //检查重复性
                foreach (ListViewItem lvi in dcPCTExtraFiles.Lists.Items)
                {
                    ShenQingWJ sqwjtemp = lvi.Tag as ShenQingWJ;
                    if (sqwjtemp.BIAOGEDM == bgdm)
                    {
                        MessageBox.Show("已存在" + bgmc, "提示");
                        return;
                    }
                }

                if (pubSQXX != null)
                {
                    if (isNew)
                    {
                        //复制模板文件,并保存起来
                        ShenQingWJ sqwj_new = CommonHelper.CopyMobanFile(bgdm, pubSQXX);

                        // A failed template copy returns before any save, refresh or editor.
                        if (sqwj_new == null) return;

                        // The new record is saved before the list is refreshed and its editor
                        // opened.
                        CommonHelper.GetSaveSQFileInfo(sqwj_new);

                        //刷新listview
                        List<EmWJLX> wjlxs = new List<EmWJLX>(new EmWJLX[] { EmWJLX.WENJIAN });
                        RefreshSQFileList(pubSQXX.RelatedAnJuan, dcPCTExtraFiles, wjlxs);

                        //打开编辑框
                        this.AddTempAloneForm_new(sqwj_new, "");
                    }
                    else
                    {
                        // The import branch needs the template configuration only for names, type
                        // and schema paths. With no configuration, the user is told the template
                        // is still in preparation.
                        MoBanPZS mbs1 = new MoBanPZS();
                        MoBanPZ mbpz1 = mbs1.GetMoBanPZ(bgdm);

                        if (mbpz1 == null)
                        {
                            MessageBox.Show("对不起,该模板正在制作中...");
                            return;
                        }

                        ShenQingWJ sqwj_in = new ShenQingWJ();
                        sqwj_in.WENJIANMC = mbpz1.BiaoGeMC;
                        sqwj_in.BIAOGEDM = mbpz1.BiaoGeDM;
                        sqwj_in.WENJIANLX = mbpz1.WenJianLX;
                        sqwj_in.IsSaved = false;
                        sqwj_in.RelatedAnJuan = pubSQXX.RelatedAnJuan;
                        sqwj_in.ANJUANBH = pubSQXX.RelatedAnJuan.ANJUANBH;
                        // The storage folder is the case path plus the code, e.g. case path `X\`
                        // and code `150106` give `X\150106\` and the default document
                        // `X\150106\150106.doc`.
                        string productroot = pubSQXX.RelatedAnJuan.AnJuanPath + sqwj_in.BIAOGEDM + "\\";
                        sqwj_in.CUNCHULJ = productroot + sqwj_in.BIAOGEDM + ".doc";
                        sqwj_in.XmlPath = productroot + sqwj_in.BIAOGEDM + ".xml";
                        sqwj_in.WENJIANZT = EmWJZT.BIANJIZHONG;
                        sqwj_in.XSDPath = mbpz1.XSDLJ;
                        sqwj_in.DTDPath = mbpz1.DTDLJ;

                        // The record joins the case's files before anything is copied, so it stays
                        // in the case even if the import file does not exist.
                        pubSQXX.RelatedAnJuan.Files.Add(sqwj_in);

                        //初始时刻
                        sqwj_in.CHUANGJIANLX = EmCJLX.IMPORT;

                        //假如没有目录则创建一个
                        if (!Directory.Exists(Program.STORE_ROOT_PATH + productroot))
                        {
                            Directory.CreateDirectory(Program.STORE_ROOT_PATH + productroot);
                        }
                        // Text files keep their own file name, while Word/PDF files are renamed to
                        // the code plus their original extension. E.g. `C:\in\spec.pdf` with code
                        // `150106` is stored as `X\150106\150106.pdf`. Existing files are
                        // overwritten.
                        if (importformat == frmImportWindow.ImportFileFormat.TextFile)
                        {
                            if (File.Exists(importfullname))
                            {
                                string filename = Path.GetFileName(importfullname);
                                sqwj_in.CUNCHULJ = productroot + filename;
                                File.Copy(importfullname, Program.STORE_ROOT_PATH + sqwj_in.CUNCHULJ, true);
                                if (sqwj_in != null)
                                {
                                    List<EmWJLX> wjlxs = new List<EmWJLX>(new EmWJLX[] { EmWJLX.WENJIAN });
                                    RefreshSQFileList(pubSQXX.RelatedAnJuan, dcPCTExtraFiles, wjlxs);

                                }
                            }
                        }
                        else if (importformat == frmImportWindow.ImportFileFormat.WordPDFFile)
                        {
                            if (File.Exists(importfullname))
                            {
                                sqwj_in.CUNCHULJ = productroot + bgdm + Path.GetExtension(importfullname);
                                File.Copy(importfullname, Program.STORE_ROOT_PATH + sqwj_in.CUNCHULJ, true);
                                if (sqwj_in != null)
                                {
                                    List<EmWJLX> wjlxs = new List<EmWJLX>(new EmWJLX[] { EmWJLX.WENJIAN });
                                    RefreshSQFileList(pubSQXX.RelatedAnJuan, dcPCTExtraFiles, wjlxs);
                                }
                            }
                        }

                        // The record is saved for every import format, whether or not a file was
                        // copied.
                        CommonHelper.GetSaveSQFileInfo(sqwj_in);
                    }
                }
            }
        }

        void dcPCTNewApply_DeleteClick(object sender, Utility.Controls.FileInfoEvent e)
        {
            // `isDelete` marks that a deletion is under way while forms are closed below.
            isDelete = true;
            string filename = e.Filename;
            // The confirmation defaults to No. The protected-name check runs only after the user
            // confirms, and compares the display file name.
            if (DialogResult.No == MessageBox.Show("是否确实删除" + filename, "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2)) return;
            if (ConstClass.GetCanNotDeleteFileWJMCList().Contains(filename))
            {
                MessageBox.Show(filename+"不能被删除","提示");
                return;
            }
            //关闭相关页面
            foreach (Form f in this.childform_getallform())
            {
                if (f.Name == SUBFORMNAME_FRMEDITSHEET)
                {
                    foreach (DevExpress.XtraBars.BarCheckItem checkItem in this.GetCheckItemList(this.bmMainBar))
                    {
                        this.ChangeForm(checkItem);
                        ExtendBCITag ebcitag = (ExtendBCITag)(checkItem.Tag);
                        ShenQingWJ sqwj_open = ebcitag.SQWJ;
                        ShenQingWJ sqwj_tobeopen = (ShenQingWJ)dcPCTNewApply.Lists.SelectedItems[0].Tag;
                        if (sqwj_open == sqwj_tobeopen)
                        {
                            this.CloseSingleDoc();
                        }
                    }
                }
                else
                {
                    // 遍历所有childform 找到那个相同的标格文件 关闭
                    if (f.Tag == dcPCTNewApply.Lists.SelectedItems[0].Tag) f.Dispose();
                }
            }

            //清理
            ShenQingWJ sqwj = (ShenQingWJ)dcPCTNewApply.Lists.SelectedItems[0].Tag;
            AnJuan aj = sqwj.RelatedAnJuan;
            string filepath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
            // The whole folder holding the file is removed with everything in it. E.g.
            // `D:\s\X\150101\150101.doc` removes `D:\s\X\150101`.
            string paths = Path.GetDirectoryName(filepath);
            try
            {
                // Any failure to delete the folder is swallowed here, and the removal of the
                // record continues.
                Directory.Delete(paths, true);
            }
            catch 
            {
            }
            // The file leaves the in-memory case before the database is touched.
            aj.Files.Remove(sqwj);
            // Only records already saved are deleted from the database, by form code and case
            // number. A result of -1 shows an error and returns before the list is refreshed.
            if (sqwj.IsSaved)
            {
                ShenQingWJS shenqingwjs = new ShenQingWJS();
                if (-1 == shenqingwjs.Delete(sqwj.BIAOGEDM, aj.ANJUANBH))
                {
                    MessageBox.Show("数据库删除内容出错", "出错提示");
                    return;
                }
            }
            this.isDelete = false;

            List<EmWJLX> wjlxs1 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.BIAOGE });
            // The list is rebuilt from the case with only `BIAOGE`-type files.
            this.RefreshSQFileList(aj, dcPCTNewApply, wjlxs1);
        }

        void dcPCTExtraFiles_EditClick(object sender, Utility.Controls.FileInfoEvent e)
        {
            string filename = e.Filename;

            //打开相关页面
            //1.File存在,打开
            ShenQingWJ sqwj = (ShenQingWJ)dcPCTExtraFiles.Lists.SelectedItems[0].Tag;
            // Imported files open in their outside application via `OpenOutsideDocument`. Files
            // created from a template open in the editor form.
            if (sqwj.CHUANGJIANLX == EmCJLX.IMPORT)
            {
                string fullname = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                CommonHelper.OpenOutsideDocument(fullname);
            }
            else
                this.AddTempAloneForm_new(sqwj, "");
        }

        void dcPCTExtraFiles_DeleteClick(object sender, Utility.Controls.FileInfoEvent e)
        {
            string filename = e.Filename;
            // Unlike the new-application list, this list has no protected-name check, so any
            // confirmed file can be deleted.
            if (DialogResult.No == MessageBox.Show("是否确实删除" + filename, "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)) return;
            //关闭相关页面
            {
                // Only child forms whose `Tag` is the selected file are disposed.
                foreach (Form f in this.childform_getallform())
                {
                    // 遍历所有childform 找到那个相同的标格文件 关闭
                    if (f.Tag == dcPCTExtraFiles.Lists.SelectedItems[0].Tag) f.Dispose();
                }
            }

            //清理
            ShenQingWJ sqwj = (ShenQingWJ)dcPCTExtraFiles.Lists.SelectedItems[0].Tag;
            AnJuan aj = sqwj.RelatedAnJuan;
            string filepath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
            string paths = Path.GetDirectoryName(filepath);
            try
            {
                // A failed folder deletion is logged and shown, then removal of the record and
                // database row still goes ahead.
                Directory.Delete(paths,true);
            }
            catch (Exception ee)
            {
                LogHelper.UIError("操作失败-----------", ee);
                MessageBox.Show(ee.Message);
            }
            aj.Files.Remove(sqwj);
            if (sqwj.IsSaved)
            {
                ShenQingWJS shenqingwjs = new ShenQingWJS();
                if (-1 == shenqingwjs.Delete(sqwj.BIAOGEDM, aj.ANJUANBH))
                {
                    MessageBox.Show("数据库删除内容出错", "出错提示");
                    return;
                }
            }
            // The list is rebuilt with only `WENJIAN`-type files, the type the add handler uses.
            List<EmWJLX> wjlxs1 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.WENJIAN });
            this.RefreshSQFileList(aj, dcPCTExtraFiles, wjlxs1);
        }

        void CreateNewPCIModifyText()
        {
            //遍历以存在的全部标格文件的文件名和路径
            List<TALSALIA.PCT.frmPCTModifyText.ExistFilePath> efps = new List<TALSALIA.PCT.frmPCTModifyText.ExistFilePath>();
            // Returns before any dialog when there is no case or the case has no related record.
            if (this.pubSQXX == null || pubSQXX.RelatedAnJuan == null) return;

            List<ShenQingWJ> sqwjs = pubSQXX.RelatedAnJuan.Files;
            // Every file of the case is passed to the dialog. Only the five description codes get
            // a name; any other code, e.g. `150101`, is passed with an empty name.
            foreach (ShenQingWJ sqwj in sqwjs)
            {
                string bgdm = sqwj.BIAOGEDM;
                string pathname = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                string filepathname = "";
                switch (bgdm)
                {
                    case "100004":
                        filepathname = "说明书摘要";
                        break;
                    case "100001":
                        filepathname = "权利要求书";
                        break;
                    case "100005":
                        filepathname = "摘要附图";
                        break;
                    case "100002":
                        filepathname = "说明书";
                        break;
                    case "100003":
                        filepathname = "说明书附图";
                        break;
                }
                efps.Add(new TALSALIA.PCT.frmPCTModifyText.ExistFilePath(bgdm, filepathname, pathname));
            }

            TALSALIA.PCT.frmPCTModifyText fpmt = new TALSALIA.PCT.frmPCTModifyText();
            fpmt.ExistPathList = efps;
            
            if (DialogResult.OK == fpmt.ShowDialog())
            {
                string bgdm = fpmt.ReportCode;
                string bgmc = fpmt.ReportName;
                string importpath = fpmt.PATH;
                // `NEW` selects the template-configured branch; otherwise the file is stored as a
                // picture from `PATH`.
                bool isNew = fpmt.NEW;

                //检查重复性
                foreach (ListViewItem lvi in dcModifyText.Lists.Items)
                {
                    ShenQingWJ sqwjtemp = lvi.Tag as ShenQingWJ;
                    if (sqwjtemp.BIAOGEDM == bgdm)
                    {
                        MessageBox.Show("已存在" + bgmc, "提示");
                        return;
                    }
                }

                if (pubSQXX != null)
                {
                    ShenQingWJ sqwj = null;
                   //复制模板文件,并保存起来
                    if (isNew)
                    {
                        string filetypestring = "";
                        if (!fpmt.importfile.IsNew)
                        {
                            filetypestring = Path.GetExtension(fpmt.importfile.FileName);
                        }

                        MoBanPZS mb1 = new MoBanPZS();
                        MoBanPZ mbpz1 = mb1.GetMoBanPZ(bgdm);

                        // Without a template configuration for the chosen code, the user is told
                        // it is in preparation and nothing is added.
                        if (mbpz1 == null)
                        {
                            MessageBox.Show("对不起,该模板正在制作中...");
                            return;
                        }

                        sqwj = new ShenQingWJ();
                        sqwj.WENJIANMC = mbpz1.BiaoGeMC;
                        sqwj.BIAOGEDM = mbpz1.BiaoGeDM;
                        sqwj.WENJIANLX = mbpz1.WenJianLX;
                        sqwj.RelatedAnJuan = pubSQXX.RelatedAnJuan;
                        sqwj.ANJUANBH = pubSQXX.RelatedAnJuan.ANJUANBH;
                        string productroot = pubSQXX.RelatedAnJuan.AnJuanPath + sqwj.BIAOGEDM + "\\";
                        sqwj.CUNCHULJ = productroot + sqwj.BIAOGEDM + ".doc";
                        sqwj.XmlPath = productroot + sqwj.BIAOGEDM + ".xml";
                        sqwj.WENJIANZT = EmWJZT.WEIBIANJI;
                        sqwj.XSDPath = mbpz1.XSDLJ;
                        sqwj.DTDPath = mbpz1.DTDLJ;
                        // The record joins the case before any copy, so it remains in the case and
                        // is saved below even if a copy throws.
                        pubSQXX.RelatedAnJuan.Files.Add(sqwj);

                        try
                        {
                            // A new file copies the template document. The template XML is copied
                            // only when it exists.
                            if (fpmt.importfile.IsNew)
                            {
                                sqwj.CHUANGJIANLX = EmCJLX.NEW;
                                sqwj.WENJIANZT = EmWJZT.WEIBIANJI;

                                if (!Directory.Exists(Program.STORE_ROOT_PATH + productroot)) Directory.CreateDirectory(Program.STORE_ROOT_PATH + productroot);
                                File.Copy(Program.TEMPLE_ROOT_PATH + mbpz1.BiaoGeLJ, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);
                                if (File.Exists(Program.TEMPLE_ROOT_PATH + mbpz1.XMLLJ))
                                {
                                    File.Copy(Program.TEMPLE_ROOT_PATH + mbpz1.XMLLJ, Program.STORE_ROOT_PATH + sqwj.XmlPath, true);
                                }
                            }
                            else
                            {
                                // An imported file is renamed to the code plus its own extension,
                                // e.g. `mod.docx` with code `100001` becomes
                                // `...\100001\100001.docx`. If the source is missing, the path
                                // keeps its `.doc` default.
                                sqwj.CHUANGJIANLX = EmCJLX.IMPORT;
                                //假如没有目录则创建一个
                                if (!Directory.Exists(Program.STORE_ROOT_PATH + productroot))
                                {
                                    Directory.CreateDirectory(Program.STORE_ROOT_PATH + productroot);
                                }
                                if (File.Exists(fpmt.importfile.FileName))
                                {
                                    sqwj.CUNCHULJ = productroot + sqwj.BIAOGEDM + Path.GetExtension(fpmt.importfile.FileName);
                                    File.Copy(fpmt.importfile.FileName, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);
                                }
                            }
                        }
                        catch (DirectoryNotFoundException de)
                        {
                            LogHelper.NormError("操作失败-----------", de);
                            MessageBox.Show("没有找到目录,错误信息如下:\n" + de.Message);
                        }
                        catch (Exception e)
                        {
                            LogHelper.NormError("操作失败-----------", e);
                            MessageBox.Show(e.ToString());
                        }
                    }
                    else
                    {
                        // The picture branch has no template, so no schema paths are set. The
                        // source at `importpath` is copied under the `.doc` storage name whatever
                        // its extension.
                        sqwj = new ShenQingWJ();
                        sqwj.WENJIANMC = bgmc;
                        sqwj.BIAOGEDM = bgdm;
                        sqwj.WENJIANLX = EmWJLX.PICTURE;
                        sqwj.RelatedAnJuan = pubSQXX.RelatedAnJuan;
                        sqwj.ANJUANBH = pubSQXX.RelatedAnJuan.ANJUANBH;
                        string productroot = pubSQXX.RelatedAnJuan.AnJuanPath + sqwj.BIAOGEDM + "\\";
                        sqwj.CUNCHULJ = productroot + sqwj.BIAOGEDM + ".doc";
                        sqwj.XmlPath = productroot + sqwj.BIAOGEDM + ".xml";
                        sqwj.WENJIANZT = EmWJZT.WEIBIANJI;
                        sqwj.XSDPath = "";
                        sqwj.DTDPath = "";
                        pubSQXX.RelatedAnJuan.Files.Add(sqwj);
                        try
                        {
                            if (!Directory.Exists(Program.STORE_ROOT_PATH + productroot)) Directory.CreateDirectory(Program.STORE_ROOT_PATH + productroot);
                            File.Copy(importpath, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);
                        }
                        catch(Exception e)
                        {
                            LogHelper.UIError("操作失败-----------", e);
                            MessageBox.Show(e.ToString());
                        }

                    }

                    if (sqwj == null) return;

                    // The record is saved and the list rebuilt with `PICTURE`-type files, the type
                    // the picture branch assigns.
                    CommonHelper.GetSaveSQFileInfo(sqwj);
                    //刷新
                    List<EmWJLX> wjlxs = new List<EmWJLX>(new EmWJLX[] { EmWJLX.PICTURE });
                    RefreshSQFileList(pubSQXX.RelatedAnJuan, dcModifyText, wjlxs);
                    //创建新窗体
                    if (sqwj.CHUANGJIANLX != EmCJLX.IMPORT)
                    this.AddTempAloneForm_new(sqwj, "");
                }
            }
        }
        #endregion

        #region FSWX
        void dcFSWXNewApply_EditClick(object sender, Utility.Controls.FileInfoEvent e)
        {
            string filename = e.Filename;
            //打开显示文件
            ShenQingWJ sqwj = dcFSWXNewApply.Lists.SelectedItems[0].Tag as ShenQingWJ;
            string remotefullname = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
            string biaogedm = sqwj.BIAOGEDM;

            // Codes `100901` and `101001` open their wizards in guide mode, one per form name via
            // `GetExistWindow`. The `101001` wizard takes the file through `Submission` rather
            // than `Tsq`.
            switch (biaogedm)
            {
                case "100901":
                    if (isGuideMode)
                    {
                        if (GetExistWindow("frmFSApplicationsWizard") == null)
                        {
                            TALSALIA.REI.frmFSApplicationsWizard nf = new frmFSApplicationsWizard(remotefullname);
                            nf.Tsq = sqwj;

                            nf.MdiParent = this;
                            nf.Show();
                        }
                    }
                    else
                    {
                        this.AddTempAloneForm_new(sqwj, "");
                    }
                    break;
                case "101001":
                    if (isGuideMode)
                    {
                        if (GetExistWindow("frmWXApplicationsWizard") == null)
                        {
                            TALSALIA.REI.frmWXApplicationsWizard nf = new frmWXApplicationsWizard(remotefullname);
                            nf.Submission = sqwj;
                            nf.MdiParent = this;
                            nf.Show();
                        }
                    }
                    else
                    {
                        this.AddTempAloneForm_new(sqwj, "");
                    }
                    break;
                // Unlike the PCT list, other codes always open in the editor form, with no
                // separate path for imported files.
                default:
                    this.AddTempAloneForm_new(sqwj, "");
                    break;
            }
        }
        
        #endregion


    }
}
