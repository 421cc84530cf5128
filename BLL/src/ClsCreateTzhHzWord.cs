/*
 * Fills an HTML receipt template with values from an XML data file and writes the result as a .doc
 * file, which is then opened with the system's default program. outFile sets the wording flag,
 * loads the data into the shared xmlMap, and then calls buildTemplate. buildTemplate reads the
 * template and makes one pass per "<cms:" tag. Each pass replaces the first remaining self-closing
 * tag according to its attribute value, using xmlMap nodes or the flag-dependent title and ending
 * blocks. The data must be loaded before the template is built, because every replacement reads
 * xmlMap.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;

using System.Data;

namespace BLL
{
    /// <summary>
    /// Builds the filing receipt from the single template 200105; outFile's code picks the
    /// re-examination/invalidation wording ("200109") or the standard wording.
    /// </summary>
    public class ClsCreateTzhHzWord
    {
        /// <summary>
        /// Filled by GetMappingDocument and queried by every replacement. The same instance is
        /// reused across outFile calls, and each LoadXml replaces its previous contents.
        /// </summary>
        XmlDocument xmlMap = new XmlDocument();
        /// <summary>
        /// Set by outFile for each call and read while tags are replaced to choose the title,
        /// case-number label and ending.
        /// </summary>
        bool flag = false;

        /// <summary>
        /// Does nothing; all state is set per call by outFile.
        /// </summary>
        public ClsCreateTzhHzWord()
        {
			
        }

        /// <summary>
        /// Reads the template as UTF-8. A missing file yields an empty string, so no tags are found
        /// and an empty document is written instead of an exception being thrown.
        /// </summary>
        private string readFile(string filename)
        {
            if (!System.IO.File.Exists(filename))
                return "";

            string all = "";
            using (System.IO.StreamReader sr = new StreamReader(filename, System.Text.Encoding.UTF8))
            {
                all = sr.ReadToEnd();
                sr.Close();
                return all;
            }

        }
        /// <summary>
        /// Counts "&lt;cms:" occurrences by splitting on that marker. For example, a template with
        /// three tags splits into four pieces, giving 3. buildTemplate runs exactly this many
        /// passes.
        /// </summary>
        private int getDegree(string fileStr)
        {

            string[] arr = fileStr.Split(new string[] { "<cms:" }, StringSplitOptions.None);
            if (arr == null || arr.Equals(""))
                return 0;
            else
                return arr.Length - 1;
        }

        /// <summary>
        /// Returns the whole first tag, from "&lt;cms:" through "/&gt;" inclusive; the +2 keeps the
        /// "/&gt;" inside the returned text.
        /// </summary>
        private string getFirstCmsTag(string fileStr)
        {
            int tag_star = fileStr.IndexOf("<cms:");
            if (tag_star == -1)
                return null;
            int tag_end = fileStr.IndexOf("/>", tag_star) + 2;
            if (tag_end == 0)
                return null;
            else
                return fileStr.Substring(tag_star, tag_end - tag_star);
        }

        /// <summary>
        /// Takes the text between the first pair of double quotes after the attribute name. For
        /// example, in &lt;cms:x attribute="FAMINGCZMC"/&gt; it yields FAMINGCZMC.
        /// </summary>
        private string getValue(string tag_head, string tag)
        {
            int tagrow = tag_head.IndexOf(tag);
            int valuestar = tag_head.IndexOf("\"", tagrow) + 1;
            int valueend = tag_head.IndexOf("\"", valuestar);
            if (valuestar == -1 || valueend == 0)
                return null;
            else
                return tag_head.Substring(valuestar, valueend - valuestar);
        }

        /// <summary>
        /// 读取xml file
        /// </summary>
        private XmlDocument GetMappingDocument(string MappingFileName)
        {
            // The data file is read as GBK, while templates are read as UTF-8 by readFile.
            StreamReader reader = new StreamReader(MappingFileName, Encoding.GetEncoding("GBK"));
            try
            {
                string XmlDoc = reader.ReadToEnd();
                xmlMap.LoadXml(XmlDoc);
                // Adds an empty SHENQINGH when it is missing, so the SHENQINGH branches can read
                // InnerText without a null check and drop the tag.
                if (xmlMap.SelectSingleNode("data-bus/SHENQINGH") == null)
                {
                    //如果没有申请号，加入一个空的节点
                    XmlElement newNode = xmlMap.CreateElement("SHENQINGH");
                    newNode.InnerText = "";
                    //添加到父级节点下
                    xmlMap.SelectSingleNode("data-bus").PrependChild(newNode);
                }
                // Returns the shared field itself; outFile ignores the return value and relies on
                // xmlMap being filled.
                return xmlMap;
            }
            catch (Exception ex)
            {
                // Load or parse failures are logged and then rethrown with the file name and the
                // original message added.
                Utility.LogHelper.BusinessError("操作失败-----------", ex);

                throw new Exception("读取XRMapping映射文件" + MappingFileName + "时发生异常," + ex.Message);
            }
            finally
            {
                // The reader is closed in finally whether loading succeeded or failed.
                reader.Close();
            }
        }

        /// <summary>
        /// 替换页面模板中节通知书的标签
        /// </summary>
        private string buildTemplate(string fileStr)
        {
            // Each pass replaces only the first remaining tag. Because replaceFirstCmsTag removes
            // any tag it cannot fill, every pass uses up one tag.
            string result = readFile(fileStr);
            int getDegree = this.getDegree(result);
            for (int i = 0; i < getDegree; i++)
            {
                // Replace substitutes every identical copy of the tag text at once. Duplicate tags
                // therefore use fewer passes than were counted, and the spare passes find no tag
                // and return the text unchanged.
                result = replaceFirstCmsTag(result);
            }

            return result;

        }
        /// <summary>
        /// Encodes strInput with the deststr encoding, converts the bytes to the strChar encoding,
        /// and decodes them with it. Characters that the target encoding lacks come back as that
        /// encoding's fallback characters.
        /// </summary>
        private string GetCharGroup(string deststr, string strChar, string strInput)
        {
            System.Text.Encoding encoding = Encoding.GetEncoding(deststr);
            byte[] inputBytes = null;
            byte[] bytes = encoding.GetBytes(strInput);
            inputBytes = Encoding.Convert(encoding, Encoding.GetEncoding(strChar), bytes);
            return Encoding.GetEncoding(strChar).GetString(inputBytes);
        }
        private string replaceFirstCmsTag(string fileStr)
        {
            // Every branch below builds its result from fileStr. A tag has a single attribute, so
            // at most one branch changes the result.
            string result = fileStr;
            string firstTag = this.getFirstCmsTag(fileStr);
            if (firstTag == null)
                return result;
            string attribute = this.getValue(firstTag, "attribute");
            // TZSTITLE and TZSEND produce HTML blocks whose wording depends on flag.
            if (attribute.Equals("TZSTITLE"))
            {
                result = fileStr.Replace(firstTag, this.getTitle(flag));
            }
            if (attribute.Equals("ANJIANBH"))
            {
                // The flag changes only the label placed before the case number; the ANJIANBH node
                // must exist or InnerText throws.
                if (flag)
                    result = fileStr.Replace(firstTag, "案件编号：" + this.xmlMap.SelectSingleNode("data-bus/ANJIANBH").InnerText);
                else
                    result = fileStr.Replace(firstTag, "接收案件编号：" + this.xmlMap.SelectSingleNode("data-bus/ANJIANBH").InnerText);
            }
            // Both arms of the flag test write identical markup; an absent or empty internal
            // number removes the tag, so no blank line is left.
            if (attribute.Equals("NEIBUBH") && this.xmlMap.SelectSingleNode("data-bus/NEIBUBH") != null && this.xmlMap.SelectSingleNode("data-bus/NEIBUBH").InnerText != "")
            {
                if (flag)
                    result = fileStr.Replace(firstTag, "<p class=MsoNormal><span lang=EN-US>&nbsp;</span></p><p class=MsoNormal><b><span style='font-family:宋体'>代理机构内部编号：" + this.xmlMap.SelectSingleNode("data-bus/NEIBUBH").InnerText + "</span></b></p>");
                else
                    result = fileStr.Replace(firstTag, "<p class=MsoNormal><span lang=EN-US>&nbsp;</span></p><p class=MsoNormal><b><span style='font-family:宋体'>代理机构内部编号：" + this.xmlMap.SelectSingleNode("data-bus/NEIBUBH").InnerText + "</span></b></p>");
            }
            else if (attribute.Equals("NEIBUBH") && (this.xmlMap.SelectSingleNode("data-bus/NEIBUBH") == null || this.xmlMap.SelectSingleNode("data-bus/NEIBUBH").InnerText == ""))
            {
                result = fileStr.Replace(firstTag, "");
            }
            // SHENQINGH always exists here because GetMappingDocument inserts it. Both flag arms
            // write the same paragraph, holding the application number without a label.
            if (attribute.Equals("SHENQINGH") && this.xmlMap.SelectSingleNode("data-bus/SHENQINGH").InnerText != "")
            {
                if (flag)
                    result = fileStr.Replace(firstTag, "<p class=MsoNormal><span lang=EN-US>&nbsp;</span></p><p class=MsoNormal><b><span style='font-family:宋体'>" + this.xmlMap.SelectSingleNode("data-bus/SHENQINGH").InnerText + "</span></b></p>");
                else
                    result = fileStr.Replace(firstTag, "<p class=MsoNormal><span lang=EN-US>&nbsp;</span></p><p class=MsoNormal><b><span style='font-family:宋体'>" + this.xmlMap.SelectSingleNode("data-bus/SHENQINGH").InnerText + "</span></b></p>");
            }
            else if (attribute.Equals("SHENQINGH") && this.xmlMap.SelectSingleNode("data-bus/SHENQINGH").InnerText == "")
            {
                result = fileStr.Replace(firstTag, "");
            }
            if (attribute.Equals("FAMINGCZMC"))
            {
                // FAMINGCZMC and XINGMINGHMC must be present in data-bus, or InnerText on a null
                // node throws.
                result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/FAMINGCZMC").InnerText);
            }

            if (attribute.Equals("XINGMINGHMC"))
            {
                result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/XINGMINGHMC").InnerText);
            }
            // The SHOUDAOSJ tag shows the QIANMINGSJC value; the SHOUDAOSJ value is shown by the
            // SHOUDAOSJS tag.
            if (attribute.Equals("SHOUDAOSJ"))
            {
                result = fileStr.Replace(firstTag, this.convertTime(this.xmlMap.SelectSingleNode("data-bus/QIANMINGSJC").InnerText));
            }
            if (attribute.Equals("SHOUDAOSJS"))
            {
                result = fileStr.Replace(firstTag, this.convertTime(this.xmlMap.SelectSingleNode("data-bus/SHOUDAOSJ").InnerText));
            }
            if (attribute.Equals("SHOUDAOWJ"))
            {
                // Each SHOUDAOWJ element becomes one list row; each must contain WENJIANLB with
                // WENJIANMC, WENJIANGS and WENJIANDX, or InnerText throws.
                XmlNodeList nodelist = this.xmlMap.SelectNodes("data-bus/SHOUDAOWJ");
                // This uses result rather than fileStr, but the two are equal at this point
                // because no earlier branch matches this attribute.
                result = this.replaceLoopCategoryTag(result, firstTag, nodelist);
            }
            if (attribute.Equals("TZSEND"))
            {
                result = fileStr.Replace(firstTag, this.getEnd(flag));
            }
            // An attribute that no branch handles leaves the text unchanged. The tag is then
            // removed, so the next pass moves on to the following tag instead of finding it again.
            if (result == fileStr)
                result = fileStr.Replace(firstTag, "");
            return result;
        }

        /// <summary>
        /// 循环动态表格
        /// </summary>
        private string replaceLoopCategoryTag(string txt, string loop_tag, XmlNodeList list)
        {
            // Emits one numbered paragraph per SHOUDAOWJ node, showing its name, format and size.
            // An empty list replaces the tag with nothing.
            string result = "";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {

                XmlNode node = list.Item(i);
                // The list number is i + 1, so the first row reads 1 after ten non-breaking
                // spaces. The markup is Word-flavoured HTML so the .doc opens with its formatting.
                sb.Append("<p class=MsoNormal><i><span lang=EN-US><span style='mso-spacerun:yes'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</span>" + (i + 1) + "</span></i><i><span style='font-family:宋体;mso-ascii-font-family:\"Times New Roman\";mso-hansi-font-family:\"Times New Roman\"'>、");

                sb.Append(node.SelectSingleNode("WENJIANLB/WENJIANMC").InnerText + "</span><span lang=EN-US><span style='mso-spacerun:yes'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</span>");
                sb.Append(node.SelectSingleNode("WENJIANLB/WENJIANGS").InnerText + "</span></i><i><span style='font-family:宋体;mso-ascii-font-family:\"Times New Roman\";mso-hansi-font-family:\"Times New Roman\"'>格式</span><span lang=EN-US><span style='mso-spacerun:yes'>&nbsp;&nbsp;&nbsp;&nbsp; </span></span></i><i><span style='font-family:宋体;mso-ascii-font-family:\"Times New Roman\";mso-hansi-font-family:\"Times New Roman\"'>文件大小</span><span lang=EN-US>");
                sb.Append(node.SelectSingleNode("WENJIANLB/WENJIANDX").InnerText + "</span></i></p>");
            }
            result = txt.Replace(loop_tag, sb.ToString());
            return result;
        }


        /// <summary>
        /// 返回结果给客户
        /// </summary>
        public void outFile(string xmlfilename, string fileStr,string code)
        {
            //返回的文件
            string templateFileName = fileStr.Replace("200105.htm", "200105.doc");
            // The template path must contain "200105.htm". Otherwise the output path equals the
            // template path, and the template is deleted and overwritten before it is read. An
            // earlier output file is removed first.
            if (System.IO.File.Exists(templateFileName))
            {
                System.IO.File.Delete(templateFileName);
            }
            // Only code "200109" selects the re-examination/invalidation wording; every other
            // code, null included, selects the standard receipt.
            if (code == "200109")
            {
                // The flag must be set before buildTemplate runs, since getTitle, getEnd and the
                // ANJIANBH branch read it during replacement.
                flag = true;
            }
            else
                flag = false;
            // CreateText creates the output file before the data is loaded. A data-loading
            // exception therefore leaves an empty .doc behind.
            using(StreamWriter sw=File.CreateText(templateFileName))
            {
                // Loads the data into xmlMap; this must come before buildTemplate, since every
                // replacement queries it.
                this.GetMappingDocument(xmlfilename);
                sw.Write(this.buildTemplate(fileStr));
                // The writer is closed before the file is opened, so the default program sees the
                // complete contents.
                sw.Close();
                // Opening happens only after a successful write; any exception above skips it.
                this.exportToWord(templateFileName);
            }
        }

        /// <summary>
        /// 导出到Word
        /// </summary>
        private void exportToWord(string dotName)
        {
            // Process.Start with a document path opens it in whatever program the system
            // associates with .doc files.
            try
            {
                //使用系统默认程序打开该路径指向的dotName文件
                System.Diagnostics.Process.Start(dotName);

            }
            catch (Exception ex)
            {
                Utility.LogHelper.BusinessError("操作失败-----------", ex);

                // Rethrowing with "throw ex" resets the stack trace to this method, though the log
                // entry above keeps the original.
                throw ex;
            }

        }

        /// <summary>
        /// Releases a COM wrapper and logs any failure instead of rethrowing it.
        /// </summary>
        private void NAR(object o)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            catch (Exception ex)
            {
                Utility.LogHelper.BusinessError("操作失败-----------", ex);
            }
            finally
            {
                // Setting o to null affects only the local parameter, not the caller's reference.
                o = null;
            }
        }

        ///<summary>
        ///14位时间字符串转换
        ///</summary>
        ///<param name="shortTime">14位字符串</param>
        ///<returns>yyyy年MM月dd日HH时mm分ss秒 格式时间</returns>
        private string convertTime(string shortTime)
        {
            // A string shorter than 14 characters makes Substring throw, and the catch returns it
            // unchanged. A longer string is also returned unchanged by the length check. For
            // example, 20230105093005 becomes 2023年01月05日09时30分05秒.
            try
            {
                string resultStr = "";
                // Substring(12) takes everything after position 12, which is exactly the two
                // second digits when the length is 14.
                resultStr = shortTime.Substring(0, 4) + "年" + shortTime.Substring(4, 2) + "月" + shortTime.Substring(6, 2) + "日"
                    + shortTime.Substring(8, 2) + "时" + shortTime.Substring(10, 2) + "分" + shortTime.Substring(12) + "秒";
                return shortTime.Length == 14 ? resultStr : shortTime;
            }
            catch
            {
                return shortTime;
            }

        }
        //回执说明的标题
        private string getTitle(bool invFlag)
        {
            // With the flag set, the title block uses the re-examination/invalidation wording;
            // without it, the standard electronic-application receipt wording is used.
            string text = "<p class=MsoPlainText align=center style='margin-top:12.0pt;margin-right:0cm;margin-bottom:6.0pt;margin-left:0cm;text-align:center;line-height:17.0pt;mso-line-height-rule:exactly'><b style='mso-bidi-font-weight:normal'><span style='font-size:14.0pt;mso-bidi-font-size:10.0pt;font-family:黑体;letter-spacing:2.0pt'>复审、无效宣告程序中电子文件提交回执<span lang=EN-US><o:p></o:p></span></span></b></p>" +
                "<p class=MsoNormal style='text-indent:21.0pt'><a name=markdate2></a><span style='font-family:宋体'>电子申请注册用户提交的复审、无效宣告程序中的文件已由国家知识产权局接收。经核实，国家知识产权局确认信息如下：</span></p>";
            string text1 = "<p class=MsoPlainText align=center style='margin-top:12.0pt;margin-right:0cm;margin-bottom:6.0pt;margin-left:0cm;text-align:center;line-height:17.0pt'><b><span style='font-size:14.0pt;font-family:黑体;letter-spacing:2.0pt'>电子申请回执</span></b></p><p class=MsoNormal style='text-indent:21.0pt'><a name=markdate2></a><span style='font-family:宋体'>电子申请注册用户提交的专利申请文件已由国家知识产权局接收。经核实，国家知识产权局确认信息如下：</span></p>";
            return invFlag ? text : text1;
        }
        //回执说明的结束
        private string getEnd(bool invFlag)
        {
            // The two ending blocks differ in wording and styling only; each holds two numbered
            // notes about querying the receipt and requesting corrections.
            string text = "<p class=MsoNormal style='text-indent:18.0pt;mso-char-indent-count:2.0'><spanlang=EN-US style='font-size:9.0pt;mso-bidi-font-size:10.0pt;font-family:宋体'>1.</span><span style='font-size:9.0pt;mso-bidi-font-size:10.0pt;font-family:宋体'>电子申请注册用户收到复审、无效宣告程序中电子文件提交回执之后，可以登录中华人民共和国国家知识产权局电子申请网站<span lang=EN-US><a href=\"http://www.cponline.gov.cn/\"><span style='color:windowtext;text-decoration:none;text-underline:none'>http://www.cponline.gov.cn</span></a></span>查询。<spanlang=EN-US><o:p></o:p></span></span></p>" +
                "<p class=MsoNormal style='text-indent:18.0pt;mso-char-indent-count:2.0'><spanlang=EN-US style='font-size:9.0pt;mso-bidi-font-size:10.0pt;font-family:宋体'>2.</span><span style='font-size:9.0pt;mso-bidi-font-size:10.0pt;font-family:宋体'>电子申请注册用户认为复审、无效宣告程序中电子文件提交回执上记载的内容与电子申请注册用户所提交的相应内容不一致时，可以向国家知识产权局请求更正。<span lang=EN-US><o:p></o:p></span></span></p>";
            string text1 = "<p class=MsoNormal style='text-indent:18.0pt'><span lang=EN-USstyle='font-size:9.0pt;font-family:宋体'>1.</span><span style='font-size:9.0pt;font-family:宋体'>申请人收到电子申请回执之后，可以登录中华人民共和国国家知识产权局电子申请网站<span lang=EN-US><a href=\"http://www.cponline.gov.cn/\"><span style='font-size:10.5pt;color:windowtext;text-decoration:none;text-underline:none'>http://www.cponline.gov.cn</span></a></span>查询。</span></p>" +
                "<p class=MsoNormal style='text-indent:18.0pt'><span lang=EN-USstyle='font-size:9.0pt;font-family:宋体'>2.</span><span style='font-size:9.0pt;font-family:宋体'>申请人认为电子申请回执上记载的内容与申请人所提交的相应内容不一致时，可以向国家知识产权局请求更正。</span></p>";
            return invFlag ? text : text1;
        }
    }
}
