/*
 * Drives the main window's settings, batch, certificate, maintenance and help menu items through
 * their click handlers and checks what each leaves behind: config files, database rows, registry
 * values, saved settings, files on disk and the visibility of menus and bars. Each test gets a
 * fresh main window from the constructor. Click hands a handler call and the expected dialogs to
 * Answer, and Then closes a dialog after acting on it. Dispose closes the window, resets the
 * application settings and puts the SetupMode registry value back as it was captured when the
 * instance was built. Tests needing a live server or certificate run inside a FilingServer block.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DAL;
using DevExpress.XtraBars;
using Microsoft.Win32;
using Model;
using TALSALIA.COMMON;
using Tests.Program;
using Tests.Transfer;
using Xunit;

namespace Tests.Settings
{
    // The batch interface, certificates, settings, maintenance and help, each from its menu item in the main window.
    [Collection("Database")]
    public class SettingsJobsTests : TalsaliaApp, IDisposable
    {
        /// <summary>
        /// Autostart key of the local machine; the upgrade test points its updater entry here and
        /// restores the previous value afterwards.
        /// </summary>
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// Reaches the application's own settings singleton through reflection on the main form's
        /// assembly, so the tests read, set, reload and reset the same store the program uses.
        /// </summary>
        readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("TALSALIA.Properties.Settings").GetProperty("Default").GetValue(null);
        /// <summary>
        /// Captured at construction so Dispose can restore it; null means the value did not exist
        /// and Dispose deletes it instead.
        /// </summary>
        readonly string setupMode = new RegisterHelper("LOCAL_MACHINE").GetRegVal("gwssi\\TALSALIA", "SetupMode", null);
        readonly frmMain main = new frmMain();

        public SettingsJobsTests()
        {
            // Showing the form and pumping messages lets its load handling run before any menu
            // handler is called.
            main.Show();
            Application.DoEvents();
        }

        public new void Dispose()
        {
            // A test may already have closed the form, and closing it a second time is avoided.
            if (!main.IsDisposed)
                main.Close();
            main.Dispose();
            // Returns every setting to its default so values such as IsTestIssuerDn or defaultCert
            // do not carry over to the next test.
            settings.Reset();
            if (setupMode != null)
                new RegisterHelper("LOCAL_MACHINE").SetRegVal("gwssi\\TALSALIA", "SetupMode", setupMode);
            else
                Registry.LocalMachine.OpenSubKey(@"SOFTWARE\gwssi\TALSALIA", true).DeleteValue("SetupMode", false);
            base.Dispose();
        }

        void Click(string handler, params (string form, Action<Form> answer)[] answers)
        {
            // The handler is invoked with null sender and null event args, the way the menu
            // handlers are reached here; answers pairs dialog form type names with the actions
            // Answer applies to them.
            Answer(() => Call(main, handler, null, null), answers);
        }

        /// <summary>
        /// The form is closed after the action, so a modal dialog returns and the handler that
        /// opened it can finish.
        /// </summary>
        static Action<Form> Then(Action<Form> act) { return f => { act(f); f.Close(); }; }

        [Fact]
        public void Interface_configuration_writes_ServerConfig_with_the_password_shifted_and_reads_it_back()
        {
            // The dialog is filled and confirmed, and the message box that follows is closed with
            // OK.
            Click("bbiJKPZ_ItemClick",
                ("frmInterfaceOptions", f =>
                {
                    Get<TextBox>(f, "txtStorePath").Text = AppDir + "\\gwtb";
                    Get<TextBox>(f, "txtServerAddress").Text = "127.0.0.1";
                    Get<TextBox>(f, "txtDBName").Text = "exchange";
                    Get<TextBox>(f, "txtUserName").Text = "user";
                    Get<TextBox>(f, "txtPWD").Text = "abc";
                    // Confirming writes ServerConfig.xml under Config/Batch.
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                }),
                ("MessageBoxForm", Close(DialogResult.OK)));

            XmlDocument doc = new XmlDocument();
            doc.Load(AppDir + "/Config/Batch/ServerConfig.xml");
            // Only the Server element whose status is "true" is checked for the file root.
            Assert.Equal(AppDir + "\\gwtb", doc.SelectSingleNode("config/Server[@status='true']/FileServer/FileRoot").InnerText);
            // The stored password is the typed one with each character moved on by three: a, b, c
            // become d, e, f.
            Assert.Equal("def", doc.SelectSingleNode("config/Server/DataBase[@type='mysql']/password").InnerText);
            // A new options form loads the file and must show the password shifted back to "abc".
            using (TALSALIA.BATCH.frmInterfaceOptions again = new TALSALIA.BATCH.frmInterfaceOptions())
                Assert.Equal("abc", Get<TextBox>(again, "txtPWD").Text);
        }

        [Fact]
        public void Batch_import_makes_an_intermediate_case_of_the_application_from_a_received_form()
        {
            // Only the first form's application number exists in the database, so one form can be
            // matched and the other cannot.
            ShenQingXX sq = NewApplication("2020100001234");
            new IShenQingXX().Insert(sq);
            string dir = Path.Combine(AppDir, "batch");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.xml"), "<延长期限请求书><申请号>2020100001234</申请号><我方卷号>A-1</我方卷号></延长期限请求书>");
            File.WriteAllText(Path.Combine(dir, "b.xml"), "<延长期限请求书><申请号>2020109999999</申请号><我方卷号>A-2</我方卷号></延长期限请求书>");
            string[] results = null;

            Click("bbiJSLBGDR_ItemClick",
                ("frmBatchToXML", Then(f =>
                {
                    Get<TextBox>(f, "txtPath").Text = dir;
                    // Reading the folder loads both files, and generating turns them into cases;
                    // the result list then opens in frmBatchInfo.
                    Call(f, "btnRead_Click", null, EventArgs.Empty);
                    Call(f, "btnGenerate_Click", null, EventArgs.Empty);
                })),
                ("frmBatchInfo", Then(f => results = Get<ListView>(f, "lvMain").Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[1].Text).OrderBy(r => r).ToArray())));

            Assert.Equal(new[] { "A-1:生成成功", "A-2:生成失败" }, results);
            // Exactly one intermediate case (ZJWJ) must now belong to the application, with the
            // form's case number as its internal number.
            AnJuan aj = new IAnJuan().GetAnJuanListByShenQingBH(sq.ShenQingBH).Single(a => a.ANJUANLX == EmAJLX.ZJWJ);
            Assert.Equal("A-1", aj.NEIBUBH);
            ShenQingWJ wj = new IShenQingWJ().GetSQFileList(aj.ANJUANBH).Single();
            Assert.Equal("100009", wj.BIAOGEDM);
            // The stored file path, with its extension changed to .xml and taken relative to
            // STORE_ROOT_PATH, must hold the received form's content.
            Assert.Contains("<我方卷号>A-1</我方卷号>", File.ReadAllText(TALSALIA.Program.STORE_ROOT_PATH + Path.ChangeExtension(wj.CUNCHULJ, ".xml")));
        }

        [Fact]
        public void Notice_interface_copies_a_notice_to_the_configured_folder_with_its_record_and_marks_it_exported()
        {
            string root = Path.Combine(AppDir, "gwtb");
            Directory.CreateDirectory(AppDir + "/Config/Batch");
            // A minimal server config whose active server sends notices to root; the notice
            // interface reads its target folder from here.
            File.WriteAllText(AppDir + "/Config/Batch/ServerConfig.xml", "<config><Server status=\"true\"><FileServer><FileRoot>" + root + "</FileRoot></FileServer></Server></config>");
            ShenQingXX sq = NewApplication("2020100001234");
            new IShenQingXX().Insert(sq);
            // A notice in an unviewed, undeleted state, tied to the inserted application.
            new ITongZhiShu().Insert(new TongZhiShu
            {
                TONGZHISBH = "T1", TONGZHISDM = "200101", FAMINGMC = "一种装置", TONGZHISMC = "受理通知书", SHENQINGBH = sq.ShenQingBH,
                FAWENRQ = new DateTime(2021, 1, 1), XIAZAIRQ = new DateTime(2021, 1, 2), ZHUANGTAI = EmTZSZT.WCK, SHIFOUSC = EmSFSC.WSC
            });
            // The notice's own folder under the notice base path, with backslashes turned into
            // forward slashes for the file system; list.xml inside it is what the copy must carry
            // over.
            string notice = AppDir + global::BLL.ConstClass.Get_Notice_Base_Path().Replace('\\', '/') + "T1";
            Directory.CreateDirectory(notice);
            File.WriteAllText(Path.Combine(notice, "list.xml"), "<list/>");

            var seen = new System.Collections.Generic.List<string>();
            Click("bbiTZSJK_ItemClick",
                ("frmGWTBImport", Then(f => seen.AddRange(Answer(() => Call(f, "btnImport_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.OK)))))));

            Assert.Contains("共导入 1 件通知书", seen.Single());
            // The notice folder is copied by its number under the configured root, with a
            // GuanWenTB.xml record holding the application number.
            Assert.True(File.Exists(Path.Combine(root, "T1", "list.xml")));
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(root, "T1", "GuanWenTB.xml"));
            Assert.Equal("2020100001234", doc.SelectSingleNode("//SHENQINGH").InnerText);
            // DaoChuZT "1" is how the notice row shows it was exported.
            Assert.Equal("1", new ITongZhiShu().GetTongZhiShuList(" and B.TONGZHISBH='T1'").Single().DaoChuZT);
        }

        [Fact]
        public void Certificate_manager_lists_the_test_issuers_certificate_and_makes_it_the_default()
        {
            // The server's constructor puts a certificate with this CN, issued by the test CA,
            // into the user's store.
            using (FilingServer fs = new FilingServer("47001_赵六"))
            {
                // With this set the manager lists certificates of the test issuer.
                settings["IsTestIssuerDn"] = true;
                string[] info = null;
                Click("bbiCertificateManager_ItemClick",
                    ("frmCertificateManager", Then(f =>
                    {
                        ListView certs = Get<ListView>(f, "lvCert");
                        certs.Items.Cast<ListViewItem>().Single(i => i.Text == fs.CN).Selected = true;
                        // Second-column values of the detail list; index 0 is the subject CN and
                        // index 2 the issuer.
                        info = Get<ListView>(f, "lvInfo").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                        Call(f, "btnDefault_Click", null, EventArgs.Empty);
                    })));

                Assert.Equal(fs.CN, info[0]);
                Assert.Contains("ZLJ CA FOR TEST", info[2]);
                // Making it the default stores its CN in the defaultCert setting.
                Assert.Equal(fs.CN, settings["defaultCert"]);
            }
        }

        [Fact]
        public void Options_test_the_server_save_the_settings_and_the_chosen_role_hides_the_other_menus()
        {
            // as on a fresh install, no user settings are saved yet (Mono's settings provider keeps them in its userLocalPath)
            string saved = (string)typeof(LocalFileSettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider")
                .GetField("userLocalPath", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            // File.Delete does nothing when the file is absent, so a run with no saved settings
            // also works.
            File.Delete(Path.Combine(saved, "user.config"));
            // Reloading drops values read earlier, so the options start from the defaults.
            settings.Reload();
            using (FilingServer fs = new FilingServer("11001_张三"))
            {
                var seen = new System.Collections.Generic.List<string>();
                Click("bbiOptions_ItemClick",
                    ("frmOptions", f =>
                    {
                        // The server test and the saved ServerPort use the stub server's port.
                        Get<TextBox>(f, "txtServerPort").Text = fs.Port.ToString();
                        Get<RadioButton>(f, "rbTestEnv").Checked = true;
                        // The connection test shows one message box; its text is collected and it
                        // is closed with OK.
                        seen.AddRange(Answer(() => Call(f, "btnProxyTest_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.OK))));
                        Get<CheckBox>(f, "ckbAllFunctions").Checked = false;
                        // Turning off all functions and choosing the editor role is what the
                        // registry and the menu checks below expect.
                        Get<CheckBox>(f, "ckbEditor").Checked = true;
                        Call(f, "btnOK_Click", null, EventArgs.Empty);
                    }));

                Assert.Contains("连接成功！", seen.Single());
                // The editor-only role is stored as SetupMode "2" in the registry.
                Assert.Equal("2", new RegisterHelper("LOCAL_MACHINE").GetRegVal("gwssi\\TALSALIA", "SetupMode", null));
                // The notice manager menu is hidden for this role while new-application creation
                // stays visible.
                Assert.Equal(BarItemVisibility.Never, Get<BarItem>(main, "bsiTZSManager").Visibility);
                Assert.Equal(BarItemVisibility.Always, Get<BarItem>(main, "bsiCreateNewApply").Visibility);
                // what was saved is what the next start reads, the settings left at their defaults included
                settings.Reload();
                // The port, the test-issuer flag left at its default and the server IP must all
                // come back from the saved file.
                Assert.Equal(fs.Port, settings["ServerPort"]);
                Assert.Equal(true, settings["IsTestIssuerDn"]);
                Assert.Equal("127.0.0.1", settings["ServerIP"]);
            }
        }

        [Fact]
        public void Options_confirmed_while_the_stored_mode_is_0_apply_the_chosen_role()
        {
            // the stored mode "0", as frmMain_Load reads it on a start
            new RegisterHelper("LOCAL_MACHINE").SetRegVal("gwssi\\TALSALIA", "SetupMode", "0");
            // Makes the main window read the stored mode "0" just set, as it would at start.
            Call(main, "GetRegisterInfo");
            Click("bbiOptions_ItemClick",
                ("frmOptions", f =>
                {
                    Get<CheckBox>(f, "ckbAllFunctions").Checked = false;
                    Get<CheckBox>(f, "ckbEditor").Checked = true;
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                    // should the dialog open a second time, it is cancelled
                    f.VisibleChanged += (s, e) => { if (f.Visible) f.BeginInvoke(new Action(f.Close)); };
                }));
            // The chosen role must take effect even though the stored mode was "0" before
            // confirming.
            Assert.Equal(BarItemVisibility.Never, Get<BarItem>(main, "bsiTZSManager").Visibility);
        }

        [Fact]
        public void Agency_and_agent_are_saved_and_the_agent_belongs_to_the_agency()
        {
            Click("bbiAgencyOrganSet_ItemClick",
                ("frmDelegateCompany", f =>
                {
                    Get<TextBox>(f, "txtDLJGDM").Text = "11001";
                    Get<TextBox>(f, "txtDLJGMC").Text = "某代理所";
                    // Saving the agency first gives the agent an agency to belong to.
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                }));
            int shown = 0;
            Click("bbiAgentSet_ItemClick",
                ("frmDelegatePerson", Then(f =>
                {
                    Get<TextBox>(f, "txtXM").Text = "李四";
                    Get<TextBox>(f, "txtGZZH").Text = "Z123";
                    Call(f, "btnAdd_Click", null, EventArgs.Empty);
                    // Row count of the agent grid right after adding, before the dialog closes.
                    shown = Get<DataGridView>(f, "dgvPerson").Rows.Count;
                })));

            Assert.Equal(1, shown);
            Assert.Equal("某代理所", new IDelegateCompany().Select().DAILIJGMC);
            // Single fails when there are no agents or several, so exactly one must be saved,
            // carrying the agency code.
            DataRow agent = new IDelegateCompany().SelectPerson().Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("李四", agent["XINGMING"]);
            Assert.Equal("11001", agent["DAILIJGDM"]);
        }

        [Fact]
        public void Backup_zips_the_cases_and_restore_puts_them_back_then_asks_for_a_restart()
        {
            string file = AppDir + "/cases/inventions/x/new/110101/110101.xml";
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "<a/>");
            string zip = Path.Combine(AppDir, "backup.zip");

            // Choose answers the save dialog with the zip path.
            Click("bbiBackup_ItemClick", ("DialogForm", Choose(zip)));
            Assert.True(File.Exists(zip));
            // the working folder named after the date is gone again
            Assert.Empty(Directory.GetFileSystemEntries(AppDir).Select(Path.GetFileName).Except(new[] { "backup.zip", "cases", "Config", "template", "Temp" }));

            // The file is changed so that restoring visibly brings back the backed-up content.
            File.WriteAllText(file, "<changed/>");
            // Restore first asks for confirmation (Yes), then for the zip (Choose), then shows a
            // final message closed with OK.
            var seen = Answer(() => Call(main, "bbiRestore_ItemClick", null, null),
                ("MessageBoxForm", Close(DialogResult.Yes)), ("DialogForm", Choose(zip)), ("MessageBoxForm", Close(DialogResult.OK)));
            // Lets posted work left after the handler returns run before the checks.
            Application.DoEvents();

            // The last message asks for the program to be restarted.
            Assert.Contains("请重新启动程序", seen.Last());
            Assert.Equal("<a/>", File.ReadAllText(file));
        }

        [Fact]
        public void Junk_cleanup_refuses_while_a_case_waits_to_be_sent_and_otherwise_empties_the_upload_folder()
        {
            // A file-less folder under upload that cleanup should remove.
            string upload = TALSALIA.Program.TEMP_ROOT_PATH + "upload/x";
            Directory.CreateDirectory(upload);
            ShenQingXX sq = NewApplication("2020100001234");
            new IShenQingXX().Insert(sq);
            AnJuan aj = NewCase(sq);
            // DFS is the waiting-to-be-sent state that makes cleanup refuse.
            aj.ANJUANZT = EmAJZT.DFS;
            new IAnJuan().Insert(aj);

            // Refusal shows one message box and leaves the upload folder in place.
            var refused = Answer(() => Call(main, "bbiRubbish_ItemClick", null, null), ("MessageBoxForm", Close(DialogResult.OK)));
            Assert.Contains("存在未提交案卷", refused.Single());
            Assert.True(Directory.Exists(upload));

            // Once the case is marked sent (FSCG), cleanup runs, showing two message boxes, the
            // last reporting success.
            new IAnJuan().UpdateAJZT(EmAJZT.FSCG, "", aj.ANJUANBH);
            var done = Answer(() => Call(main, "bbiRubbish_ItemClick", null, null), ("MessageBoxForm", Close(DialogResult.OK)), ("MessageBoxForm", Close(DialogResult.OK)));
            Assert.Contains("操作成功！", done.Last());
            // The whole upload folder is removed, not only its contents.
            Assert.False(Directory.Exists(TALSALIA.Program.TEMP_ROOT_PATH + "upload"));
        }

        [Fact]
        public void System_upgrade_starts_the_updater_registered_to_run_and_it_asks_the_update_server()
        {
            using (FilingServer fs = new FilingServer("11001_张三"))
            {
                string dir = Path.Combine(AppDir, "updater");
                Directory.CreateDirectory(dir);
                // The updater and its dependencies are copied next to a private config so the test
                // server can answer it.
                foreach (string f in new[] { "updateRalsazo.exe", "clHttpControl.dll", "log4net.dll", "ICSharpCode.SharpZipLib.dll", "OleDb.dll", "log4net.config", "config.xml" })
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
                // Points the updater's config at the stub server's port in place of the default
                // address.
                File.WriteAllText(Path.Combine(dir, "config.xml"), File.ReadAllText(Path.Combine(dir, "config.xml")).Replace("127.0.0.1:18080", "127.0.0.1:" + fs.Port));
                RegistryKey run = Registry.LocalMachine.CreateSubKey(RunKey);
                // The previous autostart value is kept so finally can put it back, or delete the
                // entry if there was none.
                object old = run.GetValue("updateRalsazo");
                run.SetValue("updateRalsazo", Path.Combine(dir, "updateRalsazo.exe"));
                try
                {
                    // The upgrade item starts whatever the Run entry names; the updater then
                    // writes its log next to itself.
                    Call(main, "bbiSystemUpdate_ItemClick", null, null);
                    string log = Path.Combine(dir, "updateRalsazo.log");
                    // Polls up to 100 times at 100 ms, about ten seconds, for the completion line
                    // in the log.
                    for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains("Update is complete")); i++)
                        Thread.Sleep(100);
                    Assert.Contains("Update is complete", File.ReadAllText(log));
                }
                finally
                {
                    if (old == null) run.DeleteValue("updateRalsazo"); else run.SetValue("updateRalsazo", old);
                }
            }
        }

        [Fact]
        public void Toolbar_hidden_from_the_bars_right_click_menu_stays_hidden_at_the_next_start()
        {
            Bar bar = Get<Bar>(main, "bar2");
            // The top dock's ToolStrip whose text matches bar2 is the strip drawn for that bar.
            ToolStrip strip = Get<BarDockControl>(main, "barDockControlTop").Controls.OfType<ToolStrip>().Single(s => s.Text == bar.Text);
            ContextMenuStrip menu = strip.ContextMenuStrip;
            menu.Show(strip, Point.Empty);
            // A left click on the bar's item, as the menu gets it from the mouse.
            Rectangle item = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == bar.Text).Bounds;
            // Two pixels inside the item's bounds, so the click lands on the item and not on its
            // edge.
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, item.X + 2, item.Y + 2, 0);
            // Move, down and up are raised in that order on the menu through Control's non-public
            // handlers, as a real click would.
            foreach (string e in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(e, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { at });
            Application.DoEvents();
            // After the click the menu has closed and the bar's strip is hidden.
            Assert.False(menu.Visible);
            Assert.False(strip.Visible);

            // The layout is saved when the menu closes: a start beside this window, which has not closed, finds it.
            using (frmMain next = new frmMain())
            {
                next.Show();
                Application.DoEvents();
                // A second main window loads the saved layout and must start with bar2 hidden.
                Assert.False(Get<Bar>(next, "bar2").Visible);
                next.Close();
            }
        }

        [Fact]
        public void Word_watchdog_asks_about_a_word_process_that_does_not_respond_and_ends_it()
        {
            string word = Path.Combine(AppDir, "WINWORD");
            // A copy of sleep under the watched process name stands in for an unresponsive
            // process.
            File.Copy("/bin/sleep", word);
            using (Process p = Process.Start(new ProcessStartInfo(word, "30") { UseShellExecute = false }))
            {
                // One tick of the watchdog timer finds the process, asks about it, and Yes tells
                // it to end it.
                var seen = Answer(() => Call(main, "tmrHandleWordProcess_Tick", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.Yes)));
                Assert.Contains("进程号为" + p.Id + "的WORD进程停止响应", seen.Single());
                // Sleep would run for 30 seconds, so exiting within 5 seconds shows the watchdog
                // ended it.
                Assert.True(p.WaitForExit(5000));
            }
        }

        [Fact]
        public void Upgrade_notes_show_update_txt_and_About_shows_the_program_and_editor_versions()
        {
            // Written in GB2312, the encoding the notes dialog is expected to read.
            File.WriteAllText(AppDir + "/Config/update.txt", "1.3.10.14 升级说明", Encoding.GetEncoding("GB2312"));
            string notes = null, about = null;
            Click("bbiSJSM_ItemClick", ("frmSJSM", Then(f => notes = Get<TextBox>(f, "txtSJSM").Text)));
            Click("bbiAbout_ItemClick", ("frmAbout", Then(f => about = Get<Label>(f, "lblMainVersion").Text + "|" + Get<Label>(f, "lblEditorVersion").Text)));

            Assert.Contains("1.3.10.14 升级说明", notes);
            Assert.Matches(@"^程序版本:1\.3\.10\.14\|程序版本:\d+(\.\d+)+$", about);
        }
    }
}
