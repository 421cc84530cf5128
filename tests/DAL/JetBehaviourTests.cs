using System;
using System.Data;
using System.Linq;
using DAL;
using JetOleDb;
using Model;
using Xunit;

namespace Tests.DAL
{
    /// <summary>
    /// What the DAL takes from Jet: parameters bound by position whatever their names, SELECT
    /// @@IDENTITY and COUNT(*) as Int32, columns found in both tables of an A.*,B.* join read
    /// by Popuplate under their alias, text compared without regard to case.
    /// </summary>
    [Collection("Database")]
    public class JetBehaviourTests : FreshDatabase
    {
        [Fact]
        public void Parameters_bind_by_position_and_identity_and_counts_come_back_as_Int32()
        {
            var sq = NewApplication("202010000001X");
            sq.ShenQingLX = EmSQLX.CD;
            var aj = NewCase(sq);
            new IShenQingXX().Insert(sq);
            new IAnJuan().Insert(aj);

            var sql = new ExecuteSql(Getconfiguration.GetConnectionString());
            string insert = "Insert Into [DZSQ_KHD_SQWJ](WENJIANMC,BIAOGEDM,ANJUANBH) Values (@WENJIANMC,@BIAOGEDM,@ANJUANBH)";
            Func<string, IDataParameter[]> file = bgdm => new[] { new OleDbParameter("@X", bgdm), new OleDbParameter("@Y", bgdm), new OleDbParameter("@Z", aj.ANJUANBH) };
            var tran = sql.CreateTransaction();
            int first = sql.InsertransactionSql(insert, file("100001"), tran);
            int second = sql.InsertransactionSql(insert, file("100002"), tran);
            sql.CommitTransaction(tran);
            tran = sql.CreateTransaction();
            sql.InsertransactionSql(insert, file("100003"), tran);
            sql.RollbackTransaction(tran);

            var files = new IShenQingWJ().GetShenQingWJList(aj.ANJUANBH);
            Assert.Equal(new[] { first, second }, files.Select(f => (int)f.WENJIANBH));
            Assert.Equal("100002", files.Single(f => f.WENJIANBH == second).BIAOGEDM);
            // SQL @ANJUANLX bound from a parameter named @WENJIANLX; the counts are unboxed with (int).
            Assert.Equal(1, new IAnJuan().GetAnJuanNum(EmAJZT.BJ, EmAJLX.XSQ));
            Assert.Equal(2, new IShenQingWJ().GetShenQingWJNum(EmAJZT.BJ, EmAJLX.XSQ));
            // SQL @shengqingh bound from a parameter named @SHENQINGH.
            Assert.Equal(sq.ShenQingBH, new IAnJuan().GetSQInfoByAnJuanBBH(EmSQLX.CD, "202010000001X", "", "").SQXX.ShenQingBH);
            Assert.Equal(0, new IAnJuan().ChangeDBPassword());
        }

        [Fact]
        public void Joined_columns_found_in_both_tables_are_read_under_their_alias()
        {
            var sq = NewApplication("202010000001X");
            var aj = NewCase(sq);
            new IShenQingXX().Insert(sq);
            new IAnJuan().Insert(aj);
            new IAnJuan().UpdateAJZT(EmAJZT.FSCG, aj.ANJUANBH, "案卷备注");
            new IAnJuan().UpdateAJBBH("bbh1", aj.ANJUANBH);
            new IShenQingWJ().Insert(NewFile(aj, "100001"));

            var info = new IAnJuan().GetSQInfoByAnJuanBBH("BBH1");
            Assert.Equal("申请备注", info.SQXX.BeiZhu);
            Assert.Equal("案卷备注", info.AJ.BEIZHU);
            Assert.Equal(sq.ChuangJianRQ, info.SQXX.ChuangJianRQ);
            Assert.Equal(aj.CHUANGJIANRQ, info.AJ.CHUANGJIANRQ);
            Assert.Equal(EmSQXXZT.SLTG, info.SQXX.SQXXZT);

            var row = new IShenQingWJ().GetShenQingXXWJ(EmAJZT.FSCG, EmAJLX.XSQ).Single();
            Assert.Equal(sq.ShenQingBH, row.AJ.SHENQINGBH);
            Assert.Equal(aj.ANJUANBH, row.SQWJ.ANJUANBH);
            Assert.Equal(new DateTime(2020, 3, 4, 5, 6, 7), row.SQWJ.CHUANGJIANRQ);
            Assert.Equal("案卷备注", row.AJ.BEIZHU);
        }
    }
}
