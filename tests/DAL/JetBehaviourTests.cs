/*
 * Inserts one application, its case (given a state, a remark and a package number) and one file,
 * then reads them back through two joined queries and compares the columns both tables share.
 */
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
    /// What the DAL takes from Jet: columns found in both tables of an A.*,B.* join read by
    /// Popuplate under their alias, text compared without regard to case.
    /// </summary>
    [Collection("Database")]
    public class JetBehaviourTests : FreshDatabase
    {
        [Fact]
        public void Joined_columns_found_in_both_tables_are_read_under_their_alias()
        {
            var sq = NewApplication("202010000001X");
            var aj = NewCase(sq);
            new IShenQingXX().Insert(sq);
            new IAnJuan().Insert(aj);
            // The case gets its own remark and state here, so its BEIZHU differs from the
            // application's and each can be told apart in the join.
            new IAnJuan().UpdateAJZT(EmAJZT.FSCG, aj.ANJUANBH, "案卷备注");
            new IAnJuan().UpdateAJBBH("bbh1", aj.ANJUANBH);
            new IShenQingWJ().Insert(NewFile(aj, "100001"));

            // The package number was stored as "bbh1", so finding it with "BBH1" depends on the
            // case-insensitive comparison.
            var info = new IAnJuan().GetSQInfoByAnJuanBBH("BBH1");
            Assert.Equal("申请备注", info.SQXX.BeiZhu);
            Assert.Equal("案卷备注", info.AJ.BEIZHU);
            Assert.Equal(sq.ChuangJianRQ, info.SQXX.ChuangJianRQ);
            Assert.Equal(aj.CHUANGJIANRQ, info.AJ.CHUANGJIANRQ);
            Assert.Equal(EmSQXXZT.SLTG, info.SQXX.SQXXZT);

            // Only one file exists under a case in state FSCG of type XSQ, so Single holds.
            var row = new IShenQingWJ().GetShenQingXXWJ(EmAJZT.FSCG, EmAJLX.XSQ).Single();
            Assert.Equal(sq.ShenQingBH, row.AJ.SHENQINGBH);
            Assert.Equal(aj.ANJUANBH, row.SQWJ.ANJUANBH);
            Assert.Equal(new DateTime(2020, 3, 4, 5, 6, 7), row.SQWJ.CHUANGJIANRQ);
            Assert.Equal("案卷备注", row.AJ.BEIZHU);
        }
    }
}
