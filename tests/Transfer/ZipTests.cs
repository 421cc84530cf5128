/*
 * Tests the zip helpers the transfer code uses: ZipClass packing and unpacking a folder with
 * progress events, the name filters DotNetZipEx applies when packing a case or exporting, and
 * clsBackUp.restoreData refusing archives that are not backups. Each test instance gets its own
 * random temporary folder, which is removed with everything in it on dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utility;
using Xunit;

namespace Tests.Transfer
{
    public class ZipTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ZipTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes a test file under the folder, creating its parent folders, and returns its full
        /// path.
        /// </summary>
        string Put(string relative, string text)
        {
            string file = Path.Combine(dir, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Returns file entries only, in ordinal order, so the expected lists can be compared
        /// exactly as written.
        /// </summary>
        static string[] Entries(string zip)
        {
            using (Ionic.Zip.ZipFile z = Ionic.Zip.ZipFile.Read(zip))
                return z.Entries.Where(e => !e.IsDirectory).Select(e => e.FileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void ZipPath_and_UnZip_round_trip_with_progress_events()
        {
            Put("src\\list.xml", "<data-bus/>");
            Put("src\\sub\\说明书.xml", new string('x', 10000));
            List<string> events = new List<string>();
            ZipClass zc = new ZipClass();
            zc.ZipBeforeProcess += e => events.Add("before " + e.Filecount);
            zc.FileZipProcess += e => events.Add(e.Filename + " " + e.Process);
            zc.FileCompleteProcess += e => events.Add("done " + e.Filename);
            zc.ZipCompletedProcess += e => events.Add("completed");
            string zip = Path.Combine(dir, "a.zip");

            Assert.True(zc.ZipPath(dir + "\\src\\", zip));
            // The first event announces the two files.
            Assert.Equal("before 2", events[0]);
            // Entry names are relative to the zipped folder and use forward slashes; the larger
            // file reports progress 40 along the way.
            Assert.Contains("sub/说明书.xml 40", events);
            Assert.Contains("done sub/说明书.xml", events);
            Assert.Equal("completed", events.Last());

            Assert.True(zc.UnZip(zip, dir + "\\out\\"));
            Assert.Equal(new string('x', 10000), File.ReadAllText(Path.Combine(dir, "out", "sub", "说明书.xml")));
            Assert.Equal("<data-bus/>", File.ReadAllText(Path.Combine(dir, "out", "list.xml")));
            // A file that is not a zip makes UnZip return false.
            Assert.False(zc.UnZip(Put("bad.zip", "not a zip"), dir + "\\bad\\"));
        }

        [Fact]
        public void DotNetZipEx_leaves_out_the_filtered_files_and_folders()
        {
            // Twelve files are written; the filters below should keep only three of them.
            foreach (string name in new[] { "list.xml", "100001.xml", "sub\\图.png", "a.tmp", "~$b.doc", "c.htm", "d.files\\e.png",
                "Temp\\f.xml", "filelist.txt", "x.db", "setup.exe", "g.html" })
                Put("case\\" + name, name);
            string zip = Path.Combine(dir, "case.zip");
            DotNetZipEx z = new DotNetZipEx(zip);
            z.TrimVolumeFromFullyQualifiedPaths = false;
            z.TempFileFolder = Path.GetTempPath();
            // the filters of the case packing (FrmZippedWindow.ZipMethod_first)
            z.Add_Dir_Filter_Text(dir + "\\case\\", new List<DotNetZipEx.FilterClass> {
                new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Right, ".tmp"), new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Left, "~"),
                new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Right, ".htm"), new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Middle, ".files"),
                new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Middle, "html"), new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Right, ".db"),
                new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Right, ".exe"), new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Left, "Temp"),
                new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Left, "filelist.txt"), new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Middle, "tmp") });
            z.Save();
            z.Dispose();
            // As the result shows, Right drops names ending in .tmp, .htm, .db and .exe, and Left
            // drops names starting with ~, Temp or filelist.txt, folders included. Middle drops
            // d.files and g.html by what they contain.
            Assert.Equal(new[] { "100001.xml", "list.xml", "sub/图.png" }, Entries(zip));
            // the case import unpacks it with ZipClass
            Assert.True(new ZipClass().UnZip(zip, dir + "\\import\\"));
            // Each file holds its own relative name, so this shows 图.png came back to the right
            // place.
            Assert.Equal("sub\\图.png", File.ReadAllText(Path.Combine(dir, "import", "sub", "图.png")));

            // the export filters (CommonHelper.ZipMethodOutCase): by extension and by name without extension
            string zip2 = Path.Combine(dir, "export.zip");
            z = new DotNetZipEx(zip2);
            // The upper-case .PNG still removes 图.png, so the extension test ignores case.
            z.Add_Dir_Filter_Text(dir + "\\case\\sub", new List<DotNetZipEx.FilterClass> { new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Extension, ".PNG") });
            // Temp's files go to the zip root, which is why f.xml has no folder.
            z.AddDirectory(dir + "\\case\\Temp\\", "");
            z.Save();
            z.Dispose();
            Assert.Equal(new[] { "f.xml" }, Entries(zip2));
        }

        [Fact]
        public void Restore_takes_nothing_from_a_zip_that_is_no_backup_or_a_file_that_is_no_zip()
        {
            string store = Path.Combine(dir, "app");
            Put("app\\cases\\inventions\\1\\100001.xml", "claims");
            string other = Path.Combine(dir, "other.zip");
            // Zips only the cases folder, which restoreData does not take as a backup.
            new ZipClass().ZipPath(store + "\\cases", other);
            // Both calls return a non-empty string.
            Assert.NotEqual("", clsBackUp.restoreData(store + "\\", other));
            Assert.NotEqual("", clsBackUp.restoreData(store + "\\", Put("no.zip", "x")));
            // Nothing was restored: no Data folder appears under the store.
            Assert.False(Directory.Exists(Path.Combine(store, "Data")));
        }
    }
}
