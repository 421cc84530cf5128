/*
 * Sends a packet to the filing server in 64 KB POSTs on a background thread, and marshals each
 * event back through the synchronization context captured at construction. The bytes the server
 * has accepted are kept per file name in a static table shared by every instance, so a new
 * instance with Append set resumes where an interrupted or timed-out one stopped. The loop
 * continues while the server answers 0000. Any other answer, including the final one, ends the
 * upload and clears the resume point. The static request helpers are also used by DownloadManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Utility
{
    /// <summary>
    /// 向申报服务器上传案卷包, 可续传。
    /// 文件分块以 POST Url?fileName=包名&amp;offset=起始字节&amp;fileSize=总长&amp;CN=签名证书名 发出(请求体为该块),
    /// 服务器每块回 "代码:说明": 0000 为已收下、继续; 收齐后 0001 为接收, 其他代码为拒收。
    /// 上传在后台线程进行, 事件在创建本对象的线程(界面线程)上触发。
    /// </summary>
    public class UploadManager : IDisposable
    {
        private const int BlockSize = 64 * 1024;
        private const int TimeOut = 30000;

        /// <summary>
        /// 各文件已被服务器收下的字节数, 中断或超时后的下一次上传由此续传
        /// </summary>
        private static readonly Dictionary<string, long> sentBytes = new Dictionary<string, long>();

        /// <summary>
        /// Captured on the constructing thread; without a context, as in a console host, events run
        /// on the upload thread.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private volatile bool stopped;
        private HttpWebRequest request;

        /// <summary>一块数据已被服务器收下(Offset 为已收下的字节数)</summary>
        public event EventHandler DataWrite;
        /// <summary>服务器给出结果(errorCode, errorDescription)</summary>
        public event EventHandler ResponseData;
        /// <summary>请求超时, 已收下的部分保留以便续传</summary>
        public event EventHandler RequestTimeOut;

        public bool UseHttps { get; set; }
        /// <summary>https 时客户端证书的颁发者CN</summary>
        public string SelCN { get; set; }
        public string Url { get; set; }
        public string FileName { get; set; }
        /// <summary>签名证书名</summary>
        public string Qianm_CN { get; set; }
        /// <summary>为 true 时从 Offset 续传, 否则从头上传</summary>
        public bool Append { get; set; }
        public long FileSize { get; private set; }
        public string errorCode { get; private set; }
        public string errorDescription { get; private set; }

        /// <summary>
        /// 该文件已被服务器收下的字节数
        /// </summary>
        public long Offset
        {
            get
            {
                long n;
                lock (sentBytes)
                    return FileName != null && sentBytes.TryGetValue(FileName, out n) ? n : 0;
            }
        }

        /// <summary>
        /// 向服务器取案卷包名: GET url?fileName=原包名
        /// </summary>
        /// <param name="url">取名地址</param>
        /// <param name="fileName">空串取新名; 重发时为原包名(带.zip)</param>
        /// <returns>服务器给出的名称, 连接失败为空串</returns>
        public string getFileName(string url, string fileName)
        {
            try
            {
                // The name is trimmed, so trailing whitespace or line breaks from the server do
                // not reach the caller; any failure gives an empty string.
                return ReadText(CreateRequest(url + "?fileName=" + System.Web.HttpUtility.UrlEncode(fileName), UseHttps, SelCN)).Trim();
            }
            catch (Exception ex)
            {
                LogHelper.NormError("取文件名失败-----------", ex);
                return "";
            }
        }

        /// <summary>
        /// 开始上传(后台线程)
        /// </summary>
        public void UpLoad()
        {
            stopped = false;
            // Each call starts a new thread; background threads do not keep the process alive on
            // exit.
            Thread thread = new Thread(Send);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 停止上传; 已收下的部分保留, 之后不再触发事件
        /// </summary>
        public void Stop()
        {
            stopped = true;
            HttpWebRequest r = request;
            if (r != null)
                r.Abort();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Send()
        {
            try
            {
                using (FileStream input = File.OpenRead(FileName))
                {
                    FileSize = input.Length;
                    // Without Append the upload starts at byte 0 even if a resume point exists,
                    // and that point is overwritten as blocks succeed.
                    long offset = Append ? Offset : 0;
                    byte[] block = new byte[BlockSize];
                    while (!stopped)
                    {
                        // Seeking on every pass keeps the read in step with offset.
                        input.Position = offset;
                        // Example: a 150000-byte file is sent as 65536 bytes at 0, 65536 bytes at
                        // 65536 and 18928 bytes at 131072; if the server still answers 0000, the
                        // next pass reads 0 bytes and posts an empty body at offset 150000.
                        int size = input.Read(block, 0, block.Length);
                        string answer = Post(Url + "?fileName=" + System.Web.HttpUtility.UrlEncode(Path.GetFileName(FileName))
                            + "&offset=" + offset + "&fileSize=" + FileSize + "&CN=" + System.Web.HttpUtility.UrlEncode(Qianm_CN), block, size);
                        // Stop aborts the POST, which usually lands in the catch; this check
                        // covers a stop that arrives just after the answer.
                        if (stopped)
                            return;
                        int pos = answer.IndexOf(':');
                        // "0002:bad sign" gives code 0002 and description "bad sign"; an answer
                        // without a colon is all code, trimmed, with an empty description.
                        string code = pos < 0 ? answer.Trim() : answer.Substring(0, pos);
                        offset += size;
                        lock (sentBytes)
                            sentBytes[FileName] = offset;
                        Raise(DataWrite);
                        if (code != "0000")
                        {
                            lock (sentBytes)
                                sentBytes.Remove(FileName);
                            errorCode = code;
                            errorDescription = pos < 0 ? "" : answer.Substring(pos + 1).Trim();
                            Raise(ResponseData);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (stopped)
                    return;
                // A timeout keeps the resume point, so a retry with Append continues from the last
                // accepted block.
                if (ex is WebException && ((WebException)ex).Status == WebExceptionStatus.Timeout)
                {
                    Raise(RequestTimeOut);
                    return;
                }
                LogHelper.NormError("上传失败-----------", ex);
                // Any other failure is reported through ResponseData with code -1 and the
                // exception message.
                errorCode = "-1";
                errorDescription = ex.Message;
                Raise(ResponseData);
            }
        }

        private string Post(string url, byte[] data, int size)
        {
            HttpWebRequest r = CreateRequest(url, UseHttps, SelCN);
            // Stored so that Stop on another thread can abort the request in flight.
            request = r;
            return PostText(r, "application/octet-stream", data, size);
        }

        private void Raise(EventHandler handler)
        {
            // Once stopped, no event is raised, even one already on its way.
            if (handler == null || stopped)
                return;
            if (context != null)
                context.Send(delegate { handler(this, EventArgs.Empty); }, null);
            else
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// 到申报服务器的请求; https 时带上当前用户证书库中颁发者CN为 selCN 的证书
        /// </summary>
        internal static HttpWebRequest CreateRequest(string url, bool useHttps, string selCN)
        {
            HttpWebRequest r = (HttpWebRequest)WebRequest.Create(url);
            // Allows 30 seconds for the whole request and 30 seconds for each read or write on the
            // stream.
            r.Timeout = TimeOut;
            r.ReadWriteTimeout = TimeOut;
            if (useHttps)
            {
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 cert in store.Certificates)
                    if (cert.GetNameInfo(X509NameType.SimpleName, true) == selCN)
                        r.ClientCertificates.Add(cert);
                store.Close();
            }
            return r;
        }

        /// <summary>
        /// POST 前 size 个字节, 返回应答的正文
        /// </summary>
        internal static string PostText(HttpWebRequest r, string contentType, byte[] data, int size)
        {
            r.Method = "POST";
            r.ContentType = contentType;
            // ContentLength must equal the bytes written; size 0 sends an empty body.
            r.ContentLength = size;
            using (Stream body = r.GetRequestStream())
                body.Write(data, 0, size);
            return ReadText(r);
        }

        /// <summary>
        /// 应答的正文(UTF-8)
        /// </summary>
        internal static string ReadText(WebRequest r)
        {
            using (WebResponse response = r.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
