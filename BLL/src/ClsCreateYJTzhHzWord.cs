/*
 * Fills an HTML page template with values from an XML data file, saves the result under a .doc
 * name and opens it with the program the system associates with that extension. outFile drives the
 * flow. It first loads the GBK-encoded XML into the shared xmlMap field. buildTemplate then reads
 * the UTF-8 template and repeatedly passes it to replaceFirstCmsTag, which swaps the first <cms:
 * .../> tag for the data-bus node named by the tag's attribute value. Which attributes are
 * recognised depends on the code given to the constructor, 200112 or 200113, and unrecognised tags
 * are deleted.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;

using System.Data;

namespace BLL
{
    //应急通知书回执 code:200112  200113  
    public class ClsCreateYJTzhHzWord
    {
        /// <summary>
        /// Notice code that selects which tag set replaceFirstCmsTag handles; with any value other
        /// than "200112" or "200113" no branch matches, so every tag is removed.
        /// </summary>
        private string tzsdm = "";
        /// <summary>
        /// Shared state: GetMappingDocument loads it and replaceFirstCmsTag queries it, so the
        /// mapping must be loaded before the template is built.
        /// </summary>
        XmlDocument xmlMap = new XmlDocument();

        public ClsCreateYJTzhHzWord(string tzsdm)
        {
            this.tzsdm = tzsdm;
        }

        /// <summary>
        /// Returns the whole file read as UTF-8, or an empty string when the file is absent, in
        /// which case buildTemplate produces empty output.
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
        /// Counts occurrences of "&lt;cms:" as the number of split pieces minus one; for
        /// "a&lt;cms:x/&gt;b&lt;cms:y/&gt;" the split yields three pieces, so the result is 2,
        /// which buildTemplate uses as the number of replacement passes.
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
        /// Returns the text from the first "&lt;cms:" through the first "/&gt;" after it, such as
        /// &lt;cms:field attribute="NIAN"/&gt;, or null when no "&lt;cms:" remains.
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
        /// Takes the text between the first pair of double quotes after the given name; for
        /// &lt;cms:field attribute="NIAN"/&gt; and "attribute" it yields NIAN.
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
            // The mapping file is read as GBK, unlike the template, which readFile reads as UTF-8;
            // the reader is opened before the try, so a missing file throws without the log entry
            // below.
            StreamReader reader = new StreamReader(MappingFileName, Encoding.GetEncoding("GBK"));
            try
            {
                string XmlDoc = reader.ReadToEnd();
                xmlMap.LoadXml(XmlDoc);
                return xmlMap;
            }
            catch (Exception ex)
            {
                Utility.LogHelper.BusinessError("操作失败-----------", ex);

                // Load failures are logged, then rethrown with the mapping file name in the
                // message so the caller can tell which file failed.
                throw new Exception("读取XRMapping映射文件" + MappingFileName + "时发生异常," + ex.Message);
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// 替换页面模板中节通知书的标签
        /// </summary>
        private string buildTemplate(string fileStr)
        {
            string result = readFile(fileStr);
            // Each pass removes at least one tag and may remove several identical ones at once, so
            // this count is an upper bound; surplus passes return the text unchanged because
            // getFirstCmsTag finds nothing.
            int getDegree = this.getDegree(result);
            for (int i = 0; i < getDegree; i++)
            {
                result = replaceFirstCmsTag(result);
            }

            return result;

        }

        /// <summary>
        /// Encodes the input with the deststr encoding, converts those bytes to the strChar
        /// encoding and decodes them with that encoding.
        /// </summary>
        private string GetCharGroup(string deststr, string strChar, string strInput)
        {
            System.Text.Encoding encoding = Encoding.GetEncoding(deststr);
            byte[] inputBytes = null;
            byte[] bytes = encoding.GetBytes(strInput);
            inputBytes = Encoding.Convert(encoding, Encoding.GetEncoding(strChar), bytes);
            return Encoding.GetEncoding(strChar).GetString(inputBytes);
        }

        /// <summary>
        /// string.Replace swaps every copy of the exact tag text, not just the first, so identical
        /// tags are all filled in one pass; each node looked up under data-bus must exist, because
        /// InnerText is read straight from what SelectSingleNode returns.
        /// </summary>
        private string replaceFirstCmsTag(string fileStr)
        {
            string result = fileStr;
            string firstTag = this.getFirstCmsTag(fileStr);
            if (firstTag == null)
                return result;
            // The attribute value doubles as the name of the data-bus child element that supplies
            // the replacement text.
            string attribute = this.getValue(firstTag, "attribute");

            if (tzsdm == "200112")
            {
                if (attribute.Equals("YINGJIJSAJBH"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/YINGJIJSAJBH").InnerText);
                }

                // A missing or empty DAILIJGNBBH node prints 无 instead of leaving a blank.
                if (attribute.Equals("DAILIJGNBBH") && (this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH") == null || this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH").InnerText == ""))
                {
                    result = fileStr.Replace(firstTag, "无");
                }
                else if (attribute.Equals("DAILIJGNBBH") && this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH") != null && this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH").InnerText != "")
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH").InnerText);
                }

                if (attribute.Equals("FAMINGMC"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/FAMINGMC").InnerText);
                }

                if (attribute.Equals("TIJIAORENXMHMC"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/TIJIAORENXMHMC").InnerText);
                }

                if (attribute.Equals("SHOUDAOSJ"))
                {
                    // SHOUDAOSJ is stored as a 14-character string and reformatted by convertTime
                    // before insertion.
                    result = fileStr.Replace(firstTag, this.convertTime(this.xmlMap.SelectSingleNode("data-bus/SHOUDAOSJ").InnerText));
                }

                if (attribute.Equals("WENJIANQK"))
                {
                    XmlNodeList nodelist = this.xmlMap.SelectNodes("data-bus/WENJIANQK/WENJIAN");
                    // Expands the tag into one paragraph per WENJIAN node; result still equals
                    // fileStr here, since no other branch matches this attribute.
                    result = this.replaceLoopCategoryTag(result, firstTag, nodelist);
                }

                if (attribute.Equals("NIAN"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/NIAN").InnerText);
                }

                if (attribute.Equals("YUE"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/YUE").InnerText);
                }
                if (attribute.Equals("RI"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/RI").InnerText);
                }
            }
            else if (tzsdm == "200113")//不予受理通知书回执
            {
                if (attribute.Equals("YINGJIJSAJBH"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/YINGJIJSAJBH").InnerText);
                }

                if (attribute.Equals("DAILIJGNBBH") && (this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH") == null || this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH").InnerText == ""))
                {
                    result = fileStr.Replace(firstTag, "无");
                }
                else if (attribute.Equals("DAILIJGNBBH") && this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH") != null && this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH").InnerText != "")
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/DAILIJGNBBH").InnerText);
                }

                if (attribute.Equals("FAMINGMC"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/FAMINGMC").InnerText);
                }

                if (attribute.Equals("TIJIAORENXMHMC"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/TIJIAORENXMHMC").InnerText);
                }
                // Only the 200113 branch handles JUSHOUYY and JUSHOUSJ, and it has no WENJIANQK
                // list; JUSHOUSJ is inserted as stored, without convertTime.
                if (attribute.Equals("JUSHOUYY"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/JUSHOUYY").InnerText);
                }

                if (attribute.Equals("SHOUDAOSJ"))
                {
                    result = fileStr.Replace(firstTag, this.convertTime(this.xmlMap.SelectSingleNode("data-bus/SHOUDAOSJ").InnerText));
                }
                if (attribute.Equals("JUSHOUSJ"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/JUSHOUSJ").InnerText);
                }


                if (attribute.Equals("NIAN"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/NIAN").InnerText);
                }

                if (attribute.Equals("YUE"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/YUE").InnerText);
                }
                if (attribute.Equals("RI"))
                {
                    result = fileStr.Replace(firstTag, this.xmlMap.SelectSingleNode("data-bus/RI").InnerText);
                }
            }
            // If no branch changed the text, the tag is deleted so the next pass sees a different
            // first tag; this covers unknown attributes and unknown codes alike.
            if (result == fileStr)
                result = fileStr.Replace(firstTag, "");
                return result;
        }

        /// <summary>
        /// 循环动态表格
        /// </summary>
        private string replaceLoopCategoryTag(string txt, string loop_tag, XmlNodeList list)
        {
            string result = "";
            StringBuilder sb = new StringBuilder();
            // Builds Word-style HTML paragraphs numbered from 1, each carrying the node's
            // WENJIANMC, GESHI and DAXIAO children, so every WENJIAN node needs all three; an
            // empty list replaces the tag with an empty string.
            for (int i = 0; i < list.Count; i++)
            {

                XmlNode node = list.Item(i);
                sb.Append("<p class=MsoNormal><i><span lang=EN-US><span style='mso-spacerun:yes'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</span>" + (i + 1) + "</span></i><i><span style='font-family:宋体;mso-ascii-font-family:\"Times New Roman\";mso-hansi-font-family:\"Times New Roman\"'>、");

                sb.Append(node.SelectSingleNode("WENJIANMC").InnerText + "</span><span lang=EN-US><span style='mso-spacerun:yes'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</span>");
                sb.Append(node.SelectSingleNode("GESHI").InnerText + "</span></i><i><span style='font-family:宋体;mso-ascii-font-family:\"Times New Roman\";mso-hansi-font-family:\"Times New Roman\"'>格式</span><span lang=EN-US><span style='mso-spacerun:yes'>&nbsp;&nbsp;&nbsp;&nbsp; </span></span></i><i><span style='font-family:宋体;mso-ascii-font-family:\"Times New Roman\";mso-hansi-font-family:\"Times New Roman\"'>文件大小</span><span lang=EN-US>");
                sb.Append(node.SelectSingleNode("DAXIAO").InnerText + "</span></i></p>");
            }
            result = txt.Replace(loop_tag, sb.ToString());
            return result;
        }



        /// <summary>
        /// 返回结果给客户
        /// </summary>
        public void outFile(string xmlfilename, string fileStr)
        {
            //返回的文件
            string templateFileName = fileStr.Replace(this.tzsdm+".htm", this.tzsdm+ ".doc");
            // The output path is the template path with the code's .htm suffix swapped for .doc;
            // any earlier output is deleted so CreateText starts from an empty file.
            if (System.IO.File.Exists(templateFileName))
            {
                System.IO.File.Delete(templateFileName);
            }
            using(StreamWriter sw=File.CreateText(templateFileName))
            {
                // Loads the mapping before buildTemplate runs, because every replacement reads
                // xmlMap.
                this.GetMappingDocument(xmlfilename);
                sw.Write(this.buildTemplate(fileStr));
                // The writer is closed before the file is opened, so the viewer receives the
                // complete content.
                sw.Close();
                this.exportToWord(templateFileName);
            }
        }

        /// <summary>
        /// 导出到Word
        /// </summary>
        private void exportToWord(string dotName)
        {
            // Process.Start with a file path opens the file in the application associated with its
            // extension; any failure is logged and rethrown.
            try
            {
                //使用系统默认程序打开该路径指向的dotName文件
                System.Diagnostics.Process.Start(dotName);

            }
            catch (Exception ex)
            {
                Utility.LogHelper.BusinessError("操作失败-----------", ex);

                throw ex;
            }

        }

        private void NAR(object o)
        {
            try
            {
                // Releases the COM reference; a failure is logged and not rethrown.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            catch (Exception ex)
            {
                Utility.LogHelper.BusinessError("操作失败-----------", ex);
            }
            finally
            {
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
            // Turns the yyyyMMddHHmmss pattern into yyyy年MM月dd日HH时mm分ss秒. Input of 12 or 13
            // characters is formatted but discarded because the length is not 14. Shorter input,
            // or null, makes Substring throw, and the catch returns the input unchanged.
            try
            {
                string resultStr = "";
                resultStr = shortTime.Substring(0, 4) + "年" + shortTime.Substring(4, 2) + "月" + shortTime.Substring(6, 2) + "日"
                    + shortTime.Substring(8, 2) + "时" + shortTime.Substring(10, 2) + "分" + shortTime.Substring(12) + "秒";
                return shortTime.Length == 14 ? resultStr : shortTime;
            }
            catch
            {
                return shortTime;
            }

        }


    }
}
