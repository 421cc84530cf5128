using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using Utility;
using Utility.Controls;
using Xunit;

namespace Tests.Transfer
{
    // The filing-server stand-in with the user's certificate "<code>_<name>" of the test CA (FilingServer). Not
    // alongside the send tests (tests/Send), which change the same certificate store.
    [Collection("Database")]
    public class TransferTests : IDisposable
    {
        const string CN = "54321_李四";
        readonly FilingServer fs = new FilingServer(CN);
        readonly string dir, filing, server;
        readonly SignClass sign;

        public TransferTests()
        {
            dir = fs.Dir;
            filing = fs.Filing;
            server = fs.Url;
            sign = fs.Sign;
        }

        public void Dispose()
        {
            fs.Dispose();
        }

        // The signed package of a case as the sign window makes it: <ajbh>.zip of the case folder and <ajbh>_ca.txt
        // with its signature, packed together into Upload\<ajbh>.zip.
        string Package(string ajbh, long padding)
        {
            string caseDir = Path.Combine(dir, "case");
            Directory.CreateDirectory(caseDir);
            File.WriteAllText(Path.Combine(caseDir, "list.xml"), "<data-bus><QINGQIUXX><YEWULX>0</YEWULX><TIJIAORDM>" + CN
                + "</TIJIAORDM><FAMINGMC>一种杯子</FAMINGMC><SHENQINGH></SHENQINGH></QINGQIUXX></data-bus>");
            byte[] pdf = new byte[padding];
            new Random(1).NextBytes(pdf);
            File.WriteAllBytes(Path.Combine(caseDir, "100001.pdf"), pdf);
            string zipDir = Path.Combine(dir, "Upload", "zip");
            Directory.CreateDirectory(zipDir);
            DotNetZipEx z = new DotNetZipEx(Path.Combine(zipDir, ajbh + ".zip"));
            z.Add_Dir_Filter_Text(caseDir, new List<DotNetZipEx.FilterClass> { new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Right, ".tmp") });
            z.Save();
            z.Dispose();
            File.WriteAllText(Path.Combine(zipDir, ajbh + "_ca.txt"), sign.SignFile(Path.Combine(zipDir, ajbh + ".zip")) + "\r\n");
            string package = Path.Combine(dir, "Upload", ajbh + ".zip");
            z = new DotNetZipEx(package);
            z.AddDirectory(zipDir, "");
            z.Save();
            z.Dispose();
            Directory.Delete(zipDir, true);
            return package;
        }

        // Uploads as the send window does; stops after the first block when stop is set. Returns the server's code.
        string Upload(string file, bool append, bool stop)
        {
            UploadManager um = new UploadManager();
            ManualResetEvent done = new ManualResetEvent(false);
            um.ResponseData += (s, e) => done.Set();
            um.RequestTimeOut += (s, e) => done.Set();
            um.DataWrite += (s, e) => { if (stop) { um.Stop(); done.Set(); } };
            um.FileName = file;
            um.Append = append;
            um.Url = server + "/EApply/fileupLoad.up";
            um.Qianm_CN = CN;
            um.UpLoad();
            Assert.True(done.WaitOne(30000));
            return stop ? null : um.errorCode + ":" + um.errorDescription;
        }

        // Downloads a package as the receive windows do, signing the reception with the user's certificate.
        DownloadManager Download(string name, string unzipPath, bool signs, List<string> events)
        {
            DownloadManager dm = new DownloadManager();
            dm.UnZipPath = unzipPath;
            dm.FileSuccessURL = server + "/EApply/receiverStatus.receiver";
            dm.USERID = CN;
            dm.FileName = dir + "\\Temp\\download\\" + name;
            dm.FileListURL = server + "/EApply/download.down?fileName=" + name;
            dm.DownloadComplete += (s, e) => events.Add("complete " + dm.ErrCode);
            dm.ReplyFailure += (s, e) => events.Add("replyfailure");
            dm.FileSignEvent += (s, e) => e.SignString = signs ? sign.SignFile(e.FileName) : "";
            dm.UnZipEvent += (s, e) => events.Add("unzip " + e.TongzhiId + " " + dm.ErrCode);
            dm.DownloadThread();
            return dm;
        }

        [Fact]
        public void Upload_resumes_after_a_stop_from_where_it_stopped()
        {
            string file = Package("a1", 200000);
            Assert.Null(Upload(file, false, true));
            UploadManager um = new UploadManager();
            um.FileName = file;
            Assert.Equal(65536, um.Offset);
            Assert.Equal("0001:接收成功", Upload(file, true, false));
        }

        [Fact]
        public void A_notice_whose_reception_is_not_signed_is_not_taken_and_not_unzipped()
        {
            // A notice waiting for the user: list.xml naming the signature file, and the notice's own zip
            Directory.CreateDirectory(Path.Combine(filing, "notices", CN));
            using (Ionic.Zip.ZipFile z = new Ionic.Zip.ZipFile(Path.Combine(filing, "notices", CN, "N1.zip"), System.Text.Encoding.UTF8))
            {
                z.AddEntry("list.xml", "<data-bus><TONGZHISID>N1</TONGZHISID><TONGZHISXJ><SHUXINGXX><TONGZHISBM>200101</TONGZHISBM>"
                    + "<TONGZHISMC>受理通知书</TONGZHISMC><FAMINGMC>一种杯子</FAMINGMC><SHENQINGH>2024100000001</SHENQINGH></SHUXINGXX>"
                    + "<QIANMINGXX>N1.txt</QIANMINGXX></TONGZHISXJ></data-bus>");
                z.AddEntry("N1.zip", new byte[] { 1, 2, 3 });
                z.Save();
            }
            // without the user's signature the server does not take the reception, and nothing is unzipped
            List<string> events = new List<string>();
            string unzip = dir + "\\cases\\notices\\N1\\";
            Download("N1.zip", unzip, false, events);
            Assert.Equal(new[] { "complete 0", "replyfailure" }, events);
            Assert.False(Directory.Exists(unzip));
        }
    }
}
