/*
 * Checks shared BLL rules: the store layout ConstClass builds, the round trip between EmSQLX
 * values and their texts, and the fee estimate driven by PreCompute.xml. The fee test builds a
 * case in a fresh database and a temporary folder, then sums five cost items. It then changes the
 * application type, and finally switches one item off, checking the sum each time.
 */
using System;
using System.IO;
using BLL;
using Model;
using Xunit;
using Tests.DAL;
using static Tests.BLL.BllFiles;

namespace Tests.BLL
{
    public class BllSharedRulesTests
    {
        [Fact]
        public void ConstClass_path_builders_agree_on_the_store_layout()
        {
            string root = "R";
            string project = ConstClass.Get_Project_FullPath(root, EmSQLX.PTSQWG, "S");
            // The path is the root, then the folder for PTSQWG, then the case name, each joined
            // with a backslash and ending in one.
            Assert.Equal("R\\cases\\designs\\S\\", project);
            Assert.Equal(project + "new\\", ConstClass.Get_XSQ_Case_FullPath(root, EmSQLX.PTSQWG, "S"));
            Assert.Equal(project + "others\\A\\", ConstClass.Get_ZJWJ_Case_FullPath(root, EmSQLX.PTSQWG, "S", "A"));
            // Notices sit beside the application folders, attachments two notice numbers deep.
            Assert.Equal("\\cases\\notices\\", ConstClass.Get_Notice_Base_Path());
            Assert.Equal(ConstClass.Get_Notice_Base_Path() + "T\\T\\", ConstClass.Get_Notice_Attachment_Path("T"));
        }

        [Fact]
        public void Application_type_texts_convert_back_to_the_type()
        {
            // Steps through every underlying value from PTSQFM to WX, so each value in that range
            // needs both of its texts to convert back.
            for (EmSQLX sqlx = EmSQLX.PTSQFM; sqlx <= EmSQLX.WX; sqlx++)
            {
                Assert.Equal(sqlx, ConvertEnumValue.SQLX(ConvertEnumText.SQLX(sqlx, false)));
                Assert.Equal(sqlx, ConvertEnumValue.SQLX(ConvertEnumText.SQLX(sqlx, true)));
            }
            // The main window's type filter offers these texts.
            Assert.Equal(EmSQLX.PCTXX, ConvertEnumValue.SQLX("PCT申请新型"));
            Assert.Equal("普通申请外观", ConvertEnumText.SQLX(EmSQLX.PTSQWG, false));
        }
    }

    [Collection("Database")]
    public class BllPreComputeTests : FreshDatabase, IDisposable
    {
        readonly string dir = TempDir();

        /// <summary>
        /// Hides the base Dispose; the class lists IDisposable again, so xUnit's call lands here,
        /// which removes the database first and then the folder.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Each cost type gets a fresh clsPreCompute loaded from its own config node; cost types
        /// not listed here add nothing to the sum.
        /// </summary>
        static int Estimate(PreComputeXML xml, ShenQingListFiles sqlf, string root)
        {
            int sum = 0;
            foreach (EmCostType type in new[] { EmCostType.Apply, EmCostType.Publish, EmCostType.Addition3, EmCostType.Priority, EmCostType.Examine })
            {
                var pc = new clsPreCompute();
                xml.LoadPreCompute(pc, type);
                sum += pc.GetPreComputeValue(sqlf, root);
            }
            return sum;
        }

        [Fact]
        public void Fee_estimate_charges_the_configured_items_of_a_case()
        {
            string config = Path.Combine(dir, "PreCompute.xml");
            // A copy, because SavePreCompute below writes to this file.
            File.Copy(Shipped("Config/PreCompute.xml"), config);
            string root = dir + "\\";
            ShenQingXX sq = SQWJClass.CreateTempNewApply(root, EmSQLX.PTSQFM);
            AnJuan aj = sq.RelatedAnJuan;
            var claims = NewFile(aj, "100001");
            claims.RelatedAnJuan = aj;
            // Twelve, so two claims are over ten.
            claims.COUNTS = 12;
            SQWJClass.SaveProjectAndCase(root, claims);
            var request = NewFile(aj, "110101");
            request.RelatedAnJuan = aj;
            SQWJClass.SaveProjectAndCase(root, request);
            // Two prior application numbers, counted as two priorities at 80 each.
            Put(root + "110101\\110101.xml", "<发明专利请求书><要求优先权声明><在先申请号>US1</在先申请号><在先申请号>US2</在先申请号></要求优先权声明></发明专利请求书>");
            var sqlf = new ShenQingListFiles { SQXX = sq, AJ = aj, SQWJ = claims };

            var xml = new PreComputeXML(config);
            // Seven items are configured; Estimate uses five of them.
            Assert.Equal(7, xml.GetNodesCount());
            // 申请费 900, 公布印刷费 50, 2 claims over 10 at 150, 2 priorities at 80, 实质审查费 2500.
            Assert.Equal(900 + 50 + 2 * 150 + 2 * 80 + 2500, Estimate(xml, sqlf, root));
            sq.ShenQingLX = EmSQLX.PTSQXX;
            // For PTSQXX the apply item gives 500 and the publish and examine items give nothing:
            // 500 + 300 + 160 = 960.
            Assert.Equal(500 + 2 * 150 + 2 * 80, Estimate(xml, sqlf, root));

            // An item switched off in the options is saved and then charges nothing.
            var apply = new clsPreCompute();
            xml.LoadPreCompute(apply, EmCostType.Apply);
            apply.IsUsed = false;
            xml.SavePreCompute(apply);
            // Closed before a new PreComputeXML opens the same config.
            xml.Close();
            // The type is still PTSQXX: 960 minus the 500 of the apply item leaves 460.
            Assert.Equal(2 * 150 + 2 * 80, Estimate(new PreComputeXML(config), sqlf, root));
        }
    }
}
