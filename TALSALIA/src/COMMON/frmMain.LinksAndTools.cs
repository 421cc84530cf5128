/*
 * Backs the main form's link labels, toolbar items and timer with tool actions: importing notices,
 * routing case export by the current list view, cost precompute, verify and print, saving the
 * toolbar layout, backing up and restoring the case store, select-all through the first column
 * header, editing an application's internal number in its XML, handling word-processor instances
 * that stop responding, a free-disk-space check, clearing the upload folder, and showing toolbar
 * items for each setup role. Several handlers share form state: fileName is kept up to date by
 * mouse moves and read when sorting starts, and initSort is set by clicks on the list. Backup and
 * restore both check getEnoughSpace and work inside Program.STORE_ROOT_PATH.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using Microsoft.Win32;

using BLL;
using Model;
using Utility;
using System.Xml;
using System.Media;
namespace TALSALIA.COMMON
{
    public partial class frmMain : Form
    {
        //导入通知书
        private void importNotice()
        {
            // Ask for a zip package of notices; a cancelled dialog leaves importPath empty and the
            // method returns without doing anything.
            OpenFileDialog ofdImport = new OpenFileDialog();
            ofdImport.InitialDirectory = "d:\\";
            ofdImport.Filter = "zip files (*.zip)|*.zip";
            ofdImport.FilterIndex = 1;
            ofdImport.RestoreDirectory = true;

            string importPath = "";
            if (ofdImport.ShowDialog() == DialogResult.OK)
            {
                //的到选择的文件的目录
                importPath = ofdImport.FileName;
                string filename = ofdImport.FileName.ToString();
                string fName = filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                string path = filename.Substring(0, filename.LastIndexOf(Path.DirectorySeparatorChar));
            }
            else
                importPath = "";

            if (importPath.Length == 0)
                return;
            else
            {
                // The wait dialog stays open while HandleTongZhiShu runs and is disposed when the
                // using block ends, whether the import worked or threw.
                using (WaitDialogForm wdForm = new WaitDialogForm("通知书导入中", "请等待..."))
                {
                    try
                    {
                       
                        HandleTongZhiShu(importPath);
                    }
                    catch (Exception ex)
                    {
                        // A failed import is logged and the user sees one generic message; the
                        // exception does not leave this method.
                        LogHelper.UIError(ex.Message);
                        MessageBox.Show("通知书导入失败！", "提示");
                    }

                    
                }
            }
        }

        //导出案件
        private void llExport_Click(object sender, EventArgs e)
        {
            // Only top-level nodes are checked, and a node counts when it is fully or partly
            // checked. The list only decides whether anything is exported at all.
            ArrayList alSelect = new ArrayList();
            foreach (TreeListNode tlv in tlvMain.Nodes)
            {
                CheckState cs = GetCheckState((tlv.Tag as ExtendTag).StateTag);
                if (cs == CheckState.Checked || cs == CheckState.Indeterminate)
                {
                    alSelect.Add(tlv);
                }
            }

            //判断要导出文件的数量
            if (alSelect.Count > 0)
            {
                // Notice and receipt views export notices. The two outbox views open a menu under
                // the link label so the user picks case or file export (tsm_exportCase_Click or
                // tsm_exportFile_Click). Every other view exports cases directly.
                if (MainStatus == EmListViewShow.实审回执 || MainStatus == EmListViewShow.形审回执 || MainStatus == EmListViewShow.通知书)
                    exportNotice();
                else
                {
                    if(MainStatus == EmListViewShow.收发件箱_待发 || MainStatus ==EmListViewShow.收发件箱_已发)
                        cmsExport.Show(llExport, new Point(20,llExport.Height));
                    else
                        exportCase();
                }
            }
        }
        
        //费用预算
        private void llPreCompute_Click(object sender, EventArgs e)
        {
            // If the precompute configuration has no nodes, it counts as not loaded, and the tree
            // is not touched.
            if(PC_XML.GetNodesCount() <= 0)
            {
                MessageBox.Show("费用预算配置文件加载失败!");
                return;
            }
            TreeList_PreCompute(); 
        }

        // 案件验证
        private void llVerify_Click(object sender, EventArgs e)
        {
            TreeList_VerifyFile();
        }

        //      打印    
        private void llPrint_Click(object sender, EventArgs e)
        {
            TreeList_PrintItem(true);
        }

        private void bmMainBar_EndCustomization(object sender, System.EventArgs e)
        {
            // Runs when the user finishes customizing the bar, so each layout change is written to
            // disk right away.
            SaveBarStatus();
        }

        private void SaveBarStatus()
        {
            // The directory is created first because SaveToXml writes into it. The file name is
            // appended straight to the root path, so that path must end with a separator; for a
            // form named frmMain the result is root + "frmMain.xml".
            if (!Directory.Exists(Program.CONFIG_BAR_ROOT_PATH))
                Directory.CreateDirectory(Program.CONFIG_BAR_ROOT_PATH);

            this.bmMainBar.SaveToXml(Program.CONFIG_BAR_ROOT_PATH + this.Name + ".xml");
        }
               
       
        //备份CPC客户端案卷数据
        private void bbiBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //选择存放备份文件的位置
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = "Zip files(*.Zip)|*.Zip";        //设置文件类型
            fd.Title = "备份CPC案件";                    //设置标题
            // The suggested name starts with today's date in "yyyy-M-d" form, for example
            // "2024-3-5备份CPC案件", so no month or day is zero-padded.
            fd.FileName = System.DateTime.Now.ToString("yyyy-M-d") + "备份CPC案件";   //设置文件名

            string backupFile = "";
            string time = null;
            string tempPath = null;
            // Free space is checked before the save dialog opens, so with 1 GB or less the user is
            // never asked for a target.
            if (getEnoughSpace() == false)
            {
                MessageBox.Show("磁盘空间小于1G，不能备份", "提示");
                return;
            }

            if (fd.FileName != "" && fd.ShowDialog() == DialogResult.OK)
            {
                // The temp folder under the store root is named after today's date, written
                // without "/" (which a culture's short date may hold) so it is one folder name.
                time = System.DateTime.Now.ToString("yyyy-M-d");
                tempPath = Program.STORE_ROOT_PATH + "\\" + time;
                using (WaitDialogForm wdForm = new WaitDialogForm("数据备份中", "请等待..."))
                {
                    // backUpData gets the store root, the chosen zip path and a dated temp folder;
                    // its string result is empty on success and non-empty otherwise.
                    backupFile = clsBackUp.backUpData(Program.STORE_ROOT_PATH, fd.FileName, tempPath);
                }
            }
            // Any non-empty result shows the failure message. An empty string, which is also what
            // a cancelled dialog leaves, shows nothing.
            if (backupFile.Equals("备份数据失败") || backupFile != "")
            {
                MessageBox.Show("备份数据失败", "提示");
            }
        }

        //还原CPC客户端数据

        private void bbiRestore_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The default button is No (Button2), so pressing Enter does not overwrite the current
            // data.
            DialogResult drYN = MessageBox.Show("该操作将把您CPC客户端数据还原到备份时的数据，现有数据将被覆盖，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification);

            if (DialogResult.Yes == drYN)
            {
                OpenFileDialog ofdBackup = new OpenFileDialog();
                ofdBackup.InitialDirectory = "c:\\";
                ofdBackup.Filter = "Zip files(*.Zip)|*.Zip";
                ofdBackup.Title = "还原CPC案件";
                ofdBackup.RestoreDirectory = true;

                string restore = "";
                if (ofdBackup.ShowDialog() == DialogResult.OK)
                {
                    // Here space is checked only after a file is chosen, while backup checks
                    // before asking.
                    if(getEnoughSpace() == false)
                    {
                        MessageBox.Show("磁盘空间小于1G，不能还原","提示");
                        return;
                    }

                    using (WaitDialogForm wdForm = new WaitDialogForm("数据还原中", "请等待..."))
                    {
                        // The store root is passed with a trailing backslash. An empty result
                        // means success; any other text is shown to the user after the failure
                        // line.
                        restore = clsBackUp.restoreData(Program.STORE_ROOT_PATH + "\\", ofdBackup.FileName);
                    }
                    if (restore.Equals("备份数据失败") || restore != "")
                    {
                        MessageBox.Show("还原数据失败！" + Environment.NewLine + restore, "提示");
                    }
                    else
                    {
                        // After a successful restore the application exits, so no data loaded from
                        // before the restore stays in use.
                        MessageBox.Show("请重新启动程序", "提示");
                        Application.Exit();
                    }
                }
            }
        }

        //列表的选择
        private void tlvMain_StartSorting(object sender, EventArgs e)
        {
            try
            {
                // fileName holds the caption of the column under the mouse, set by ShowHitInfo. A
                // header click only turns into select-all or select-none when that caption is one
                // of the two selection captions.
                if (fileName.Equals("选择（全选）") || fileName.Equals("选择（全不选）"))
                {
                    // Sorting is cleared so a click on the selection column toggles the checks
                    // instead of reordering rows.
                    tlvMain.ClearSorting();
                    
                    // initSort becomes true once the list has been clicked (tlvMain_Click), so a
                    // sort raised before any click does not change the checks.
                    if (initSort)
                    {
                        if (tlvMain.GetColumnByVisibleIndex(0).FieldName.Equals("选择（全选）"))
                        {                           
                            foreach (TreeListNode pNode in tlvMain.Nodes)
                            {
                                // The state read here is replaced right away; each top-level node
                                // is forced to Checked, and the change is spread to its children
                                // and parents between BeginUpdate and EndUpdate so the tree
                                // redraws once per node.
                                CheckState nodeState = GetCheckState((pNode.Tag as ExtendTag).StateTag);
                                
                                nodeState = CheckState.Checked;
                                TreeList tl = pNode.TreeList;
                                tl.BeginUpdate();
                                (pNode.Tag as ExtendTag).StateTag = nodeState;

                                SetCheckedChildNodes(pNode, nodeState);
                                SetCheckedParentNodes(pNode, nodeState);
                                tl.EndUpdate();
                              }

                            // The field name and caption switch to "select none", so the next
                            // header click takes the other branch and unchecks everything. The two
                            // branches keep taking turns this way.
                            tlvMain.GetColumnByVisibleIndex(0).FieldName = "选择（全不选）";
                            tlvMain.GetColumnByVisibleIndex(0).Caption = "选择（全不选）";
                        }
                        else if (tlvMain.GetColumnByVisibleIndex(0).FieldName.Equals("选择（全不选）"))
                        {                          
                            foreach (TreeListNode pNode in tlvMain.Nodes)
                            {
                                CheckState nodeState = GetCheckState((pNode.Tag as ExtendTag).StateTag);                               

                                // Mirror of the branch above: every top-level node and its subtree
                                // are set to Unchecked, then the header switches back to "select
                                // all".
                                nodeState = CheckState.Unchecked;
                                TreeList tl = pNode.TreeList;
                                tl.BeginUpdate();
                                (pNode.Tag as ExtendTag).StateTag = nodeState;

                                SetCheckedChildNodes(pNode, nodeState);
                                SetCheckedParentNodes(pNode, nodeState);
                                tl.EndUpdate();
                            }

                            tlvMain.GetColumnByVisibleIndex(0).FieldName = "选择（全选）";   
                            tlvMain.GetColumnByVisibleIndex(0).Caption = "选择（全选）";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while toggling are logged only; the sort event goes on without a message.
                LogHelper.UIError("", ex);
            }
        }

        
        //记录列表的第一列是点击的是选择列
        private void tlvMain_Click(object sender, EventArgs e)
        {
            initSort = true;
        }

        //导出选择案件
        private void tsm_exportCase_Click(object sender, EventArgs e)
        {
            exportCase();
        }

        //导出为文件
        private void tsm_exportFile_Click(object sender, EventArgs e)
        {
            exportFile();
        }

        //鼠标的当前经过位置
        private void tlvMain_MouseMove(object sender, MouseEventArgs e)
        {
            // Each mouse move records which column is under the pointer, so tlvMain_StartSorting
            // can tell whether the selection column's header was clicked.
            ShowHitInfo(tlvMain.CalcHitInfo(new Point(e.X, e.Y)));
        }

        //获得鼠标当前位置所在的TREELIST的列名
        private void ShowHitInfo(TreeListHitInfo hi)
        {
            // When the pointer is not over any column, fileName becomes "No column", which matches
            // neither selection caption.
            fileName = hi.Column == null ? "No column" : hi.Column.Caption; ;
        }

        //获取注册信息
        private bool getModelbyReg()
        {
            // Reads the Model value under a subkey of HKLM\SOFTWARE. If the key or the value is
            // missing, the result is true. If the value exists, the result is true only when its
            // text is exactly "True"; "true" or "1" give false.
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey software = hklm.OpenSubKey("SOFTWARE\\brasatix\\CPC客户端");
            if (software != null)
            {
                object isCJC = software.GetValue("Model");
                if (isCJC != null)
                {
                    if (isCJC.ToString() == "True")
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
            else
                return true;
        }

        //打开申请书修改内部编号
        private string changeNbbh(string nbbh,ShenQingListFiles slf,string flag)
        {
 
            // Returns an empty string on success, a fixed message when the request XML is missing,
            // or an exception message on any error, so callers check for empty text.
            try
            {              
                // The path keeps CUNCHULJ up to the first occurrence of flag, then adds flag, a
                // folder named by the form code, and a file named by the same code. For example,
                // with code "110101" the file is <store>…flag\110101\110101.xml. If flag is not in
                // CUNCHULJ, Substring throws and the catch returns its message.
                string path = Program.STORE_ROOT_PATH + slf.SQWJ.CUNCHULJ.Substring(0, slf.SQWJ.CUNCHULJ.IndexOf(flag)) + flag + "\\" + Get_SQS_BGDM(slf.SQXX.ShenQingLX) + "\\" + Get_SQS_BGDM(slf.SQXX.ShenQingLX) + ".xml";


                if (System.IO.File.Exists(path))
                {
                    string s = "";
                    // The form code picks the element to edit: "内部编号" for the 110101, 120101 and
                    // 130101 forms, "代理机构案卷号" for 150101 and 150102.
                    switch (Get_SQS_BGDM(slf.SQXX.ShenQingLX))
                    {
                        case "110101":
                        case "120101":
                        case "130101":
                            s = "内部编号";
                            break;
                        case "150101":
                        case "150102":
                            s = "代理机构案卷号";
                            break;
                    }

                    //加载文件
                    XmlDocument xdocReport = new XmlDocument();
                    xdocReport.Load(path);

                    clsSignVal1 csvSign = new clsSignVal1();
                    // clsSignVal1.SQLX supplies the root part of the XPath for the form code, and
                    // the element name is appended to it. If no node matches, the next line throws
                    // and the catch returns the error text.
                    XmlNode xnNBBH = xdocReport.SelectSingleNode(csvSign.SQLX(Get_SQS_BGDM(slf.SQXX.ShenQingLX)) + "/" + s);     
                    xnNBBH.InnerText = nbbh;

                    xdocReport.Save(path);

                    //加载文件后应该马上删除
                    System.IO.File.Delete(path.Replace(".xml", ".doc"));
                    
                    return "";
                }
                else
                    return "该申请文件请求书还未维护，不能修改内部编号！";
            }
            catch (Exception er)
            {
                return er.Message;
            }      
        }

        private string Get_SQS_BGDM(Model.EmSQLX sqlx)
        {
            // Maps an application type to its request form code. Any other type gives "", which
            // leaves changeNbbh with a path that does not exist.
            switch (sqlx)
            {
                case Model.EmSQLX.注册申请:
                    return "110101";
                case Model.EmSQLX.变更申请:
                    return "120101";
                case Model.EmSQLX.续展申请:
                    return "130101";
                case Model.EmSQLX.国际注册申请:
                    return "150101";
                case Model.EmSQLX.国际变更申请:
                    return "150102";
                default:
                    return "";
            }
        }

        //设置真实文件类型

        private void bbiTrueType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The library folder is created before starting the tool, so spz.exe always receives
            // an existing directory as its argument.
            if (!Directory.Exists(Program.SPZLib_ROOT_PATH))
                Directory.CreateDirectory(Program.SPZLib_ROOT_PATH);

            Process.Start(Program.TOOLS_ROOT_PATH + "\\spz.exe", Program.SPZLib_ROOT_PATH);
        }



        /// <summary>
        /// Scans for unresponsive word-processor instances and asks, one at a time, whether to end
        /// each. The list outlives a single tick, so an instance the user was asked about, killed
        /// or declined, stays listed with Ignore set and is not asked about again.
        /// </summary>
        private void tmrHandleWordProcess_Tick(object sender, EventArgs e)
        {

            // Newly found unresponsive instances are merged into the list that lives across ticks.
            // Contains relies on the entry type's equality, so an instance is added only if no
            // equal entry is already listed.
            List<HandleProcess.NoRespondingHandingMode> lstAddNew = HandleProcess.GetNoRespondingWordProcess();
            foreach (HandleProcess.NoRespondingHandingMode nr in lstAddNew)
            {
                if (!lstNoRespondingWordProcess.Contains(nr))
                    lstNoRespondingWordProcess.Add(nr);
            }

            int _count = lstNoRespondingWordProcess.Count;

            //检查是否有没有响应的WORD进程
            if (_count > 0)
            {
                // The timer is paused while the modal prompts are open, so the next tick cannot
                // pile new prompts on top. It restarts after every listed entry has been
                // processed.
                tmrHandleWordProcess.Stop();
                // The loop runs from the last entry to the first. Only entries not yet marked
                // Ignore are asked about.
                for (int i = _count - 1; i >= 0; i--)
                {
                    HandleProcess.NoRespondingHandingMode nh = lstNoRespondingWordProcess[i];

                    try
                    {

                        if (!nh.Ignore)
                        {
                            if (DialogResult.Yes == MessageBox.Show("进程号为" + nh.PROCESS.Id.ToString() + "的WORD进程停止响应,是否终止该进程?", "WORD进程处理", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification))
                            {
                                // A killed instance is kept like a declined one: it can still be
                                // listed after the kill, and a failed kill leaves it closed.
                                nh.Ignore = true;
                                nh.PROCESS.Kill();
                            }
                            else
                            {
                                nh.Ignore = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error while asking or killing is shown as the full exception text,
                        // and the loop moves on to the next entry.
                        MessageBox.Show(ex.ToString());
                    }
                    finally
                    {
                        if (nh.PROCESS != null)
                        {
                            // The finally block runs for every listed entry on each pass, ignored
                            // ones included, and closes that entry's Process object.
                            nh.PROCESS.Close();
                        }
                    }

                }
                tmrHandleWordProcess.Start();
            }
           
        }

        /// <summary>
        /// 判断程序所在磁盘是否有1G空间
        /// </summary>
        /// <returns></returns>
        private bool getEnoughSpace()
        {
            string root ;
            // The root is taken from the parent of the startup folder; for example, a startup
            // folder of C:\App\bin gives "C:\", which is compared with each drive's Name.
            root = System.IO.Directory.GetParent(Application.StartupPath).Root.ToString(); //获得根目录
            double freeSpace = 0;
            System.IO.DriveInfo[] s = System.IO.DriveInfo.GetDrives();//获得驱动
            for (int i = 0; i < s.Length; i++)
            {
                if (root == s[i].Name)
                {
                    // Free bytes become GiB by dividing by 1024 three times; for example,
                    // 2147483648 bytes gives 2.0.
                    freeSpace = Convert.ToDouble(s[i].TotalFreeSpace) / 1024 / 1024 / 1024; //根目录磁盘剩余空间
                }
            }
            // The check is strict, so exactly 1.0 GiB fails. If no drive name matches the root,
            // freeSpace stays 0 and the result is false.
            if (freeSpace > 1.0) //判断磁盘是否有1个G空间
                return true;
            else
                return false;      
        }

        //垃圾文件清理
        private void bbiRubbish_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Clearing is refused while any case is still waiting to be sent in the outbox,
                // and the user is told to submit those first.
                EmAJZT state = EmAJZT.待发送;
                BLL.Models.AnJuanS anjuan = new BLL.Models.AnJuanS();
                int num = anjuan.GetAnJuanNum(state);
                if (num > 0)
                {
                    MessageBox.Show("【发件箱--待发送】中存在未提交案卷，请先提交案卷后再操作！", "确定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DialogResult drYN = MessageBox.Show("确定要清除垃圾文件吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (drYN == DialogResult.OK)
                {
                    // An existing upload folder is deleted with everything in it; a missing one is
                    // created instead. Either way the user then sees the success message.
                    if (Directory.Exists(Program.TEMP_ROOT_PATH + "upload\\"))
                        Directory.Delete(Program.TEMP_ROOT_PATH + "upload\\",true);//删除
                    else
                        Directory.CreateDirectory(Program.TEMP_ROOT_PATH + "upload\\");//新建

                    MessageBox.Show("操作成功！", "确定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether counting cases or deleting files, is logged and shown as a
                // single failure message.
                LogHelper.UIError("垃圾文件清理失败", ex);
                MessageBox.Show("操作失败！", "确定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        //设置非法文件库

        private void bbiUnCommonLib_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The folder is created first, then opened in frmSPZGL as a modal dialog with its
            // import menu hidden.
            if (!Directory.Exists(Program.UnCommonLib_ROOT_PATH))
                Directory.CreateDirectory(Program.UnCommonLib_ROOT_PATH);

            frmSPZGL frm = new frmSPZGL(Program.UnCommonLib_ROOT_PATH);
            frm.HideImportMenu();
            frm.ShowDialog();
        }

        //获取注册信息
        private string GetRegisterInfo()
        {
            // Reads SetupMode under gwssi\TALSALIA in LOCAL_MACHINE, using "null" as the default.
            // The trimmed value is stored in setupMode and also returned.
            RegisterHelper p_register = new RegisterHelper("LOCAL_MACHINE");
            setupMode = p_register.GetRegVal("gwssi\\TALSALIA", "SetupMode", "null").Trim();
            return setupMode;
        }

        /// <summary>
        /// 具有全部功能
        /// </summary>
        private void AllFunctions()
        {
            // Every one of the 22 role-controlled items is shown. The three role methods below set
            // the same items, each to its own mix of Always and Never.
            bsiCreateNewApply.Visibility = BarItemVisibility.Always;
            bsiCreateZJWJ.Visibility = BarItemVisibility.Always;
            bsiCaseManager.Visibility = BarItemVisibility.Always;
            bsiTZSManager.Visibility = BarItemVisibility.Always;
            bsiCertificateManager.Visibility = BarItemVisibility.Always;
            blbiPTSQ.Visibility = BarItemVisibility.Always;
            blbiPCT.Visibility = BarItemVisibility.Always;
            blbiFSWX.Visibility = BarItemVisibility.Always;
            blbiDFBZ.Visibility = BarItemVisibility.Always;
            blbiZDTJ.Visibility = BarItemVisibility.Always;
            blbiKJSW.Visibility = BarItemVisibility.Always;
            blbiSign.Visibility = BarItemVisibility.Always;
            blbiCancelSign.Visibility = BarItemVisibility.Always;
            blbiAJManager.Visibility = BarItemVisibility.Always;
            blbiSEND.Visibility = BarItemVisibility.Always;
            blbiRECV.Visibility = BarItemVisibility.Always;
            bbiSign.Visibility = BarItemVisibility.Always;
            bbiCancelSign.Visibility = BarItemVisibility.Always;
            bbiCaseSend.Visibility = BarItemVisibility.Always;
            bbiCaseImport.Visibility = BarItemVisibility.Always;
            bbiCaseExport.Visibility = BarItemVisibility.Always;
            bbiCaseSeek.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// 有编辑权限的功能
        /// </summary>
        private void EditorFunction()
        {
            // The editor role can create applications and case files, run the case tools, and
            // import and export cases. Notice and certificate menus, signing, sending, receiving,
            // case management and case search are hidden.
            bsiCreateNewApply.Visibility = BarItemVisibility.Always;
            bsiCreateZJWJ.Visibility = BarItemVisibility.Always;
            bsiCaseManager.Visibility = BarItemVisibility.Always;
            bsiTZSManager.Visibility = BarItemVisibility.Never;
            bsiCertificateManager.Visibility = BarItemVisibility.Never;
            blbiPTSQ.Visibility = BarItemVisibility.Always;
            blbiPCT.Visibility = BarItemVisibility.Always;
            blbiFSWX.Visibility = BarItemVisibility.Always;
            blbiDFBZ.Visibility = BarItemVisibility.Always;
            blbiZDTJ.Visibility = BarItemVisibility.Always;
            blbiKJSW.Visibility = BarItemVisibility.Always;
            blbiSign.Visibility = BarItemVisibility.Never;
            blbiCancelSign.Visibility = BarItemVisibility.Never;
            blbiAJManager.Visibility = BarItemVisibility.Never;
            blbiSEND.Visibility = BarItemVisibility.Never;
            blbiRECV.Visibility = BarItemVisibility.Never;
            bbiSign.Visibility = BarItemVisibility.Never;
            bbiCancelSign.Visibility = BarItemVisibility.Never;
            bbiCaseSend.Visibility = BarItemVisibility.Never;
            bbiCaseImport.Visibility = BarItemVisibility.Always;
            bbiCaseExport.Visibility = BarItemVisibility.Always;
            bbiCaseSeek.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// 有发送权限的功能
        /// </summary>
        private void SendFunction()
        {
            // The sender role hides creation and the case tools but shows signing, sending,
            // receiving, case send and case export. Case import and case search stay hidden.
            bsiCreateNewApply.Visibility = BarItemVisibility.Never;
            bsiCreateZJWJ.Visibility = BarItemVisibility.Never;
            bsiCaseManager.Visibility = BarItemVisibility.Always;
            bsiTZSManager.Visibility = BarItemVisibility.Always;
            bsiCertificateManager.Visibility = BarItemVisibility.Always;
            blbiPTSQ.Visibility = BarItemVisibility.Never;
            blbiPCT.Visibility = BarItemVisibility.Never;
            blbiFSWX.Visibility = BarItemVisibility.Never;
            blbiDFBZ.Visibility = BarItemVisibility.Never;
            blbiZDTJ.Visibility = BarItemVisibility.Never;
            blbiKJSW.Visibility = BarItemVisibility.Never;
            blbiSign.Visibility = BarItemVisibility.Always;
            blbiCancelSign.Visibility = BarItemVisibility.Always;
            blbiAJManager.Visibility = BarItemVisibility.Never;
            blbiSEND.Visibility = BarItemVisibility.Always;
            blbiRECV.Visibility = BarItemVisibility.Always;
            bbiSign.Visibility = BarItemVisibility.Always;
            bbiCancelSign.Visibility = BarItemVisibility.Always;
            bbiCaseSend.Visibility = BarItemVisibility.Always;
            bbiCaseImport.Visibility = BarItemVisibility.Never;
            bbiCaseExport.Visibility = BarItemVisibility.Always;
            bbiCaseSeek.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// 有接受权限的功能
        /// </summary>
        private void AcceptFunction()
        {
            // The receiver role shows only the notice menu, the certificate menu and receiving.
            // The six items bbiSign through bbiCaseSeek are not set here, so they keep whatever
            // visibility an earlier call left them.
            bsiCreateNewApply.Visibility = BarItemVisibility.Never;
            bsiCreateZJWJ.Visibility = BarItemVisibility.Never;
            bsiCaseManager.Visibility = BarItemVisibility.Never;
            bsiTZSManager.Visibility = BarItemVisibility.Always;
            bsiCertificateManager.Visibility = BarItemVisibility.Always;
            blbiPTSQ.Visibility = BarItemVisibility.Never;
            blbiPCT.Visibility = BarItemVisibility.Never;
            blbiFSWX.Visibility = BarItemVisibility.Never;
            blbiDFBZ.Visibility = BarItemVisibility.Never;
            blbiZDTJ.Visibility = BarItemVisibility.Never;
            blbiKJSW.Visibility = BarItemVisibility.Never;
            blbiSign.Visibility = BarItemVisibility.Never;
            blbiCancelSign.Visibility = BarItemVisibility.Never;
            blbiAJManager.Visibility = BarItemVisibility.Never;
            blbiSEND.Visibility = BarItemVisibility.Never;
            blbiRECV.Visibility = BarItemVisibility.Always;
        }
    }
}
