/*
 * Drives the editor's list panels. It searches application records and shows them in a tree
 * grouped by type, and it adds, opens, previews and deletes the document files of the current
 * application. Search results go from ShenQingXXS into FillSQXX, which stores each record in its
 * tree node's Tag. The document handlers read the ShenQingWJ held in the selected list item's Tag.
 * They create a record either by copying a template or by importing a chosen file under
 * STORE_ROOT_PATH plus the case folder, add it to RelatedAnJuan.Files, save its info and redraw
 * the list through RefreshSQFileList. The shared pubSQXX field decides which application new files
 * belong to; the patch-list handler creates it with GenerateTPI and clears it when the user
 * cancels while the list is empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Utility.Controls;
using Model;
using BLL.Models;
using BLL;
using Utility;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DAL;
using System;

namespace TALSALIA.COMMON
{
    public partial class frmEditor : Form
    {
        /// <summary>
        /// Search button handler; the filters are read from the search panel inside SearchSQXXList,
        /// not from the event arguments.
        /// </summary>
        private void slSQXXList_SearchClick(object sender, EventArgs e)
        {
            SearchSQXXList();
        }

        /// <summary>
        /// Builds three filters from the search panel and reloads the tree. The type filter is
        /// passed as null when the box is blank or holds the --全部-- entry. Otherwise its text is
        /// turned back into an EmSQLX value by ConvertEnumValue.SQLX.
        /// </summary>
        private void SearchSQXXList()
        {
            string stemp;
            stemp = slSQXXList.SQLX.Trim();
            EmSQLX? sqlx = null;
            if (stemp == "--全部--" || stemp == "")
            {
                sqlx = null;
            }
            else
            {
                EmSQLX enumItem = ConvertEnumValue.SQLX(stemp);
                sqlx = enumItem;
            }
            // The name and number filters are only trimmed, so an empty box is passed as an empty
            // string rather than null.
            string fmmc = slSQXXList.FMMC.Trim();
            string sqh = slSQXXList.SQH.Trim();

            List<ShenQingXX> lsSQXX = new ShenQingXXS().GetShenQingXXList(sqlx, fmmc, sqh);
            //查询后加载进树列表中

            FillSQXX(lsSQXX, slSQXXList.tree);
        }

        /// <summary>
        /// Shows the new-application dialog and acts only on OK. It queries with the name, number
        /// and nullable type the dialog returns, and because FillSQXX clears the tree first, the
        /// results replace whatever the previous search showed.
        /// </summary>
        private void slSQXXList_NewClick(object sender, EventArgs e)
        {
            frmCreateNewSQXX fnsq = new frmCreateNewSQXX();

            if (DialogResult.OK == fnsq.ShowDialog())
            {
                string fmmc = fnsq.return_fmmc;
                string sqh = fnsq.return_sqh;
                EmSQLX? sqlx = fnsq.return_sqlx;
                List<ShenQingXX> lsSQXX = new ShenQingXXS().GetShenQingXXList(sqlx, fmmc, sqh);
                //查询后加载进树列表中

                FillSQXX(lsSQXX, slSQXXList.tree);
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch. Clear runs before the null check, so a null list leaves
        /// an empty tree. Each record goes under a root node keyed by the display text of its type.
        /// That root is created the first time the text appears, so records of one type share one
        /// root whatever their order in the list. Root nodes get no Tag, which the PCT reply
        /// handler relies on to reject a group node as a selection.
        /// </summary>
        private void FillSQXX(List<ShenQingXX> lsSQXX, TreeView treeView)
        {
            treeView.Nodes.Clear();
            if (lsSQXX == null) return;
            //清空所有列表在重新添加
            treeView.BeginUpdate();
            foreach (ShenQingXX sqxx in lsSQXX)
            {
                EmSQLX sqlx = sqxx.ShenQingLX;
                string sqlxstring = ConvertEnumText.SQLX(sqlx, true);
                if (!treeView.Nodes.ContainsKey(sqlxstring))
                    treeView.Nodes.Add(sqlxstring, sqlxstring);

                TreeNode node = new TreeNode();
                string sqh;
                // The two PCT types show the stored application number unchanged; every other type
                // shows the number formatted by SQWJClass.GetCommonSQH. Example: a record named
                // Widget with number 123 and a PCT type displays as "Widget(123)".
                if (sqlx == EmSQLX.PCT国家阶段 || sqlx == EmSQLX.PCT进入印度阶段 )
                    sqh = sqxx.ShenQingH;
                else
                    sqh = SQWJClass.GetCommonSQH(sqxx);
                node.Text = sqxx.ZhuanLiMC + "(" + sqh + ")";
                // The record object itself is kept in Tag; the PCT reply handler reads the
                // selected node's Tag back as a ShenQingXX.
                node.Tag = sqxx;
                treeView.Nodes[sqlxstring].Nodes.Add(node);
            }
            // EndUpdate pairs with the BeginUpdate above; ExpandAll runs afterwards so every type
            // group opens showing its records.
            treeView.EndUpdate();
            treeView.ExpandAll();
        }

        /// <summary>
        /// Adds an extra document to the current application, and does nothing while pubSQXX is
        /// null. The selection dialog returns the form name and code, whether to build from a
        /// template, and, for an import, a source path and format.
        /// </summary>
        private void dcExtraDocument_NewClick(object sender, EventArgs e)
        {
            //附加文书的新增
            if (pubSQXX == null) return;
            TALSALIA.PCT.frmSelectPCTExtraFile fanj = new TALSALIA.PCT.frmSelectPCTExtraFile( pubSQXX.ShenQingLX);

            if (DialogResult.OK == fanj.ShowDialog())
            {
                string bgmc = fanj.BGMC;
                string bgdm = fanj.BGDM;
                bool newbuild = fanj.NewBuild;
                string filepath = fanj.ImportPath;
                frmImportWindow.ImportFileFormat filetype = fanj.ImportFormat;

                // Duplicate guard: each list item carries its ShenQingWJ in Tag. If any item
                // already has the chosen code, the add stops with a message before anything is
                // created.
                foreach (ListViewItem lvi in dcExtraDocument.Lists.Items)
                {
                    if ((lvi.Tag as ShenQingWJ).BIAOGEDM == bgdm)
                    {
                        MessageBox.Show("已存在" + bgmc, "提示");
                        return;
                    }
                }

                if (pubSQXX != null)
                {
                    // Template path. CopyMobanFile builds the file record from the code and the
                    // application; a null result ends the handler. The record is saved, the list
                    // is redrawn filtered to 申请文件, and the record is then passed to
                    // AddTempAloneForm_new with an auto string from SQWJClass.CreateAutoString.
                    // The edit handlers use the same call for records not marked 新创建.
                    if (newbuild == true)
                    {
                        //模板生成
                        ShenQingWJ sqwj = CommonHelper.CopyMobanFile(bgdm, pubSQXX);
                        if (sqwj == null) return;

                        //这里附加文件既要保存在数据库也要保存在磁盘
                        CommonHelper.GetSaveSQFileInfo(sqwj);

                        //只加载附加文件
                        List<EmWJLX> wjlx0=new List<EmWJLX>( new EmWJLX[] { EmWJLX.申请文件 });
                        RefreshSQFileList(pubSQXX.RelatedAnJuan, dcExtraDocument, wjlx0);
                        string autostring =SQWJClass.CreateAutoString(pubSQXX) ;
                        AddTempAloneForm_new(sqwj, autostring);
                    }
                    else
                    {
                        // Import path. The template configuration for the code supplies only
                        // metadata here (name, type, schema paths). A null result means there is
                        // no configuration for the code, and the handler stops with a message.
                        BLL.Models.MoBanPZS mbpzs = new MoBanPZS();
                        Model.MoBanPZ mbpz = mbpzs.GetMoBanPZ(bgdm);
                        if (mbpz == null)
                        {
                            MessageBox.Show("对不起,该模板正在制作中...");
                            return;
                        }

                        //这里生成各种对象
                        ShenQingWJ sqwj = new ShenQingWJ();
                        sqwj.WENJIANMC = mbpz.BiaoGeMC;
                        sqwj.BIAOGEDM = mbpz.BiaoGeDM;
                        sqwj.WENJIANLX = mbpz.WenJianLX;
                        sqwj.IsSaved = false;
                        sqwj.RelatedAnJuan = pubSQXX.RelatedAnJuan;
                        sqwj.ANJUANBH = pubSQXX.RelatedAnJuan.ANJUANBH;
                        string juedui = pubSQXX.RelatedAnJuan.AnJuanPath + sqwj.BIAOGEDM + "\\";//绝对路径
                        sqwj.CUNCHULJ = juedui + sqwj.BIAOGEDM + ".doc";
                        sqwj.XmlPath= juedui + sqwj.BIAOGEDM + ".xml";
                        sqwj.WENJIANZT = EmWJZT.申请文件提交时生成;
                        sqwj.XSDPath = mbpz.XSDLJ;
                        sqwj.DTDPath = mbpz.DTDLJ;

                        // The record joins the case's Files collection before any copy is tried,
                        // and CHUANGJIANLX is set to 新创建. Both edit handlers check that value to
                        // open the stored file directly instead of through AddTempAloneForm_new.
                        pubSQXX.RelatedAnJuan.Files.Add(sqwj);//文件添加到案卷文件集合内
                        sqwj.CHUANGJIANLX = EmCJLX.新创建;
                        // The folder under STORE_ROOT_PATH is created when missing, so File.Copy
                        // below has a target directory.
                        if (!Directory.Exists(Program.STORE_ROOT_PATH + juedui))
                        {
                            Directory.CreateDirectory(Program.STORE_ROOT_PATH + juedui);
                        }


                        // Text imports keep the source file name inside the folder. Word/PDF
                        // imports are renamed to the code plus the source extension, e.g.
                        // "report.pdf" with code X becomes "C1\\X\\X.pdf". Copies overwrite an
                        // existing file of the same name. If the source path does not exist, or
                        // the format is neither of the two, nothing is copied and CUNCHULJ keeps
                        // the .doc default.
                        if (filetype == frmImportWindow.ImportFileFormat.TextFile)
                        {

                            //读取选中的文件topath
                            if (File.Exists(filepath))
                            {
                                string filename = Path.GetFileName(filepath);
                                sqwj.CUNCHULJ = juedui+filename;
                                File.Copy(filepath, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);

                                //显示新增的内容
                                List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.申请文件 });
                                RefreshSQFileList(pubSQXX.RelatedAnJuan, dcExtraDocument, wjlx0);
                            }
                        }
                        else if (filetype == frmImportWindow.ImportFileFormat.WordPDFFile)
                        {
                            if (File.Exists(filepath))
                            {
                                sqwj.CUNCHULJ = juedui + bgdm + Path.GetExtension(filepath) ;
                                File.Copy(filepath, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);

                                //显示新增的内容
                                List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.申请文件 });
                                // The list is redrawn only after a successful copy. The record
                                // info is saved after the branch whatever the format or the copy
                                // outcome.
                                RefreshSQFileList(pubSQXX.RelatedAnJuan, dcExtraDocument, wjlx0);
                            }
                        }

                        //保存文件信息
                        CommonHelper.GetSaveSQFileInfo(sqwj);
                    }
                }
            }
        }
        /// <summary>
        /// Edit button for extra documents. It expects a selected list item, and that item, not
        /// e.Filename, decides which record opens. Records not marked 新创建 go to
        /// AddTempAloneForm_new with an empty auto string. Imported ones are opened with
        /// CommonHelper.OpenOutsideDocument at their full stored path.
        /// </summary>
        private void dcExtraDocument_EditClick(object sender, FileInfoEvent e)
        {
            //附加文书的编辑按钮

            string wjmc = e.Filename;
            ShenQingWJ sqwj = (ShenQingWJ)dcExtraDocument.Lists.SelectedItems[0].Tag;
            if (sqwj.CHUANGJIANLX != EmCJLX.新创建)
            {
                AddTempAloneForm_new(sqwj, "");
            }
            else
            {
                //这里是已存在的
                string filepath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                CommonHelper.OpenOutsideDocument(filepath);
            }
        }

        /// <summary>
        /// Delete for extra documents, after a confirmation whose default button is No. isDelete is
        /// set true at the start and set back to false only after the disk, collection and database
        /// steps have completed.
        /// </summary>
        private void dcExtraDocument_DeleteClick(object sender, FileInfoEvent e)
        { //附加文书的删除
            isDelete = true;

            string wjmc = e.Filename;
            if (DialogResult.No == MessageBox.Show("是否确实删除" + wjmc, "请确认",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)) return;

            // Any open window for the file is closed first. For the sheet-editor window, each bar
            // check item is made current through ChangeForm before its ExtendBCITag is compared.
            // CloseSingleDoc runs when the tag holds the same ShenQingWJ instance (reference
            // equality). Other child forms are disposed when their Tag is that same instance.
            foreach (Form fc in childform_getallform())
            {
                if (fc.Name == SUBFORMNAME_FRMEDITSHEET)
                {
                    //代表是界面编辑窗口,关闭匹配
                    foreach (BarCheckItem bi in GetCheckItemList(bmMainBar))
                    {
                        ChangeForm(bi);
                        frmEditor.ExtendBCITag eb = (frmEditor.ExtendBCITag)bi.Tag;
                        ShenQingWJ sqclass = eb.SQWJ;
                        ShenQingWJ sqclass1 = (ShenQingWJ)dcExtraDocument.Lists.SelectedItems[0].Tag;
                        if (sqclass == sqclass1)
                        {
                            CloseSingleDoc();
                        }
                    }
                }
                else
                {
                    if (fc.Tag == dcExtraDocument.Lists.SelectedItems[0].Tag)
                        fc.Dispose();
                }
            }

            //删除列表的内容和删除磁盘中的内容
            ShenQingWJ sqwj = (ShenQingWJ)dcExtraDocument.Lists.SelectedItems[0].Tag;
            AnJuan anjuan = sqwj.RelatedAnJuan;

            // The whole directory holding the stored file is deleted recursively. For
            // "C1\\X\\X.doc" under the store root that removes all of "C1\\X", not only the one
            // file. Any exception is swallowed, so a missing folder does not stop the removal from
            // the collection.
            string filepath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
            string dir = Path.GetDirectoryName(filepath);
            try
            {
                Directory.Delete(dir, true);
            }
            catch { }
            //list中去掉
            anjuan.Files.Remove(sqwj);

            // Only records with IsSaved have a database row to delete, matched by code and case
            // number. A result of -1 shows an error and returns before isDelete is cleared and the
            // list is redrawn.
            if (sqwj.IsSaved)
            {
                ShenQingWJS sqwjs = new ShenQingWJS();
                if (-1 == sqwjs.Delete(sqwj.BIAOGEDM, anjuan.ANJUANBH))
                {
                    MessageBox.Show("数据库删除内容出错", "出错提示"); return;
                }
            }

            isDelete = false;
            //显示集合内容
            List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.申请文件 });
            // Redrawn from the case's Files with the 申请文件 filter, so the removed record no longer
            // appears.
            RefreshSQFileList(anjuan, dcExtraDocument, wjlx0);
        }

        /// <summary>
        /// Delete for main documents. It follows the same steps as the extra-document delete, plus
        /// a refusal for any name in ConstClass.GetCanNotDeleteFileWJMCList. That check compares
        /// e.Filename exactly and runs after the confirmation, with isDelete already set true.
        /// </summary>
        private void dcDocument_DeleteClick(object sender, FileInfoEvent e)
        {
            isDelete = true;

            string wjmc = e.Filename;
            if (DialogResult.No == MessageBox.Show("是否确实删除" + wjmc, "请确认",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)) return;

            //对于这些文件不让删除
            if (ConstClass.GetCanNotDeleteFileWJMCList().Contains(wjmc))
            {
                MessageBox.Show(wjmc + "不能被删除", "提示");
                return;
            }

            foreach (Form fc in childform_getallform())
            {
                if (fc.Name == SUBFORMNAME_FRMEDITSHEET)
                {
                    //代表是界面编辑窗口,关闭匹配
                    foreach (BarCheckItem bi in GetCheckItemList(bmMainBar))
                    {
                        ChangeForm(bi);
                        frmEditor.ExtendBCITag eb = (frmEditor.ExtendBCITag)bi.Tag;
                        ShenQingWJ sqclass = eb.SQWJ;
                        ShenQingWJ sqclass1 = (ShenQingWJ)dcDocument.Lists.SelectedItems[0].Tag;
                        if (sqclass == sqclass1)
                        {
                            CloseSingleDoc();
                        }
                    }
                }
                else
                {
                    if (fc.Tag == dcDocument.Lists.SelectedItems[0].Tag)
                        fc.Dispose();
                }
            }

            //删除列表的内容和删除磁盘中的内容
            ShenQingWJ sqwj = (ShenQingWJ)dcDocument.Lists.SelectedItems[0].Tag;
            AnJuan anjuan = sqwj.RelatedAnJuan;

            string filepath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
            string dir = Path.GetDirectoryName(filepath);
            try
            {
                Directory.Delete(dir, true);
            }
            catch { }
            //list中去掉
            anjuan.Files.Remove(sqwj);

            if (sqwj.IsSaved)
            {
                ShenQingWJS sqwjs = new ShenQingWJS();
                if (-1 == sqwjs.Delete(sqwj.BIAOGEDM, anjuan.ANJUANBH))
                {
                    MessageBox.Show("数据库删除内容出错", "出错提示"); return;
                }
            }

            isDelete = false;
            //显示集合内容
            List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[1]);
            // The refresh filter here is a one-element list holding the default EmWJLX value,
            // built from a new EmWJLX[1].
            RefreshSQFileList(anjuan, dcDocument, wjlx0);
        }

        /// <summary>
        /// Opens the selected main document. In guide mode the three request forms, matched by
        /// e.Filename, open their own wizard windows as MDI children of this form. Each opens only
        /// when GetExistWindow finds no window of that name, so a repeated click opens no second
        /// copy. The record is passed through Tsq and the full stored path through the constructor.
        /// </summary>
        private void dcDocument_EditClick(object sender, FileInfoEvent e)
        {
            string wjmc = e.Filename;

            ShenQingWJ sqwj = (ShenQingWJ)dcDocument.Lists.SelectedItems[0].Tag;

            if (isGuideMode)
            {
                string path = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;

                switch (wjmc)
                {
                    case "发明专利请求书":
                        //打开专利申请
                        if (GetExistWindow("frmPatentApplicationsWizard") == null)
                        {
                            TALSALIA.INV.frmPatentApplicationsWizard frm = new INV.frmPatentApplicationsWizard(path);
                            frm.Tsq = sqwj;
                            frm.MdiParent = this;
                            frm.Show();
                        }
                        break;
                    case "外观设计专利请求书":
                        if (GetExistWindow("frmPatentWGSJ") == null)
                        {
                            TALSALIA.INV.frmPatentWGSJ frm = new INV.frmPatentWGSJ(path);
                            frm.Tsq = sqwj;
                            frm.MdiParent = this;
                            frm.Show();
                        }
                        break;
                    case "实用新型专利请求书":
                        if (GetExistWindow("frmPatentSYXX") == null)
                        {
                            TALSALIA.INV.frmPatentSYXX frm = new INV.frmPatentSYXX(path);
                            frm.Tsq = sqwj;
                            frm.MdiParent = this;
                            frm.Show();
                        }
                        break;
                    // Any other name, and every name outside guide mode, follows one rule: records
                    // not marked 新创建 go to AddTempAloneForm_new, and imported ones go to
                    // OpenImportFile with the full stored path.
                    default:
                        //用于其它文本的编辑窗口
                        if (sqwj.CHUANGJIANLX!=EmCJLX.新创建)
                        AddTempAloneForm_new(sqwj, "");
                        else
                        {
                            string path1 = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                            OpenImportFile(sqwj, path1);
                        }
                        break;
                }
            }
            else
            {
                if (sqwj.CHUANGJIANLX != EmCJLX.新创建)
                AddTempAloneForm_new(sqwj, "");
                else
                {
                    string path1 = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                    OpenImportFile(sqwj, path1);
                }

            }
        }

        /// <summary>
        /// Shows frmAddFile for the current application's type and, on OK, hands its importfile to
        /// CreateXtrAddNewFile. pubSQXX must already be set, because its ShenQingLX is read before
        /// the dialog opens.
        /// </summary>
        private void dcDocument_NewClick(object sender, EventArgs e)
        {
            TALSALIA.INV.frmAddFile fadd = new TALSALIA.INV.frmAddFile(pubSQXX.ShenQingLX);
            if (DialogResult.OK == fadd.ShowDialog())
            {

                CreateXtrAddNewFile(fadd.importfile);
            }
        }

        /// <summary>
        /// Preview is offered only for codes in ConstClass.GetWuShuBGDMList; for any other code the
        /// click does nothing. The preview file replaces the extension with "xml.reader.htm", e.g.
        /// "C1\\X\\X.doc" becomes "C1\\X\\X.xml.reader.htm". It is opened externally only if it
        /// exists.
        /// </summary>
        private void dcDocument_ViewClick(object sender, FileInfoEvent e)
        {
            //当无术表时，用指定模板作图示
            ShenQingWJ sqwj = (ShenQingWJ)dcDocument.Lists.SelectedItems[0].Tag;
            if (!ConstClass.GetWuShuBGDMList().Contains(sqwj.BIAOGEDM)) return;

            #region
            #region
            string filepath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;

            if (filepath == null) return;

            string filepath1 = System.IO.Path.ChangeExtension(filepath, "xml.reader.htm");
            if (System.IO.File.Exists(filepath1))
            {
                CommonHelper.OpenOutsideDocument(filepath1);
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Toolbar entry that does the same as dcDocument_NewClick, dialog and CreateXtrAddNewFile
        /// included.
        /// </summary>
        private void dcDocument_XtraBarsAddFileClick(object sender, ItemClickEventArgs e)
        {
            TALSALIA.INV.frmAddFile fadd = new TALSALIA.INV.frmAddFile(pubSQXX.ShenQingLX);
            if (DialogResult.OK == fadd.ShowDialog())
            {
                CreateXtrAddNewFile(fadd.importfile);
            }
        }

        /// <summary>
        /// Creates a new document straight from a toolbar item, with no dialog. The item caption
        /// becomes FileType, IsNew is set, and the caption is mapped to a form code. A caption not
        /// listed in the switch keeps the initial "110101", the same code as the first case.
        /// </summary>
        private void dcDocument_XtraBarsItemClick(object sender, ItemClickEventArgs e)
        {
            //进行事务文件类的新增,直接新增
            ImportedFile importfile = new ImportedFile();
            importfile.FileType = e.Item.Caption;
            importfile.IsNew = true;
            string bgdm = "110101";
            switch (importfile.FileType)
            {
                case "发明专利请求书":
                    bgdm = "110101";
                    break;
                case "实用新型专利请求书":
                    bgdm = "120101";
                    break;
                case "外观设计专利请求书":
                    bgdm = "130101";
                    break;
                case "权利要求书": bgdm = "100001"; break;
                case "说明书": bgdm = "100002"; break;
                case "摘要附图": bgdm = "100005"; break;
                case "说明书摘要": bgdm = "100004"; break;
                case "说明书附图": bgdm = "100003"; break;
                case "说明书核苷酸和氨基酸序列表": bgdm = "150145"; break;
                case "外观设计简要说明": bgdm = "130002"; break;
                case "外观设计图片或照片":bgdm = "130001";break;
            }
            // The chosen code goes into FileBGDM, and CreateXtrAddNewFile does the creation, the
            // same routine the dialog-based add calls.
            importfile.FileBGDM = bgdm;

            CreateXtrAddNewFile(importfile);
        }

        /// <summary>
        /// Adds a reply or supplementary file to the patch list, with behaviour chosen by showtype;
        /// any other showtype does nothing. In 公开专利权异议程序 mode, a new session (isNew) takes the
        /// application from the selected notice's Tag and refuses when no notice is selected.
        /// Otherwise the current pubSQXX is used, and no notice is attached.
        /// </summary>
        private void pcPathControl_NewClick(object sender, EventArgs e)
        {
            if (showtype == EmShowType.公开专利权异议程序)
            {
                TongZhiShu pubtzs = null;
                ShenQingXX sqxx = null;

                if (isNew)
                {
                    if (nlNoticeList.Lists.SelectedItems.Count > 0)
                    {
                        ListViewItem lvi = nlNoticeList.Lists.SelectedItems[0];
                        pubtzs = (TongZhiShu)lvi.Tag;
                        sqxx = (ShenQingXX)pubtzs.Tag;

                        //必须检查此通知书是否已经获得，没有获得的话不能进行答复
                        if (!SQWJClass.CheckExistSQH(sqxx))
                        { MessageBox.Show("该申请还未获得[受理通知书]，请等待!!"); return; }

                        // The application must already have its acceptance notice, according to
                        // SQWJClass.CheckExistSQH. The first add creates pubSQXX with GenerateTPI
                        // in 新建文件 mode, and later adds must stay on the same application, compared
                        // by ShenQingBH.
                        if (pubSQXX == null)
                        { pubSQXX = GenerateTPI(sqxx, EmTXMS.新建文件); }
                        else
                        {
                            if (pubSQXX.ShenQingBH != sqxx.ShenQingBH)
                            {
                                MessageBox.Show("不是同一个申请", "出错提示");
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("必须先选择一个通知书", "出错提示");
                        return;
                    }
                }
                else
                {
                    sqxx = pubSQXX;
                }

                // ContainZJWJ is set before the dialog is shown. In a new session, cancelling
                // while the patch list is empty drops pubSQXX, so the next add starts again from a
                // notice selection.
                TALSALIA.PCT.frmSelectPCTExtraFile fanj = new TALSALIA.PCT.frmSelectPCTExtraFile(pubSQXX.ShenQingLX);
                fanj.ContainZJWJ = true;

                if (DialogResult.OK != fanj.ShowDialog())
                {
                    if (pcPatchControl.Lists.Items.Count <= 0 && isNew) pubSQXX = null;
                    return;
                }

                string bgmc = fanj.BGMC;
                string bgdm = fanj.BGDM;
                bool newbuild = fanj.NewBuild;
                string filepath = fanj.ImportPath;
                frmImportWindow.ImportFileFormat filetype = fanj.ImportFormat;

                // In this mode each list item Tag is a TZSReplyFile, so the duplicate-code check
                // reads the code through its SQWJ. The PCT branch below reads ShenQingWJ directly.
                foreach (ListViewItem lvi in pcPatchControl.Lists.Items)
                {
                    TZSReplyFile tzsfi=lvi.Tag as TZSReplyFile ; 
                    if (tzsfi.SQWJ.BIAOGEDM == bgdm)
                    {
                        MessageBox.Show("已存在" + bgmc, "提示");
                        return;
                    }
                }

                if (pubSQXX != null)
                {
                    // Template path as in the extra-document add. Before saving, the record is
                    // linked to the chosen notice through ReplyTZS; that value is null outside a
                    // new session. The list filter covers 申请文件, 专利局文件 and 专利局答复文件.
                    if (newbuild == true)
                    {
                        //模板生成
                        ShenQingWJ sqwj = CommonHelper.CopyMobanFile(bgdm, pubSQXX);
                        if (sqwj == null) return;

                        //设置个与通知书相关的值
                        sqwj.ReplyTZS = pubtzs;

                        //这里附加文件既要保存在数据库也要保存在磁盘
                        CommonHelper.GetSaveSQFileInfo(sqwj);

                        //显示列表内容
                        List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.申请文件, EmWJLX.专利局文件, EmWJLX.专利局答复文件 });
                        RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, wjlx0, EmShowType.公开专利权异议程序);
                        // The auto string is built from the notice and the application when a
                        // notice was picked, from the application alone when only that is known,
                        // and stays empty otherwise.
                        string autostring="";
                        
                        if (pubtzs != null) autostring = SQWJClass.CreateAutoString(pubtzs, sqxx);
                        else if (sqxx != null) autostring = SQWJClass.CreateAutoString(sqxx);
                        AddTempAloneForm_new(sqwj, autostring);

                        // After the redraw, the button caption is 增加 while the list has items and
                        // 答复 when it is empty.
                        if (pcPatchControl.Lists.Items.Count > 0)
                        {
                            pcPatchControl.ButtonCaption ="增加" ;
                        }
                        else
                        {
                            pcPatchControl.ButtonCaption ="答复";
                        }
                    }
                    else
                    {
                        //直接导入答复文件
                        BLL.Models.MoBanPZS mbpzs = new MoBanPZS();
                        // Import path with the same folder layout, naming and overwrite rules as
                        // the extra-document import. The redraw uses the three-type filter and
                        // this showtype, and the record info is saved after the branch whatever
                        // the copy outcome.
                        Model.MoBanPZ mbpz = mbpzs.GetMoBanPZ(bgdm);
                        if (mbpz == null)
                        {
                            MessageBox.Show("对不起,该模板正在制作中...");
                            return;
                        }

                        //这里生成各种对象
                        ShenQingWJ sqwj = new ShenQingWJ();
                        sqwj.WENJIANMC = mbpz.BiaoGeMC;
                        sqwj.BIAOGEDM = mbpz.BiaoGeDM;
                        sqwj.WENJIANLX = mbpz.WenJianLX;
                        sqwj.IsSaved = false;
                        sqwj.RelatedAnJuan = pubSQXX.RelatedAnJuan;
                        sqwj.ANJUANBH = pubSQXX.RelatedAnJuan.ANJUANBH;
                        string juedui = pubSQXX.RelatedAnJuan.AnJuanPath + sqwj.BIAOGEDM + "\\";//绝对路径
                        sqwj.CUNCHULJ = juedui + sqwj.BIAOGEDM + ".doc";
                        sqwj.XmlPath= juedui + sqwj.BIAOGEDM + ".xml";
                        sqwj.WENJIANZT = EmWJZT.申请文件提交时生成;
                        sqwj.XSDPath = mbpz.XSDLJ;
                        sqwj.DTDPath = mbpz.DTDLJ;

                        pubSQXX.RelatedAnJuan.Files.Add(sqwj);//文件添加到案卷文件集合内
                        sqwj.CHUANGJIANLX = EmCJLX.新创建;

                        if (!Directory.Exists(Program.STORE_ROOT_PATH + juedui))
                        {
                            Directory.CreateDirectory(Program.STORE_ROOT_PATH + juedui);
                        }

                        if (filetype == frmImportWindow.ImportFileFormat.TextFile)
                        {

                            //读取选中的文件topath
                            if (File.Exists(filepath))
                            {
                                string filename = Path.GetFileName(filepath);
                                sqwj.CUNCHULJ = juedui+filename;
                                File.Copy(filepath, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);
                                if (sqwj != null)
                                {
                                    //只加载附加文件
                                    List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.申请文件, EmWJLX.专利局文件, EmWJLX.专利局答复文件 });
                                    RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, wjlx0, EmShowType.公开专利权异议程序);
                                }
                            }
                        }
                        else if (filetype == frmImportWindow.ImportFileFormat.WordPDFFile)
                        {
                            if (File.Exists(filepath))
                            {
                                sqwj.CUNCHULJ = juedui + bgdm + Path.GetExtension(filepath);
                                File.Copy(filepath, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);
                                if (sqwj != null)
                                {
                                    //只加载附加文件
                                    List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.申请文件, EmWJLX.专利局文件, EmWJLX.专利局答复文件 });
                                    RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, wjlx0, EmShowType.公开专利权异议程序);
                                }
                            }
                        }

                        //保存文件信息
                        CommonHelper.GetSaveSQFileInfo(sqwj);
                    }
                }
            }
            else if (showtype == EmShowType.PCT答复修改意见书)
            {
                // PCT reply mode. Once a session starts, the application is pinned in
                // pcPatchControl.Tag. Before that it comes from the selected tree node, and the
                // handler stops if nothing is selected or the node has no Tag, as with a type
                // group root.
                TreeNode tn = slSQXXList.tree.SelectedNode;
                ShenQingXX sqxx = null;

                if (pcPatchControl.Tag != null)
                {
                    sqxx = pcPatchControl.Tag as ShenQingXX;
                }
                else
                {
                    if (tn == null || tn.Tag == null)
                    {
                        MessageBox.Show("必须先选择一个申请项目", "出错提示");
                        return;
                    }
                    sqxx = tn.Tag as ShenQingXX;
                }

                //必须检查此通知书是否已经获得，没有获得的话不能进行答复
                if (!SQWJClass.CheckExistSQH(sqxx))
                { MessageBox.Show("该申请还未获得[受理通知书]，请等待!!"); return; }

                // The first add creates pubSQXX in 空白文档 mode and pins the application in the
                // control Tag. Later adds must match it by ShenQingBH.
                if (pubSQXX == null)
                {
                    pubSQXX = GenerateTPI(sqxx, EmTXMS.空白文档);
                    pcPatchControl.Tag = sqxx;
                }
                else
                {
                    //这里检查前后选择的申请项目是否一样
                    if (pubSQXX.ShenQingBH != sqxx.ShenQingBH)
                    {
                        MessageBox.Show("不是同一个申请项目", "出错提示");
                        return;
                    }
                }

                TALSALIA.PCT.frmSelectPCTExtraFile fanj = new TALSALIA.PCT.frmSelectPCTExtraFile(pubSQXX.ShenQingLX);
                fanj.ContainZJWJ = true;

                // Cancelling while the list is empty ends the session by clearing both pubSQXX and
                // the control Tag, so the next add reads the tree selection again.
                if (DialogResult.OK != fanj.ShowDialog())
                {
                    if (pcPatchControl.Lists.Items.Count <= 0)
                    {
                        pubSQXX = null;
                        pcPatchControl.Tag = null;
                    }
                    return;
                }

                string bgmc = fanj.BGMC;
                string bgdm = fanj.BGDM;
                bool newbuild = fanj.NewBuild;
                string filepath = fanj.ImportPath;
                frmImportWindow.ImportFileFormat filetype = fanj.ImportFormat;

                // Here the list Tags are read as ShenQingWJ directly for the duplicate-code check.
                foreach (ListViewItem lvi in pcPatchControl.Lists.Items)
                {
                    ShenQingWJ sqwjclass =  lvi.Tag as ShenQingWJ;
                    if (sqwjclass.BIAOGEDM == bgdm)
                    {
                        MessageBox.Show("已存在" + bgmc, "提示");
                        return;
                    }
                }

                // Template path. The record is saved, listed with the three-type filter in PCT
                // mode and opened through AddTempAloneForm_new with an auto string from pubSQXX.
                // No notice is linked to it.
                if (newbuild == true)
                {
                    //模板生成
                    ShenQingWJ sqwj = CommonHelper.CopyMobanFile(bgdm, pubSQXX);
                    if (sqwj == null) return;

                    //这里附加文件既要保存在数据库也要保存在磁盘
                    CommonHelper.GetSaveSQFileInfo(sqwj);

                    //显示列表内容
                    List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.申请文件, EmWJLX.专利局文件, EmWJLX.专利局答复文件 });
                    RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, wjlx0, EmShowType.PCT答复修改意见书);

                    string autostring = SQWJClass.CreateAutoString(pubSQXX);
                    AddTempAloneForm_new(sqwj, autostring);
                }
                else
                {
                    //直接导入答复文件
                    BLL.Models.MoBanPZS mbpzs = new MoBanPZS();
                    // Import path with the same folder layout and copy rules as the other imports.
                    // The list is redrawn only after a successful copy, and the record info is
                    // saved whatever the outcome.
                    Model.MoBanPZ mbpz = mbpzs.GetMoBanPZ(bgdm);
                    if (mbpz == null)
                    {
                        MessageBox.Show("对不起,该模板正在制作中...");
                        return;
                    }

                    //这里生成各种对象
                    ShenQingWJ sqwj = new ShenQingWJ();
                    sqwj.WENJIANMC = mbpz.BiaoGeMC;
                    sqwj.BIAOGEDM = mbpz.BiaoGeDM;
                    sqwj.WENJIANLX = mbpz.WenJianLX;
                    sqwj.IsSaved = false;
                    sqwj.RelatedAnJuan = pubSQXX.RelatedAnJuan;
                    sqwj.ANJUANBH = pubSQXX.RelatedAnJuan.ANJUANBH;
                    string juedui = pubSQXX.RelatedAnJuan.AnJuanPath + sqwj.BIAOGEDM + "\\";//绝对路径
                    sqwj.CUNCHULJ = juedui + sqwj.BIAOGEDM + ".doc";
                    sqwj.XmlPath = juedui + sqwj.BIAOGEDM + ".xml";
                    sqwj.WENJIANZT = EmWJZT.申请文件提交时生成;
                    sqwj.XSDPath = mbpz.XSDLJ;
                    sqwj.DTDPath = mbpz.DTDLJ;

                    pubSQXX.RelatedAnJuan.Files.Add(sqwj);//文件添加到案卷文件集合内
                    sqwj.CHUANGJIANLX = EmCJLX.新创建;

                    if (!Directory.Exists(Program.STORE_ROOT_PATH + juedui))
                    {
                        Directory.CreateDirectory(Program.STORE_ROOT_PATH + juedui);
                    }

                    if (filetype == frmImportWindow.ImportFileFormat.TextFile)
                    {

                        //读取选中的文件topath
                        if (File.Exists(filepath))
                        {
                            string filename = Path.GetFileName(filepath);
                            sqwj.CUNCHULJ = juedui + filename;
                            File.Copy(filepath, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);
                            if (sqwj != null)
                            {
                                //只加载附加文件
                                List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.申请文件, EmWJLX.专利局文件, EmWJLX.专利局答复文件 });
                                RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, wjlx0,EmShowType.PCT答复修改意见书);
                            }
                        }
                    }
                    else if (filetype == frmImportWindow.ImportFileFormat.WordPDFFile)
                    {
                        if (File.Exists(filepath))
                        {
                            sqwj.CUNCHULJ = juedui + bgdm + Path.GetExtension(filepath);
                            File.Copy(filepath, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ, true);
                            if (sqwj != null)
                            {
                                //只加载附加文件
                                List<EmWJLX> wjlx0 = new List<EmWJLX>(new EmWJLX[] { EmWJLX.申请文件, EmWJLX.专利局文件, EmWJLX.专利局答复文件 });
                                RefreshSQFileList(pubSQXX.RelatedAnJuan, pcPatchControl, wjlx0, EmShowType.PCT答复修改意见书);
                            }
                        }
                    }

                    //保存文件信息
                    CommonHelper.GetSaveSQFileInfo(sqwj);
                }
            }
        }
    }
}
