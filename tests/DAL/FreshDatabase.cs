using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Model;
using Xunit;

namespace Tests.DAL
{
    /// <summary>
    /// Every DAL class opens Application.StartupPath\Data\cpms.mdb, and under `dotnet test` the
    /// start-up path is the test host's folder. Each test puts the shipped schema there, lets the
    /// OleDb stand-in make a fresh database from it (as for a new install), and removes both after.
    /// Tests that use the database share the "Database" collection, so they run one at a time.
    /// </summary>
    public abstract class FreshDatabase : IDisposable
    {
        static readonly string DataDir = Path.Combine(Application.StartupPath, "Data");

        protected FreshDatabase()
        {
            Directory.CreateDirectory(DataDir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "cpms.sql"), Path.Combine(DataDir, "cpms.sql"), true);
            File.Delete(Path.Combine(DataDir, "cpms.mdb"));
        }

        public void Dispose()
        {
            File.Delete(Path.Combine(DataDir, "cpms.mdb"));
            File.Delete(Path.Combine(DataDir, "cpms.sql"));
            if (!Directory.EnumerateFileSystemEntries(DataDir).Any())
                Directory.Delete(DataDir);
        }

        protected static ShenQingXX NewApplication(string sqh)
        {
            return new ShenQingXX
            {
                ShenQingBH = Guid.NewGuid(), ShenQingLX = EmSQLX.PTSQFM, ZhuanLiMC = "一种装置", ShenQingH = sqh,
                WeiNeiBH = "W-" + sqh, ChuangJianRQ = new DateTime(2020, 1, 2, 3, 4, 5), SQXXZT = EmSQXXZT.SLTG,
                BeiZhu = "申请备注", ShenQingR = new DateTime(2020, 1, 1)
            };
        }

        protected static AnJuan NewCase(ShenQingXX sq)
        {
            return new AnJuan
            {
                ANJUANBH = Guid.NewGuid(), ANJUANMC = "案卷", TIANXIEMS = EmTXMS.XSQ, ANJUANLX = EmAJLX.XSQ,
                SHENQINGBH = sq.ShenQingBH, CHUANGJIANRQ = new DateTime(2020, 2, 3, 4, 5, 6), ANJUANZT = EmAJZT.BJ
            };
        }

        protected static ShenQingWJ NewFile(AnJuan aj, string bgdm)
        {
            return new ShenQingWJ
            {
                WENJIANMC = "文件" + bgdm, BIAOGEDM = bgdm, WENJIANLX = EmWJLX.XSQ, ANJUANBH = aj.ANJUANBH,
                CHUANGJIANLX = EmCJLX.NEW, CHUANGJIANRQ = new DateTime(2020, 3, 4, 5, 6, 7),
                CUNCHULJ = bgdm + "\\" + bgdm + ".doc", WENJIANZT = EmWJZT.WBJ
            };
        }
    }
}
