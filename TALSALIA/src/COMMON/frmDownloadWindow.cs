/*
 * Lets the user pick a signing certificate, fetch the list of notice packages waiting for that
 * certificate's common name, and download the chosen ones. A fetch replaces the notices queue, and
 * RefreshInfo rebuilds one row per notice. Confirming the warning panel marks the selected rows
 * WaitDownload and starts up to threadNumber worker threads running DownloadNotice, which claims
 * waiting notices under a lock on the queue. Each DownloadManager raises progress, signing, unzip,
 * reply-failure, stop and completion events on its worker. Most handlers re-enter the UI thread
 * through Invoke before changing a notice's status and row. A completed notice leaves the queue.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using BLL;
using Model;

using Utility;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// Dialog that lists the notices waiting for the selected certificate's user, downloads the
    /// selected ones on worker threads, signs each receipt and imports each unpacked notice. Each
    /// Notice and its list row point to each other through their Tag properties.
    /// </summary>
    public class frmDownloadWindow : Form
    {
        /// <summary>
        /// Designer container, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 定义下载文件存放路径
        /// </summary>
        private string DownloadPath = Program.TEMP_ROOT_PATH + "download\\";
        /// <summary>
        /// Used by DelFromPackageInfo. The load and save helpers take their path as a parameter
        /// instead.
        /// </summary>
        private string DownloadXMLPath = Program.CONFIG_ROOT_PATH + "Download.xml";
        // 线程数
        private int threadNumber = TALSALIA.Properties.Settings.Default.ThreadNumber;

        // 下载线程
        private Thread[] threads;

        // 下载队列
        private List<Notice> notices = new List<Notice>();

        /// <summary>
        /// One signer for the whole dialog. It fills the certificate list, makes the trial
        /// signature before fetching, and signs every downloaded file.
        /// </summary>
        private SignClass sign = new SignClass(CommonHelper.GetIssuerDn());
        //证书的COMMONNAME
        private string cur_commandname = "";
        /// <summary>
        /// Only builds the controls. Certificates, the download folder and the thread slots are set
        /// up later in Load.
        /// </summary>
        public frmDownloadWindow()
        {
            InitializeComponent();
        }

        // 获取状态
        private string ConvertStatus(DownloadStaus ds) {
            string status = "未下载";
            switch (ds) {
                case DownloadStaus.UnDownload: status = "未下载"; break;
                case DownloadStaus.WaitDownload: status = "等待下载"; break;
                case DownloadStaus.Downloading: status = "下载中"; break;
                case DownloadStaus.StopDownload: status = "停止下载"; break;
                case DownloadStaus.DownloadComplete: status = "下载完成"; break;
                case DownloadStaus.DownloadError: status = "下载错误"; break;
                case DownloadStaus.ReplyFailure: status = "回馈失败"; break;
            }
            return status;
        }
        /// <summary>
        /// 刷新日志信息
        /// </summary>
        private void RefreshInfo()
        {
            // 刷按钮编辑状态
            btnStartDownload.Enabled = notices.Count > 0;

            // 刷新显示信息
            lveDownloadFileList.Items.Clear();
            lveDownloadFileList.BeginUpdate();
            ListViewItem lvi;
            foreach (Notice fi in notices) {
                lvi = new ListViewItem();
                lvi.Tag = fi;
                lvi.Text = ConvertStatus(fi.Status);
                lvi.SubItems.Add(fi.FaMingMC);
                lvi.SubItems.Add(fi.ShenQingH);
                lvi.SubItems.Add(fi.TongZhiShuMC);
                lvi.SubItems.Add(fi.Process.ToString());
                lvi.SubItems.Add(fi.FaWenBMC);
                lveDownloadFileList.Items.Add(lvi);

                // Back-link from the notice to its row, so event handlers update the row without
                // searching the list.
                fi.Tag = lvi;
            }
            lveDownloadFileList.EndUpdate();
        }

        /// <summary>
        /// 获取可下载列表
        /// </summary>
        /// <returns></returns>
        private string getfileNamelist(string username) {
            try {
                string registerinfo = GetRegisterInfo();
                string fetchtype = "&fetchtype=0";
                Utility.DownloadManager dm_file = new Utility.DownloadManager();
                string strGetFileURL = null;
                // SetupMode decides fetchtype: 1 or 7 gives 0, 3 or 5 gives 1, 4 or 6 gives 2. Any
                // other value, including the "null" default for a missing entry, keeps fetchtype
                // 0.
                switch (registerinfo) {
                    case "1":
                    case "7":
                        fetchtype = "&fetchtype=0";
                        break;
                    case "3":
                    case "5":
                        fetchtype = "&fetchtype=1";
                        break;
                    case "4":
                    case "6":
                        fetchtype = "&fetchtype=2";
                        break;
                }

                // For example, user name "ABC" with SetupMode "5" gives the fetch-list base
                // followed by "ABC&fetchtype=1".
                strGetFileURL = CommonHelper.Get_URL_FetchFileList() + username + fetchtype;
                // The whole URL is escaped at once, so the certificate common name appended as
                // user name is escaped too.
                dm_file.FileListURL = System.Uri.EscapeUriString(strGetFileURL);
                // The caller treats only an empty string as a failure. Any other text returned
                // here goes straight to XmlDocument.LoadXml.
                return dm_file.GetFileNameList();

            } catch (Exception ex) {
                LogHelper.UIError("操作失败-----------", ex);
                this.tsslStatus.Text = ex.ToString();
                // Any failure ends up as "", which the caller reports as a network fault. That
                // report replaces the exception text written to the status bar here.
                return "";
            }
        }
       
        /// <summary>
        /// 下载通知书
        /// </summary>
        private void DownloadNotice()
        {
            Notice currentLog = null;

            // 找到需要下载的内容
            lock (notices) {
                foreach (Notice fi in notices) {
                    // The first waiting notice wins. It is switched to Downloading straight away, so
                    // later scans pass over it.
                    if (fi.Status == DownloadStaus.WaitDownload) {
                        currentLog = fi;
                        fi.Status = DownloadStaus.Downloading;
                        break;
                    }
                }
            }

            // 如果还存在没有下载的日志,则开始下载
            if (currentLog != null) {
                // 更改状态
                ChangeNoticeViewStatus(currentLog);

                // 初始化下载对象
                Utility.DownloadManager dm_file = new Utility.DownloadManager();
                // The package name without its extension names the unzip folder. For example,
                // "abc.zip" unpacks to "<store root><notice base path>abc\".
                string replaceWord = Path.GetFileNameWithoutExtension(currentLog.FaWenBMC);
                // Example: a FaWenBMC of "abc.zip" downloads to DownloadPath + "abc.zip" and
                // unpacks into the folder built here.
                dm_file.UnZipPath = Program.STORE_ROOT_PATH + ConstClass.Get_Notice_Base_Path() + replaceWord + "\\";
                dm_file.FileSuccessURL = CommonHelper.Get_URL_FileSuccess();
                // The certificate's common name goes with the download as USERID. It is the same
                // name that was used to fetch the list.
                dm_file.USERID = cur_commandname;
                dm_file.FileName = DownloadPath + currentLog.FaWenBMC;
                // Carries the notice, so each event handler can get from the sender to the notice
                // and, through the notice's Tag, to its row.
                dm_file.Tag = currentLog;
                // FileListURL holds the download address here: the download base followed by the
                // package name.
                dm_file.FileListURL = CommonHelper.Get_URL_Download() + currentLog.FaWenBMC;
                dm_file.UseHttps = TALSALIA.Properties.Settings.Default.UseHttps;
                dm_file.SelCN = CommonHelper.GetIssuerDn_CN();
                // 注册完成事件
                dm_file.DownloadComplete += dm_DownloadComplete;
                dm_file.DownloadBytes += dm_DownloadBytes;
                dm_file.DownloadStop += dm_DownloadStop;
                dm_file.UnZipEvent += dm_UnZipEvent;
                dm_file.FileSignEvent += dm_FileSignEvent;
                dm_file.ReplyFailure += dm_ReplyFailure;
                // 开始下载
                dm_file.DownloadThread();

                // 在完成当前事件之后,再去执行新的线程.
                DownloadNotice();
            }
        }

        /// <summary>
        /// 反馈失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dm_ReplyFailure(object sender, EventArgs e) {

            // Raised on the worker thread. Invoke re-enters this method on the UI thread, and the
            // first call returns. The notice stays in the queue with ReplyFailure status, which
            // btnWarnOK treats as retryable.
            try {
                if (this.InvokeRequired) {
                    this.Invoke(new EventHandler(dm_ReplyFailure), sender, e);
                    return;
                }
                Utility.DownloadManager dm_file = (Utility.DownloadManager)sender;
                Notice currentLog = (Notice)dm_file.Tag;
                //反馈失败
                currentLog.Status = DownloadStaus.ReplyFailure;
                ChangeNoticeViewStatus(currentLog);

                this.tsslStatus.Text = "未能反馈成功信息...";

                string replaceWord = Path.GetFileNameWithoutExtension(dm_file.FileName);
                // With no owner form set in Tag, only the status change is made.
                if (this.Tag == null) return;
                // The owner must be exactly frmMain (a subclass does not match). Otherwise no tree
                // refresh is flagged.
                if (this.Tag.GetType() != typeof(TALSALIA.COMMON.frmMain)) return;
                TALSALIA.COMMON.frmMain f = this.Tag as TALSALIA.COMMON.frmMain;
                f.NeedRefreshTreeList = true;

            } catch (ThreadAbortException ex) {
                System.Diagnostics.Debug.WriteLine("停止下载----------" + ex.ToString());
            } catch (Exception ex) {
                LogHelper.UIError("操作失败-----------", ex);
                this.tsslStatus.Text = ex.Message;
            }
        }

        /// <summary>
        /// Unlike the other download handlers, this one does not marshal to the UI thread. It runs
        /// on the worker and uses the shared signer directly. The result goes back through
        /// e.SignString. When sign is null, e.SignString is left untouched.
        /// </summary>
        private void dm_FileSignEvent(object sender, Utility.Controls.SignFileEvent e) {
            if (sign != null) {
                string signStr = sign.SignFile(e.FileName);
                // An empty signature is passed on both when signing fails and when the fresh
                // signature does not verify against the file.
                if (string.IsNullOrEmpty(signStr)) {
                    signStr = "";
                } else {
                    if (sign.VerifyFile(e.FileName, signStr) == false) {
                        signStr = "";
                    }
                }
                e.SignString = signStr;
            }
        }


        /// <summary>
        /// 改变日志的显示状态
        /// </summary>
        /// <param name="nt"></param>
        private void ChangeNoticeViewStatus(Notice nt)
        {
            // Invoke blocks the calling worker until the UI thread has run this method, so workers
            // may call it directly.
            if (this.InvokeRequired) {
                this.Invoke(new Action<Notice>(ChangeNoticeViewStatus), nt);
                return;
            }
            // A notice without a row yet (Tag null) is skipped.
            if (nt == null || nt.Tag == null)
                return;
            ListViewItem lvi = (ListViewItem)nt.Tag;
            // Only the status column changes here. The progress column is written by
            // dm_DownloadBytes.
            lvi.Text = ConvertStatus(nt.Status);
        }

        /// <summary>
        /// 停止下载
        /// </summary>
        private void StopDownload()
        {
            // Abort raises ThreadAbortException in each live worker. The progress and
            // reply-failure handlers catch it and only write a debug line.
            for (int i = 0; i < threads.Length; i++) {
                // Slots that are null or hold a finished thread are passed over.
                if (threads[i] != null && threads[i].IsAlive) {
                    threads[i].Abort();
                    // Nulling the slot lets btnWarnOK start a fresh thread there next time.
                    threads[i] = null;
                }
            }

            // Only notices still waiting go back to UnDownload. A notice mid-download keeps its
            // status unless its stop event marks it StopDownload.
            foreach (Notice fi in notices) {
                if (fi.Status == DownloadStaus.WaitDownload) {
                    fi.Status = DownloadStaus.UnDownload;
                    ChangeNoticeViewStatus(fi);
                }
            }
        }

        /// <summary>
        /// 加载队列
        /// </summary>
        /// <param name="DownloadXMLPath"></param>
        /// <returns></returns>
        private List<Notice> LoadNotDownloadFileList(string DownloadXMLPath)
        {
            BLL.DownloadZipXML downloadXML = new BLL.DownloadZipXML(DownloadXMLPath);
            return downloadXML.GetNotices();
        }

        /// <summary>
        /// 保存下载清单
        /// </summary>
        /// <param name="DownloadXMLPath"></param>
        private void SavePackageInfo(string DownloadXMLPath)
        {
            BLL.DownloadZipXML dpw = new BLL.DownloadZipXML(DownloadXMLPath);
            dpw.SaveNotices(notices);
        }
        /// <summary>
        /// 删除一个具体的内容
        /// </summary>
        /// <param name="servername"></param>
        private void DelFromPackageInfo(string servername)
        {
            BLL.DownloadZipXML dpw = new BLL.DownloadZipXML(DownloadXMLPath);
            dpw.DelNotice(servername);
        }

        /// <summary>
        /// 获取通知书数量
        /// </summary>
        /// <returns></returns>
        private string GetTZSCount()
        {
            // Counts the rows, not the queue. Straight after RefreshInfo the two are equal.
            return lveDownloadFileList.Items.Count.ToString();
        }




        /// <summary>
        /// 获取可下载的文件清单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFetchFileList_Click(object sender, EventArgs e)
        {

            // The certificate check comes first. Without a common name there is no user to fetch
            // for.
            if (this.cur_commandname == "") {
                this.tsslStatus.Text = "没有选择证书,请选择证书！";
                return;
            }
            if (sign == null) return;
            //检查是否修改证书密码
            string signStr = sign.SignString("gwssi");
            if (string.IsNullOrEmpty(signStr)) {
                this.tsslStatus.Text = "请输入密码";
                return;
            } else
                this.tsslStatus.Text = "";

            string fileList = getfileNamelist(this.cur_commandname);
            if (fileList == "") {
                this.tsslStatus.Text = "网络故障，无法获取数据，请核查!!!";
                return;
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(fileList);

            // "//File" matches File elements at any depth in the response.
            XmlNodeList xmlNodes = xmlDoc.SelectNodes("//File");
            // Each fetch replaces the queue rather than merging into it. Rows from an earlier
            // fetch are dropped, whatever their status.
            notices.Clear();
            this.lveDownloadFileList.Items.Clear();
            foreach (XmlNode xmlNode in xmlNodes) {
                // 获取数据文件名称
                string fawenbmc = HttpUtility.UriDecode(Common.GetSingleNodeText(xmlNode, "FAWENBMC"));

                //如果获取不到数据文件名称将会跳过循环 
                if (string.IsNullOrEmpty(fawenbmc))
                    continue;

                // 数据文件名称必须是单一文件名，不能包含路径
                if (!IsPlainFileName(fawenbmc))
                    continue;

                // 检查内容，确认是否已经在队列之中
                bool unexists = true;
                // The incoming name is trimmed for this comparison only.
                foreach (Notice f1 in notices) {
                    // A file name already seen in this response is skipped, so only its first
                    // entry is kept.
                    if (f1.FaWenBMC == fawenbmc.Trim()) {
                        unexists = false;
                        break;
                    }
                }
                // 文件已经存在则跳过循环
                if (!unexists) {
                    continue;
                }

                // 实例化起始状态为未下载的Notic
                Notice n = new Notice(fawenbmc);
                // The title and notice name are URI-decoded like the file name. The application
                // number is taken as it stands.
                n.FaMingMC = HttpUtility.UriDecode(Common.GetSingleNodeText(xmlNode, "FAMINGMC"));
                n.ShenQingH = Common.GetSingleNodeText(xmlNode, "SHENQINGH");
                n.TongZhiShuMC = HttpUtility.UriDecode(Common.GetSingleNodeText(xmlNode, "TONGZHISHUMC"));

                notices.Add(n);
            }
            // RefreshInfo creates the rows and sets the Tag links in both directions. It also
            // enables the start button when at least one notice was kept.
            RefreshInfo();
            this.tsslStatus.Text = "通知书数量:" + GetTZSCount();
        }

        /// <summary>
        /// 下载全部通知书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartDownload_Click(object sender, EventArgs e)
        {
            // Only shows the confirmation panel. Downloading begins in btnWarnOK_Click.
            panelWarn.Visible = true;
            label1.Text = "下载列表中的文件是重要的法律文件，应当由电子申请用户本人阅读。您是否确定要下载并阅读？";
        }


        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDownloadWindow_Load(object sender, EventArgs e)
        {
            // Filling the certificate combo selects an item, which raises SelectedIndexChanged and
            // sets cur_commandname before the user can click anything.
            init_cbox_cert();
            // A failure to create the download folder is logged and rethrown, which ends the load.
            if (!Directory.Exists(DownloadPath)) {
                try {
                    Directory.CreateDirectory(DownloadPath);
                } catch (Exception ex) {
                    LogHelper.UIError("操作失败-----------", ex);
                    throw ex;
                }
            }

            // Sized from the ThreadNumber setting. If that setting is 0, no worker ever starts.
            threads = new Thread[threadNumber];
            // With the queue still empty, this leaves the start button disabled.
            RefreshInfo();
            // Applied at the end of loading, before any fetch can be made.
            CommonHelper.UseProxySetting();
        }

        /// <summary>
        /// After an unzip, imports the unpacked notice and reports the outcome through
        /// e.UnZipSuccess.
        /// </summary>
        private void dm_UnZipEvent(object sender, Utility.Controls.UnZipFileInfoEvent e)
        {
            // Raised on the worker thread, like the other download events: run on the UI thread.
            if (this.InvokeRequired) {
                this.Invoke(new Utility.DownloadManager.UnZipEventHandler(dm_UnZipEvent), sender, e);
                return;
            }
            Utility.DownloadManager dm = (Utility.DownloadManager)sender;
            // A nonzero ErrCode is shown in a message box, but the import below still runs.
            if (dm.ErrCode != 0) {
                this.tsslStatus.Text = dm.ErrorDesc;

                MessageBox.Show(dm.ErrorDesc);
            }
            //处理通知书数据库
            //1.1 材料文件解压并且保存， 向数据库保存通知书数据
            string tongzhiId = e.TongzhiId;
            string unZipPath = e.UnZipPath;
            // Anything other than "SUCCESS" is an error message. It is shown, and UnZipSuccess =
            // false tells the download manager the import failed.
            string exe_yn = CommonHelper.HandleTongZhiShu(tongzhiId, unZipPath, 0);
            // For example, a result of "SUCCESS" may flag the tree refresh. Any other text, such
            // as an error message, is written to the status bar.
            if (exe_yn != "SUCCESS") {
                this.tsslStatus.Text = exe_yn;
                e.UnZipSuccess = false;
            } else {
                // The tree refresh is flagged only after a successful import, and only for a
                // frmMain owner.
                if (this.Tag == null) return;
                if (this.Tag.GetType() != typeof(TALSALIA.COMMON.frmMain)) return;
                TALSALIA.COMMON.frmMain f = this.Tag as TALSALIA.COMMON.frmMain;
                f.NeedRefreshTreeList = true;

            }
        }

        /// <summary>
        /// 下载停止事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dm_DownloadStop(object sender, EventArgs e)
        {
            // Raised on a worker. Invoke moves the work to the UI thread.
            try {
                if (this.InvokeRequired) {
                    this.Invoke(new EventHandler(dm_DownloadStop), sender, e);
                    return;
                }
                Utility.DownloadManager dm_file = (Utility.DownloadManager)sender;

                // The manager is stopped and disposed before the notice is marked StopDownload.
                dm_file.Stop();
                dm_file.Dispose();

                // Tag is still read after Dispose. Whatever the manager's Dispose does, the Tag
                // must remain readable here.
                Notice currentLog = (Notice)dm_file.Tag;
                currentLog.Status = DownloadStaus.StopDownload;
                ChangeNoticeViewStatus(currentLog);
            } catch (Exception ex) {
                LogHelper.UIError("操作失败-----------", ex);
                this.tsslStatus.Text = ex.Message;
            }
        }

        /// <summary>
        /// 下载进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dm_DownloadBytes(object sender, EventArgs e)
        {
            // Called on every progress report, marshalled to the UI thread.
            try {
                if (this.InvokeRequired) {
                    this.Invoke(new EventHandler(dm_DownloadBytes), sender, e);
                    return;
                }
                Utility.DownloadManager dm_file = (Utility.DownloadManager)sender;
                string process = dm_file.Progress;                       // 获得进度值

                Notice currentLog = (Notice)dm_file.Tag;        // 获得关联信息
                // Progress arrives as text and must parse as a float. A parse failure lands in the
                // general catch and is shown in the status bar.
                currentLog.Process = Convert.ToSingle(process);

                ListViewItem log = (ListViewItem)currentLog.Tag;
                // Sub-item 4 is the progress column, matching ProgressColumIndex = 4. The order of
                // sub-items in RefreshInfo must stay as it is.
                log.SubItems[4].Text = process;

                // Runs on the UI thread after Invoke, so this short sleep pauses the UI thread
                // between progress updates.
                Thread.Sleep(1);
                // Pumps the message queue so the list repaints while bytes arrive.
                Application.DoEvents();
            } catch (ThreadAbortException ex) {
                System.Diagnostics.Debug.WriteLine("停止下载----------" + ex.ToString());
            } catch (Exception ex) {
                LogHelper.UIError("操作失败-----------", ex);
                this.tsslStatus.Text = ex.Message;
            }
        }

        /// <summary>
        /// 下完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dm_DownloadComplete(object sender, EventArgs e)
        {
            // Raised on a worker once the download ends, whether or not it succeeded.
            try {
                if (this.InvokeRequired) {
                    this.Invoke(new EventHandler(dm_DownloadComplete), sender, e);
                    return;
                }
                Utility.DownloadManager dm_file = (Utility.DownloadManager)sender;
                Notice currentLog = (Notice)dm_file.Tag;

                // 如果下载错误的情况
                if (dm_file.ErrCode != 0) {
                    // A failed notice stays in the queue as DownloadError, so selecting it again
                    // in btnWarnOK queues it once more.
                    currentLog.Status = DownloadStaus.DownloadError;

                    ChangeNoticeViewStatus(currentLog);

                    this.tsslStatus.Text = dm_file.ErrorDesc;
                    return;
                }

                currentLog.Status = DownloadStaus.DownloadComplete;

                // The notice leaves the queue, but its row stays on screen until the next
                // RefreshInfo.
                ChangeNoticeViewStatus(currentLog);
                // 移除已经下载完成的内容
                bool bAllClose = true;
                bool bAllComplete = true;
                // The same lock the workers hold while they scan for waiting notices.
                lock (notices) {
                    notices.Remove(currentLog);

                    //是否都关闭了
                    foreach (Notice nt in notices) {
                        // Example: remaining notices [Downloading, DownloadError] make bAllClose
                        // false, so the stop button stays enabled.
                        if (nt.Status == DownloadStaus.WaitDownload || nt.Status == DownloadStaus.Downloading) {
                            bAllClose = false;
                            break;
                        }
                    }

                    //是否都完成
                    // Completed notices are removed just above, so an empty queue also counts as all
                    // complete and disables the start button.
                    foreach (Notice nt in notices) {
                        if (nt.Status != DownloadStaus.DownloadComplete) {
                            bAllComplete = false;
                            break;
                        }
                    }
                }
                // Example: remaining notices [DownloadError] give bAllClose true, which disables
                // stop, and bAllComplete false, which leaves start enabled.
                if (bAllClose)
                    btnStopDownload.Enabled = false;
                if (bAllComplete)
                    btnStartDownload.Enabled = false;
                // Repaints the list so status changes made through the Tag links show.
                this.lveDownloadFileList.Refresh();
            } catch (Exception ex) {
                LogHelper.UIError("操作失败-----------", ex);
                this.tsslStatus.Text = ex.Message;
            }
        }

        /// <summary>
        /// 停止下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStopDownload_Click(object sender, EventArgs e)
        {
            // Aborts the live workers and resets waiting notices. The list itself stays as it is.
            StopDownload();
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDownloadWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the workers before the form closes. The close is never cancelled here.
            StopDownload();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which runs StopDownload.
            this.Close();
        }

        /// <summary>
        /// 初始化证书下拉选框内容
        /// </summary>
        private void init_cbox_cert() {
            // With no certificates, the combo stays empty and cur_commandname stays "". The fetch
            // button then refuses to run.
            if (sign.GetCertsCount() <= 0) {
                return;
            }
            // The combo lists the names in the signer's own order. SelectedIndex is later passed
            // to SetCurrentCert as an index into that same order.
            string[] curs = sign.GetCommandNameList();
            cbox_sign.Items.AddRange(curs);
            // An empty default-certificate setting selects the first certificate. Otherwise the
            // entry whose name equals the setting is selected.
            if (cbox_sign.Items.Count > 0 && (TALSALIA.Properties.Settings.Default.defaultCert == null || TALSALIA.Properties.Settings.Default.defaultCert == "")) {
                cbox_sign.SelectedIndex = 0;
            } else {
                // Example: names [A, B, C] with setting "B": the loop selects A first, then B, and
                // stops. With setting "Z", A stays selected.
                foreach (string s in curs) {
                    if (s == TALSALIA.Properties.Settings.Default.defaultCert) {
                        cbox_sign.SelectedItem = s;
                        break;
                    }
                    cbox_sign.SelectedIndex = 0;
                }
            }


        }

        /// <summary>
        /// Makes the chosen certificate current in the signer and shows its details.
        /// </summary>
        private void cbox_sign_SelectedIndexChanged(object sender, EventArgs e) {
            // Clearing the selection also clears the user name, which blocks fetching.
            if (cbox_sign.SelectedIndex < 0) {
                cur_commandname = "";
                this.tsslStatus.Text="请选择证书！";
                return;
            }
            // SetCurrentCert takes the combo index, so the combo order must match the signer's
            // certificate order.
            if (sign.SetCurrentCert(cbox_sign.SelectedIndex) == false) {
                this.tsslStatus.Text = "选择的证书无效！";
                return;
            }
            Dictionary<string, string> dic = sign.GetCurCertInfo();
            if (dic == null) {
                this.tsslStatus.Text = "选择的证书无效！";
                return;
            }
            // The dictionary is read by key for six entries, so all of them must be present. The
            // details list is rebuilt from scratch on each selection.
            list_cert.Items.Clear();
            list_cert.BeginUpdate();
            ListViewItem l = new ListViewItem();
            l.Text = "证书主题中的CN项";
            l.SubItems.Add(dic["CommonName"]);
            list_cert.Items.Add(l);
            // The common name becomes the user name for the list request and the USERID for each
            // download.
            cur_commandname = dic["CommonName"];

            l = new ListViewItem();
            l.Text = "证书主题";
            l.SubItems.Add(dic["Subject"]);
            list_cert.Items.Add(l);

            l = new ListViewItem();
            l.Text = "证书颁发者信息";
            l.SubItems.Add(dic["Issuer"]);
            list_cert.Items.Add(l);

            l = new ListViewItem();
            l.Text = "证书序列号";
            l.SubItems.Add(dic["SerialNumber"]);
            list_cert.Items.Add(l);

            l = new ListViewItem();
            l.Text = "证书有效期起始日期";
            l.SubItems.Add(dic["ValidFrom"]);
            list_cert.Items.Add(l);

            l = new ListViewItem();
            l.Text = "证书有效期终止日期";
            l.SubItems.Add(dic["ValidTo"]);
            list_cert.Items.Add(l);

           
            list_cert.EndUpdate();
        }

        private void button1_Click(object sender, EventArgs e) {
            string tongzhiId = "2010122700092872YJJS";
            string s = Application.StartupPath + "\\cases\\notices\\" + tongzhiId + "\\";
            CommonHelper.HandleTongZhiShu(tongzhiId, s, 0);
        }

        /// <summary>
        /// Hides the warning panel, queues the selected rows, and starts workers.
        /// </summary>
        private void btnWarnOK_Click(object sender, EventArgs e) {
            panelWarn.Visible = false;
            this.tsslStatus.Text = "";
            // With no signer, the panel closes and nothing is queued.
            if (sign == null) return;
            // 下载选中的文件
            int fileCount = lveDownloadFileList.SelectedItems.Count;
            // With no rows selected, the panel closes and nothing starts.
            if (fileCount <= 0)
                return;
            Notice ntice;
            foreach (ListViewItem lvi in lveDownloadFileList.SelectedItems) {
                 // Notices already complete or downloading keep their status. Every other status,
                 // including error, stopped and reply failure, is queued again as WaitDownload.
                 ntice = (Notice)lvi.Tag;
                //下载成功和下载的不必添加
                if (ntice.Status != DownloadStaus.DownloadComplete && ntice.Status != DownloadStaus.Downloading) ntice.Status = DownloadStaus.WaitDownload;
                // Only the status column is updated here. Queue order is unchanged, and workers
                // take waiting notices in queue order.
                lvi.Text = ConvertStatus(ntice.Status);
            }


            // 获得线程数
            int tn = this.threadNumber >= fileCount ? fileCount : threadNumber;

            // 启动线程
            for (int i = 0; i < tn; i++) {
                // Workers started = min(threadNumber, selected rows). With 3 threads and 5 rows
                // selected, 3 workers share the 5 notices; with 2 rows, only 2 start. A slot is
                // reused only when it is empty or its thread has ended.
                if (threads[i] == null || !threads[i].IsAlive) {
                    // Each new thread enters DownloadNotice, which claims waiting notices until
                    // none remain.
                    threads[i] = new Thread(new ThreadStart(DownloadNotice));
                    threads[i].Start();
                }
            }
            // Enabled even when every slot already held a live worker and no new thread started.
            btnStopDownload.Enabled = true;
        }

        /// <summary>
        /// Hides the panel and leaves the queue and every status unchanged.
        /// </summary>
        private void btnWarnCancel_Click(object sender, EventArgs e) {
            panelWarn.Visible = false;
        }

        /// <summary>
        /// Rejects blank names, "." and "..". Path separators are among the invalid file-name
        /// characters, so a name that passes is a single file name. That name is joined into
        /// DownloadPath and into the unzip folder.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            // Example: " .. " trims to ".." and is rejected. "a\b.zip" passes this check but fails
            // the character check below.
            string trimmed = name.Trim();
            if (trimmed.Length == 0 || trimmed == "." || trimmed == "..")
                return false;
            // The character check runs on the untrimmed name. Spaces are valid, so " abc.zip"
            // passes with its leading space kept.
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Reads the SetupMode value under the LOCAL_MACHINE hive. getfileNamelist maps it to a
        /// fetchtype.
        /// </summary>
        private string GetRegisterInfo()
        {
            string registerinfo="";
            RegisterHelper Helper = new RegisterHelper("LOCAL_MACHINE");
            // The value is trimmed, and "null" is returned when the entry is missing.
            registerinfo = Helper.GetRegVal(@"gwssi\TALSALIA", "SetupMode", "null").Trim();//读注册表，
            return registerinfo;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container. The base class disposes the form and its controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout. ProgressColumIndex = 4 on the download list must match the sub-item
        /// index that dm_DownloadBytes writes. panelWarn is added to Controls first, so it sits on
        /// top of the other controls when shown. The start and stop buttons begin disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbDownloadFileList = new System.Windows.Forms.GroupBox();
            this.lveDownloadFileList = new Utility.Components.ListViewEx();
            this.chStatus = new System.Windows.Forms.ColumnHeader();
            this.chFaMingMC = new System.Windows.Forms.ColumnHeader();
            this.chShenQingH = new System.Windows.Forms.ColumnHeader();
            this.chTongZhiShuMC = new System.Windows.Forms.ColumnHeader();
            this.chProcess = new System.Windows.Forms.ColumnHeader();
            this.chFaWenBMC = new System.Windows.Forms.ColumnHeader();
            this.btnStartDownload = new System.Windows.Forms.Button();
            this.btnStopDownload = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnFetchFileList = new System.Windows.Forms.Button();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.gbCertificate = new System.Windows.Forms.GroupBox();
            this.list_cert = new System.Windows.Forms.ListView();
            this.cert_property_name = new System.Windows.Forms.ColumnHeader();
            this.cert_property_value = new System.Windows.Forms.ColumnHeader();
            this.lab_title_sign = new System.Windows.Forms.Label();
            this.cbox_sign = new System.Windows.Forms.ComboBox();
            this.txtTest = new System.Windows.Forms.TextBox();
            this.panelWarn = new System.Windows.Forms.Panel();
            this.btnWarnCancel = new System.Windows.Forms.Button();
            this.btnWarnOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbDownloadFileList.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.gbCertificate.SuspendLayout();
            this.panelWarn.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDownloadFileList
            // 
            this.gbDownloadFileList.Controls.Add(this.lveDownloadFileList);
            this.gbDownloadFileList.Location = new System.Drawing.Point(2, 147);
            this.gbDownloadFileList.Name = "gbDownloadFileList";
            this.gbDownloadFileList.Size = new System.Drawing.Size(727, 197);
            this.gbDownloadFileList.TabIndex = 4;
            this.gbDownloadFileList.TabStop = false;
            this.gbDownloadFileList.Text = "下载列表";
            // 
            // lveDownloadFileList
            // 
            this.lveDownloadFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chStatus,
            this.chFaMingMC,
            this.chShenQingH,
            this.chTongZhiShuMC,
            this.chProcess,
            this.chFaWenBMC});
            this.lveDownloadFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lveDownloadFileList.FullRowSelect = true;
            this.lveDownloadFileList.HideSelection = false;
            this.lveDownloadFileList.Location = new System.Drawing.Point(3, 17);
            this.lveDownloadFileList.Name = "lveDownloadFileList";
            this.lveDownloadFileList.ProgressColor = System.Drawing.SystemColors.ControlDark;
            this.lveDownloadFileList.ProgressColumIndex = 4;
            this.lveDownloadFileList.ProgressColumnText = "";
            this.lveDownloadFileList.ProgressTextColor = System.Drawing.Color.Black;
            this.lveDownloadFileList.Size = new System.Drawing.Size(721, 177);
            this.lveDownloadFileList.TabIndex = 0;
            this.lveDownloadFileList.TabStop = false;
            this.lveDownloadFileList.UseCompatibleStateImageBehavior = false;
            this.lveDownloadFileList.View = System.Windows.Forms.View.Details;
            // 
            // chStatus
            // 
            this.chStatus.Text = "状态";
            // 
            // chFaMingMC
            // 
            this.chFaMingMC.Text = "发明名称";
            this.chFaMingMC.Width = 110;
            // 
            // chShenQingH
            // 
            this.chShenQingH.Text = "申请号";
            this.chShenQingH.Width = 110;
            // 
            // chTongZhiShuMC
            // 
            this.chTongZhiShuMC.Text = "通知书名称";
            this.chTongZhiShuMC.Width = 110;
            // 
            // chProcess
            // 
            this.chProcess.Text = "进度";
            this.chProcess.Width = 145;
            // 
            // chFaWenBMC
            // 
            this.chFaWenBMC.Text = "文件名称";
            this.chFaWenBMC.Width = 130;
            // 
            // btnStartDownload
            // 
            this.btnStartDownload.Enabled = false;
            this.btnStartDownload.Location = new System.Drawing.Point(271, 356);
            this.btnStartDownload.Name = "btnStartDownload";
            this.btnStartDownload.Size = new System.Drawing.Size(82, 26);
            this.btnStartDownload.TabIndex = 2;
            this.btnStartDownload.Text = "开始下载";
            this.btnStartDownload.UseVisualStyleBackColor = true;
            this.btnStartDownload.Click += new System.EventHandler(this.btnStartDownload_Click);
            // 
            // btnStopDownload
            // 
            this.btnStopDownload.Enabled = false;
            this.btnStopDownload.Location = new System.Drawing.Point(399, 356);
            this.btnStopDownload.Name = "btnStopDownload";
            this.btnStopDownload.Size = new System.Drawing.Size(82, 26);
            this.btnStopDownload.TabIndex = 3;
            this.btnStopDownload.Text = "停止下载";
            this.btnStopDownload.UseVisualStyleBackColor = true;
            this.btnStopDownload.Click += new System.EventHandler(this.btnStopDownload_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(527, 356);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(82, 26);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "退 出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnFetchFileList
            // 
            this.btnFetchFileList.Location = new System.Drawing.Point(143, 356);
            this.btnFetchFileList.Name = "btnFetchFileList";
            this.btnFetchFileList.Size = new System.Drawing.Size(82, 26);
            this.btnFetchFileList.TabIndex = 1;
            this.btnFetchFileList.Text = "获取列表";
            this.btnFetchFileList.UseVisualStyleBackColor = true;
            this.btnFetchFileList.Click += new System.EventHandler(this.btnFetchFileList_Click);
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 396);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(752, 22);
            this.ssStatus.SizingGrip = false;
            this.ssStatus.TabIndex = 5;
            this.ssStatus.Text = "statusStrip1";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(737, 17);
            this.tsslStatus.Spring = true;
            this.tsslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(654, 356);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "test";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gbCertificate
            // 
            this.gbCertificate.Controls.Add(this.list_cert);
            this.gbCertificate.Controls.Add(this.lab_title_sign);
            this.gbCertificate.Controls.Add(this.cbox_sign);
            this.gbCertificate.Location = new System.Drawing.Point(2, 10);
            this.gbCertificate.Name = "gbCertificate";
            this.gbCertificate.Size = new System.Drawing.Size(727, 135);
            this.gbCertificate.TabIndex = 0;
            this.gbCertificate.TabStop = false;
            this.gbCertificate.Text = "数字证书信息";
            // 
            // list_cert
            // 
            this.list_cert.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cert_property_name,
            this.cert_property_value});
            this.list_cert.FullRowSelect = true;
            this.list_cert.HideSelection = false;
            this.list_cert.Location = new System.Drawing.Point(3, 42);
            this.list_cert.MultiSelect = false;
            this.list_cert.Name = "list_cert";
            this.list_cert.Size = new System.Drawing.Size(718, 89);
            this.list_cert.TabIndex = 0;
            this.list_cert.TabStop = false;
            this.list_cert.UseCompatibleStateImageBehavior = false;
            this.list_cert.View = System.Windows.Forms.View.Details;
            // 
            // cert_property_name
            // 
            this.cert_property_name.Text = "属性名称";
            this.cert_property_name.Width = 150;
            // 
            // cert_property_value
            // 
            this.cert_property_value.Text = "属性值";
            this.cert_property_value.Width = 500;
            // 
            // lab_title_sign
            // 
            this.lab_title_sign.AutoSize = true;
            this.lab_title_sign.Location = new System.Drawing.Point(3, 20);
            this.lab_title_sign.Name = "lab_title_sign";
            this.lab_title_sign.Size = new System.Drawing.Size(95, 12);
            this.lab_title_sign.TabIndex = 0;
            this.lab_title_sign.Text = "请选择签名证书:";
            // 
            // cbox_sign
            // 
            this.cbox_sign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_sign.FormattingEnabled = true;
            this.cbox_sign.Location = new System.Drawing.Point(104, 16);
            this.cbox_sign.Name = "cbox_sign";
            this.cbox_sign.Size = new System.Drawing.Size(238, 20);
            this.cbox_sign.TabIndex = 0;
            this.cbox_sign.SelectedIndexChanged += new System.EventHandler(this.cbox_sign_SelectedIndexChanged);
            // 
            // txtTest
            // 
            this.txtTest.Location = new System.Drawing.Point(515, 356);
            this.txtTest.Name = "txtTest";
            this.txtTest.Size = new System.Drawing.Size(133, 21);
            this.txtTest.TabIndex = 7;
            this.txtTest.Visible = false;
            // 
            // panelWarn
            // 
            this.panelWarn.Controls.Add(this.btnWarnCancel);
            this.panelWarn.Controls.Add(this.btnWarnOK);
            this.panelWarn.Controls.Add(this.label2);
            this.panelWarn.Controls.Add(this.label1);
            this.panelWarn.Location = new System.Drawing.Point(92, 108);
            this.panelWarn.Name = "panelWarn";
            this.panelWarn.Size = new System.Drawing.Size(569, 202);
            this.panelWarn.TabIndex = 8;
            this.panelWarn.Visible = false;
            // 
            // btnWarnCancel
            // 
            this.btnWarnCancel.Location = new System.Drawing.Point(442, 166);
            this.btnWarnCancel.Name = "btnWarnCancel";
            this.btnWarnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnWarnCancel.TabIndex = 1;
            this.btnWarnCancel.Text = "取消(&C)";
            this.btnWarnCancel.UseVisualStyleBackColor = true;
            this.btnWarnCancel.Click += new System.EventHandler(this.btnWarnCancel_Click);
            // 
            // btnWarnOK
            // 
            this.btnWarnOK.Location = new System.Drawing.Point(347, 166);
            this.btnWarnOK.Name = "btnWarnOK";
            this.btnWarnOK.Size = new System.Drawing.Size(75, 23);
            this.btnWarnOK.TabIndex = 0;
            this.btnWarnOK.Text = "确定(&Y)";
            this.btnWarnOK.UseVisualStyleBackColor = true;
            this.btnWarnOK.Click += new System.EventHandler(this.btnWarnOK_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(251, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "警告!";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(13, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // frmDownloadWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 418);
            this.Controls.Add(this.panelWarn);
            this.Controls.Add(this.txtTest);
            this.Controls.Add(this.gbCertificate);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnStopDownload);
            this.Controls.Add(this.btnFetchFileList);
            this.Controls.Add(this.btnStartDownload);
            this.Controls.Add(this.gbDownloadFileList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmDownloadWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接收";
            this.Load += new System.EventHandler(this.frmDownloadWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDownloadWindow_FormClosing);
            this.gbDownloadFileList.ResumeLayout(false);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.gbCertificate.ResumeLayout(false);
            this.gbCertificate.PerformLayout();
            this.panelWarn.ResumeLayout(false);
            this.panelWarn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Download list whose Progress* settings in InitializeComponent point at the progress
        /// column. Every row's Tag holds its Notice.
        /// </summary>
        private Utility.Components.ListViewEx lveDownloadFileList;
        private System.Windows.Forms.GroupBox gbDownloadFileList;
        private System.Windows.Forms.Button btnStartDownload;
        private System.Windows.Forms.Button btnStopDownload;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnFetchFileList;
        private System.Windows.Forms.ColumnHeader chStatus;
        private System.Windows.Forms.ColumnHeader chFaMingMC;
        private System.Windows.Forms.ColumnHeader chProcess;
        private System.Windows.Forms.StatusStrip ssStatus;
        /// <summary>
        /// One status line that every handler overwrites, so only the latest message shows.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox gbCertificate;
        private System.Windows.Forms.Label lab_title_sign;
        /// <summary>
        /// Drop-down list of certificate common names. Its index order is the signer's certificate
        /// order.
        /// </summary>
        private System.Windows.Forms.ComboBox cbox_sign;
        private System.Windows.Forms.ListView list_cert;
        private System.Windows.Forms.ColumnHeader cert_property_name;
        private System.Windows.Forms.ColumnHeader cert_property_value;
        private System.Windows.Forms.ColumnHeader chShenQingH;
        private System.Windows.Forms.ColumnHeader chTongZhiShuMC;
        private System.Windows.Forms.TextBox txtTest;
        private System.Windows.Forms.ColumnHeader chFaWenBMC;
        /// <summary>
        /// Confirmation overlay shown by the start button and hidden by its OK and Cancel buttons.
        /// </summary>
        private System.Windows.Forms.Panel panelWarn;
        private System.Windows.Forms.Button btnWarnCancel;
        private System.Windows.Forms.Button btnWarnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
