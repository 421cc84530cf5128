/*
 * Fetches one packet from the filing server, acknowledges it and unpacks it, all synchronously on
 * the caller's thread, and signals each stage through events. A run goes: download,
 * DownloadComplete, signing through FileSignEvent, a form POST to the success address, unzip, then
 * UnZipEvent. A failed acknowledgement ends the run before unzipping. Stop may be called from
 * another thread: it sets a volatile flag and aborts the shared in-flight request, and both the
 * copy loop and the catch blocks check that flag. Requests are built and responses read with
 * UploadManager's helpers, so timeouts and client certificates behave the same in both directions.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using Utility.Controls;

namespace Utility
{
    /// <summary>
    /// 从申报服务器下载通知书(回执)包。DownloadThread 在调用线程上依次:
    /// GET FileListURL(download.down?fileName=包名) 存为 FileName, 逐块触发 DownloadBytes, 然后 DownloadComplete;
    /// 触发 FileSignEvent 取得用户对所下载文件的签名, 以 POST FileSuccessURL(userid, fileName, sign) 回馈服务器,
    /// 服务器回 "0001:..." 为收到, 否则触发 ReplyFailure 并结束;
    /// 最后解压到 UnZipPath, 触发 UnZipEvent(通知书编号即不带扩展名的包名) 交调用者入库。
    /// </summary>
    public class DownloadManager : IDisposable
    {
        public delegate void SignFileEventHandler(object sender, SignFileEvent e);
        public delegate void UnZipEventHandler(object sender, UnZipFileInfoEvent e);

        public event EventHandler DownloadComplete;
        public event EventHandler DownloadBytes;
        public event EventHandler DownloadStop;
        public event EventHandler ReplyFailure;
        public event SignFileEventHandler FileSignEvent;
        public event UnZipEventHandler UnZipEvent;

        /// <summary>
        /// Written by Stop on another thread and read inside the copy loop, hence volatile.
        /// </summary>
        private volatile bool stopped;
        /// <summary>
        /// Set by Download so that Stop can abort the open connection; it is never cleared
        /// afterwards.
        /// </summary>
        private HttpWebRequest request;

        public DownloadManager()
        {
            Progress = "0";
            ErrorDesc = "";
        }

        /// <summary>下载地址(或取清单的地址)</summary>
        public string FileListURL { get; set; }
        /// <summary>下载文件的保存路径</summary>
        public string FileName { get; set; }
        /// <summary>解压目录</summary>
        public string UnZipPath { get; set; }
        /// <summary>回馈地址</summary>
        public string FileSuccessURL { get; set; }
        /// <summary>用户(证书CN)</summary>
        public string USERID { get; set; }
        public bool UseHttps { get; set; }
        /// <summary>https 时客户端证书的颁发者CN</summary>
        public string SelCN { get; set; }
        public object Tag { get; set; }
        /// <summary>已下载的百分比(文本)</summary>
        public string Progress { get; private set; }
        /// <summary>0 成功, -1 下载失败, -2 解压失败, -3 解压后的处理失败</summary>
        public int ErrCode { get; private set; }
        public string ErrorDesc { get; private set; }

        /// <summary>
        /// 取服务器上的清单(GET FileListURL)
        /// </summary>
        /// <returns>清单XML, 连接失败为空串</returns>
        public string GetFileNameList()
        {
            try
            {
                return UploadManager.ReadText(UploadManager.CreateRequest(FileListURL, UseHttps, SelCN));
            }
            catch (Exception ex)
            {
                LogHelper.NormError("获取清单失败-----------", ex);
                // An empty string means the list could not be fetched; the error is only logged.
                return "";
            }
        }

        /// <summary>
        /// 下载、回馈、解压一个包(在调用线程上进行)
        /// </summary>
        public void DownloadThread()
        {
            stopped = false;
            ErrCode = 0;
            ErrorDesc = "";
            // The packet name is the fileName query value of the download address; it is used in
            // error texts, in the acknowledgement and as the notice number.
            string serverName = System.Web.HttpUtility.ParseQueryString(new Uri(FileListURL).Query)["fileName"];
            try
            {
                Download();
            }
            catch (ThreadAbortException)
            {
                Raise(DownloadStop);
                return;
            }
            catch (Exception ex)
            {
                // An abort from Stop surfaces here as an exception; when stopped is set, control
                // falls through to the DownloadStop branch instead of reporting a failure.
                if (!stopped)
                {
                    LogHelper.NormError("下载失败-----------", ex);
                    ErrCode = -1;
                    ErrorDesc = "下载" + serverName + "失败:" + ex.Message;
                    // A failed download still raises DownloadComplete, so handlers must check
                    // ErrCode, which is -1 here.
                    Raise(DownloadComplete);
                    return;
                }
            }
            if (stopped)
            {
                Raise(DownloadStop);
                return;
            }
            Raise(DownloadComplete);

            SignFileEvent sign = new SignFileEvent(FileName);
            if (FileSignEvent != null)
                FileSignEvent(this, sign);
            // Whatever SignString holds after the handlers ran is sent; on rejection ErrCode stays
            // 0, and only ReplyFailure tells the caller.
            if (!Reply(serverName, sign.SignString))
            {
                Raise(ReplyFailure);
                return;
            }

            ZipClass zc = new ZipClass();
            if (!zc.UnZip(FileName, UnZipPath))
            {
                ErrCode = -2;
                ErrorDesc = "解压" + serverName + "出错!";
            }
            // Dispose here only detaches the ZipClass event handlers.
            zc.Dispose();
            // Raised even after an unzip failure, when ErrCode is already -2.
            UnZipFileInfoEvent unzip = new UnZipFileInfoEvent(Path.GetFileNameWithoutExtension(serverName), UnZipPath);
            if (UnZipEvent != null)
                UnZipEvent(this, unzip);
            // -2 takes precedence, because -3 is set only when nothing failed earlier.
            if (!unzip.UnZipSuccess && ErrCode == 0)
            {
                ErrCode = -3;
                ErrorDesc = "处理" + serverName + "失败!";
            }
        }

        /// <summary>
        /// 停止下载; 下载中的 DownloadThread 触发 DownloadStop 后返回
        /// </summary>
        public void Stop()
        {
            stopped = true;
            // Read once so that the null check and Abort act on the same request.
            HttpWebRequest r = request;
            if (r != null)
                r.Abort();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Download()
        {
            request = UploadManager.CreateRequest(FileListURL, UseHttps, SelCN);
            using (WebResponse response = request.GetResponse())
            using (Stream input = response.GetResponseStream())
            {
                // Creates the target's folder first, so FileName may point into a folder that does
                // not exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
                using (FileStream output = File.Create(FileName))
                {
                    // ContentLength is -1 when the server sends no length, and Progress then stays
                    // "0.0".
                    long total = response.ContentLength, done = 0;
                    byte[] data = new byte[8192];
                    int size;
                    while (!stopped && (size = input.Read(data, 0, data.Length)) > 0)
                    {
                        output.Write(data, 0, size);
                        done += size;
                        // Example: 8192 of 200000 bytes is 4.096 percent, shown as "4.1".
                        Progress = (total > 0 ? done * 100f / total : 0f).ToString("0.0");
                        Raise(DownloadBytes);
                    }
                }
            }
        }

        /// <summary>
        /// 回馈服务器已收到该包: POST userid, fileName, sign
        /// </summary>
        private bool Reply(string serverName, string signString)
        {
            try
            {
                byte[] body = System.Text.Encoding.UTF8.GetBytes("userid=" + System.Web.HttpUtility.UrlEncode(USERID)
                    + "&fileName=" + System.Web.HttpUtility.UrlEncode(serverName) + "&sign=" + System.Web.HttpUtility.UrlEncode(signString));
                // Any reply starting with 0001 counts as received; other replies and any exception
                // return false.
                return UploadManager.PostText(UploadManager.CreateRequest(FileSuccessURL, UseHttps, SelCN),
                    "application/x-www-form-urlencoded", body, body.Length).StartsWith("0001");
            }
            catch (Exception ex)
            {
                LogHelper.NormError("回馈失败-----------", ex);
                return false;
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
