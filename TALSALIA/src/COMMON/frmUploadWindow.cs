/*
 * Uploads the checked rows one at a time, then fetches their receipts on a background thread.
 * Upload is re-entered after each row is done: from um_ResponseData, from um_RequestTimeOut, or
 * directly when a row is skipped. UploadFiles is both the index into CheckedItems and pbTotal's
 * value. Rows the server accepts are queued in lsNeedDownloadHZ, and once the index reaches the
 * checked count, DownloadHZ starts on its own thread and drains that queue, using one
 * DownloadManager per receipt whose events update the row's receipt column and the status bar.
 * Both phases write state back through BLL.Models.AnJuanS and set frmMain's refresh flag when the
 * form's Tag holds one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility;
using Utility.Controls;
namespace TALSALIA.COMMON
{
    public partial class frmUploadWindow : Form
    {
        /// <summary>
        /// Taken as-is from the caller; each entry becomes one list row with the ShenQingListFiles
        /// as its Tag.
        /// </summary>
        List<Model.ShenQingListFiles> lsSQLF;
        /// <summary>
        /// Rows whose upload the server accepted, waiting for a receipt; created on the first
        /// acceptance and emptied from its head by DownloadHZ.
        /// </summary>
        List<ListViewItem> lsNeedDownloadHZ = null;
        /// <summary>
        /// Guards adds and removals on lsNeedDownloadHZ and the assignment of cur_download_lvi,
        /// which happen on both the UI thread and the download thread.
        /// </summary>
        readonly object hzLock = new object();
        /// <summary>
        /// Row whose receipt DownloadHZ is handling; the download event handlers write their
        /// results into its fourth column.
        /// </summary>
        ListViewItem cur_download_lvi = null;

        /// <summary>
        /// A new uploader is made for each row, so Cancel and closing act only on the latest one.
        /// </summary>
        UploadManager um;
        /// <summary>
        /// Count of checked rows already handled in this run; e.g. 2 means the third checked row is
        /// next and pbTotal shows 2.
        /// </summary>
        int UploadFiles;
        /// <summary>
        /// Row being uploaded; um_ResponseData writes its outcome here.
        /// </summary>
        ListViewItem cur_lvi;
        System.Threading.Thread download_thread;
        /// <summary>
        /// Set in DownloadHZ for the current receipt's certificate so dm_FileSignEvent signs with
        /// it.
        /// </summary>
        SignClass scSign=null;

        public frmUploadWindow(List<Model.ShenQingListFiles> lsSQLF)
        {
            InitializeComponent();
            this.lsSQLF = lsSQLF;
        }

        private void frmUploadWindow_Load(object sender, EventArgs e)
        {
            // Each row starts checked; column 0 holds the state text, 1 the name, and 2 and 3 the
            // upload and receipt notes, which start empty.
            lvAJList.Items.Clear();
            lvAJList.BeginUpdate();
            ListViewItem lvi;
            foreach (Model.ShenQingListFiles sqf in lsSQLF)
            {
                lvi = new ListViewItem();
                lvi.Text = BLL.ConvertEnumText.AJZT(sqf.AJ.ANJUANZT);
                lvi.Checked = true;
                lvi.SubItems.Add(sqf.AJ.ANJUANMC);
                lvi.SubItems.Add("");
                lvi.SubItems.Add("");
                lvi.Tag = sqf;
                lvAJList.Items.Add(lvi);
            }

            lvAJList.EndUpdate();
            CommonHelper.UseProxySetting();
        }

        /// <summary>
        /// Handles the checked row at index UploadFiles, or finishes the run when the index has
        /// reached the count. Each skip path advances UploadFiles and calls itself, so N skipped
        /// rows in a row nest N calls deep; a sent row continues in um_ResponseData or
        /// um_RequestTimeOut, which call Upload again.
        /// </summary>
        void Upload()
        {
            // CheckedItems is read afresh on each call, so checking or unchecking rows mid-run
            // changes which row an index refers to.
            int total = lvAJList.CheckedItems.Count;
            pbOne.Value = 0;

            // Example: with 3 checked rows, the call made after the third row's result sees
            // UploadFiles 3 and takes this branch.
            if (UploadFiles >= total)
            {
                pbOne.Value = 0;
                pbTotal.Value = 0;
                tsslStatus.Text = "上传操作完成!";
                btnCancel.Enabled = false;
                if (lsNeedDownloadHZ != null && lsNeedDownloadHZ.Count > 0)
                {
                    // Only one download thread runs; if the previous one is still in its loop,
                    // rows added to the queue since are picked up by its next pass.
                    if (download_thread == null || !download_thread.IsAlive)
                    {
                        download_thread = new System.Threading.Thread(DownloadHZ);
                        download_thread.Start();
                    }
                }
                //启用按钮，唤醒窗口
                RefreshStartUploadStatus();
            }
            else
            {
                ListViewItem lvia = lvAJList.CheckedItems[UploadFiles];
                cur_lvi = lvia;
                // A fresh uploader per row, wired to this form's progress, response and timeout
                // handlers.
                um = new UploadManager();
                um.UseHttps = Properties.Settings.Default.UseHttps;
                um.SelCN = CommonHelper.GetIssuerDn_CN();
                um.DataWrite += new EventHandler(um_DataWrite);
                um.ResponseData += new EventHandler(um_ResponseData);
                um.RequestTimeOut += new EventHandler(um_RequestTimeOut);
                //开始上传 
                Model.ShenQingListFiles sq = (Model.ShenQingListFiles)cur_lvi.Tag;
                // Only rows in 内存, 本地保存 or 上传失败和中途停止 are sent; any other state refreshes the row
                // text and moves on.
                if (sq.AJ.ANJUANZT != Model.EmAJZT.内存 && sq.AJ.ANJUANZT != Model.EmAJZT.本地保存
                    && sq.AJ.ANJUANZT != Model.EmAJZT.上传失败和中途停止)
                {
                    tsslStatus.Text = "文件处于 " + BLL.ConvertEnumText.AJZT(sq.AJ.ANJUANZT) + " 状态,跳过...";
                    
                    lvia.Text = BLL.ConvertEnumText.AJZT(sq.AJ.ANJUANZT);
                    pbTotal.Value = ++UploadFiles;
                    Upload();
                    return;
                }

                string fileName = "";
                string zipFileName = "";
                bool newName = true;
                string urlFetchName = CommonHelper.Get_URL_FetchName();

                // An empty ANJUANBBH means the package has no server-side name yet: one is fetched
                // with an empty second argument, saved to the database, and the local zip is
                // renamed to it below.
                if (string.IsNullOrEmpty(sq.AJ.ANJUANBBH))
                {
                    tsslStatus.Text = "正在向服务器取文件名...";
                    fileName = um.getFileName(urlFetchName, "");
                    // An empty reply stops the run here without advancing UploadFiles; btnUpload
                    // is re-enabled, and since btnUpload_Click resets UploadFiles to 0, rows
                    // already set to 已上传 are then skipped by the state check.
                    if (fileName != "")
                    {
                        tsslStatus.Text = "已取得新名称:" + fileName;
                        #region 改动ShenQingListFiles值信息
                        sq.AJ.ANJUANBBH = fileName;
                        //修改数据库值
                        Model.ShenQingListFiles sqlf = (Model.ShenQingListFiles)cur_lvi.Tag;
                        BLL.Models.AnJuanS ajsBLL = new BLL.Models.AnJuanS();
                        // A -1 result counts as a failed save; the upload goes on either way,
                        // using the name already set on sq.AJ.
                        if (-1 == ajsBLL.UpdateAJBBH(sqlf.AJ.ANJUANBBH, sqlf.AJ.ANJUANBH))
                        {
                            tsslStatus.Text = "存储名称失败";
                        }
                        else
                        {
                            tsslStatus.Text = "存储名称成功";
                        }
                        #endregion
                    }
                    else
                    {
                        tsslStatus.Text = "网络故障不能连通";
                        btnUpload.Enabled = true;
                        return;
                    }

                    //与程序使用的内部ID号对应
                    sq.AJ.ANJUANBBH = fileName;
                    zipFileName = fileName + ".zip";
                }
                else
                {
                    // With an existing name, getFileName is asked with that name plus .zip and its
                    // reply becomes zipFileName; the local file is not renamed in this case.
                    newName = false;
                    tsslStatus.Text = "使用文件名:" + sq.AJ.ANJUANBBH;
                    zipFileName = um.getFileName(urlFetchName, sq.AJ.ANJUANBBH + ".zip");
                }

                if (newName)//重命名zip文件
                {
                    // The strings are joined with no separator added, so ANJUANBLJ must supply any
                    // path separators; e.g. ANJUANBH 12 gives TEMP_ROOT_PATH + ANJUANBLJ + 12.zip.
                    string strFullFileName = Program.TEMP_ROOT_PATH + sq.AJ.ANJUANBLJ +
                        sq.AJ.ANJUANBH.ToString() + ".zip";
                    if (!System.IO.File.Exists(strFullFileName))
                    {
                        tsslStatus.Text = "文件不存在...";
                        lvia.Text = "文件不存在";
                        pbTotal.Value = ++UploadFiles;
                        Upload();
                        return;
                    }

                    if (System.IO.Path.GetExtension(strFullFileName).ToLower() != ".zip")
                    {
                        tsslStatus.Text = "不是zip文件...";
                        lvia.Text = "不是zip文件";
                        pbTotal.Value = ++UploadFiles;
                        Upload();
                        return;
                    }
                    // The file is moved only when its name differs from the fetched one; File.Move
                    // throws if a file with the new name already exists in that folder.
                    if (zipFileName != System.IO.Path.GetFileName(strFullFileName))
                    {
                        System.IO.File.Move(strFullFileName, System.IO.Path.GetDirectoryName(strFullFileName) + "\\" + zipFileName);
                        tsslStatus.Text = "成功将案卷包名称修改为:" + zipFileName;
                    }
                }
                // Checked again after a possible rename; for rows that already had a name this is
                // the only existence check.
                string fullFile = Program.TEMP_ROOT_PATH + sq.AJ.ANJUANBLJ + zipFileName;
                if (!System.IO.File.Exists(fullFile))
                {
                    tsslStatus.Text = "文件不存在...";
                    lvia.Text = "文件不存在";
                    pbTotal.Value = ++UploadFiles;
                    Upload();
                    return;
                }

                um.FileName = fullFile;
                // Offset, read after FileName is set, selects Append: zero starts a new upload and
                // any other value continues one.
                if (um.Offset == 0)
                {
                    tsslStatus.Text = "开始上传" + um.FileName + "...";
                    um.Append = false;
                }
                else
                {
                    tsslStatus.Text = "继续上传" + um.FileName + "...";
                    um.Append = true;
                }
                um.Url = CommonHelper.Get_URL_Upload();
                um.Qianm_CN = sq.AJ.QIANMCN;
                um.UpLoad();
                tsslStatus.Text = "正在上传" + um.FileName + "...";
            }
        }

        /// <summary>
        /// UploadFiles is not advanced, so the Upload call sends the same row again; btnUpload is
        /// disabled after it, overriding any re-enable inside that call.
        /// </summary>
        void um_RequestTimeOut(object sender, EventArgs e)
        {
            tsslStatus.Text = "上传超时!!";
            Upload();
            btnUpload.Enabled = false;
        }

        /// <summary>
        /// Enables btnUpload if any checked row is in one of the three states Upload accepts,
        /// stopping at the first such row and refreshing only that row's text; otherwise it
        /// disables the button. Called on every check change and at the end of each run.
        /// </summary>
        private void RefreshStartUploadStatus()
        {
            foreach (ListViewItem lvi in lvAJList.CheckedItems)
            {
                Model.ShenQingListFiles sq = (Model.ShenQingListFiles)lvi.Tag;
                if (sq.AJ.ANJUANZT == Model.EmAJZT.内存 || sq.AJ.ANJUANZT == Model.EmAJZT.本地保存 || sq.AJ.ANJUANZT == Model.EmAJZT.上传失败和中途停止)
                {
                    tsslStatus.Text = "请点击上传按钮上传文件!!";
                    lvi.Text = BLL.ConvertEnumText.AJZT(sq.AJ.ANJUANZT);
                    btnUpload.Enabled = true;
                    return;
                }
            }
            tsslStatus.Text = "当前没有可上传的文件!!";
            btnUpload.Enabled = false;
        }

        /// <summary>
        /// Runs on download_thread, handling the queue head one item at a time; every path removes
        /// the item under hzLock, so the loop ends once the queue is empty. For each item it finds
        /// the certificate for QIANMCN, asks the server for the receipt list by ANJUANBBH, takes
        /// the first File node's text as the notice id, and runs a DownloadManager for it.
        /// </summary>
        void DownloadHZ()
        {
            while (lsNeedDownloadHZ != null && lsNeedDownloadHZ.Count > 0)
            {
                lock (hzLock) cur_download_lvi = lsNeedDownloadHZ[0];

                Model.ShenQingListFiles sq = (Model.ShenQingListFiles)cur_download_lvi.Tag;
                string zipId = sq.AJ.ANJUANBBH;
                string username = sq.AJ.QIANMCN;
                string ajmc = sq.AJ.ANJUANMC;

                // A new SignClass per receipt, kept in scSign so dm_FileSignEvent signs with this
                // receipt's certificate.
                scSign = new SignClass(CommonHelper.GetIssuerDn());
                if (!scSign.SetCurrentCert(username))
                {
                    string str = "没有找到" + username + "证书,请安装证书后重新下载回执！";
                    ShowHZStatus(cur_download_lvi, str);
                    lock (hzLock) lsNeedDownloadHZ.Remove(cur_download_lvi);
                    continue;
                }
                // An empty reply means either no receipt or an exception caught inside
                // getfileNamelist.
                string strResult = getfileNamelist(username, zipId);
                if (strResult == "")
                {
                    string str = "没有找到" + ajmc + "的回执！";
                    ShowHZStatus(cur_download_lvi, str);
                    lock (hzLock) lsNeedDownloadHZ.Remove(cur_download_lvi);
                    continue;
                }
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                try
                {
                    xmlDoc.LoadXml(strResult);
                }
                catch (System.Xml.XmlException ex)
                {
                    Utility.LogHelper.UIError("操作失败-----------", ex);
                    ShowHZStatus(cur_download_lvi, "没有找到" + ajmc + "的回执！");
                    lock (hzLock) lsNeedDownloadHZ.Remove(cur_download_lvi);
                    continue;
                }
                // //File matches File elements at any depth; only the first one's text is used.
                System.Xml.XmlNodeList xnl = xmlDoc.SelectNodes("//File");
                if (xnl.Count <= 0)
                {
                    string str = "没有找到" + ajmc + "的回执！";
                    ShowHZStatus(cur_download_lvi, str);
                    lock (hzLock) lsNeedDownloadHZ.Remove(cur_download_lvi);
                    continue;
                }
                System.Xml.XmlNode xn = xnl[0];
                string tongzhiId = xn.InnerText.ToString().Trim();
                if (string.IsNullOrEmpty(tongzhiId))
                {
                    string str = "没有找到" + ajmc + "的回执！";
                    ShowHZStatus(cur_download_lvi, str);
                    lock (hzLock) lsNeedDownloadHZ.Remove(cur_download_lvi);
                    continue;
                }
                Model.HNotice hn = new Model.HNotice(tongzhiId);
                hn.Localname = hn.Servername;

                string destDir = Program.TEMP_ROOT_PATH + "download\\";
                hn.Status = Model.DownloadStaus.解压中;

                DownloadManager dm = new DownloadManager();
                // The unzip folder is the server name minus its last four characters; e.g. abc.zip
                // gives a folder abc under STORE_ROOT_PATH plus the notice base path.
                dm.UnZipPath = Program.STORE_ROOT_PATH +
                    BLL.ConstClass.Get_Notice_Base_Path() + hn.Servername.Substring
                    (0, hn.Servername.Length - 4) + "\\";
                dm.FileSuccessURL = CommonHelper.Get_URL_FileSuccess();

                dm.USERID = username;
                dm.FileName = destDir + hn.Localname;
                dm.Tag = hn;
                dm.FileListURL = CommonHelper.Get_URL_Download() + hn.Servername;
                dm.DownloadComplete += new EventHandler(dm_DownloadComplete);
                dm.DownloadBytes += new EventHandler(dm_DownloadBytes);
                dm.DownloadStop += new EventHandler(dm_DownloadStop);
                //DownloadManager的解压只是解压zip到相应的目录，供前台显示使用，
                //具体的删除Snapdata动作需要交给HandleTongZhiShu来处理始。
                dm.UnZipEvent += new Utility.DownloadManager.UnZipEventHandler(dm_UnZipEvent);
                dm.FileSignEvent += new DownloadManager.SignFileEventHandler(dm_FileSignEvent);
                dm.ReplyFailure += new EventHandler(dm_ReplyFailure);

                // The item is removed once DownloadThread returns; dm_DownloadBytes,
                // dm_ReplyFailure and dm_UnZipEvent switch to the UI thread with Invoke before
                // touching controls.
                dm.DownloadThread();
                lock (hzLock) lsNeedDownloadHZ.Remove(cur_download_lvi);
            }
        }

        /// <summary>
        /// Callable from either thread: off the UI thread it re-calls itself through Invoke, which
        /// blocks until the status bar and the row's receipt column (index 3) are set.
        /// </summary>
        private void ShowHZStatus(ListViewItem lvi, string str)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { ShowHZStatus(lvi, str); }));
                return;
            }
            this.tsslStatus.Text = str;
            lvi.SubItems[3].Text = str;
        }

        /// <summary>
        /// Marks the notice 通讯失败, notes the failure in the current row's receipt column and sets
        /// frmMain's refresh flag.
        /// </summary>
        void dm_ReplyFailure(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(dm_ReplyFailure), sender, e);
                return;
            }
            try
            {
                Utility.DownloadManager dm = (Utility.DownloadManager)sender;
                Model.HNotice hn = (Model.HNotice)dm.Tag;
                hn.Status = Model.DownloadStaus.通讯失败;
                cur_download_lvi.SubItems[3].Text = "未能反馈成功信息...";
                // 刷新Home键,下次切换到Home键则判定为刷新
                string tongzhiId = System.IO.Path.GetFileNameWithoutExtension(dm.FileName);
                if (this.Tag == null)
                    return;
                // The flag is set only when Tag's runtime type is exactly frmMain; a subclass
                // fails this check.
                if (this.Tag.GetType() != typeof(frmMain))
                    return;
                frmMain main = this.Tag as frmMain;
                main.NeedRefreshTreeList = true;
            }
            catch (Exception ex)
            {
                Utility.LogHelper.UIError("操作失败-----------", ex);
                tsslStatus.Text = ex.Message;
            }
        }

        /// <summary>
        /// Builds the URL from Get_URL_GetHZ with zipid and CN query values, escapes it with
        /// Uri.EscapeUriString and returns GetFileNameList's text. Any exception is logged, shown
        /// in the status bar and turned into an empty string, which DownloadHZ treats as no
        /// receipt.
        /// </summary>
        string getfileNamelist(string username, string zipid)
        {
            try
            {
                Utility.DownloadManager dm = new DownloadManager();
                string url = CommonHelper.Get_URL_GetHZ() + "?zipid=" + zipid + "&CN=" + username;
                dm.FileListURL = System.Uri.EscapeUriString(url);
                return dm.GetFileNameList();
            }
            catch (Exception ex)
            {
                Utility.LogHelper.UIError("操作失败-----------", ex);
                tsslStatus.Text = ex.ToString();
                return "";
            }
        }

        /// <summary>
        /// Aborts the receipt thread if it is running and clears the field, so the next finished
        /// upload run starts a new thread.
        /// </summary>
        void StopDownload()
        {
            if (download_thread != null && download_thread.IsAlive)
            {
                download_thread.Abort();
                download_thread = null;
            }
        }

        /// <summary>
        /// ErrCode -1 marks the notice 下载失败 and any other code marks it 下载成功; only the HNotice is
        /// changed here.
        /// </summary>
        void dm_DownloadComplete(object sender, EventArgs e)
        {
            try
            {
                Utility.DownloadManager dm = (Utility.DownloadManager)sender;
                Model.HNotice hn = (Model.HNotice)dm.Tag;
                if (dm.ErrCode == -1)
                {
                    hn.Status = Model.DownloadStaus.下载失败;
                    return;
                }
                hn.Status = Model.DownloadStaus.下载成功;
            }
            catch (Exception ex)
            {
                Utility.LogHelper.UIError("操作失败-----------", ex);
                tsslStatus.Text = ex.Message;
            }
        }

        /// <summary>
        /// Progress is a string parsed with Convert.ToSingle and truncated for the bar; e.g. 42.7
        /// shows as 42. pbDownload keeps the default 0–100 range, so a value outside it throws and
        /// lands in the general catch. Sleep(1) and DoEvents let the form repaint between progress
        /// events.
        /// </summary>
        void dm_DownloadBytes(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(dm_DownloadBytes), sender, e);
                return;
            }
            try
            {
                Utility.DownloadManager dm = (Utility.DownloadManager)sender;

                string p = dm.Progress;
                Model.HNotice hn = (Model.HNotice)dm.Tag;

                hn.Process = Convert.ToSingle(p);
                this.pbDownload.Value = (int)hn.Process;
                System.Threading.Thread.Sleep(1);
                //发到消息队伍里边去
                System.Windows.Forms.Application.DoEvents();
            }
            catch (System.Threading.ThreadAbortException ee)
            {
                Utility.LogHelper.UIError("操作失败----------", ee);
                tsslStatus.Text = "停止下载----------" + ee.ToString();
            }
            catch (Exception ex)
            {
                Utility.LogHelper.UIError("操作失败-----------", ex);
                tsslStatus.Text = ex.Message;
            }
        }

        /// <summary>
        /// A stop raised by a DownloadManager aborts the whole receipt thread, not just the current
        /// item.
        /// </summary>
        void dm_DownloadStop(object sender, EventArgs e)
        {
            StopDownload();
        }

        /// <summary>
        /// Signs the named file with the current certificate and verifies the result; a failed sign
        /// or verify hands back an empty SignString. With no scSign, SignString is left as it was.
        /// </summary>
        void dm_FileSignEvent(object sender, SignFileEvent e)
        {
            if (scSign != null)
            {
                string strSigned = scSign.SignFile(e.FileName);
                if (string.IsNullOrEmpty(strSigned) || !scSign.VerifyFile(e.FileName, strSigned))
                    strSigned = "";
                e.SignString = strSigned;
            }
        }

        void dm_UnZipEvent(object sender, UnZipFileInfoEvent e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Utility.DownloadManager.UnZipEventHandler(dm_UnZipEvent), sender, e);
                return;
            }
            Utility.DownloadManager dm = (Utility.DownloadManager)sender;
            // A non-zero ErrCode is reported in the status bar and a message box, but
            // HandleTongZhiShu still runs afterwards.
            if (dm.ErrCode != 0)
            {
                tsslStatus.Text = dm.ErrorDesc;
                System.Windows.Forms.MessageBox.Show(dm.ErrorDesc);
            }
            string TongzhiId = e.TongzhiId;
            string UnZipPath = e.UnZipPath;

            string resultT = CommonHelper.HandleTongZhiShu(TongzhiId, UnZipPath, 1);
            // Any result other than SUCCESS is treated as error text and shown in the row's
            // receipt column.
            if (resultT != "SUCCESS")
            {
                tsslStatus.Text = resultT;
                cur_download_lvi.SubItems[3].Text = resultT;
            }
            else
            {
                cur_download_lvi.SubItems[3].Text = "下载成功";
                if (this.Tag == null)
                    return;
                if (this.Tag.GetType() != typeof(frmMain))
                    return;
                frmMain main = this.Tag as frmMain;
                main.NeedRefreshTreeList = true;
            }
        }

        /// <summary>
        /// Code 0001 is the server's acceptance: the row becomes 已上传, is queued for a receipt, and
        /// the state is stored with ANJUANBBH and ANJUANBH. Any other code sets 上传失败和中途停止, shows
        /// errDesc in the upload-note column and stores it. Both branches then advance UploadFiles
        /// and call Upload for the next row.
        /// </summary>
        void um_ResponseData(object sender, EventArgs e)
        {
            string errCode = um.errorCode;
            string errDesc = um.errorDescription;

            if (errCode == "0001")
            {
                tsslStatus.Text = "完成上传" + um.FileName;
                cur_lvi.Text = BLL.ConvertEnumText.AJZT(Model.EmAJZT.已上传);
                cur_lvi.SubItems[2].Text = "";
                cur_lvi.SubItems[3].Text = "";
                // Created on the first acceptance; DownloadHZ starts only once this list is
                // non-empty.
                if (lsNeedDownloadHZ == null)
                    lsNeedDownloadHZ = new List<ListViewItem>();
                lock (hzLock) lsNeedDownloadHZ.Add(cur_lvi);
                //修改数据库值
                Model.ShenQingListFiles sqlf = (Model.ShenQingListFiles)cur_lvi.Tag;
                BLL.Models.AnJuanS ajsBLL = new BLL.Models.AnJuanS();
                sqlf.AJ.ANJUANZT = Model.EmAJZT.已上传;

                if (-1 == ajsBLL.UpdateAJZT(Model.EmAJZT.已上传, sqlf.AJ.ANJUANBBH, sqlf.AJ.ANJUANBH))
                {
                    tsslStatus.Text = "存储失败";
                }
                else
                {
                    tsslStatus.Text = "存储成功";
                }
            }
            else
            {
                tsslStatus.Text = um.FileName + "上传失败:服务器拒收";
                cur_lvi.Text = BLL.ConvertEnumText.AJZT(Model.EmAJZT.上传失败和中途停止);
                cur_lvi.SubItems[2].Text = errDesc;
                cur_lvi.SubItems[3].Text = "";
                //修改数据库值
                Model.ShenQingListFiles sqlf = (Model.ShenQingListFiles)cur_lvi.Tag;
                BLL.Models.AnJuanS ajsBLL = new BLL.Models.AnJuanS();
                sqlf.AJ.ANJUANZT = Model.EmAJZT.上传失败和中途停止;
                // This call passes ANJUANBH and errDesc, while the success branch passes ANJUANBBH
                // and ANJUANBH.
                if (-1 == ajsBLL.UpdateAJZT(Model.EmAJZT.上传失败和中途停止, sqlf.AJ.ANJUANBH, errDesc))
                {
                    tsslStatus.Text = "存储失败";
                }
                else
                {
                    tsslStatus.Text = "存储成功";
                }
            }
            pbTotal.Value = ++UploadFiles;
            Upload();
        }

        /// <summary>
        /// Starts a run over the rows checked now: pbTotal's maximum becomes their count and
        /// UploadFiles restarts at 0. Nothing happens when no row is checked.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            int total = lvAJList.CheckedItems.Count;
            if (total <= 0)
                return;
            tsslStatus.Text = "准备上传";
            pbTotal.Maximum = total;
            pbTotal.Value = 0;
            UploadFiles = 0;
            btnUpload.Enabled = false;
            btnCancel.Enabled = true;
            Upload();
            //不管上不上传都发送刷新通知
            if (this.Tag == null)
                return;
            if (this.Tag.GetType() != typeof(frmMain))
                return;
            frmMain main = this.Tag as frmMain;
            main.NeedRefreshTreeList = true;
        }

        /// <summary>
        /// 保证线程的安全避免使用invoke功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void um_DataWrite(object sender, EventArgs e)
        {
            // Percentage of the file sent; e.g. Offset 2,500 of FileSize 10,000 gives
            // 2500*100/10000 = 25. Multiplying in long keeps large offsets from overflowing int.
            long sendLength = 0;
            long fileLength = 0;
            sendLength = ((UploadManager)sender).Offset;
            fileLength = ((UploadManager)sender).FileSize;
            pbOne.Value = (int)(sendLength * 100 / fileLength);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resetting UploadFiles and cur_lvi makes the next start begin again from the first
            // checked row.
            if (um != null)//只停止上传,不能停止下载
            {
                um.Stop();
                pbOne.Value = 0;
                pbTotal.Value = 0;
                tsslStatus.Text = "取消上传操作!";
                UploadFiles = 0;
                cur_lvi = null;
                btnUpload.Enabled = true;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the latest uploader and aborts the receipt thread so neither outlives the form.
        /// </summary>
        private void frmUploadWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (um != null)
                um.Dispose();
            StopDownload();
        }

        /// <summary>
        /// Re-evaluates btnUpload each time a row's check box changes.
        /// </summary>
        private void lvAJList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            RefreshStartUploadStatus();
        }
    }
}
