/*
 * Runs the built updater, updateRalsazo.exe, and its helper, updateSelf.exe, under mono in
 * throwaway temp folders. A local python script on a free loopback port serves a package folder.
 * Each end-to-end test writes a local config.xml and a server Serverconfig.xml from the shared
 * template, runs the exe and checks files, recorded versions and the database. Small exes compiled
 * on the fly leave a .ok file when started, so the tests can see that a component or helper was
 * launched. Two further tests call VersionHandler.CompareVersion and ZipHelper.UnZip directly.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using clHttpControl;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.CSharp;
using Xunit;

namespace Tests.Update
{
    // One class, so the runs of updateRalsazo.exe and updateSelf.exe (which kills updateRalsazo) never overlap.
    public class UpdateTests
    {
        /// <summary>
        /// The test output folder: the source of the installed updater files and the base from
        /// which the server script path is resolved.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Format slots: {0} server port, {1} ExecutorSelf version, {2} extra component elements in
        /// the client application, {3} sql version, {4} files version, {5} extra version elements.
        /// The 'old' component is always at 1.1 on both sides, so it is never newer on the server.
        /// </summary>
        const string Local = @"<config><upgradeUrl>http://127.0.0.1:{0}/update</upgradeUrl><register>
  <application name='升级系统' rootpath=''><component id='ExecutorSelf' name='升级系统' implement='ExecutorSelf' file='self/updateRalsazo.zip'/></application>
  <application name='CPC客户端' rootpath=''>
    <component id='sql' name='数据库' implement='SqlScriptExecutor' file='sql.xml'/>
    <component id='files' name='文件' implement='XCopyClientExecutor' file='files.zip'/>
    <component id='old' name='旧包' implement='XCopyClientExecutor' file='old.zip'/>{2}
  </application></register>
  <version><component id='ExecutorSelf' version='{1}'/><component id='sql' version='{3}'/><component id='files' version='{4}'/><component id='old' version='1.1'/>{5}</version></config>";

        static string NewDir()
        {
            // A GUID in "N" form gives each call a fresh, unshared folder. Nothing here deletes
            // these folders afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // The updater as built (its exe, updateSelf.exe, the libraries and the files they read) in a folder of its own;
        // without TALSALIA.exe, which the updater would stop and start.
        static string Install()
        {
            string dir = NewDir();
            // Only top-level files are copied; subfolders of the output folder are not carried
            // over.
            foreach (string file in Directory.GetFiles(Bin))
                if (Path.GetFileName(file) != "TALSALIA.exe")
                    File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            return dir;
        }

        // An exe that leaves <its name>.ok beside itself, as ExeExecutor expects of a component's exe.
        static string OkExe()
        {
            string exe = Path.Combine(NewDir(), "ok.exe");
            // The compiled program writes an empty file at its own path with ".exe" replaced by
            // ".ok", so a copy named setup.exe leaves setup.ok. Asserting no errors makes a failed
            // compile stop the test here.
            CompilerResults r = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe },
                "class P { static void Main() { System.IO.File.WriteAllText(System.Reflection.Assembly.GetEntryAssembly().Location.Replace(\".exe\", \".ok\"), \"\"); } }");
            Assert.Empty(r.Errors);
            return exe;
        }

        /// <summary>
        /// Writes a zip holding one entry with the UTF-8 bytes of text; disposing the stream
        /// finishes the archive.
        /// </summary>
        static void Zip(string zip, string entry, string text)
        {
            using (ZipOutputStream z = new ZipOutputStream(File.Create(zip)))
            {
                z.PutNextEntry(new ZipEntry(entry));
                byte[] b = Encoding.UTF8.GetBytes(text);
                z.Write(b, 0, b.Length);
            }
        }

        static Process Mono(string dir, string exe)
        {
            // Setting the working directory to the install folder makes relative paths used by the
            // exe resolve inside that folder.
            return Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, exe) + "\"") { UseShellExecute = false, WorkingDirectory = dir });
        }

        static bool WaitFor(string file)
        {
            // Polls every 100 ms, up to 300 times (about 30 seconds), then reports whether the
            // file finally exists.
            for (int i = 0; i < 300 && !File.Exists(file); i++)
                Thread.Sleep(100);
            return File.Exists(file);
        }

        static string Version(string dir, string id)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "config.xml"));
            // SelectSingleNode returns null when no component has that id, so a missing entry ends
            // in a NullReferenceException rather than an empty string.
            return doc.SelectSingleNode("config/version/component[@id='" + id + "']/@version").Value;
        }

        // The update server stand-in on a free port, serving the packages folder.
        static Process Serve(string packages, out int port)
        {
            // Binding to port 0 lets the OS pick a free port. The listener is stopped again so the
            // python server can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The script is found four folders above the test output folder.
            string script = Path.GetFullPath(Path.Combine(Bin, "../../../../stubs/server/server.py"));
            Process p = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --port " + port + " --packages \"" + packages + "\"") { UseShellExecute = false });
            // Tries to connect up to 100 times, 100 ms apart (about 10 seconds), then returns
            // whether or not the server answered.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            return p;
        }

        [Fact]
        public void Updater_runs_the_newer_components_and_hands_its_own_package_to_updateSelf()
        {
            string pk = NewDir(), app = Install(), ok = OkExe();
            Directory.CreateDirectory(Path.Combine(app, "Data"));
            // The table already exists in the script, so the 1.1 CREATE TABLE in sql.xml fails
            // with "already exists" and the run must go on past it.
            File.WriteAllText(Path.Combine(app, "Data", "cpms.sql"), "CREATE TABLE T_NEW (ID INTEGER);");
            // Statements of versions up to the local one are skipped; an "already exists" failure is let pass.
            File.WriteAllText(Path.Combine(pk, "sql.xml"), "<UpdateSql><others>"
                + "<SqlData version='1.0'><sql>INSERT INTO T_NEW (ID) VALUES (1)</sql></SqlData>"
                + "<SqlData version='1.1'><sql>CREATE TABLE T_NEW (ID INTEGER)</sql><sql>INSERT INTO T_NEW (ID) VALUES (7)</sql></SqlData>"
                + "</others></UpdateSql>");
            Zip(Path.Combine(pk, "files.zip"), "readme.txt", "new");
            Zip(Path.Combine(pk, "old.zip"), "old.txt", "old");
            // The setup component is the .ok-writing exe, so running it is visible as setup.ok.
            File.Copy(ok, Path.Combine(pk, "setup.exe"));
            Directory.CreateDirectory(Path.Combine(pk, "self"));
            Zip(Path.Combine(pk, "self", "updateRalsazo.zip"), "newfile.txt", "self");
            // The setup component is added to the server application only, so it is new to the
            // client.
            const string setup = "\n    <component id='setup' name='安装' implement='ExeExecutor' file='setup.exe'/>";
            int port;
            Process server = Serve(pk, out port);
            try
            {
                // Local sql 1.0 against server 1.1, and files 1.2.9 against 1.2.10, are both newer
                // on the server, which also adds setup 1.0. ExecutorSelf is 1.0 on both sides, so
                // the self package is left alone in this run.
                File.WriteAllText(Path.Combine(app, "config.xml"), string.Format(Local, port, "1.0", "", "1.0", "1.2.9", ""));
                File.WriteAllText(Path.Combine(pk, "Serverconfig.xml"), string.Format(Local, port, "1.0", setup, "1.1", "1.2.10", "<component id='setup' version='1.0'/>"));
                // WaitForExit returns false if the updater has not exited within 60 seconds.
                Assert.True(Mono(app, "updateRalsazo.exe").WaitForExit(60000));

                Assert.Equal("new", File.ReadAllText(Path.Combine(app, "readme.txt")));
                // The test expects setup to have been run from DownloadedFilePath under a folder
                // named after its version.
                Assert.True(File.Exists(Path.Combine(app, "DownloadedFilePath", "1.0", "setup.ok")));
                // 'old' has the same version on both sides, so neither its files nor its download
                // may appear.
                Assert.False(File.Exists(Path.Combine(app, "old.txt")));
                Assert.False(File.Exists(Path.Combine(app, "DownloadedFilePath", "1.1", "old.zip")));
                Assert.Equal("1.1", Version(app, "sql"));
                Assert.Equal("1.2.10", Version(app, "files"));
                Assert.Equal("1.0", Version(app, "setup"));
                JetOleDb.OleDbConnection db = new JetOleDb.OleDbConnection("Data Source=" + Path.Combine(app, "Data", "cpms.mdb"));
                db.Open();
                // Only the 1.1 insert of 7 may run; skipping the 1.0 insert of 1 keeps the sum at
                // 7, not 8.
                Assert.Equal("7", Convert.ToString(new JetOleDb.OleDbCommand("SELECT SUM(ID) FROM T_NEW", db).ExecuteScalar()));
                db.Close();

                // A newer self package: only it is fetched, unpacked to PackageFilePath\self, and updateSelf.exe started.
                File.Copy(ok, Path.Combine(app, "updateSelf.exe"), true);
                // ExecutorSelf moves from 1.0 to 1.1 while sql and files are also newer. The later
                // asserts expect only the self package to be handled.
                File.WriteAllText(Path.Combine(pk, "Serverconfig.xml"), string.Format(Local, port, "1.1", setup, "1.2", "1.3", "<component id='setup' version='1.0'/>"));
                Assert.True(Mono(app, "updateRalsazo.exe").WaitForExit(60000));
                // updateSelf.exe is now the .ok-writing exe, so updateSelf.ok shows the updater
                // started it.
                Assert.True(WaitFor(Path.Combine(app, "updateSelf.ok")));
                Assert.Equal("self", File.ReadAllText(Path.Combine(app, "PackageFilePath", "self", "newfile.txt")));
                Assert.Equal("1.1", Version(app, "sql"));
                // The updater leaves the self version unchanged; recording 1.1 is left to
                // updateSelf, as the next test checks.
                Assert.Equal("1.0", Version(app, "ExecutorSelf"));
            }
            finally
            {
                // Stops the python server even when an assertion fails.
                server.Kill();
            }
        }

        [Fact]
        public void UpdateSelf_copies_the_self_package_records_its_version_and_restarts_the_updater()
        {
            string app = Install();
            // No server is started here; the port in both configs is 1. The server config differs
            // only in ExecutorSelf, 1.0 against 1.1.
            File.WriteAllText(Path.Combine(app, "config.xml"), string.Format(Local, 1, "1.0", "", "1.0", "1.0", ""));
            File.WriteAllText(Path.Combine(app, "Serverconfig.xml"), string.Format(Local, 1, "1.1", "", "1.0", "1.0", ""));
            string self = Path.Combine(app, "PackageFilePath", "self");
            Directory.CreateDirectory(self);
            // The new updater in the self package is the .ok-writing exe, so the restart is
            // visible as updateRalsazo.ok beside the install.
            File.Copy(OkExe(), Path.Combine(self, "updateRalsazo.exe"));
            File.WriteAllText(Path.Combine(self, "newfile.txt"), "self");
            Process p = Mono(app, "updateSelf.exe");
            try
            {
                Assert.True(WaitFor(Path.Combine(app, "updateRalsazo.ok")));
            }
            finally
            {
                // updateSelf may still be running after it starts the updater, so it is killed
                // before the checks.
                p.Kill();
            }
            Assert.Equal("self", File.ReadAllText(Path.Combine(app, "newfile.txt")));
            Assert.Equal("1.1", Version(app, "ExecutorSelf"));
            // No Temp folder may remain in the install after updateSelf has finished.
            Assert.False(Directory.Exists(Path.Combine(app, "Temp")));
        }

        [Fact]
        public void CompareVersion_is_true_only_when_the_new_version_is_higher_in_any_part()
        {
            // Parts are compared as numbers: 10 is higher than 9 here, which a string comparison
            // would get wrong.
            Assert.True(VersionHandler.CompareVersion("1.2.9", "1.2.10"));
            Assert.True(VersionHandler.CompareVersion("1.9", "2.0"));
            Assert.True(VersionHandler.CompareVersion("1.3", "1.3.0.1"));
            Assert.False(VersionHandler.CompareVersion("1.2.10", "1.2.9"));
            Assert.False(VersionHandler.CompareVersion("1.3", "1.3"));
            Assert.False(VersionHandler.CompareVersion("2.0", "1.9.9"));
        }

        [Fact]
        public void UnZip_writes_entries_inside_the_target_and_refuses_one_that_climbs_out()
        {
            // The target is written with backslash separators and a closing one. The asserts
            // expect the output under dir/out.
            string dir = NewDir(), dest = dir + "\\out\\";
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            Zip(Path.Combine(dir, "good.zip"), "a.txt", "a");
            ZipHelper.UnZip(Path.Combine(dir, "good.zip"), dest);
            Assert.Equal("a", File.ReadAllText(Path.Combine(dir, "out", "a.txt")));
            // a folder entry is made inside the target, named here as callers do, without a closing separator
            using (ZipOutputStream z = new ZipOutputStream(File.Create(Path.Combine(dir, "tree.zip"))))
            {
                z.PutNextEntry(new ZipEntry("sub/"));
                z.PutNextEntry(new ZipEntry("sub/b.txt"));
                // The single byte 98 is the "b" the next assert reads.
                z.Write(new byte[] { 98 }, 0, 1);
            }
            ZipHelper.UnZip(Path.Combine(dir, "tree.zip"), dir + "\\out");
            Assert.Equal("b", File.ReadAllText(Path.Combine(dir, "out", "sub", "b.txt")));
            // "../out2/evil.txt" resolves to a sibling whose path begins with the target's path,
            // so a plain prefix check without a separator would let it through.
            foreach (string entry in new[] { "../evil.txt", "..\\evil.txt", "../out2/evil.txt" })
            {
                string zip = Path.Combine(dir, Guid.NewGuid() + ".zip");
                Zip(zip, entry, "x");
                Assert.Throws<InvalidDataException>(() => ZipHelper.UnZip(zip, dest));
            }
            Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));
            // Each refused archive must not leave its file, or a folder for it, outside the
            // target.
            Assert.False(Directory.Exists(Path.Combine(dir, "out2")));
        }
    }
}
