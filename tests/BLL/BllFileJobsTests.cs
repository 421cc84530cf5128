/*
 * Tests business-layer jobs that work on files alone, with no database: rule-file checks of form
 * XML, DTD or schema validation chosen by a config, filling Word templates from notice data, the
 * notice download list, and the queue of pending deletions. Each test instance works in its own
 * temporary folder, which Dispose removes. Shipped run-time files are read from the program's
 * folder through Shipped. Put writes any file that the code both finds and loads by a backslash
 * path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using BLL;
using Model;
using Xunit;
using static Tests.BLL.BllFiles;

namespace Tests.BLL
{
    public class BllFileJobsTests : IDisposable
    {
        readonly string dir = TempDir();

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// These are the rule keywords clsVerify accepts. A rule using any other keyword is
        /// reported as not existing.
        /// </summary>
        static readonly List<string> KeyWords = new List<string> { "required", "length", "exec", "have", "inset" };

        /// <summary>
        /// If rules names an existing file, that file is used. Otherwise the text is written to
        /// rules.verify. The result is the ReturnString of each object GetVerifyObject yields, in
        /// order. DCSets is empty, so any inset rule names an undefined set.
        /// </summary>
        List<string> Verify(string xml, string rules, string bgdm, List<string> keyWords)
        {
            File.WriteAllText(dir + "/form.xml", xml);
            string path = File.Exists(rules) ? rules : dir + "/rules.verify";
            if (path != rules)
                File.WriteAllText(path, rules);
            var v = new clsVerify(dir + "/form.xml", path, bgdm) { LSKeyWord = keyWords, DCSets = new Dictionary<string, string>() };
            return v.GetVerifyObject().Select(r => r.ReturnString).ToList();
        }

        static string Form110101(string name, string sqh, string dbr)
        {
            return "<发明专利请求书><发明名称>" + name + "</发明名称><申请号>" + sqh + "</申请号><申请人><第一申请人><姓名或名称>张三</姓名或名称></第一申请人></申请人><代表人>" + dbr + "</代表人></发明专利请求书>";
        }

        [Fact]
        public void clsVerify_checks_a_request_form_against_its_rule_file()
        {
            string rules = Shipped("Config/Validate/110101.verify");
            // A well-formed title, number and representative field pass the shipped 110101 rules
            // with no messages.
            Assert.Empty(Verify(Form110101("一种装置", "2010100123450", "1"), rules, "110101", KeyWords));
            // A blank title, a number that differs from the passing one only in its last digit,
            // and a non-numeric representative field give one message each, in this order.
            Assert.Equal(new[] { "必填内容为空或不应填写的内容已填写", "申请号验证失败", "内容含有不允许的字符" },
                Verify(Form110101(" ", "2010100123451", "一"), rules, "110101", KeyWords));
            // each node keeps its own result: the empty first one fails though the last one is filled
            Assert.Equal(new[] { "必填内容为空或不应填写的内容已填写" }, Verify("<r><x> </x><x>1</x></r>", "{/r/x} required(true)", "110101", KeyWords));
        }

        [Fact]
        public void clsVerify_checks_application_numbers_and_reports_rule_errors()
        {
            string xml = "<r><sqh>123456789</sqh><x>5</x></r>";
            // The first line is a comment and is skipped. Of the five CheckSQH rules, two fail.
            // The rest give one message each: the line without braces, the unknown keyword nosuch,
            // length given two arguments, and inset naming a set that DCSets lacks.
            string rules = "// 注释\n{/r/sqh} exec(CheckSQH)\n{/r/x} exec(CheckSQH,2010100123450)\n{/r/x} exec(CheckSQH,201010000008X)\n"
                + "{/r/x} exec(CheckSQH,123456788)\n{/r/x} exec(CheckSQH,12345678)\n/r/x required(true)\n{/r/x} nosuch(1)\n{/r/x} length(1,2)\n{/r/x} inset(无此集合)";
            Assert.Equal(new[] { "申请号验证失败", "申请号验证失败", "校验语句必须以{xpath}开头", "校验关键字不存在", "参数个数不正确", "校验集合未定义" },
                Verify(xml, rules, "110101", KeyWords));
            // Checked as form 100001, the same rule file runs nothing and gives a single message.
            Assert.Equal(new[] { "该文件不需要校验" }, Verify(xml, rules, "100001", KeyWords));
            // With no keyword list, verification stops before reading any rule and reports that
            // alone.
            Assert.Equal(new[] { "没有设置校验关键字或校验集合" }, Verify(xml, rules, "110101", null));
        }

        [Fact]
        public void clsValDtdandSchema_validates_forms_by_the_dtd_or_schema_the_config_names()
        {
            string tpl = dir + "/template/", forms = dir + "/forms";
            Directory.CreateDirectory(tpl + "DTD");
            File.Copy(Shipped("template/110101.xsd"), tpl + "110101.xsd");
            File.Copy(Shipped("template/DTD/cn-application-body.dtd"), tpl + "DTD/cn-application-body.dtd");
            // Each Hashtable names one form by BIAOGEDM. checkXml looks for that code's .xml in
            // the forms folder and validates it with the DTD or schema that the shipped config
            // assigns to that code.
            var list = new ArrayList { new Hashtable { { "BIAOGEDM", "110101" } }, new Hashtable { { "BIAOGEDM", "100001" } } };
            var val = new clsValDtdandSchema(Shipped("Config/ValDtdOrSchema.xml"), tpl);

            Put(forms + "\\110101.xml", "<发明专利请求书><发明名称>一种装置</发明名称></发明专利请求书>");
            // The DOCTYPE names a file that does not exist, yet this form passes.
            Put(forms + "\\100001.xml", "<!DOCTYPE cn-application-body SYSTEM \"a.dtd\"><cn-application-body><cn-claims><claim num=\"1\"><claim-text>一种装置。</claim-text></claim></cn-claims></cn-application-body>");
            Assert.Equal("", val.checkXml(list, forms, false));

            Put(forms + "\\110101.xml", "<发明专利请求书><发明名称></发明名称></发明专利请求书>");
            Put(forms + "\\100001.xml", "<!DOCTYPE cn-application-body SYSTEM \"a.dtd\"><cn-application-body><cn-claims><claim><claim-text>一种装置。</claim-text></claim></cn-claims></cn-application-body>");
            // An empty title breaks the 110101 schema, and a claim without num breaks the DTD.
            // Each error is reported under its own file code.
            string errors = val.checkXml(list, forms, false);
            Assert.Contains("文件110101中的", errors);
            Assert.Contains("文件100001中的", errors);
        }

        /// <summary>
        /// The notice data is written in GBK with a matching XML declaration, so the declared and
        /// actual encodings agree.
        /// </summary>
        void WriteNotice(string code, string data)
        {
            File.Copy(Shipped("template/" + code + "/" + code + ".htm"), dir + "/" + code + ".htm", true);
            File.WriteAllText(dir + "/" + code + ".xml", "<?xml version=\"1.0\" encoding=\"GBK\"?><data-bus>" + data + "</data-bus>", Encoding.GetEncoding("GBK"));
        }

        /// <summary>
        /// Runs the writer, then reads the .doc it left beside the data. Checks that no template
        /// placeholder starting with "&lt;cms:" was left unfilled.
        /// </summary>
        string Doc(string code, Action<string, string> outFile)
        {
            // Opening the .doc with its program fails where none is registered; the file is the result.
            try { outFile(dir + "/" + code + ".xml", dir + "/" + code + ".htm"); }
            catch (Win32Exception) { }
            string doc = File.ReadAllText(dir + "/" + code + ".doc");
            Assert.DoesNotContain("<cms:", doc);
            return doc;
        }

        [Fact]
        public void ClsCreate_Word_classes_fill_their_template_from_a_notice_and_write_the_doc()
        {
            WriteNotice("200105", "<ANJIANBH>AJ001</ANJIANBH><FAMINGCZMC>一种装置</FAMINGCZMC><XINGMINGHMC>张三</XINGMINGHMC><QIANMINGSJC>20200102030405</QIANMINGSJC><SHOUDAOSJ>20200102040506</SHOUDAOSJ>"
                + "<SHOUDAOWJ><WENJIANLB><WENJIANMC>请求书</WENJIANMC><WENJIANGS>XML</WENJIANGS><WENJIANDX>2KB</WENJIANDX></WENJIANLB></SHOUDAOWJ>");
            string doc = Doc("200105", (x, t) => new ClsCreateTzhHzWord().outFile(x, t, "200105"));
            Assert.Contains("接收案件编号：AJ001", doc);
            // The 14-digit time stamp is split into year, month, day, hour, minute and second,
            // keeping the leading zeros.
            Assert.Contains("提交人签名时间：2020年01月02日03时04分05秒", doc);
            Assert.Contains("请求书</span>", doc);

            WriteNotice("200603", "<FAWENR>20200304000000</FAWENR><SHENQINGH>2010100123450</SHENQINGH><SHENQINGR>2010-01-01</SHENQINGR><FAMINGCZMC>一种装置</FAMINGCZMC><JUAN>26</JUAN><HAO>10</HAO>"
                + "<GONGGAOR>20200305000000</GONGGAOR><GONGGAOH>CN1</GONGGAOH><SHENCHAY>王五</SHENCHAY><SHENCHABM>审查部</SHENCHABM><DIANHUA>010-1</DIANHUA><SHOUJIANRMC>张三</SHOUJIANRMC><YOUBIAN>100000</YOUBIAN><DIZHI>北京</DIZHI><HUIZHIFSSJ>20200306000000</HUIZHIFSSJ>");
            doc = Doc("200603", (x, t) => new ClsCreateSCXXTSWord().outFile(x, t, "200603"));
            Assert.Contains("申请号：2010100123450", doc);
            Assert.Contains("收件人名称：张三", doc);
            // a notice whose data lacks some of the fields: those stay empty
            WriteNotice("200603", "<SHENQINGH>2010100123450</SHENQINGH><FAMINGCZMC>一种装置</FAMINGCZMC>");
            doc = Doc("200603", (x, t) => new ClsCreateSCXXTSWord().outFile(x, t, "200603"));
            Assert.Contains("发文日：</span>", doc);
            Assert.Contains("申请号：2010100123450", doc);

            WriteNotice("200112", "<YINGJIJSAJBH>YJ9</YINGJIJSAJBH><FAMINGMC>一种装置</FAMINGMC><TIJIAORENXMHMC>张三</TIJIAORENXMHMC><SHOUDAOSJ>20200102040506</SHOUDAOSJ>"
                + "<WENJIANQK><WENJIAN><WENJIANMC>请求书</WENJIANMC><GESHI>XML</GESHI><DAXIAO>2KB</DAXIAO></WENJIAN></WENJIANQK><NIAN>2020</NIAN><YUE>01</YUE><RI>02</RI>");
            // Unlike the other two writers, this class takes the notice code in its constructor
            // rather than in outFile.
            doc = Doc("200112", (x, t) => new ClsCreateYJTzhHzWord("200112").outFile(x, t));
            // The data carries no agency internal number, so the template shows 无 in its place.
            Assert.Contains("代理机构内部编号：无", doc);
            Assert.Contains("2020年01月02日</span>", doc);
        }

        [Fact]
        public void DownloadZipXML_keeps_the_notice_download_list()
        {
            string path = dir + "/Download.xml";
            // On reload, statuses are not all kept. Completed comes back as Normal and Unzip as
            // Waiting, while Downloading, saved at 619, comes back unchanged.
            new DownloadZipXML(path).SaveNotices(new List<Notice> {
                new Notice("A1") { FaMingMC = "一种装置", ShenQingH = "2010100123450", TongZhiShuMC = "受理通知书", Process = 50, Status = DownloadStaus.Completed },
                new Notice("B2") { Status = DownloadStaus.Unzip } });
            var back = new DownloadZipXML(path).GetNotices();
            Assert.Equal(new[] { "A1", "B2" }, back.Select(n => n.FaWenBMC));
            Assert.Equal(DownloadStaus.Normal, back[0].Status);
            Assert.Equal(DownloadStaus.Waiting, back[1].Status);
            Assert.Equal("受理通知书", back[0].TongZhiShuMC);
            Assert.Equal(50f, back[0].Process);

            back[1].Status = DownloadStaus.Downloading;
            new DownloadZipXML(path).SaveNotices(back);
            // The number is given with surrounding spaces, and the notice A1 is still found and
            // removed.
            new DownloadZipXML(path).DelNotice(" A1 ");
            var left = new DownloadZipXML(path).GetNotices().Single();
            Assert.Equal("B2", left.FaWenBMC);
            Assert.Equal(DownloadStaus.Downloading, left.Status);
        }

        [Fact]
        public void DeletedFile_keeps_the_queued_deletions_and_carries_them_out()
        {
            string list = dir + "/Deleted.xml", folder = dir + "/case", file = dir + "/a.doc";
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "/a.xml", "x");
            File.WriteAllText(file, "x");
            // Appending only queues the entry; nothing is deleted until Delete runs.
            Common.AppendDeletedFile(list, EmDeleteType.Project, folder);
            Common.AppendDeletedFile(list, EmDeleteType.File, file);
            Assert.True(Directory.Exists(folder));

            var df = new DeletedFile(list);
            // The first pass deletes the folder and the file and marks each entry with
            // DeletedStatus 1. A second Delete and Save drops the marked entries, which empties
            // the list.
            df.Delete();
            df.Save();
            Assert.False(Directory.Exists(folder));
            Assert.False(File.Exists(file));
            Assert.Equal(new[] { "1", "1" }, XDocument.Load(list).Root.Elements().Select(e => (string)e.Attribute("DeletedStatus")));

            df = new DeletedFile(list);
            df.Delete();
            df.Save();
            Assert.Empty(XDocument.Load(list).Root.Elements());
        }
    }
}
