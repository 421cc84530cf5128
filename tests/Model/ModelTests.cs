/*
 * Tests which number clsBatchXML.IsEmptySQH checks for each type code, and the template paths
 * MoBanPZ derives from its fields.
 */
using Model;
using Xunit;

namespace Tests.Model
{
    public class ModelTests
    {
        static clsBatchXML Batch(string lx, string sqh, string gjsqh, string wnbh)
        {
            return new clsBatchXML(1) { ShenQingLX = lx, ShenQingH = sqh, GuoJiSQH = gjsqh, WeiNeiBH = wnbh };
        }

        [Fact]
        public void IsEmptySQH_checks_the_number_that_the_case_type_is_known_by()
        {
            // Type 1 goes by ShenQingH alone, and a blank value counts as empty.
            Assert.True(Batch("1", " ", "PCT/CN2020/1", "W1").IsEmptySQH());
            Assert.False(Batch("1", "200910012345.6", "", "").IsEmptySQH());
            Assert.False(Batch("3", "", "PCT/CN2020/1", "").IsEmptySQH());
            Assert.True(Batch("4", "", "", "W1").IsEmptySQH());
            // Type 5 counts as empty even with ShenQingH filled in.
            Assert.True(Batch("5", "200910012345.6", "", "").IsEmptySQH());
            // A code not handled here reports not empty, even with every number blank.
            Assert.False(Batch("9", "", "", "").IsEmptySQH());
        }

        [Fact]
        public void Template_paths_need_name_code_and_folder()
        {
            var t = new MoBanPZ { BiaoGeMC = "请求书", BiaoGeDM = "110101", CunChuLJ = "tpl\\" };
            Assert.Equal("tpl\\110101.doc", t.BiaoGeLJ);
            Assert.Equal("tpl\\110101.xml", t.XMLLJ);
            t.BiaoGeMC = "";
            // Without a name, the XML path is empty.
            Assert.Equal("", t.XMLLJ);
        }
    }
}
