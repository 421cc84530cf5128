/*
 * Moves case files between the local store and zip packages, and also holds the main form's edit,
 * delete and import menu handlers. For export, ZipMethod_File walks the checked nodes of tlvMain.
 * It copies each file's folder from under Program.STORE_ROOT_PATH into an export folder under
 * Program.TEMP_ROOT_PATH, has creat_listxml_file write a list.xml beside it, and zips the export
 * root into the chosen file. For import, ImportFromFile lets the user pick a zip and calls
 * importFile, which unzips it, reads each folder's list.xml, copies the folder into the case
 * selected in tlvMain and saves the file rows through SQWJClass. MainStatus decides in both
 * directions how deep the tree is and which node holds the case, and the element names
 * creat_listxml_file writes are the ones importFile reads back, so the two must change together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using Model;
using BLL.Models;
using BLL;
using DevExpress.XtraGrid.Columns;
using System.IO;
using System.Xml;
using Utility;
using DevExpress.Utils;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace TALSALIA.COMMON
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 压缩方式
        /// </summary>
        /// <param name="localFilePath">压缩包路径及名称</param>
        /// <returns></returns>
        private bool ZipMethod_File(string localFilePath)
        {
            //清空export临时目录
            string localTempPath = Program.TEMP_ROOT_PATH + "export\\";
            // Deleting the whole export folder first means a package only holds what this call
            // stages; folders left by an earlier call, including one that stopped early, are
            // removed here.
            if (Directory.Exists(localTempPath))
            {
                Directory.Delete(localTempPath, true);
            }

            // The selection count only decides whether to go on; which files are packed comes from
            // the check states read below, not from the selected rows.
            int countcheck = tlvMain.Selection.Count;
            if (countcheck <= 0)
            {
                return false;
            }
            //1.准备压缩用的临时目录

            //2.准备list.xml和含有指定内容的DTD.xml(扩充XX文件名)
            TreeListNode selectNode = null;
            TreeListNode selectNodeParent = null;
            object selectnodeTag = null;
            object parentNodeTag = null;
            ShenQingListFiles tempSQList = null;
            ShenQingWJ tempSQFile = null;

            // In these views each packed node is two levels deep: a root node of tlvMain and its
            // child. Roots are entered when Checked or Indeterminate, but children are packed only
            // when fully Checked.
            if (MainStatus == EmListViewShow.AllCaseList || MainStatus == EmListViewShow.SendCase || MainStatus == EmListViewShow.rebackCase || MainStatus == EmListViewShow.dcbriCase || MainStatus == EmListViewShow.dodbriCase)
            {
                foreach (TreeListNode nodeDemand in tlvMain.Nodes)
                {
                    // GetCheckState turns the StateTag of the node's ExtendTag into a CheckState;
                    // a Tag that is not an ExtendTag makes the cast yield null and the property
                    // access throw.
                    CheckState tempDemandState = GetCheckState((nodeDemand.Tag as ExtendTag).StateTag);
                    if (tempDemandState == CheckState.Checked || tempDemandState == CheckState.Indeterminate)
                    {
                        foreach (TreeListNode selectNodetemp in nodeDemand.Nodes)
                        {
                            CheckState tempSQState = GetCheckState((selectNodetemp.Tag as ExtendTag).StateTag);
                            if (tempSQState == CheckState.Checked)
                            {
                                selectNode = selectNodetemp;
                                selectnodeTag = GetDataTag(selectNode.Tag);
                                if (selectNode.ParentNode != null)
                                    parentNodeTag = GetDataTag(selectNode.ParentNode.Tag);
                                else
                                    parentNodeTag = null;
                                // The list is taken from the node's own data or, failing that,
                                // from its parent's; since the node's data must also be a
                                // ShenQingWJ a few lines down, in practice the list comes from the
                                // parent.
                                if (selectnodeTag != null && selectnodeTag.GetType() == typeof(ShenQingListFiles))
                                    tempSQList = (ShenQingListFiles)selectnodeTag;
                                else if (parentNodeTag != null && parentNodeTag.GetType() == typeof(ShenQingListFiles))
                                {
                                    tempSQList = (ShenQingListFiles)parentNodeTag;
                                }
                                // Any entry that can't be resolved ends the whole export with
                                // false; folders already staged stay in the export folder and no
                                // zip is made.
                                if (tempSQList == null) return false;
                                tempSQFile = selectnodeTag as ShenQingWJ;
                                if (tempSQFile == null) return false;
                                ShenQingXX sqOrignal = tempSQList.SQXX;
                                AnJuan ajOrignal = tempSQList.AJ;
                                // Source folder of the file: store root, the base path for the
                                // application type, the application ID, the case part from
                                // GetAGLXStorePath, then the file's BIAOGEDM as the last folder.
                                string returnLocalPath = Program.STORE_ROOT_PATH + ConstClass.Get_Store_Base_Path(sqOrignal.ShenQingLX) + sqOrignal.ShenQingBH.ToString() + GetAGLXStorePath(ajOrignal.ANJUANLX, ajOrignal.ANJUANBH.ToString(), false) + "\\" + tempSQFile.BIAOGEDM;

                                if (!Directory.Exists(returnLocalPath))
                                {
                                    MessageBox.Show("该文件不存在!!");
                                    return false;
                                }
                                // Files are staged as export\<BIAOGEDM>, the folders importFile
                                // reads. Two checked files with the same BIAOGEDM share a folder,
                                // and the later list.xml replaces the earlier one.
                                localTempPath = Program.TEMP_ROOT_PATH + "export\\" + tempSQFile.BIAOGEDM;
                                if (!Directory.Exists(localTempPath))
                                {
                                    Directory.CreateDirectory(localTempPath);
                                }
                                // The copy comes first so that list.xml, written next, sits beside
                                // the copied content in the same staging folder.
                                clsBackUp.Copy(returnLocalPath, localTempPath, true, true);

                                creat_listxml_file(tempSQList, tempSQFile, localTempPath);
                                // Resetting to the export root matters because the zip call after
                                // the loops packs whatever localTempPath holds, so the package
                                // ends up with one folder per BIAOGEDM.
                                localTempPath = Program.TEMP_ROOT_PATH + "export\\";
                            }
                        }
                    }
                }
            }
            else if (MainStatus == EmListViewShow.DemandOrder || MainStatus == EmListViewShow.RequestBackCase || MainStatus == EmListViewShow.DcbJdbCase || MainStatus == EmListViewShow.DcbDodCase || MainStatus == EmListViewShow.ItemManager)
            {
                // In these views files sit one level deeper: root, then an application node, then
                // the files. Roots and application nodes are entered when Checked or
                // Indeterminate, files only when Checked.
                foreach (TreeListNode nodeDemand in tlvMain.Nodes)
                {
                    CheckState tempDemandState = GetCheckState((nodeDemand.Tag as ExtendTag).StateTag);
                    if (tempDemandState == CheckState.Checked || tempDemandState == CheckState.Indeterminate)
                    {
                        foreach (TreeListNode nodeSQ in nodeDemand.Nodes)
                        {
                            CheckState tempSQState = GetCheckState((nodeSQ.Tag as ExtendTag).StateTag);
                            if (tempSQState == CheckState.Checked || tempSQState == CheckState.Indeterminate)
                            {
                                foreach (TreeListNode selectNodetemp in nodeSQ.Nodes)
                                {
                                    CheckState tempAjState = GetCheckState((selectNodetemp.Tag as ExtendTag).StateTag);
                                    if (tempAjState == CheckState.Checked)
                                    {
                                        selectNode = selectNodetemp;
                                        selectnodeTag = GetDataTag(selectNode.Tag);
                                        AnJuan tempSQaj = null;
                                        if (selectNode.ParentNode != null)
                                            parentNodeTag = GetDataTag(selectNode.ParentNode.Tag);
                                        else
                                            parentNodeTag = null;
                                        // The case comes from the node or its parent and the list
                                        // from one level above the case; with the node's data
                                        // required to be a ShenQingWJ below, the path taken is the
                                        // parent case and the grandparent list.
                                        if (selectnodeTag != null && selectnodeTag.GetType() == typeof(AnJuan))
                                        {
                                            tempSQaj = (AnJuan)selectnodeTag;
                                            tempSQList = (ShenQingListFiles)GetDataTag(selectNode.ParentNode.Tag);
                                        }
                                        else if (parentNodeTag != null && parentNodeTag.GetType() == typeof(AnJuan))
                                        {
                                            tempSQaj = (AnJuan)parentNodeTag;
                                            tempSQList = (ShenQingListFiles)GetDataTag(selectNode.ParentNode.ParentNode.Tag);
                                        }

                                        if (tempSQaj == null) return false;

                                        if (tempSQList == null) return false;
                                        tempSQFile = selectnodeTag as ShenQingWJ;
                                        if (tempSQFile == null) return false;
                                        ShenQingXX sqOrignal = tempSQList.SQXX;
                                        AnJuan ajOrignal = tempSQaj;
                                        // Here the source path uses the case found in the tree,
                                        // while creat_listxml_file builds its own path and header
                                        // from tempSQList.AJ.
                                        string returnLocalPath = Program.STORE_ROOT_PATH + ConstClass.Get_Store_Base_Path(sqOrignal.ShenQingLX) + sqOrignal.ShenQingBH.ToString() + GetAGLXStorePath(ajOrignal.ANJUANLX, ajOrignal.ANJUANBH.ToString(), false) + "\\" + tempSQFile.BIAOGEDM;

                                        if (!Directory.Exists(returnLocalPath))
                                        {
                                            // Unlike the first branch, the message names the
                                            // missing file by its WENJIANMC.
                                            MessageBox.Show(tempSQFile.WENJIANMC + "文件不存在!!");
                                            return false;
                                        }
                                        localTempPath = Program.TEMP_ROOT_PATH + "export\\" + tempSQFile.BIAOGEDM;
                                        if (!Directory.Exists(localTempPath))
                                        {
                                            Directory.CreateDirectory(localTempPath);
                                        }
                                        clsBackUp.Copy(returnLocalPath, localTempPath, true, true);
                                        creat_listxml_file(tempSQList, tempSQFile, localTempPath);
                                        localTempPath = Program.TEMP_ROOT_PATH + "export\\" ;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            //3.压缩文件(通过的话采用default方式压缩到指定的文件名)
            ZipClass SELF_ZipClass = new ZipClass();
            string localSaveFilePath = localFilePath;
            // localTempPath is back at the export root on every path that reaches this line, so
            // all staged BIAOGEDM folders go into one zip at localFilePath.
            bool isSucceed = SELF_ZipClass.ZipPath(localTempPath, localSaveFilePath);
            //需要注意zip压缩的临时目录怎么统一出来合适，因为所有的压缩在调用的时候都是同步完成的，所以不存在冲突,另外在类完成方法调用后需要调用dispose释放资源。
            SELF_ZipClass.Dispose();
            // A failed zip is reported to the user here; the caller only sees false.
            if (!isSucceed)
            {
                MessageBox.Show("打包失败");
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Writes list.xml into xmlListPath describing one file: a QINGQIUXX header for the case
        /// and application, then a WENJIANBYSXX block with a BAOTOUXX header and one BAONEIWJXX
        /// entry. It returns false without writing when the case folder in the store does not
        /// exist, and true after saving.
        /// </summary>
        private bool creat_listxml_file(ShenQingListFiles shenQingListFiles, ShenQingWJ tempSQFile, string xmlListPath)
        {
            ShenQingXX sqOrignalXX = shenQingListFiles.SQXX;
            AnJuan ajOrignalAJ = shenQingListFiles.AJ;
            string anjuanloacal = Program.STORE_ROOT_PATH + ConstClass.Get_Store_Base_Path(sqOrignalXX.ShenQingLX) + sqOrignalXX.ShenQingBH.ToString() + GetAGLXStorePath(ajOrignalAJ.ANJUANLX, ajOrignalAJ.ANJUANBH.ToString(), false);
            AnJuan tempAJ = shenQingListFiles.AJ;
            if (!Directory.Exists(anjuanloacal))
            {
                return false;
            }
            else
            {
                string filename = xmlListPath + "\\list.xml";

                XmlDocument xmlDoc = new XmlDocument();

                // Deleting first lets CreateXML start a fresh data-bus document, so a list.xml
                // that came along with the copied folder does not keep its old entries.
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
                BLL.Common.CreateXML(filename, "data-bus");
                xmlDoc.Load(filename);
                XmlNode xnode;
                XmlElement xe;
                // Header fields: the case ID, a fixed SHENQINGFS of 0, the application and case
                // types as their enum integer values, an empty TIJIAORDM, and the application's
                // name and numbers.
                xnode = xmlDoc.SelectSingleNode("data-bus");
                xe = xmlDoc.CreateElement("QINGQIUXX");
                xnode.AppendChild(xe);//加到根节点下 可以先选择根节点  然后再添加
                xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX");//选择根节点下一个节点
                xe = xmlDoc.CreateElement("DIANZISQAJID");
                xe.InnerText = tempAJ.ANJUANBH.ToString();
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("SHENQINGFS");
                xe.InnerText = "0";
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("YEWULX");
                xe.InnerText = Convert.ToInt32(shenQingListFiles.SQXX.ShenQingLX).ToString();
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("WENJIANLX");
                xe.InnerText = Convert.ToInt32(tempAJ.ANJUANLX).ToString();
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("TIJIAORDM");
                xe.InnerText = "";
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("FAMINGMC");
                xe.InnerText = shenQingListFiles.SQXX.ZhuanLiMC;
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("SHENQINGH");
                xe.InnerText = shenQingListFiles.SQXX.ShenQingH;
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("WEINEIBH");
                xe.InnerText = shenQingListFiles.SQXX.WeiNeiBH;
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("GUOJISQH");
                xe.InnerText = shenQingListFiles.SQXX.GuoJiSQH;
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("NEIBUBH");
                xe.InnerText = shenQingListFiles.AJ.NEIBUBH;
                xnode.AppendChild(xe);


                xnode = xmlDoc.SelectSingleNode("data-bus");
                xe = xmlDoc.CreateElement("WENJIANBYSXX");
                xnode.AppendChild(xe);
                xnode = xmlDoc.SelectSingleNode("data-bus/WENJIANBYSXX");
                xe = xmlDoc.CreateElement("BAOTOUXX");
                xnode.AppendChild(xe);
                xnode = xmlDoc.SelectSingleNode("data-bus/WENJIANBYSXX/BAOTOUXX");
                xe = xmlDoc.CreateElement("WENJIANBBZ");
                xe.InnerText = "";
                xnode.AppendChild(xe);
                // WENJIANGS is the number of files the database lists for the whole case, not just
                // the one entry written below.
                int fileCount = new ShenQingWJS().GetSQFileList(tempAJ.ANJUANBH).Count;
                xe = xmlDoc.CreateElement("WENJIANGS");
                xe.InnerText = fileCount.ToString();
                xnode.AppendChild(xe);
                // With a single BAONEIWJXX element in the document, index 0 selects the one
                // appended just below.
                int fileIndex = 0;
                //相关xml案卷文件内容填入
                ShenQingWJ saveSQFile =tempSQFile;
                xnode = xmlDoc.SelectSingleNode("data-bus/WENJIANBYSXX");
                xe = xmlDoc.CreateElement("BAONEIWJXX");
                xnode.AppendChild(xe);
                // The stored path only supplies a file name and extension here; the staged content
                // itself was copied from the BIAOGEDM folder.
                string storePath = Program.STORE_ROOT_PATH + saveSQFile.CUNCHULJ;
                EmCJLX tempCJLX = saveSQFile.CHUANGJIANLX;
                string tempWJBZ = "";
                string tempGSLX = "";
                // Print-created files are listed under an .xml name and .XML format, e.g. a stored
                // path ending in A.doc gives WENJIANBZ A.xml and GESHILX .XML. Other files keep
                // their own name and upper-cased extension, so B.pdf gives B.pdf and .PDF.
                // importFile maps .XML back to CHUANGJIANLX 0 and any other format to 1.
                if (tempCJLX == EmCJLX.打印)
                {
                    tempWJBZ = System.IO.Path.GetFileNameWithoutExtension(storePath) + ".xml";
                    tempGSLX = ".XML";
                }
                else
                {
                    tempWJBZ = System.IO.Path.GetFileName(storePath);
                    tempGSLX = System.IO.Path.GetExtension(storePath).ToUpper();
                }

                xnode = xmlDoc.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX")[fileIndex++];
                xe = xmlDoc.CreateElement("WENJIANBZ");
                xe.InnerText = tempWJBZ;
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("GESHILX");
                xe.InnerText =  tempGSLX;
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("BIAOGEDM");
                xe.InnerText = saveSQFile.BIAOGEDM;
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("XIANGDUILJ");
                // XIANGDUILJ is relative to the package root, e.g. F1\B.pdf for BIAOGEDM F1;
                // importFile places PDF and TXT files at this relative path under the case's store
                // folder.
                xe.InnerText = saveSQFile.BIAOGEDM + @"\" + tempWJBZ;
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("DTDVersion");
                xe.InnerText = "1.0";
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("PAGES");
                xe.InnerText = saveSQFile.PAGES.ToString();
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("COUNTS");
                xe.InnerText = saveSQFile.COUNTS.ToString();
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("SHIFOUBZ");
                // SHIFOUBZ carries WENJIANLX as an integer; importFile reads it back into the
                // WENJIANLX row.
                xe.InnerText = Convert.ToInt32(saveSQFile.WENJIANLX).ToString();
                xnode.AppendChild(xe);
                xe = xmlDoc.CreateElement("WENJIANMC");
                xe.InnerText = saveSQFile.WENJIANMC;
                xnode.AppendChild(xe);
                xmlDoc.Save(filename);
                return true;
            }
        }
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Recursively copies OldDirectory as a child folder of NewDirectory, overwriting files of
        /// the same name. For example, copying C:\a\x into D:\b yields D:\b\x, with x's files and
        /// the same layout of subfolders beneath it.
        /// </summary>
        private static void CopyDirectory(DirectoryInfo OldDirectory, DirectoryInfo NewDirectory)
        {
            //当目录下没有DD目录的时候则在父目录下创建DD
            string newDirectoryName = NewDirectory.FullName + "\\" + OldDirectory.Name;
            // Each level creates its own target folder before copying files, so the recursive
            // calls below always find their parent folder in place.
            if (!Directory.Exists(newDirectoryName)) Directory.CreateDirectory(newDirectoryName);

            //复制子目录中的文件
            FileInfo[] Files = OldDirectory.GetFiles();
            foreach (FileInfo file in Files)
                File.Copy(file.FullName, newDirectoryName + "\\" + file.Name, true);

            //复制子目录到父目录的DD
            DirectoryInfo[] Directorys = OldDirectory.GetDirectories();
            foreach (DirectoryInfo directory in Directorys)
            {
                DirectoryInfo TempNewDirectory = new DirectoryInfo(newDirectoryName);
                CopyDirectory(directory, TempNewDirectory);
            }
        }

        /// <summary>
        /// Tells whether path resolves to a location strictly inside baseFolder. Both are made
        /// absolute with GetFullPath, so relative parts such as ..\ are resolved before comparing,
        /// and the comparison ignores case.
        /// </summary>
        private static bool IsUnderFolder(string baseFolder, string path)
        {
            // The trailing separator keeps a sibling with a longer name from matching: with base
            // C:\s\A, the path C:\s\AB\f does not start with C:\s\A\ and is rejected, while
            // C:\s\A\f is accepted. The base folder itself also fails, as it lacks the separator.
            string basePath = Path.GetFullPath(baseFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #region smi开始
        #region 功能列表类
        private void llModify_Click(object sender, EventArgs e)
        {
            TreeList_EditItem();
        }

        private void smiTreeListRename_Click(object sender, EventArgs e)
        {
            TreeList_RenameItem();
        }

        private void llView_Click(object sender, EventArgs e)
        {
            TreeList_ViewInfo();
        }

        private void llDelete_Click(object sender, EventArgs e)
        {
            // For these views TreeList_DeleteItem gets true; every other view uses the call
            // without an argument.
            if (MainStatus == EmListViewShow.AllCaseList || MainStatus == EmListViewShow.DemandOrder || MainStatus == EmListViewShow.RecyList || MainStatus == EmListViewShow.RecyDel || MainStatus == EmListViewShow.RecyDes)
                TreeList_DeleteItem(true);
            else
                TreeList_DeleteItem(); ;

        }
        #endregion
        #region 文件工具列表

        //导入案卷
        private void kzt_importCase_Click(object sender, EventArgs e)
        {
            ImportCase();
        }
        //导入案卷
        private void ImportCase()
        {
            // Asks for a zip file and, under a WaitDialogForm, hands it to CommonHelper.importCase
            // according to MainStatus; views other than the four listed import nothing.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = "d:\\";
            openFileDialog1.Filter = "zip files (*.zip)|*.zip";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            string filename = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                filename = openFileDialog1.FileName;
                using (WaitDialogForm form1 = new WaitDialogForm("数据导入中", "请等待..."))
                {
                    // isErrMeg is cleared before the import and read afterwards, so success needs
                    // both an empty result and no error flag raised during this call.
                    CommonHelper.isErrMeg = false;
                    try
                    {
                        switch (MainStatus)
                        {
                            case EmListViewShow.AllCaseList:
                            case EmListViewShow.DemandOrder:
                                if ((CommonHelper.importCase(filename) == "") && (!CommonHelper.isErrMeg))
                                    MessageBox.Show("案卷导入成功！", "提示");
                                break;
                            case EmListViewShow.SendCase:
                            case EmListViewShow.RequestBackCase:
                                // Sent and request-back views first ask the user to confirm; the
                                // out overload returns a message in anci, which is shown when the
                                // import does not succeed.
                                if (MessageBox.Show("是否确认该包案件为已发送的案件，并且该案件内容不存在于系统中", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    string anci="";
                                    if ((CommonHelper.importCase(filename,out anci) == "") && (!CommonHelper.isErrMeg))
                                        MessageBox.Show("案卷导入成功！", "提示");
                                    else
                                    {
                                        MessageBox.Show(anci, "提示");}
                                }
                                break;
                        }
                    }
                    catch (Exception err)
                    {
                        // Exceptions from the import are logged and reported, and the tree is
                        // still refreshed below.
                        LogHelper.UIError("导入操作失败", err);
                        MessageBox.Show("案卷导入失败！", "提示");
                    }
                }
                // Once a file was chosen the tree is rebuilt whatever the outcome;
                // need_refresh_treelist is set before UpdateMainTreeListView is called.
                need_refresh_treelist = true;
                UpdateMainTreeListView(0, null, null);
            }
            else
            {
                // Cancelling the dialog returns without touching the tree.
                filename = "";
                return;
            }
            if (filename.Length == 0)
            {
                return;
            }
        }
        //导入文件
        private void kzt_importFile_Click(object sender, EventArgs e)
        {
            ImportFromFile();
        }
        private void ImportFromFile()
        {
            // Asks for a zip and passes it to importFile. An empty result means success and
            // "false" means failure, both shown here. Other results ("error", or the list of file
            // names already in the case) were already shown by importFile, and the tree is
            // refreshed for them as for success.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = "d:\\";
            openFileDialog.Filter = "zip files (*.zip)|*.zip";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            string filename = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                filename = openFileDialog.FileName;

                string localFilePath = openFileDialog.FileName.ToString();

                try
                {
                    var strResult = importFile(localFilePath);

                    if (strResult == "")
                    {
                        MessageBox.Show("文件导入成功!!");
                    }
                    else if (strResult == "false")
                    {
                        MessageBox.Show("文件导入失败!!");
                        return;
                    }
                }
                catch (Exception err)
                {
                    // An exception is logged and reported, and the refresh is skipped.
                    LogHelper.UIError("文件导入失败", err);
                    MessageBox.Show("文件导入失败!!");
                    return;
                }

            }
            else
            {
                filename = "";
            }
            if (filename.Length == 0)
            {
                return;
            }
            else
            {
                // Reached for every result except "false" and an exception.
                need_refresh_treelist = true;
                UpdateMainTreeListView(0, null, null);
            }
        }

        private void importFile_Click(object sender, EventArgs e)
        {
            MessageBox.Show("文件导入成功!!");
        }

        /// <summary>
        /// 将选择的文件导入到选择的案卷或者项目中
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <returns></returns>
       private string importFile(string localFilePath)
        {
            // The path is expected to contain a separator, which the open-file dialog path always
            // does. fileName and fileDir are computed but not used below.
            string fileName = localFilePath.Substring(localFilePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);//压缩包名
            string fileDir = localFilePath.Substring(0, localFilePath.LastIndexOf(Path.DirectorySeparatorChar));//压缩包所在目录
            string outPath = localFilePath;//压缩包路径
            string realOutPath = Program.TEMP_ROOT_PATH + "import\\unzip\\";//解压缩后文件夹
            // Clearing the unzip folder first keeps folders from an earlier import out of the scan
            // below.
            if (System.IO.Directory.Exists(realOutPath))
            {
                Directory.Delete(realOutPath, true);
            }
            ZipClass zip = new ZipClass();  //实例化压缩解压类
            // A failed unzip returns "false", which ImportFromFile follows with its own failure
            // message.
            if (!zip.UnZip(outPath, realOutPath))
            {
                MessageBox.Show("解压出错!!", "提示");
                return "false";
            }
            // Each top-level folder of the package is handled as one file package with its own
            // list.xml, matching the export\<BIAOGEDM> folders ZipMethod_File stages; loose files
            // at the top level are not read.
            string[] zipName = System.IO.Directory.GetDirectories(realOutPath);
            string messageExist = "";

            //查看页数是否一致
            CommonHelper pubhelp = new CommonHelper();
            // Page counts are checked for every folder, keyed by folder name, before anything is
            // copied; pubhelp gathers its messages in fileNameMeg, and any message stops the
            // import with "error".
            foreach (string name in zipName)
            {
                string s = name;
                pubhelp.checkPageCount(s.Substring(s.LastIndexOf("\\") + 1), s);
            }
            if (pubhelp.fileNameMeg != "")
            {
                MessageBox.Show(pubhelp.fileNameMeg, "提示");
                return "error";
            }
           
            foreach (string names in zipName)//案卷文件夹名
            {
                string name = names;
                realOutPath = name;
                string listPath = realOutPath + "\\list.xml";
                XmlDocument xmlDoc = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch external resources such as a
                // DTD or entity that list.xml names.
                xmlDoc.XmlResolver = null;
                if (!File.Exists(listPath))
                {
                    MessageBox.Show("案卷包的格式不符合要求!!");
                    return "false";
                }
                xmlDoc.Load(listPath);
                // A list without BAONEIWJXX entries returns "false"; folders handled earlier in
                // this loop have already been copied and saved.
                XmlNodeList fileNodes = xmlDoc.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX");
                if (fileNodes.Count == 0)
                {
                    return "false";
                }
                // The view and selection are checked for each folder; imports go only into the
                // AllCaseList or DemandOrder view.
                if (MainStatus != EmListViewShow.AllCaseList && MainStatus!=EmListViewShow.DemandOrder)
                    return "false";
                if (tlvMain.Selection.Count <= 0)
                    return "false";
                // Only the first selected node is used: the target comes from the selection, not
                // from check states as in export.
                TreeListNode selectNode = tlvMain.Selection[0];
                ShenQingListFiles tempSQList = null;
                object selectnodeTag = GetDataTag(selectNode.Tag);
                object parentNodeTag = null;
                if (MainStatus == EmListViewShow.AllCaseList)
                {
                    if (selectNode.ParentNode != null)
                        parentNodeTag = GetDataTag(selectNode.ParentNode.Tag);
                    else
                        parentNodeTag = null;
                    // In AllCaseList the selected node, or its parent, must hold the
                    // ShenQingListFiles.
                    if (selectnodeTag != null && selectnodeTag.GetType() == typeof(ShenQingListFiles))
                        tempSQList = (ShenQingListFiles)selectnodeTag;
                    else if (parentNodeTag != null && parentNodeTag.GetType() == typeof(ShenQingListFiles))
                    {
                        tempSQList = (ShenQingListFiles)parentNodeTag;
                    }
                    if (tempSQList == null) return "false";
                }
                else if (MainStatus == EmListViewShow.DemandOrder)
                {
                    AnJuan tempSQaj = null;
                    if (selectNode.ParentNode != null)
                        parentNodeTag = GetDataTag(selectNode.ParentNode.Tag);
                    else
                        parentNodeTag = null;
                    // In DemandOrder an AnJuan node takes the list from its parent, and a node
                    // under an AnJuan takes it from its grandparent. The AnJuan found here only
                    // decides whether to continue: the paths and IDs below come from
                    // tempSQList.AJ.
                    if (selectnodeTag != null && selectnodeTag.GetType() == typeof(AnJuan))
                    {
                        tempSQaj = (AnJuan)selectnodeTag;
                        tempSQList = (ShenQingListFiles)GetDataTag(selectNode.ParentNode.Tag);
                    }
                    else if (parentNodeTag != null && parentNodeTag.GetType() == typeof(AnJuan))
                    {
                        tempSQaj = (AnJuan)parentNodeTag;
                        tempSQList = (ShenQingListFiles)GetDataTag(selectNode.ParentNode.ParentNode.Tag);
                    }

                    if (tempSQaj == null) return "false";

                    if (tempSQList == null) return "false";

                }

                Guid anjuanbh = tempSQList.AJ.ANJUANBH;
                string anjuanPath = tempSQList.AJ.ANJUANBLJ;
                // anjuanlx is XSQ for EmAJLX.XSQ and ZJWJ for every other case type; it picks
                // between the new\ and others\<ANJUANBH>\ branches of the storage path below.
                string anjuanlx = tempSQList.AJ.ANJUANLX == EmAJLX.XSQ ? "XSQ" : "ZJWJ";
                string sqbh = tempSQList.SQXX.ShenQingBH.ToString();

                ShenQingXX sqOrignal = tempSQList.SQXX;
                AnJuan ajOrignal = tempSQList.AJ;
                // anjuanPath is rebuilt as an absolute store path, replacing the ANJUANBLJ value
                // read above. sGJBase is the same prefix without the store root and the case part,
                // and is used for the CUNCHULJ values saved to the database.
                anjuanPath = Program.STORE_ROOT_PATH + ConstClass.Get_Store_Base_Path(sqOrignal.ShenQingLX) + sqOrignal.ShenQingBH.ToString() + GetAGLXStorePath(ajOrignal.ANJUANLX, ajOrignal.ANJUANBH.ToString(), false);
                string sGJBase = ConstClass.Get_Store_Base_Path(sqOrignal.ShenQingLX) + sqOrignal.ShenQingBH.ToString();
                if (!Directory.Exists(anjuanPath))
                {
                    MessageBox.Show("该案卷不存在!!");
                    return "false";
                }
                bool isRepeat = false;

                string newdircopy = "";
                //看哪些文件重复
                ArrayList sqfiles = new ArrayList();
                // Each BAONEIWJXX entry becomes a Hashtable row whose keys
                // SQWJClass.SaveImportFile reads; rows for files already in the case are reported
                // instead of added.
                for (int i = 0; i < fileNodes.Count; i++)
                {
                    XmlNode xn = fileNodes[i] as XmlNode;
                    Hashtable rows = new Hashtable();

                    // WENJIANMC is optional in list.xml; without it the name is looked up from
                    // BIAOGEDM. BIAOGEDM, SHIFOUBZ and GESHILX are read without a null check, so
                    // they must be present.
                    if (xn.SelectSingleNode("WENJIANMC") != null)
                    {
                        rows.Add("WENJIANMC", xn.SelectSingleNode("WENJIANMC").InnerText);
                    }
                    else
                    {
                        rows.Add("WENJIANMC", new ShenQingXXS().GetBiaoGemc(xn.SelectSingleNode("BIAOGEDM").InnerText));
                    }
                    rows.Add("BIAOGEDM", xn.SelectSingleNode("BIAOGEDM").InnerText);
                    rows.Add("WENJIANLX", xn.SelectSingleNode("SHIFOUBZ").InnerText);
                    rows.Add("ANJUANBH", anjuanbh);
                    // .XML format marks a print-created file and gives CHUANGJIANLX 0; any other
                    // format gives 1.
                    if (xn.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".XML")
                        rows.Add("CHUANGJIANLX", "0");
                    else
                        rows.Add("CHUANGJIANLX", "1");
                    rows.Add("CHUANGJIANRQ", System.DateTime.Now);

                    #region 页数的设置
                    // When PAGES is present, .XML entries hand the row and folder to
                    // CommonHelper.ConfirmPages, and an "error" from it stops the whole import;
                    // other formats take PAGES as written. Without PAGES the row gets 0.
                    if (xn.SelectSingleNode("PAGES") != null)
                    {
                        List<string> checkbiagedms = ConstClass.GetCheckPagesBGDMList();
                        if (xn.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".XML")
                        {
                            if (CommonHelper.ConfirmPages(xn, rows,name) == "error")
                            {
                                return "error";
                            }
                        }
                        else
                        {
                            rows.Add("PAGES", xn.SelectSingleNode("PAGES").InnerText);
                        }

                    }
                    else rows.Add("PAGES", "0");

                    // COUNTS defaults to 0 when missing.
                    if (xn.SelectSingleNode("COUNTS") != null) rows.Add("COUNTS", xn.SelectSingleNode("COUNTS").InnerText);
                    else rows.Add("COUNTS", "0");
                    #endregion

                    #region 文件的地址设置


                    // GESHILX maps to a stored extension: .PDF to .pdf, .TXT to .txt, and anything
                    // else, .XML included, to .doc.
                    string tempNewFileLX = xn.SelectSingleNode("GESHILX").InnerText;
                    if (tempNewFileLX.ToUpper() == ".PDF")
                    {
                        tempNewFileLX = ".pdf";
                    }
                    else if (tempNewFileLX.ToUpper() == ".TXT")
                    {
                        tempNewFileLX = ".txt";
                    }
                    else
                    {
                        tempNewFileLX = ".doc";
                    }
                    // .doc files are placed at BIAOGEDM\BIAOGEDM.doc and ignore XIANGDUILJ. For
                    // example, BIAOGEDM F1 in an XSQ case gives sGJBase\new\F1\F1.doc, and in any
                    // other case type sGJBase\others\<ANJUANBH>\F1\F1.doc.
                    if (tempNewFileLX == ".doc")
                    {
                        if (anjuanlx.Equals("XSQ"))
                            rows.Add("CUNCHULJ", sGJBase + @"\new\" + xn.SelectSingleNode("BIAOGEDM").InnerText + @"\" + xn.SelectSingleNode("BIAOGEDM").InnerText + tempNewFileLX);
                        else
                            rows.Add("CUNCHULJ", sGJBase + @"\others\" + anjuanbh.ToString() + @"\" + xn.SelectSingleNode("BIAOGEDM").InnerText + @"\" + xn.SelectSingleNode("BIAOGEDM").InnerText + tempNewFileLX);
                    }
                    else
                    {
                        // PDF and TXT files keep the XIANGDUILJ from list.xml, e.g. F1\B.pdf gives
                        // sGJBase\new\F1\B.pdf for an XSQ case.
                        if (anjuanlx.Equals("XSQ"))
                            rows.Add("CUNCHULJ", sGJBase + @"\new\" + xn.SelectSingleNode("XIANGDUILJ").InnerText);
                        else
                            rows.Add("CUNCHULJ", sGJBase + @"\others\" + anjuanbh.ToString() + @"\" + xn.SelectSingleNode("XIANGDUILJ").InnerText);
                    }


                    #endregion
                    // The CUNCHULJ is accepted only if, resolved under the store root, it lies
                    // inside the application's folder; a XIANGDUILJ whose ..\ parts climb out of
                    // it makes the whole import return "false".
                    if (!IsUnderFolder(Program.STORE_ROOT_PATH + sGJBase, Program.STORE_ROOT_PATH + rows["CUNCHULJ"].ToString()))
                    {
                        MessageBox.Show("案卷包的格式不符合要求!!");
                        return "false";
                    }
                    ShenQingWJS tempfilehelp = new ShenQingWJS();
                    // A file already in the case is detected by BIAOGEDM alone, compared against
                    // the database list for anjuanbh.
                    List<ShenQingWJ> tempfileList = tempfilehelp.GetSQFileList(anjuanbh);
                    newdircopy = name;
                    foreach (ShenQingWJ tempSQFile in tempfileList)
                    {
                        if (tempSQFile.BIAOGEDM.Equals(xn.SelectSingleNode("BIAOGEDM").InnerText))
                        {
                            isRepeat = true;
                            break;
                        }
                    }
                    // Existing files are only collected into messageExist for the final message;
                    // new ones gain WENJIANZT and go into sqfiles.
                    if (isRepeat)
                    {
                        if (xn.SelectSingleNode("WENJIANMC") != null)
                        {
                            messageExist = messageExist + "\r\n" + xn.SelectSingleNode("WENJIANMC").InnerText;
                        }
                        else
                        {
                            messageExist = messageExist + "\r\n" + new ShenQingXXS().GetBiaoGemc(xn.SelectSingleNode("BIAOGEDM").InnerText);
                        }
                    }
                    else
                    {

                        #region 导入到文件中区分状态
                        // WENJIANZT is 0 when the page count is the string 0, and 1 otherwise.
                        if ((rows["PAGES"]).ToString()=="0")
                            rows.Add("WENJIANZT", "0");
                        else
                            rows.Add("WENJIANZT", "1");
                        #endregion
                        sqfiles.Add(rows);
                    }

                }
                if (isRepeat)
                {
                }
                else
                {
                    // The unzipped folder is copied into the case folder under a name made of the
                    // last six characters of its path, e.g. a path ending in unzip\AB1234 gives
                    // AB1234.
                    string copyFile = newdircopy.Substring(newdircopy.Length - 6);
                    clsBackUp.Copy(newdircopy, anjuanPath + "\\" + copyFile, true, true);

                    //需要删除list.xml文件
                    if (System.IO.File.Exists(anjuanPath + "\\" + copyFile + "\\list.xml"))
                    {
                        // The package's list.xml is removed from the copied folder so only the
                        // file content stays in the store.
                        System.IO.File.Delete(anjuanPath + "\\" + copyFile + "\\list.xml");
                    }
                    //数据保存到数据库中
                    if (SQWJClass.SaveImportFile(sqfiles) < 0)
                    {
                        // A negative count from SaveImportFile ends the import with "false"; the
                        // folder copied just above stays in the case folder.
                        MessageBox.Show("数据库更新失败");
                        return "false";
                    }
                }
            }
            //判断是否有相同名称的文件，导入到案卷失败
            if (messageExist != "")
            {
                // Names of files that already existed are shown together, and the same text is
                // returned, so ImportFromFile treats it as neither success nor "false".
                MessageBox.Show("该案卷已经存在以下文件，不能导入" + messageExist);
                return messageExist;
            }
            return "";
        }
        #endregion

        private void llImport_Click(object sender, EventArgs e)
        {
            // Opens the import menu just below the link, 20 pixels in from its left edge.
            cmsImport.Show(llImport, new Point(20, llImport.Height));
        }

        //导入通知
        private void kzt_importNotice_Click(object sender, EventArgs e)
        {
            // The tree is refreshed after importNotice whatever that call did.
            importNotice();
            need_refresh_treelist = true;
            UpdateMainTreeListView(0, null, null);
        }
        #endregion
    }
}
