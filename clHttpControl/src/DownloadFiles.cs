/*
 * Downloads every package in a component list over HTTP into Common.strAppPathDownload, with one
 * subfolder per component VERSION, so UpdateSystem can later unzip and apply them. DownloadFile
 * gets its list from DetailXml using Common.UpdatePart, while DownloadFileAgain takes the caller's
 * list; both run the same per-file loop. Each request goes to Common.strUrl with type=pack and the
 * component ID, optionally through the HTTP proxy set in autoUpdate.config. A failed file is
 * logged and its NAME is recorded in Common.errorList rather than stopping the loop.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Net;
using System.Data.OleDb;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SqlClient;
using clHttpControl;

public class DownLoadFiles
{
    public string strError;
    /// <summary>
    /// Length reported by the latest response; it is -1 when the server sends no Content-Length.
    /// </summary>
    public long lDownloadFile;
    public bool isCompleted;
    public bool isAuto;

    public void DownloadFile()
    {
        DetailXml detail = new DetailXml();
        // Common.UpdatePart chooses which part of the system to fetch; its default is all.
        ArrayList lst = detail.getUpdateList(null, false, Common.UpdatePart);
        // Both working folders are created up front; each file's VERSION subfolder is created
        // later inside the loop.
        if (!Directory.Exists(Common.strAppPathUnZip))
            Directory.CreateDirectory(Common.strAppPathUnZip);
        if (!Directory.Exists(Common.strAppPathDownload))
            Directory.CreateDirectory(Common.strAppPathDownload);
        foreach (ClsComponent cls in lst)
        {

            // Takes the name after the last separator, treating / and \ alike. For a/b/pkg.zip the
            // last \ is at index 3, so Substring(4) gives pkg.zip; with no separator the index is
            // -1 and the whole FILE is kept.
            String strFileName = cls.FILE.Substring(cls.FILE.Replace('/', '\\').LastIndexOf('\\') + 1);
            // The path is the download folder, then a VERSION folder, then the file name.
            // UnZipDownloadedPackage and UpdateSystem.Execute rebuild this same path, so the
            // layout must stay in step with them.
            String strDownloadFileName = Helper.AddPathSymbol(Common.strAppPathDownload) + Helper.AddPathSymbol(cls.VERSION) + strFileName;

            Common.updateFileName = "正在下载文件：" + strFileName;
            FileStream fs;
            // Whether or not the name contains xml, an existing file is deleted and created again,
            // so every transfer writes from offset 0 into an empty file.
            if (File.Exists(strDownloadFileName))
            {
                if (strFileName.IndexOf("xml") > 0)//xml文档重新下载
                {
                    File.Delete(strDownloadFileName);
                    Directory.CreateDirectory(Helper.AddPathSymbol(Common.strAppPathDownload) + Helper.AddPathSymbol(cls.VERSION));
                    fs = new FileStream(strDownloadFileName, FileMode.Create);
                    lStartPos = 0;
                }
                else
                {
                    File.Delete(strDownloadFileName);
                    Directory.CreateDirectory(Helper.AddPathSymbol(Common.strAppPathDownload) + Helper.AddPathSymbol(cls.VERSION));
                    fs = new FileStream(strDownloadFileName, FileMode.Create);
                    lStartPos = 0;
                }

            }
            else
            {
                Directory.CreateDirectory(Helper.AddPathSymbol(Common.strAppPathDownload) + Helper.AddPathSymbol(cls.VERSION));
                fs = new FileStream(strDownloadFileName, FileMode.Create);
                lStartPos = 0;
            }

            HttpWebRequest wr = null;
            try
            {

                wr = (HttpWebRequest)WebRequest.Create(Common.strUrl + "?type=pack&id=" + cls.ID);
                // Timeout is 10000 ms, that is 10 seconds, for obtaining the response.
                wr.Timeout = 10000;


                XmlDocument doc = new XmlDocument();
                // The config is reloaded for every file. A missing node makes SelectSingleNode
                // return null, and the InnerText access then throws, which the catch treats as a
                // failed download.
                doc.Load(Common.strAppPath + "autoUpdate.config");
                string proxyType = doc.SelectSingleNode("configuration/proxy/proxyType").InnerText;
                // Only the exact text HTTP代理 turns the proxy on; any other value, including empty,
                // sends the request directly.
                if (proxyType != "" && proxyType == "HTTP代理")
                {
                    string password = doc.SelectSingleNode("configuration/proxy/password").InnerText;
                    string username = doc.SelectSingleNode("configuration/proxy/username").InnerText;
                    string domain = doc.SelectSingleNode("configuration/proxy/domain").InnerText;
                    string proxyUrl = doc.SelectSingleNode("configuration/proxy/IP").InnerText + ":" + doc.SelectSingleNode("configuration/proxy/port").InnerText;
                    // A non-empty domain gives domain credentials; otherwise only the user name
                    // and password are used.
                    if (domain != "")
                        wr.Credentials = new NetworkCredential(username, password, domain);
                    else
                        wr.Credentials = new NetworkCredential(username, password);
                    // The proxy address is IP:port from the config. Local addresses bypass it, no
                    // extra bypass list is given, and it authenticates with the credentials set on
                    // the request.
                    wr.Proxy = new WebProxy(proxyUrl, true, new string[] { }, wr.Credentials);
                }

                lDownloadFile = wr.GetResponse().ContentLength;
                if (lStartPos > 0)
                    wr.AddRange((int)lStartPos);
                // Streams the body when the start offset is below the reported length or the
                // length is unknown (-1); otherwise the empty file is just closed.
                if (lStartPos < lDownloadFile || lDownloadFile < 0)
                {
                    Stream wrs = wr.GetResponse().GetResponseStream();
                    // Copies in 512-byte chunks until Read returns 0, which marks the end of the
                    // response stream.
                    Byte[] btContent = new Byte[512];
                    int intSize = 0;
                    intSize = wrs.Read(btContent, 0, 512);

                    while (intSize > 0)
                    {

                        fs.Write(btContent, 0, intSize);
                        intSize = wrs.Read(btContent, 0, 512);
                        lCurrentPos = fs.Length;
                    }
                    fs.Close();
                    wrs.Close();
                    LogHelper.Info(cls.ID + ":" + cls.FILE + "  ----Download is succeed");
                }
                else
                    fs.Close();
            }
            catch (Exception exp)
            {
                fs.Close();
                LogHelper.Error(cls.ID + ":" + cls.FILE + " ----Download is failed", exp);
                // Only the NAME is stored, and only once. UpdateSystem.Execute later treats any
                // component whose NAME contains a stored entry as failed.
                if (!Common.errorList.Contains(cls.NAME))
                {
                    Common.errorList.Add(cls.NAME);
                }
                // continue still runs the finally block below, so the request is aborted before
                // the next file starts.
                continue;
            }
            finally
            {
                if (wr != null)
                    wr.Abort();

            }


        }//lst循环结束;

        // Set even when some files failed. UpdateSystem.Update skips downloading while this is
        // true, and UpdateSystem.Execute clears it afterwards.
        Common.downloadCompleted = true;
    }
    /// <summary>
    /// 重下
    /// </summary>
    public void DownloadFileAgain(ArrayList list)
    {

        // Runs the same steps as DownloadFile, but over the caller's list, which UpdateAgain
        // builds from Common.againList. Failures still go to Common.errorList, and the flag is set
        // at the end.
        if (!Directory.Exists(Common.strAppPathUnZip))
            Directory.CreateDirectory(Common.strAppPathUnZip);
        if (!Directory.Exists(Common.strAppPathDownload))
            Directory.CreateDirectory(Common.strAppPathDownload);
        foreach (ClsComponent cls in list)
        {

            String strFileName = cls.FILE.Substring(cls.FILE.Replace('/', '\\').LastIndexOf('\\') + 1);
            String strDownloadFileName = Helper.AddPathSymbol(Common.strAppPathDownload) + Helper.AddPathSymbol(cls.VERSION) + strFileName;

            Common.updateFileName = "正在下载文件：" + strFileName;
            FileStream fs;
            if (File.Exists(strDownloadFileName))
            {
                if (strFileName.IndexOf("xml") > 0)//xml文档重新下载
                {
                    File.Delete(strDownloadFileName);
                    Directory.CreateDirectory(Helper.AddPathSymbol(Common.strAppPathDownload) + Helper.AddPathSymbol(cls.VERSION));
                    fs = new FileStream(strDownloadFileName, FileMode.Create);
                    lStartPos = 0;
                }
                else
                {
                    File.Delete(strDownloadFileName);
                    Directory.CreateDirectory(Helper.AddPathSymbol(Common.strAppPathDownload) + Helper.AddPathSymbol(cls.VERSION));
                    fs = new FileStream(strDownloadFileName, FileMode.Create);
                    lStartPos = 0;
                }

            }
            else
            {
                Directory.CreateDirectory(Helper.AddPathSymbol(Common.strAppPathDownload) + Helper.AddPathSymbol(cls.VERSION));
                fs = new FileStream(strDownloadFileName, FileMode.Create);
                lStartPos = 0;
            }

            HttpWebRequest wr = null;
            try
            {

                wr = (HttpWebRequest)WebRequest.Create(Common.strUrl + "?type=pack&id=" + cls.ID);
                wr.Timeout = 10000;


                XmlDocument doc = new XmlDocument();
                doc.Load(Common.strAppPath + "autoUpdate.config");
                string proxyType = doc.SelectSingleNode("configuration/proxy/proxyType").InnerText;
                if (proxyType != "" && proxyType == "HTTP代理")
                {
                    string password = doc.SelectSingleNode("configuration/proxy/password").InnerText;
                    string username = doc.SelectSingleNode("configuration/proxy/username").InnerText;
                    string domain = doc.SelectSingleNode("configuration/proxy/domain").InnerText;
                    string proxyUrl = doc.SelectSingleNode("configuration/proxy/IP").InnerText + ":" + doc.SelectSingleNode("configuration/proxy/port").InnerText;
                    if (domain != "")
                        wr.Credentials = new NetworkCredential(username, password, domain);
                    else
                        wr.Credentials = new NetworkCredential(username, password);
                    wr.Proxy = new WebProxy(proxyUrl, true, new string[] { }, wr.Credentials);
                }

                lDownloadFile = wr.GetResponse().ContentLength;
                if (lStartPos > 0)
                    wr.AddRange((int)lStartPos);
                if (lStartPos < lDownloadFile || lDownloadFile < 0)
                {
                    Stream wrs = wr.GetResponse().GetResponseStream();
                    Byte[] btContent = new Byte[512];
                    int intSize = 0;
                    intSize = wrs.Read(btContent, 0, 512);

                    while (intSize > 0)
                    {

                        fs.Write(btContent, 0, intSize);
                        intSize = wrs.Read(btContent, 0, 512);
                        lCurrentPos = fs.Length;
                    }
                    fs.Close();
                    wrs.Close();
                    LogHelper.Info(cls.ID + ":" + cls.FILE + "  ----Download is succeed");
                }
                else
                    fs.Close();
            }
            catch (Exception exp)
            {
                fs.Close();
                LogHelper.Error(cls.ID + ":" + cls.FILE + " ----Download is failed", exp);
                if (!Common.errorList.Contains(cls.NAME))
                {
                    Common.errorList.Add(cls.NAME);
                }
                continue;
            }
            finally
            {
                if (wr != null)
                    wr.Abort();

            }


        }//lst循环结束;

        Common.downloadCompleted = true;
    }

    public void DownloadFileNew(ArrayList list)
    {
        foreach (ClsComponent cls in list)
        {

        }//lst循环结束;
    }

    /// <summary>
    /// Offset state for the current file: lStartPos is the byte position the transfer starts from,
    /// and lCurrentPos is the file length after the latest chunk is written.
    /// </summary>
    public long lStartPos = 0, lCurrentPos = 0;

}
