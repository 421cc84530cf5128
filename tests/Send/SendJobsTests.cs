/*
 * Drives the main window's handlers through reflection, as its menus and buttons would, against a
 * fresh database, a copied program folder and a filing server on this machine. Each test builds
 * its data the way the program or the office does: an application saved as the editor saves it, or
 * notice packages laid out as the server sends them or as another client exports them. It answers
 * the modal windows in order through Answer, then checks the window's lists, the database rows and
 * the files on disk. The constructor points the settings at the server and puts in place the tool,
 * registry key and check files that signing needs. Dispose removes only what the constructor
 * added, then lets the base clear the database and program folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxEvneTro;
using BLL;
using BLL.Models;
using DAL;
using DevExpress.XtraTreeList;
using Ionic.Zip;
using Microsoft.Win32;
using Model;
using TALSALIA.COMMON;
using TALSALIA.NOTICE;
using Tests.Program;
using Tests.Transfer;
using Utility.Controls;
using Xunit;

namespace Tests.Send
{
    // Signing, sending and notices, each from the main window, with the user's test certificate
    // "<code>_<name>" in the store and the filing-server stand-in on this machine.
    [Collection("Database")]
    public class SendJobsTests : TalsaliaApp, IDisposable
    {
        /// <summary>
        /// Subject name of the signing certificate; it also names the server's notice folder, and a
        /// signed case is expected to carry it in QIANMCN.
        /// </summary>
        const string CN = "11001_张三";
        /// <summary>
        /// Request form XML saved beside the draft's .doc path; its title matches the application's
        /// ZhuanLiMC and its file list names form 110101 with one page.
        /// </summary>
        const string RequestForm = "<发明专利请求书><发明名称>一种装置</发明名称><申请人><第一申请人><姓名或名称>张三</姓名或名称><申请人类型>5</申请人类型></第一申请人></申请人><代表人></代表人>"
            + "<专利代理机构><名称>某代理所</名称><代码>11001</代码><代理人><姓名>李四</姓名></代理人></专利代理机构>"
            + "<申请文件清单><申请文件信息><申请文件><文件名称>请求书</文件名称><页数>1</页数><表格代码>110101</表格代码></申请文件></申请文件信息></申请文件清单><签章>张三</签章></发明专利请求书>";
        /// <summary>
        /// Server on this machine for certificate CN: it receives uploads, lists the notices placed
        /// under notices\CN, and its Sign signs and verifies; it is disposed in Dispose.
        /// </summary>
        readonly FilingServer fs = new FilingServer(CN);
        /// <summary>
        /// The program's settings object, reached by reflection from frmMain's assembly; the
        /// constructor writes the server address, port and issuer flag into it before any window is
        /// made.
        /// </summary>
        readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("TALSALIA.Properties.Settings").GetProperty("Default").GetValue(null);
        /// <summary>
        /// The check files the constructor had to copy because they were missing; only these are
        /// deleted afterwards, so files already beside the program stay.
        /// </summary>
        readonly string[] placed;
        const string Office = "SOFTWARE\\Microsoft\\Office";
        /// <summary>
        /// True only when the Office key did not exist at construction, so Dispose deletes the
        /// whole key tree only when this test created it.
        /// </summary>
        readonly bool officeMade = Registry.LocalMachine.OpenSubKey(Office) == null;

        public SendJobsTests()
        {
            // These are written before any frmMain exists, so every window made in a test connects
            // to the local server.
            settings["ServerIP"] = "127.0.0.1";
            settings["ServerPort"] = fs.Port;
            settings["IsTestIssuerDn"] = true;
            // testsign.exe in the program folder's Tools\, as installed
            CopyDir(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tools"), Path.Combine(AppDir, "Tools"));
            // the package names the Office version that made its documents, as an installed Office registers it
            if (officeMade)
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Office + "\\12.0\\Common\\InstallRoot"))
                    k.SetValue("Path", "C:\\Program Files\\Microsoft Office\\Office12\\");
            // the checks before signing read Config\ and template\ beside the program (its start-up folder)
            placed = new[] { "Config\\ValDtdOrSchema.xml", "template\\110101.xsd" }
                .Select(f => Path.Combine(Application.StartupPath, f.Replace('\\', '/')))
                .Where(f => !File.Exists(f)).ToArray();
            // Each missing file comes from the copied program folder: for
            // …/Config/ValDtdOrSchema.xml the parent folder name Config selects
            // AppDir\Config\ValDtdOrSchema.xml.
            foreach (string f in placed)
            {
                // The folder beside the program may not exist yet, so it is created before the
                // copy.
                Directory.CreateDirectory(Path.GetDirectoryName(f));
                File.Copy(Path.Combine(AppDir, Path.GetFileName(Path.GetDirectoryName(f)), Path.GetFileName(f)), f);
            }
        }

        /// <summary>
        /// Declared with new, and the class lists IDisposable again, so the interface call made
        /// after each test maps to this method; it undoes the constructor's additions, and then
        /// base.Dispose removes the program folder and the database.
        /// </summary>
        public new void Dispose()
        {
            foreach (string f in placed)
                File.Delete(f);
            if (officeMade)
                Registry.LocalMachine.DeleteSubKeyTree(Office);
            fs.Dispose();
            base.Dispose();
        }

        // A new invention application with its request form, saved as the editor saves it.
        static ShenQingXX NewApplication()
        {
            // Creates the application with its case and the case folder under STORE_ROOT_PATH; the
            // file record below points into that case's AnJuanPath.
            ShenQingXX sq = SQWJClass.CreateTempNewApply(TALSALIA.Program.STORE_ROOT_PATH, EmSQLX.PTSQFM);
            sq.ZhuanLiMC = "一种装置";
            ShenQingWJ wj = new ShenQingWJ
            {
                WENJIANMC = "发明专利请求书", BIAOGEDM = "110101", WENJIANLX = EmWJLX.XSQ, CHUANGJIANLX = EmCJLX.NEW, WENJIANZT = EmWJZT.WBJ,
                PAGES = 1, RelatedAnJuan = sq.RelatedAnJuan, ANJUANBH = sq.RelatedAnJuan.ANJUANBH, CUNCHULJ = sq.RelatedAnJuan.AnJuanPath + "110101\\110101.doc"
            };
            Directory.CreateDirectory(TALSALIA.Program.STORE_ROOT_PATH + sq.RelatedAnJuan.AnJuanPath + "110101");
            // Only the form's XML is written, in the folder of the .doc path the record names; the
            // signed package later holds it as 110101/110101.xml.
            File.WriteAllText(TALSALIA.Program.STORE_ROOT_PATH + sq.RelatedAnJuan.AnJuanPath + "110101\\110101.xml", RequestForm);
            // A result above zero means the save succeeded; any other result fails the test here
            // rather than in a later step.
            Assert.True(SQWJClass.SaveProjectAndCase(TALSALIA.Program.STORE_ROOT_PATH, wj) > 0);
            return sq;
        }

        // Opens a folder of the main window's tree (as clicking it does) and checks the first row of its list.
        static void OpenAndCheck(frmMain main, params int[] path)
        {
            // path holds child indexes from the root: (1, 0, 0) walks to Nodes[1], then to its
            // Nodes[0], and selects that node's Nodes[0].
            TreeView boxes = Get<TreeView>(main, "tvBoxes");
            TreeNodeCollection nodes = boxes.Nodes;
            foreach (int i in path.Take(path.Length - 1))
                nodes = nodes[i].Nodes;
            boxes.SelectedNode = nodes[path.Last()];
            // Lets the selection's handlers fill tlvMain before its first row is checked; if the
            // folder is empty, Nodes[0] throws.
            Application.DoEvents();
            Call(main, "SetCheckedNode", Get<TreeList>(main, "tlvMain").Nodes[0]);
        }

        // 签名 on the checked draft, with the first certificate of the test CA: what it shows
        List<string> Sign(frmMain main, params (string form, Action<Form> answer)[] answers)
        {
            OpenAndCheck(main, 0, 0);
            // The handler creates the zip window and keeps it in zipwindow; DoEvents shows it
            // before its button is pressed inside Answer, so any box shown after signing is
            // answered and recorded.
            Call(main, "blbiSign_ItemClick", null, null);
            frmZippedWindow zip = Get<frmZippedWindow>(main, "zipwindow");
            Application.DoEvents();
            return Answer(() => Call(zip, "btnZipped_Click", null, EventArgs.Empty), answers);
        }

        // The main window with the new application signed and checked in 发件箱/待发送
        frmMain SignedAndWaiting()
        {
            frmMain main = new frmMain();
            main.Show();
            Application.DoEvents();
            // A successful signing shows one message box, acknowledged with OK, and the case then
            // sits in the folder at (1, 0, 0).
            Sign(main, ("MessageBoxForm", Close(DialogResult.OK)));
            OpenAndCheck(main, 1, 0, 0);
            return main;
        }

        // A notice's list.xml, naming its signature file; the publication, entry and grant dates are optional.
        // With a package number (ZIPBID) it is the notice of that sent case, here without a filing date.
        static string NoticeList(string id, string code, bool dates = true, string zipbid = null)
        {
            // With zipbid null the list carries SHENQINGR 20240102; given a package number, ZIPBID
            // takes that place. With dates false, the whole ADDITIONAL block is left out.
            return "<data-bus><TONGZHISID>" + id + "</TONGZHISID><FAWENXLH>X" + id + "</FAWENXLH><TONGZHISXJ><SHUXINGXX><TONGZHISBM>" + code
                + "</TONGZHISBM><TONGZHISMC>受理通知书</TONGZHISMC><FAMINGMC>一种杯子</FAMINGMC><FAMINGLX>0</FAMINGLX><SHENQINGH>2024100000001</SHENQINGH>"
                + (zipbid == null ? "<SHENQINGR>20240102</SHENQINGR>" : "<ZIPBID>" + zipbid + "</ZIPBID>") + "<FAWENR>20240105</FAWENR><QIXIAN>60</QIXIAN></SHUXINGXX>" + (dates ? "<ADDITIONAL><GONGBUR>19700101</GONGBUR>"
                + "<JINRUSSR>19700101</JINRUSSR><SHOUQUANGGR>19700101</SHOUQUANGGR></ADDITIONAL>" : "") + "<QIANMINGXX>" + id + ".txt</QIANMINGXX></TONGZHISXJ></data-bus>";
        }

        // A page of a notice
        static byte[] Tiff()
        {
            MemoryStream page = new MemoryStream();
            // An 80 by 100 blank bitmap saved as TIFF serves as the notice's only page.
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(80, 100))
                b.Save(page, System.Drawing.Imaging.ImageFormat.Tiff);
            return page.ToArray();
        }

        // A notice package as the office sends it: list.xml (the server adds the signature file it names), and
        // <id>.zip holding <id>.zip with the notice's TIFF page.
        static void NoticePackage(string zip, string id, string code, bool dates = true, string zipbid = null)
        {
            // Built from the inside out: pages holds 00001.tif, inner holds pages as <id>.zip, and
            // the package file holds list.xml plus inner as <id>.zip, which is why a stored page
            // lies three <id> folders deep.
            MemoryStream pages = new MemoryStream(), inner = new MemoryStream();
            using (ZipFile z = new ZipFile()) { z.AddEntry("00001.tif", Tiff()); z.Save(pages); }
            using (ZipFile z = new ZipFile()) { z.AddEntry(id + ".zip", pages.ToArray()); z.Save(inner); }
            using (ZipFile z = new ZipFile(zip, System.Text.Encoding.UTF8))
            {
                z.AddEntry("list.xml", NoticeList(id, code, dates, zipbid));
                z.AddEntry(id + ".zip", inner.ToArray());
                z.Save();
            }
        }

        static void WaitFor(Func<bool> done)
        {
            // Polls every 20 ms for up to 30 s, pumping messages so that work handed from
            // background threads to this UI thread can run; the final assert checks done once
            // more, so a timeout fails the test.
            for (DateTime end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; )
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        [Fact]
        public void Sign_packs_a_checked_draft_into_its_signed_package_and_moves_it_to_waiting_to_send()
        {
            ShenQingXX sq = NewApplication();
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                // a case with a file named .pdf that is none is not packed
                string pdf = TALSALIA.Program.STORE_ROOT_PATH + sq.RelatedAnJuan.AnJuanPath + "110101\\附件.pdf";
                // Text starting with PK under a .pdf name: signing looks at the content, refuses
                // the case without opening a box and writes the reason into the status box.
                File.WriteAllText(pdf, "PK a zipped .docx renamed");
                Assert.Empty(Sign(main));
                Assert.Contains("不是PDF文件", Get<TextBox>(Get<frmZippedWindow>(main, "zipwindow"), "tsslStatus").Text);
                // The refused case keeps its draft state BJ.
                Assert.Equal(EmAJZT.BJ, new IAnJuan().GetAnJuanListByShenQingBH(sq.ShenQingBH).Single().ANJUANZT);
                File.Delete(pdf);
                // Once the false PDF is gone, the only recorded window is the success box.
                Assert.Contains("签名成功！", Sign(main, ("MessageBoxForm", Close(DialogResult.OK))).Single());
                main.Close();
            }
            AnJuan aj = new IAnJuan().GetAnJuanListByShenQingBH(sq.ShenQingBH).Single();
            // Signing moved the case to DFS and recorded the certificate's subject name.
            Assert.Equal(EmAJZT.DFS, aj.ANJUANZT);
            Assert.Equal(CN, aj.QIANMCN);
            // the package: the case's zip with list.xml and the request form, and its signature
            string unpacked = Path.Combine(AppDir, "unpacked");
            // The outer package in Temp\Upload is named after the case number and holds the inner
            // <ANJUANBH>.zip and its signature text, <ANJUANBH>_ca.txt.
            using (ZipFile z = ZipFile.Read(Path.Combine(AppDir, "Temp", "Upload", aj.ANJUANBH + ".zip")))
                z.ExtractAll(unpacked);
            string inner = Path.Combine(unpacked, aj.ANJUANBH + ".zip");
            // The signature is checked over the inner zip with the server's signer, which shows
            // the server can verify the package.
            Assert.True(fs.Sign.VerifyFile(inner, File.ReadAllText(Path.Combine(unpacked, aj.ANJUANBH + "_ca.txt")).Trim()));
            // Directory entries end with '/' and are dropped; the remaining file names, sorted,
            // must be exactly the form and list.xml.
            using (ZipFile z = ZipFile.Read(inner))
                Assert.Equal(new[] { "110101/110101.xml", "list.xml" }, z.EntryFileNames.Where(n => !n.EndsWith("/")).OrderBy(n => n));
        }

        [Fact]
        public void Sign_refuses_a_new_application_made_in_the_editor_with_the_checks_own_messages()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                // 新申请文件制作 → 发明专利: the request form gets a title and is saved; the description stays blank.
                Call(main, "blbiPTSQ_ItemClick", null, null);
                Application.DoEvents();
                frmEditor ed = Get<frmEditor>(main, "editor");
                dockcontrol docs = Get<dockcontrol>(ed, "dcDocument");
                // The first list item is selected before the edit handler runs, as a click would
                // do, and the event names the request form to open.
                docs.Lists.Items[0].Selected = true;
                Call(ed, "dcDocument_EditClick", docs, new FileInfoEvent("发明专利请求书"));
                string field = "发明名称", title = "一种杯子";
                // setFormField takes both arguments by ref, hence the locals; the title is set in
                // the form control of the editor's only child window.
                Get<AxforApplication>(ed.MdiChildren.Single(), "axforApplication1").setFormField(ref field, ref title);
                // Saving opens frmVerify, and answering it with OK lets the save go on.
                Answer(() => Call(ed, "bbiSave_ItemClick", null, null), ("frmVerify", Close(DialogResult.OK)));
                Call(ed, "bbiExit_ItemClick", null, null);

                // The refusal opens no window; the reasons go to the status box instead.
                Assert.Empty(Sign(main));
                string refused = Get<TextBox>(Get<frmZippedWindow>(main, "zipwindow"), "tsslStatus").Text;
                Assert.Contains("请求书和说明书的发明名称不一致", refused);
                Assert.Contains("中的文件清单不能为空", refused);
                // Both reasons come from the content checks, and no signature verification failure
                // appears among them.
                Assert.DoesNotContain("验证签名失败", refused);
                main.Close();
            }
        }

        [Fact]
        public void Send_uploads_the_signed_package_and_stores_its_receipt()
        {
            ShenQingXX sq = NewApplication();
            string page, number;
            using (frmMain main = SignedAndWaiting())
            {
                // The send handler keeps its window in uploadwindow; the upload runs off the UI
                // thread, so column 3 of the case's row is polled until it is filled.
                Call(main, "blbiSEND_ItemClick", null, null);
                frmUploadWindow upload = Get<frmUploadWindow>(main, "uploadwindow");
                Application.DoEvents();
                Call(upload, "btnUpload_Click", null, EventArgs.Empty);
                ListViewItem row = Get<ListView>(upload, "lvAJList").Items[0];
                WaitFor(() => row.SubItems[3].Text != "");
                Assert.Equal("下载成功", row.SubItems[3].Text);
                // 收件箱/已下载通知书: viewing the receipt writes its page (then opened with the program for .doc, none here)
                upload.Close();
                // Folder (2, 0) lists the application with the receipt under it; focusing that
                // child and viewing it writes the page into template\200105.
                OpenAndCheck(main, 2, 0);
                TreeList tree = Get<TreeList>(main, "tlvMain");
                tree.FocusedNode = tree.Nodes[0].Nodes[0];
                Call(main, "smiTreeListView_Click", null, EventArgs.Empty);
                page = File.ReadAllText(Path.Combine(AppDir, "template", "200105", "200105.doc"));
                // 接收 takes the office's acceptance notice, which gives the application its number in 发件箱/已发送/新申请
                Download(main);
                // The sent case is now in (1, 1, 0), and column 1 of its row holds the number the
                // notice gave.
                OpenAndCheck(main, 1, 1, 0);
                number = (string)Get<TreeList>(main, "tlvMain").Nodes[0][1];
                main.Close();
            }
            // the page shows the files received and the application number the office gave
            Assert.Contains("110101.xml", page);
            // Twelve digits followed by a digit or X, such as 2024100000001.
            Assert.Matches("^[0-9]{12}[0-9X]$", number);
            // The page shows the number in the span that follows the font style.
            Assert.Contains("宋体'>" + number + "</span>", page);
            AnJuan aj = new IAnJuan().GetAnJuanListByShenQingBH(sq.ShenQingBH).Single();
            // The server stored the upload under the package number ANJUANBBH that the send
            // recorded.
            Assert.True(File.Exists(Path.Combine(fs.Filing, "uploads", aj.ANJUANBBH + ".zip")));
            Assert.Equal(EmAJZT.YSDHZ, aj.ANJUANZT);
            TongZhiShu receipt = new TongZhiShuS().GetTongZhiShuList(sq.ShenQingBH).Single(t => t.TONGZHISDM == "200105");
            // The receipt's number is HZ plus the package number, so package BBH1 would give
            // HZBBH1.
            Assert.Equal(("HZ" + aj.ANJUANBBH, "200105", "一种装置"), (receipt.TONGZHISBH, receipt.TONGZHISDM, receipt.FAMINGMC));
            Assert.True(File.Exists(Path.Combine(AppDir, "cases", "notices", receipt.TONGZHISBH, "list.xml")));
        }

        // 接收 of the notice N1, put on the server
        ListView Receive(frmMain main, bool dates = true)
        {
            // The server lists the files in notices\<CN>, so N1.zip is the only notice waiting.
            Directory.CreateDirectory(Path.Combine(fs.Filing, "notices", CN));
            NoticePackage(Path.Combine(fs.Filing, "notices", CN, "N1.zip"), "N1", "200101", dates);
            return Download(main);
        }

        // 接收: the first notice waiting on the server is listed, downloaded, acknowledged and stored
        ListView Download(frmMain main)
        {
            Call(main, "blbiRECV_ItemClick", null, null);
            frmDownloadWindow receive = Get<frmDownloadWindow>(main, "downloadwindow");
            Application.DoEvents();
            Call(receive, "btnFetchFileList_Click", null, EventArgs.Empty);
            ListView list = Get<ListView>(receive, "lveDownloadFileList");
            // Only the first listed file is selected, so exactly one notice is downloaded.
            list.Items[0].Selected = true;
            Call(receive, "btnStartDownload_Click", null, EventArgs.Empty);
            Assert.StartsWith("下载列表中的文件是重要的法律文件", Get<Label>(receive, "label1").Text);
            // The download is confirmed with btnWarnOK, as the user does after reading the
            // warning.
            Call(receive, "btnWarnOK_Click", null, EventArgs.Empty);
            // Download threads are kept in threads, and the wait ends once every slot is empty or
            // finished.
            WaitFor(() => Get<System.Threading.Thread[]>(receive, "threads").All(t => t == null || !t.IsAlive));
            return list;
        }

        [Fact]
        public void Receive_downloads_a_listed_notice_into_the_database_and_its_folder()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                // the download threads leave the window's controls to the UI thread
                Control.CheckForIllegalCrossThreadCalls = true;
                ListView list;
                try { list = Receive(main); }
                finally { Control.CheckForIllegalCrossThreadCalls = false; }
                // The one row's columns are the status, title, application number, notice name,
                // progress and file name.
                Assert.Equal(new[] { "下载完成", "一种杯子", "2024100000001", "受理通知书", "100.0", "N1.zip" }, list.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

                OpenAndCheck(main, 2, 0);
                // 收件箱/已下载通知书: the application, and under it the new notice, not yet viewed
                TreeList tree = Get<TreeList>(main, "tlvMain");
                // One application node with one notice under it, and 未查看 marks the notice as
                // unread.
                Assert.Equal((1, 1), (tree.Nodes.Count, tree.Nodes[0].Nodes.Count));
                Assert.Equal(("2024100000001", "未查看", "受理通知书"), (tree.Nodes[0][0], tree.Nodes[0].Nodes[0][1], tree.Nodes[0].Nodes[0][4]));
                main.Close();
            }
            TongZhiShu tzs = new TongZhiShuS().GetTongZhiShuList().Single();
            Assert.Equal(("N1", "200101", "一种杯子"), (tzs.TONGZHISBH, tzs.TONGZHISDM, tzs.FAMINGMC));
            Assert.Equal("2024100000001", new ShenQingXXS().GetShenQingXX(tzs.SHENQINGBH).ShenQingH);
            // There is one N1 level for each level of the package that NoticePackage builds.
            Assert.True(File.Exists(Path.Combine(AppDir, "cases", "notices", "N1", "N1", "N1", "00001.tif")));
            // After download, the server moved the notice to received\<CN>.
            Assert.True(File.Exists(Path.Combine(fs.Filing, "received", CN, "N1.zip")));
        }

        [Fact]
        public void Receive_stores_a_notice_whose_list_has_none_of_the_optional_dates()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                // With dates false, list.xml has no publication, entry or grant date, and the
                // notice must still be stored.
                Receive(main, false);
                main.Close();
            }
            Assert.Equal("N1", new TongZhiShuS().GetTongZhiShuList().Single().TONGZHISBH);
        }

        [Fact]
        public void Received_or_imported_200905_notice_without_a_filing_date_numbers_the_sent_application()
        {
            ShenQingXX sq = NewApplication();
            // sent as the package BBH1, as the upload records it
            string bbh = "BBH1";
            // Marks the case as uploaded under package number BBH1, so a notice whose ZIPBID is
            // BBH1 refers to it.
            new AnJuanS().UpdateAJZT(EmAJZT.已上传, bbh, sq.RelatedAnJuan.ANJUANBH);
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                Directory.CreateDirectory(Path.Combine(fs.Filing, "notices", CN));
                // Code 200905 with a ZIPBID and no SHENQINGR.
                NoticePackage(Path.Combine(fs.Filing, "notices", CN, "N1.zip"), "N1", "200905", true, bbh);
                Download(main);
                // The downloaded notice gave the sent application its number.
                Assert.Equal("2024100000001", new ShenQingXXS().GetShenQingXX(sq.ShenQingBH).ShenQingH);
                // Answer records the file dialog first; Skip(1) keeps whatever appeared after it,
                // and it must be empty, so the import showed no message.
                Assert.Empty(Answer(() => Call(main, "bbiTZSImport_ItemClick", null, null), ("DialogForm", Choose(NoticesZip("N2", "200905", bbh)))).Skip(1));
                main.Close();
            }
            // Both the downloaded and the imported notice are attached to the sent application.
            Assert.Equal(new[] { "N1", "N2" }, new TongZhiShuS().GetTongZhiShuList(sq.ShenQingBH).Select(t => t.TONGZHISBH).OrderBy(t => t));
        }

        // The jobs the default printer has finished (CUPS' PDF printer, which .ci/run sets up)
        static int PrintedJobs()
        {
            // lpstat prints one line per completed job, so the count of non-empty lines is the
            // count of jobs.
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-W completed -o") { UseShellExecute = false, RedirectStandardOutput = true }))
                return p.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        [Fact]
        public void Print_sends_each_page_of_the_checked_notices_to_the_chosen_printer()
        {
            // Counted beforehand, so that only the job this test adds is compared.
            int before = PrintedJobs();
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                Receive(main);
                OpenAndCheck(main, 2, 0);
                // Yes answers the confirmation box, and OK closes the print dialog with the
                // printer it shows.
                var seen = Answer(() => Call(main, "llPrint_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.Yes)), ("DialogForm", Close(DialogResult.OK)));
                Assert.Contains("确实要打印选中的通知书吗？", seen[0]);
                main.Close();
            }
            // The notice has one page, so one more completed job is expected; the job may finish
            // after the window closes, hence the wait.
            WaitFor(() => PrintedJobs() == before + 1);
        }

        [Fact]
        public void Export_notices_zips_the_checked_notice_folders_from_the_menu_and_from_the_folder_link()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                Receive(main);
                OpenAndCheck(main, 2, 0);
                // Both handlers take a sender and an args argument, so they are called the same
                // way, and each writes its own zip named after the handler.
                foreach (string handler in new[] { "bbiTZSExport_ItemClick", "llExport_Click" })
                {
                    string zip = Path.Combine(AppDir, handler + ".zip");
                    // The save dialog gets the zip path, and then a box reports the result.
                    var seen = Answer(() => Call(main, handler, null, null), ("DialogForm", Choose(zip)), ("MessageBoxForm", Close(DialogResult.OK)));
                    Assert.Contains("导出通知书成功", seen.Last());
                    // Entry paths are relative to cases\notices, so the page appears as
                    // N1/N1/N1/00001.tif.
                    using (ZipFile z = ZipFile.Read(zip))
                        Assert.Contains("N1/N1/N1/00001.tif", z.EntryFileNames);
                }
                main.Close();
            }
        }

        // Notices as another client exports them: a folder per notice
        string NoticesZip(string id, string code = "200101", string zipbid = null)
        {
            // Each notice is a folder: <id>/list.xml, its signature under QIANMINGWJ with the file
            // name that list.xml's QIANMINGXX gives, and the page at <id>/<id>/<id>/00001.tif.
            string zip = Path.Combine(AppDir, "notices.zip"), list = NoticeList(id, code, true, zipbid);
            using (ZipFile z = new ZipFile(zip, System.Text.Encoding.UTF8))
            {
                z.AddEntry(id + "/list.xml", list);
                // Signed with the server's signer over the exact list.xml text stored in the zip.
                z.AddEntry(id + "/QIANMINGWJ/" + id + ".txt", fs.Sign.SignString(list));
                z.AddEntry(id + "/" + id + "/" + id + "/00001.tif", Tiff());
                z.Save();
            }
            return zip;
        }

        [Fact]
        public void Cancel_sign_puts_a_signed_case_back_among_the_drafts_and_later_notices_land_on_their_own_applications()
        {
            ShenQingXX sq = NewApplication();
            using (frmMain main = SignedAndWaiting())
            {
                // The cancel window keeps its list in lvAJList, and its first row reads 已撤销 once
                // the case is cancelled.
                Call(main, "blbiCancelSign_ItemClick", null, null);
                frmCancelSign cancel = Get<frmCancelSign>(main, "cancelsignwindow");
                Application.DoEvents();
                Call(cancel, "btnCancelSign_Click", null, EventArgs.Empty);
                Assert.Equal("已撤销", Get<ListView>(cancel, "lvAJList").Items[0].Text);
                // The draft folder (0, 0) lists the case by title again.
                OpenAndCheck(main, 0, 0);
                Assert.Equal("一种装置", Get<TreeList>(main, "tlvMain").Nodes[0][0]);
                // notices without a package number, downloaded and imported, for application 2024100000001
                Receive(main);
                Assert.Empty(Answer(() => Call(main, "bbiTZSImport_ItemClick", null, null), ("DialogForm", Choose(NoticesZip("N2")))).Skip(1));
                main.Close();
            }
            AnJuan aj = new IAnJuan().GetAnJuanListByShenQingBH(sq.ShenQingBH).Single();
            // Cancelling restored the draft state BJ and cleared the certificate name.
            Assert.Equal((EmAJZT.BJ, ""), (aj.ANJUANZT, aj.QIANMCN));
            // ?? turns a null number into an empty string, so both null and empty pass.
            Assert.Equal("", new ShenQingXXS().GetShenQingXX(sq.ShenQingBH).ShenQingH ?? "");
            // Both notices landed on another application, not on the cancelled one.
            Assert.Equal(2, new TongZhiShuS().GetTongZhiShuList().Count(t => t.SHENQINGBH != sq.ShenQingBH));
        }

        [Fact]
        public void Import_notices_stores_each_signed_notice_folder_of_the_zip()
        {
            string zip = NoticesZip("N2");
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                Assert.Empty(Answer(() => Call(main, "bbiTZSImport_ItemClick", null, null), ("DialogForm", Choose(zip))).Skip(1));
                main.Close();
            }
            TongZhiShu tzs = new TongZhiShuS().GetTongZhiShuList().Single();
            Assert.Equal(("N2", "200101", "一种杯子"), (tzs.TONGZHISBH, tzs.TONGZHISDM, tzs.FAMINGMC));
            // The import made the notice's application from the SHENQINGH in list.xml.
            Assert.Equal("2024100000001", new ShenQingXXS().GetShenQingXX(tzs.SHENQINGBH).ShenQingH);
            Assert.True(File.Exists(Path.Combine(AppDir, "cases", "notices", "N2", "N2", "N2", "00001.tif")));
        }

        [Fact]
        public void View_shows_the_notice_pages_and_fields_and_marks_it_read()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                Receive(main);
                OpenAndCheck(main, 2, 0);
                TreeList tree = Get<TreeList>(main, "tlvMain");
                tree.FocusedNode = tree.Nodes[0].Nodes[0];
                Call(main, "smiTreeListView_Click", null, EventArgs.Empty);
                // The notice window is found among the open forms, and exactly one must be open.
                frmShowNotice view = Application.OpenForms.OfType<frmShowNotice>().Single();
                Application.DoEvents();
                Assert.Equal(new[] { "00001.tif" }, Get<ListView>(view, "lvImgList").Items.Cast<ListViewItem>().Select(i => i.Text));
                // FAWENR 20240105 from list.xml is shown as 2024-01-05.
                Assert.Equal(("2024100000001", "一种杯子", "受理通知书", "2024-01-05"), (Get<TextBox>(view, "txtSQH").Text, Get<TextBox>(view, "txtFMMC").Text, Get<TextBox>(view, "txtTZSMC").Text, Get<TextBox>(view, "txtFWR").Text));
                view.Close();
                main.Close();
            }
            // Viewing set the notice's state to 修改过.
            Assert.Equal(EmTZSZT.修改过, new TongZhiShuS().GetTongZhiShuList().Single().ZHUANGTAI);
        }

        [Fact]
        public void Delete_moves_a_notice_to_the_deleted_notices_and_from_there_removes_it_with_its_folder()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Application.DoEvents();
                Receive(main);
                // Deleting in folder (2, 0) sets SHIFOUSC to YSC and moves the notice to (2, 2);
                // deleting it there removes the record and its folder.
                foreach (int folder in new[] { 0, 2 })
                {
                    OpenAndCheck(main, 2, folder);
                    TreeList tree = Get<TreeList>(main, "tlvMain");
                    tree.FocusedNode = tree.Nodes[0].Nodes[0];
                    Assert.Contains("确实要删除选中的通知书吗？", Answer(() => Call(main, "smiTreeListDelete_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.Yes))).Single());
                    if (folder == 0)
                        Assert.Equal(EmSFSC.YSC, new TongZhiShuS().GetTongZhiShuList().Single().SHIFOUSC);
                }
                // After the second delete, the deleted-notices list is empty.
                Assert.Equal(0, Get<TreeList>(main, "tlvMain").Nodes.Count);
                main.Close();
            }
            Assert.Empty(new TongZhiShuS().GetTongZhiShuList());
            // The notice's folder under cases\notices went with the record.
            Assert.False(Directory.Exists(Path.Combine(AppDir, "cases", "notices", "N1")));
        }
    }
}
