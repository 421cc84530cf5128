/*
 * Tests the business-layer jobs that read and write the database: saving an application with its
 * case and first file in one call, choosing the number each application type is known by, and
 * checking a signed case package against the database. The class inherits FreshDatabase, and the
 * Database collection keeps it from running alongside the other database tests. xUnit makes a new
 * instance for each test, so each test gets its own temporary folder, which Dispose deletes after
 * the base cleanup.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using BLL.Models;
using DAL;
using Model;
using Xunit;
using Tests.DAL;
using static Tests.BLL.BllFiles;

namespace Tests.BLL
{
    [Collection("Database")]
    public class BllDatabaseJobsTests : FreshDatabase, IDisposable
    {
        readonly string dir = TempDir();

        /// <summary>
        /// Because the class lists IDisposable itself, the interface maps to this method rather
        /// than to the hidden base one, so both the base cleanup and the folder deletion run.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SaveProjectAndCase_saves_a_new_application_its_case_and_file_together()
        {
            string root = dir + "/";
            // Builds an application in memory under root with its case already attached as
            // RelatedAnJuan; nothing is in the database until SaveProjectAndCase runs.
            ShenQingXX sq = SQWJClass.CreateTempNewApply(root, EmSQLX.PTSQFM);
            AnJuan aj = sq.RelatedAnJuan;
            ShenQingWJ wj = NewFile(aj, "110101");
            wj.RelatedAnJuan = aj;
            wj.PAGES = 2;

            // A first save inserts the application, the case and the file together and returns the
            // new file number, which must be positive.
            int wjbh = SQWJClass.SaveProjectAndCase(root, wj);
            Assert.True(wjbh > 0);
            Assert.True(sq.IsSaved && aj.IsSaved && wj.IsSaved);
            Assert.Equal(sq.ZhuanLiMC, new ShenQingXXS().GetShenQingXX(sq.ShenQingBH).ZhuanLiMC);
            Assert.Equal(EmAJLX.NEW, new IAnJuan().GetAnJuanListByShenQingBH(sq.ShenQingBH).Single().ANJUANLX);
            ShenQingWJ back = new ShenQingWJS().GetSQFileList(aj.ANJUANBH).Single();
            Assert.Equal(wjbh, back.WENJIANBH);

            // Saved again, the same rows are updated and no file row is added.
            back.RelatedAnJuan = aj;
            // Marking the row saved makes the next call update the existing rows; that call
            // returns 0 rather than a file number.
            back.IsSaved = true;
            back.PAGES = 5;
            Assert.Equal(0, SQWJClass.SaveProjectAndCase(root, back));
            Assert.Equal(5, new ShenQingWJS().GetSQFileList(aj.ANJUANBH).Single().PAGES);
        }

        [Fact]
        public void SQWJClass_helpers_use_the_number_each_application_type_is_known_by()
        {
            var sq = new ShenQingXX { ShenQingH = "2010100123450", GuoJiSQH = "PCT/CN2010/000001", WeiNeiBH = "W1", ZhuanLiMC = "一种装置" };
            sq.ShenQingLX = EmSQLX.PTSQWG;
            // The PTSQWG type is known by its national number (ShenQingH); PCTXX is known by its
            // international number (GuoJiSQH).
            Assert.Equal("2010100123450", SQWJClass.GetCommonSQH(sq));
            sq.ShenQingLX = EmSQLX.PCTXX;
            Assert.Equal("PCT/CN2010/000001", SQWJClass.GetCommonSQH(sq));
            // The automatic string still carries ShenQingH even though the type is PCTXX at this
            // point.
            Assert.Equal("申请号:2010100123450;发明名称:一种装置;", SQWJClass.CreateAutoString(sq));
            sq.ShenQingH = "";
            // CheckExistSQH stays true with an empty ShenQingH, because the PCT type has an
            // international number. Once the WX type's WeiNeiBH is emptied, it turns false.
            Assert.True(SQWJClass.CheckExistSQH(sq));
            sq.ShenQingLX = EmSQLX.WX;
            Assert.Equal("W1", SQWJClass.GetCommonSQH(sq));
            sq.WeiNeiBH = "";
            Assert.False(SQWJClass.CheckExistSQH(sq));
            sq.ShenQingLX = EmSQLX.SQCD;
            // The SQCD type has no number that names it, so an empty string comes back.
            Assert.Equal("", SQWJClass.GetCommonSQH(sq));

            sq.ShenQingLX = EmSQLX.PCTFM;
            var tzs = new TongZhiShu { FAMINGMC = "一种装置", FAWENXLH = "X1", TONGZHISMC = "补正通知书", FAWENRQ = new DateTime(2020, 3, 4) };
            // The notice's send date is split into year, month and day fields with no zero padding
            // (month 3, not 03). The reply-date fields are left blank because DAFURQ is never set.
            Assert.Equal("申请号:PCT/CN2010/000001;发明名称:一种装置;发文序列号:X1;发文日_年:2020;发文日_月:3;发文日_日:4;通知书名称:补正通知书;答复日期_年:;答复日期_月:;答复日期_日:",
                SQWJClass.CreateAutoString(tzs, sq));
        }

        /// <summary>
        /// A minimal request form. Its agency code 11001 and its title match the values CheckSign
        /// passes to checkSign and writes into list.xml, so the form passes as it stands.
        /// </summary>
        const string RequestForm = "<发明专利请求书><发明名称>一种装置</发明名称><申请人><第一申请人><姓名或名称>张三</姓名或名称><申请人类型>5</申请人类型></第一申请人></申请人><代表人></代表人>"
            + "<专利代理机构><名称>某代理所</名称><代码>11001</代码><代理人><姓名>李四</姓名></代理人></专利代理机构>"
            + "<申请文件清单><申请文件信息><申请文件><文件名称>请求书</文件名称><页数>1</页数><表格代码>110101</表格代码></申请文件></申请文件信息></申请文件清单><签章>张三</签章></发明专利请求书>";

        /// <summary>
        /// Writes the package's list.xml, with the title element only when listTitle is given, then
        /// runs the check with the shipped form config. An empty result means no problem was found.
        /// </summary>
        static string CheckSign(ShenQingListFiles sqlf, string data, string pkg, string listTitle)
        {
            Put(pkg + "\\list.xml", "<data-bus><QINGQIUXX>" + (listTitle == null ? "" : "<FAMINGMC>" + listTitle + "</FAMINGMC>") + "<SHENQINGH></SHENQINGH></QINGQIUXX><WENJIANBYSXX><BAONEIWJXX>"
                + "<XIANGDUILJ>110101\\110101.xml</XIANGDUILJ><GESHILX>.xml</GESHILX><BIAOGEDM>110101</BIAOGEDM><PAGES>1</PAGES><COUNTS>0</COUNTS></BAONEIWJXX></WENJIANBYSXX></data-bus>");
            return new clsSignVal1().checkSign(sqlf, Shipped("Config/请求书.xml"), "11001", data, pkg, "张三");
        }

        [Fact]
        public void checkSign_passes_a_sound_case_package_and_reports_a_broken_one()
        {
            var sq = NewApplication("");
            var aj = NewCase(sq);
            var wj = NewFile(aj, "110101");
            new IShenQingXX().Insert(sq);
            new IAnJuan().Insert(aj);
            new IShenQingWJ().Insert(wj);
            var sqlf = new ShenQingListFiles { SQXX = sq, AJ = aj, SQWJ = wj };

            string data = dir + "/data/", pkg = dir + "/pkg";
            Put(data + "110101\\110101.xml", RequestForm);
            Put(pkg + "\\110101\\110101.xml", RequestForm);
            Directory.CreateDirectory(pkg + "\\110101"); // the file-name check walks the folders by "\" paths
            // The validation config is read from under the program's start-up folder. It is
            // written there only when absent, and the written flag ensures the cleanup deletes
            // only a file this test made.
            string config = Application.StartupPath + "\\Config\\ValDtdOrSchema.xml";
            bool written = !File.Exists(config);
            if (written) Put(config, File.ReadAllText(Shipped("Config/ValDtdOrSchema.xml")));
            try
            {
                Assert.Equal("", CheckSign(sqlf, data, pkg, "一种装置"));
                Assert.Contains("请求书的发明名称和数据库中请求书发明名称不一致", CheckSign(sqlf, data, pkg, "另一种装置"));
                // a list without the title: there is none to compare
                Assert.Equal("", CheckSign(sqlf, data, pkg, null));
            }
            finally
            {
                // Put writes both the backslash path and the real path, so both are deleted. The
                // Config folder is removed too if the test left it empty.
                string real = config.Replace('\\', Path.DirectorySeparatorChar);
                if (written)
                {
                    File.Delete(config);
                    File.Delete(real);
                    if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(real)).Any())
                        Directory.Delete(Path.GetDirectoryName(real));
                }
            }
        }
    }
}
