/*
 * Tests each data-access class against a fresh database: inserting, reading back, updating,
 * filtering, counting and deleting applications, cases, files, notices and their attachments, the
 * agency and its agents, and the country and district lookups. The Database collection keeps these
 * tests from running alongside the other database tests. Rows are built with the inherited
 * NewApplication, NewCase and NewFile helpers. Cases and files are inserted after the application
 * they belong to, in that order.
 */
using System;
using System.Data;
using System.Linq;
using DAL;
using Model;
using Xunit;

namespace Tests.DAL
{
    [Collection("Database")]
    public class DalJobsTests : FreshDatabase
    {
        [Fact]
        public void IShenQingXX_stores_reads_updates_finds_and_deletes_an_application()
        {
            var dal = new IShenQingXX();
            var sq = NewApplication("202010000001X");
            Assert.Equal(1, dal.Insert(sq));
            // This overload builds the row from a type, a title and an international number.
            Assert.Equal(1, dal.Insert(EmSQLX.PCT, "另一种装置", "", "", "PCT/CN2020/000001"));

            var back = dal.GetShenQingXX(sq.ShenQingBH);
            Assert.Equal("一种装置", back.ZhuanLiMC);
            Assert.Equal(EmSQXXZT.SLTG, back.SQXXZT);
            // The creation date round-trips exactly through the database.
            Assert.Equal(sq.ChuangJianRQ, back.ChuangJianRQ);

            Assert.Equal(1, dal.UpdateSQH("202010000002X", "W2", new DateTime(2021, 5, 6), EmSQXXZT.SCZ, sq.ShenQingBH));
            // The list filters by type, by a fragment of the title and by a fragment of the
            // number. 0002 matches only the number just set by UpdateSQH.
            back = dal.GetShenQingXXList(EmSQLX.PTSQFM, "装置", "0002").Single();
            Assert.Equal(new DateTime(2021, 5, 6), back.ShenQingR);
            Assert.Equal(EmSQXXZT.SCZ, back.SQXXZT);
            // The list holds the national number, the international number and the internal number
            // W2. It is sorted ordinally so the assertion does not depend on the query's order.
            Assert.Equal(new[] { "202010000002X", "PCT/CN2020/000001", "W2" }, dal.GetAllSQH().OrderBy(s => s, StringComparer.Ordinal));
            Assert.Equal(EmSQXXZT.DengLu, dal.GetShenQingXX(dal.GetBH("3", "PCT/CN2020/000001")).SQXXZT);

            Assert.Equal(1, dal.Delete(sq.ShenQingBH));
            // A missing application reads back as null rather than throwing.
            Assert.Null(dal.GetShenQingXX(sq.ShenQingBH));

            // a query that fails (its table is gone) leaves the connection closed for the next call
            var other = new IShenQingXX();
            // A second instance renames the table, so only dal's next query meets the missing
            // table.
            other.RunSql("ALTER TABLE DZSQ_KHD_SHENQINGXX RENAME TO GONE", new IDataParameter[0]);
            Assert.ThrowsAny<Exception>(() => dal.GetShenQingXX(sq.ShenQingBH));
            other.RunSql("ALTER TABLE GONE RENAME TO DZSQ_KHD_SHENQINGXX", new IDataParameter[0]);
            Assert.Null(dal.GetShenQingXX(sq.ShenQingBH));
        }

        [Fact]
        public void IAnJuan_stores_a_case_tracks_its_state_and_deletes_it()
        {
            var sq = NewApplication("202010000001X");
            new IShenQingXX().Insert(sq);
            var aj = NewCase(sq);
            var dal = new IAnJuan();
            Assert.Equal(1, dal.Insert(aj));

            // Setting the state also stores BBH1, and GetAnJuanByAnJuanBBH then finds the case by
            // that value.
            Assert.Equal(1, dal.UpdateAJZT(EmAJZT.FSCG, "BBH1", aj.ANJUANBH));
            Assert.Equal(1, dal.ChangeNeiBuBH("NB-7", aj.ANJUANBH));
            var back = dal.GetAnJuanByAnJuanBBH("BBH1");
            Assert.Equal(EmAJZT.FSCG, back.ANJUANZT);
            Assert.Equal("NB-7", back.NEIBUBH);
            Assert.Equal(aj.CHUANGJIANRQ, back.CHUANGJIANRQ);
            // Counts the cases in either of the two given states; only this case is present.
            Assert.Equal(1, dal.GetAnJuanNum(EmAJZT.FSCG, EmAJZT.FSSB));

            Assert.Equal(1, dal.CancelSignAnJuan(aj.ANJUANBH));
            // Cancelling the sign puts the case back in the BJ state.
            Assert.Equal(EmAJZT.BJ, dal.GetAnJuanListByShenQingBH(sq.ShenQingBH).Single().ANJUANZT);
            Assert.Equal(1, dal.Delete(aj.ANJUANBH));
            // No cases gives null, whereas GetSQFileList gives an empty list for no files.
            Assert.Null(dal.GetAnJuanListByShenQingBH(sq.ShenQingBH));
        }

        [Fact]
        public void IShenQingWJ_stores_the_files_of_a_case_lists_and_deletes_them()
        {
            var sq = NewApplication("202010000001X");
            var aj = NewCase(sq);
            new IShenQingXX().Insert(sq);
            new IAnJuan().Insert(aj);
            var dal = new IShenQingWJ();
            Assert.Equal(1, dal.Insert(NewFile(aj, "110101")));
            Assert.Equal(1, dal.Insert(NewFile(aj, "100001")));

            Assert.Equal(2, dal.GetShenQingWJList(aj.ANJUANBH).Count);
            Assert.Equal("100001\\100001.doc", dal.GetShenQingWJ(aj.ANJUANBH, "100001").CUNCHULJ);
            Assert.Equal(2, dal.GetShenQingWJNum(EmAJZT.BJ));
            // The second argument is a quoted, comma-separated list of form codes. Of 110101 and
            // 100005, only 110101 is stored.
            Assert.Single(dal.GetSQFileList(aj.ANJUANBH, "'110101','100005'"));
            // The condition is raw SQL text joined to the query and must start with " and ". A is
            // the alias for the application table.
            Assert.Equal(2, dal.GetShenQingXXWJ(" and A.SHENQINGH='202010000001X'", true).Count);
            new IAnJuan().UpdateAJZT(EmAJZT.FWQJS, aj.ANJUANBH, "退回");
            // The note given with the state change comes back as the case's BEIZHU.
            Assert.Equal("退回", dal.GetShenQingXXWJInRejectXSQ(EmAJLX.XSQ).First().AJ.BEIZHU);

            Assert.Equal(1, dal.Delete("110101", aj.ANJUANBH));
            // One file is deleted by form code and case; the other by its file number, read back
            // from the list.
            Assert.Equal(1, dal.Delete(dal.GetSQFileList(aj.ANJUANBH).Single().WENJIANBH));
            Assert.Empty(dal.GetSQFileList(aj.ANJUANBH));
        }

        [Fact]
        public void ITongZhiShu_stores_a_notice_counts_downloads_and_replies_and_deletes_it()
        {
            var sq = NewApplication("202010000001X");
            new IShenQingXX().Insert(sq);
            var tzs = new TongZhiShu
            {
                TONGZHISBH = "T1", TONGZHISDM = "200101", FAMINGMC = "一种装置", TONGZHISMC = "受理通知书",
                SHENQINGBH = sq.ShenQingBH, FAWENRQ = new DateTime(2021, 1, 1), DAFURQ = new DateTime(2021, 3, 1),
                XIAZAIRQ = new DateTime(2021, 1, 2), XIAZAICS = 1, ZHUANGTAI = EmTZSZT.WCK, SHIFOUSC = EmSFSC.WSC
            };
            var dal = new ITongZhiShu();
            Assert.Equal(1, dal.Insert(tzs));
            Assert.True(dal.Exists("T1"));
            Assert.False(dal.Exists("T2"));

            // Updating the stored notice raises its download count from 1 to 2.
            Assert.Equal(1, dal.UpdateTongZhiShu(tzs));
            Assert.Equal(2, dal.GetTongZhiShuList(sq.ShenQingBH).Single().XIAZAICS);
            // The notice waits for a reply only until its state becomes DATIJL.
            Assert.Single(dal.GetWaitForReplyTZSList(new DateTime(2021, 2, 1)));
            Assert.Equal(1, dal.UpdateTongZhiShuZhuangTai(EmTZSZT.DATIJL, "T1"));
            Assert.Empty(dal.GetWaitForReplyTZSList(new DateTime(2021, 2, 1)));
            var listed = dal.GetTongZhiShuList(new DateTime(2021, 2, 1), true, false, false, true, "202010000001X", "受理").Single();
            // Each listed notice carries its application in Tag.
            Assert.Equal("一种装置", ((ShenQingXX)listed.Tag).ZhuanLiMC);
            // B is the alias for the notice table in this raw condition.
            Assert.Equal("202010000001X", dal.GetTongZhiShuList(" and B.TONGZHISBH='T1'").Single().ShenQingH);

            // Deletion takes two steps. The first leaves the row, now counted as YSC. The second
            // removes it.
            Assert.Equal(1, dal.DeleteTongZhiShuFirst("T1"));
            Assert.Equal(1, dal.GetDownloadNoticeNum(EmSFSC.YSC));
            Assert.Equal(1, dal.DeleteTongZhiShuSecond("T1"));
            Assert.False(dal.Exists("T1"));
        }

        [Fact]
        public void IWenJianFJ_stores_the_attachments_of_a_notice_deletes_them_and_they_go_with_the_notice()
        {
            var notices = new ITongZhiShu();
            notices.Insert(new TongZhiShu { TONGZHISBH = "T1", TONGZHISDM = "200101", TONGZHISMC = "受理通知书", ZHUANGTAI = EmTZSZT.WCK, SHIFOUSC = EmSFSC.WSC });
            var dal = new IWenJianFJ();
            var fj = new WenJianFJ { FUJIANLX = EmFJLX.JSBG, FUJIANMC = "检索报告", FUJIANDX = 12345, TONGZHISBH = "T1", CHUANGJIANRQ = new DateTime(2021, 1, 2), WENJIANBH = 7 };
            // WENJIANLX is never set on fj, and it reads back as 弹性届满申请文件.
            Assert.Equal(1, dal.InsertFromTZS(fj));

            var back = dal.GetFuJianList("T1").Single();
            Assert.Equal(EmFJWJLX.弹性届满申请文件, back.WENJIANLX);
            Assert.Equal(EmFJLX.JSBG, back.FUJIANLX);
            Assert.Equal(12345, back.FUJIANDX);
            Assert.Equal(7, back.WENJIANBH);

            Assert.Equal(1, dal.DeleteFromTZS("T1"));
            Assert.Null(dal.GetFuJianList("T1"));

            // Deleting the notice deletes its attachments.
            Assert.Equal(1, dal.InsertFromTZS(fj));
            // The cascade depends on SQLite's foreign keys, which the connection switches on each
            // time it opens.
            Assert.Equal(1, notices.DeleteTongZhiShuSecond("T1"));
            Assert.Null(dal.GetFuJianList("T1"));
        }

        [Fact]
        public void IDelegateCompany_keeps_the_agency_and_its_agents()
        {
            var dal = new IDelegateCompany();
            Assert.Equal(1, dal.Insert("11001", "某代理所"));
            Assert.Equal(1, dal.Update("11001", "某专利代理所"));
            Assert.Equal("某专利代理所", dal.Select().DAILIJGMC);

            dal.InsertPerson(new clsDelegatePerson { DAILIJGDM = "11001", XINGMING = "张三", GONGZUOZH = "A1", DIANHUA = "123" });
            dal.InsertPerson(new clsDelegatePerson { DAILIJGDM = "11001", XINGMING = "李四", GONGZUOZH = "B2", DIANHUA = "456" });
            DataTable agents = dal.SelectPerson().Tables[0];
            // The cast holds because integer columns come back as Int32, as Jet's Long does.
            int first = (int)agents.Rows[0]["DAILIRBH"];
            Assert.Equal(1, dal.UpdatePerson(new clsDelegatePerson { DAILIRBH = first, XINGMING = "张三", GONGZUOZH = "A9", DIANHUA = "789" }));
            var combo = dal.SelectPersonCb().Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToList();
            // Each agent's combo text is the name, with the phone and the work number joined by
            // "/".
            Assert.Contains("张三|789/A9", combo);
            // A placeholder row with an empty value comes first.
            Assert.Contains(" --请选择-- |", combo);

            Assert.Equal(1, dal.DeletePerson(first));
            Assert.Single(dal.SelectPerson().Tables[0].Rows);
            Assert.Equal(1, dal.DeleteDlr());
            Assert.Equal(1, dal.Delete());
            // With no agency row, Select still returns an object whose code is null.
            Assert.Null(dal.Select().DAILIJGDM);
        }

        [Fact]
        public void ClsSqlGuidemodel_lists_countries_with_China_first_and_a_municipality_by_its_districts()
        {
            var dal = new clsSqlGuidemodel();
            var countries = dal.selectCountry().Tables[0].Rows.Cast<DataRow>().ToList();
            Assert.Contains(countries, r => (string)r["MC"] == "美国[US]" && (string)r["DM"] == "US");
            // China's code is replaced by a space-led value, so no row carries CN.
            Assert.Contains(countries, r => (string)r["MC"] == "中国[CN]" && (string)r["DM"] == "  AAA");
            Assert.DoesNotContain(countries, r => (string)r["DM"] == "CN");
            var beijing = dal.selectCity("110000").Tables[0].Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
            // Sorted ordinally, because the order the query returns depends on the database's
            // collation.
            Assert.Equal(new[] { " --请选择-- ", "东城区", "西城区" }, beijing.OrderBy(s => s, StringComparer.Ordinal));
        }
    }
}
