/*
 * Fills the `<cms:... attribute="..."/>` placeholders in an HTML template with values from an XML
 * data file, writes the result to a .doc path and opens it. outFile drives the work. It loads the
 * data into the shared xmlMap, and then buildTemplate reads the template and replaces one
 * placeholder per pass through replaceFirstCmsTag. Each placeholder's attribute names a data-bus
 * child whose text takes its place. Some fields are reformatted as timestamps or wrapped in
 * labelled paragraphs, and placeholders with unknown attributes are deleted.
 */
namespace BLL
{
	using System;
	using System.Data;
	using System.IO;
	using System.Text;
	using System.Xml;
	using Model;
	using Utility;

	public class ClsCreateSCXXTSWord
	{
		/// <summary>
		/// Holds the data loaded by GetMappingDocument. replaceFirstCmsTag reads its data-bus
		/// children, so it must be loaded before any template is built, and each load replaces the
		/// previous content.
		/// </summary>
		private XmlDocument xmlMap = new XmlDocument();

		/// <summary>
		/// Returns an empty string when the file is missing, which leaves no placeholders and an
		/// empty output.
		/// </summary>
		private string readFile(string filename)
		{
			if(!File.Exists(filename))
			{
				return "";
			}
			else
			{
				string str = "";
				StreamReader rs = new StreamReader(filename,Encoding.UTF8);
				try
				{
					str = rs.ReadToEnd();
					rs.Close();
					return str;
				}
				finally
				{
					if (rs != null)
						((IDisposable)rs).Dispose();
				}
                
			}
             

		}
        
        
		/// <summary>
		/// Splitting on "&lt;cms:" gives one more piece than there are occurrences, so
		/// "a&lt;cms:x/&gt;b&lt;cms:y/&gt;" gives three pieces and a count of 2. The count caps the
		/// number of replacement passes.
		/// </summary>
		private int getDegree(string fileStr)
		{
			string str = fileStr;
            
			string[]words = str.Split(new string[] {"<cms:"}, StringSplitOptions.None);
            
			if(words == null || words.Equals(""))  
			{
				return 0;
			}
			else
			{
				return (words.Length-1);
			}
                

		}

		/// <summary>
		/// Returns the first placeholder from "&lt;cms:" through its closing "/&gt;", both
		/// included, or null when the text has no "&lt;cms:".
		/// </summary>
		private string getFirstCmsTag(string fileStr)
		{
			int startIndex = fileStr.IndexOf("<cms:");
			if(startIndex == -1)
			{
				return null;
			}
			int endIndex = fileStr.IndexOf("/>",startIndex)+2;
			if(startIndex == -1 || endIndex == 0)
			{
				return null;
			}   
			else
			{
				return fileStr.Substring(startIndex, endIndex - startIndex);
			}
              
		}

		/// <summary>
		/// Returns the text between the first pair of double quotes after the given name; for
		/// &lt;cms:field attribute="JUAN"/&gt; and "attribute" that is JUAN.
		/// </summary>
		private string getValue(string tag_head, string tag)
		{
			int tagStart = tag_head.IndexOf(tag);
			int startIndex = tag_head.IndexOf("\"",tagStart)+1;
			int endIndex = tag_head.IndexOf("\"",startIndex);
			if(startIndex == -1 || endIndex == 0)
			{
				return null;
			}
			else
			{
				return tag_head.Substring(startIndex, endIndex - startIndex);
			}
		}

		/// <summary>
		/// Reads the data file as GBK and adds an empty SHENQINGH as the first child of data-bus
		/// when it is absent, so that field resolves to an empty string. Load errors are logged and
		/// rethrown with the file name in the message, and the reader is closed in every case.
		/// </summary>
		private XmlDocument GetMappingDocument(string MappingFileName)
		{
			//读取XML映射文件
			StreamReader XMLReader = new StreamReader(MappingFileName, Encoding.GetEncoding("GBK")); 
			try  
			{   
				//加载XML映射文件; 
				string xmlstr = XMLReader.ReadToEnd();
                
				xmlMap.LoadXml(xmlstr);
				if(xmlMap.SelectSingleNode("data-bus/SHENQINGH") == null)
				{
					XmlElement elem_add1 = xmlMap.CreateElement("SHENQINGH");
					elem_add1.InnerText = "";
					xmlMap.SelectSingleNode("data-bus").PrependChild(elem_add1);
				}
				return xmlMap;
			}
			catch (Exception ex)
			{
				LogHelper.BusinessError("操作失败-----------",ex);
				throw new Exception("读取XRMapping映射文件" + MappingFileName + "时发生异常," +
					ex.Message);
                
			}
			finally
			{
				//关闭映射文件
				XMLReader.Close();
			}
              

		}

		private string buildTemplate(string fileStr)
		{
			string output = readFile(fileStr);
			int degree = getDegree(output);
			// String.Replace also removes identical copies of the current placeholder, so a later
			// pass can find none and return the text unchanged. The loop count is therefore an
			// upper bound.
			for(int i = 0; i < degree; i++)
			{
				output = replaceFirstCmsTag(output);
			}
			return output;
		}

		/// <summary>
		/// Encodes the input with the first encoding, converts those bytes to the second encoding
		/// and decodes them with it.
		/// </summary>
		private string GetCharGroup(string deststr,string strChar,string strInput)
		{
			Encoding encodingUtf8 = Encoding.GetEncoding(deststr);
			byte[] PageUtf8Bytes = null;
			byte[] bytes = encodingUtf8.GetBytes(strInput); 
			PageUtf8Bytes = Encoding.Convert(encodingUtf8,Encoding.GetEncoding(strChar),bytes); 
			return Encoding.GetEncoding(strChar).GetString(PageUtf8Bytes);
		}

		private string replaceFirstCmsTag(string fileStr)
		{
			string output = fileStr;
			string tag = getFirstCmsTag(fileStr);
			if(tag == null)
			{
				return output;
			}
			string attribute = getValue(tag, "attribute");
            
			// An attribute matching none of these names removes that tag from the output. An element
			// the data lacks gives no text: a bare field's tag is removed, a labelled one keeps its label.
			if(attribute.Equals("FAWENR") )
			{
				// FAWENR, GONGGAOR and HUIZHIFSSJ go through convertTime so that a 14-character
				// stamp gains date and time units.
				output = fileStr.Replace(tag, convertTime(xmlMap.SelectSingleNode("data-bus/FAWENR")?.InnerText));
			}
			if(attribute.Equals("SHENQINGH"))
			{
				output = fileStr.Replace(tag,xmlMap.SelectSingleNode("data-bus/SHENQINGH")?.InnerText);
			}
			if(attribute.Equals("SHENQINGR"))
			{
				output = fileStr.Replace(tag,xmlMap.SelectSingleNode("data-bus/SHENQINGR")?.InnerText);
			}
			if(attribute.Equals("FAMINGCZMC"))
			{
				output = fileStr.Replace(tag,xmlMap.SelectSingleNode("data-bus/FAMINGCZMC")?.InnerText);
			}
			if(attribute.Equals("JUAN"))
			{
				output = fileStr.Replace(tag,xmlMap.SelectSingleNode("data-bus/JUAN")?.InnerText);
			}
			if(attribute.Equals("HAO"))
			{
				output = fileStr.Replace(tag,xmlMap.SelectSingleNode("data-bus/HAO")?.InnerText);
			}
			if(attribute.Equals("GONGGAOR") )
			{
				output = fileStr.Replace(tag,convertTime(xmlMap.SelectSingleNode("data-bus/GONGGAOR")?.InnerText));
			}
			if(attribute.Equals("GONGGAOH"))
			{
				output = fileStr.Replace(tag,xmlMap.SelectSingleNode("data-bus/GONGGAOH")?.InnerText);
			}
			if(attribute.Equals("SHENCHAY"))
			{
				output = fileStr.Replace(tag,xmlMap.SelectSingleNode("data-bus/SHENCHAY")?.InnerText);
			}
			if(attribute.Equals("SHENCHABM"))
			{
				output = fileStr.Replace(tag,xmlMap.SelectSingleNode("data-bus/SHENCHABM")?.InnerText);
			}
			if(attribute.Equals("DIANHUA"))
			{
				output = fileStr.Replace(tag,xmlMap.SelectSingleNode("data-bus/DIANHUA")?.InnerText);
			}
			if(attribute.Equals("SHOUJIANRMC") )
			{
				// These four fields are wrapped in a bold labelled paragraph.
				output = fileStr.Replace(tag,"<p class=MsoNormal><b><span style='font-family:宋体'>收件人名称："+xmlMap.SelectSingleNode("data-bus/SHOUJIANRMC")?.InnerText+"</span></b></p>");
			}
			if(attribute.Equals("YOUBIAN"))
			{
				output = fileStr.Replace(tag,"<p class=MsoNormal><b><span style='font-family:宋体'>邮编："+xmlMap.SelectSingleNode("data-bus/YOUBIAN")?.InnerText+"</span></b></p>" );
			}
			if(attribute.Equals("DIZHI"))
			{
				output = fileStr.Replace(tag, "<p class=MsoNormal><b><span style='font-family:宋体'>地址："+xmlMap.SelectSingleNode("data-bus/DIZHI")?.InnerText+"</span></b></p>" );
			}
			if(attribute.Equals("HUIZHIFSSJ"))
			{
                 
				output = fileStr.Replace(tag,"<p class=MsoNormal><b><span style='font-family:宋体'>回执发送时间："+convertTime(xmlMap.SelectSingleNode("data-bus/HUIZHIFSSJ")?.InnerText)+"</span></b></p>");
			}
			// Output equals the input when no branch matched, or when the value equals the
			// placeholder itself. Either way the placeholder is deleted so the next pass reaches
			// the following one.
			if(output == fileStr)
			{
				output = fileStr.Replace(tag, "");
			}
              
			return output;
		}

		public void outFile(string xmlfilename,string fileStr,string code)
		{
			// Swaps "200603.htm" for "200603.doc" in the template path and deletes any file
			// already at the result.
			string filename = fileStr.Replace("200603.htm", "200603.doc");
			if (File.Exists(filename) )
			{
				File.Delete(filename);
			}
			using (StreamWriter sw = File.CreateText(filename))
			{

				// Must run before buildTemplate, because replacement reads xmlMap, which this call
				// fills.
				XmlDocument xmlMapDoc = GetMappingDocument(xmlfilename);
				sw.Write(buildTemplate(fileStr));

				// Closing flushes the written text before the file is opened.
				sw.Close();   
				exportToWord(filename);
			}
		}

      

		/// <summary>
		/// Starts a process for the given path; a failure is logged and rethrown.
		/// </summary>
		private  void exportToWord(string dotName)
		{

			try
			{
				System.Diagnostics.Process.Start(dotName); 
			}
			catch(Exception ex)
			{
				LogHelper.BusinessError("操作失败-----------",ex);
				throw ex;
			}
		}
		/// <summary>
		/// Releases the COM reference; a failure is only logged.
		/// </summary>
		private  void NAR(object o)
		{         
			try 
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
			} 
			catch(Exception ex)
			{
				LogHelper.BusinessError("操作失败-----------",ex);
			}
			finally
			{ 
				o = null;
			}
		}

		/// <summary>
		/// A 14-character value laid out as yyyyMMddHHmmss comes back with 年, 月, 日, 时, 分 and 秒
		/// after the parts. Any other length comes back unchanged, as does a value too short to
		/// cut, and null stays null because the exception is caught.
		/// </summary>
		private string convertTime(string shortTime)
		{
			try
			{
                
				string lastTime = "";
				lastTime = shortTime.Substring(0,4) + "年" +   
					shortTime.Substring(4,2) + "月" +
					shortTime.Substring(6,2) + "日" +
					shortTime.Substring(8,2) + "时" +
					shortTime.Substring(10,2) + "分" +
					shortTime.Substring(12) +"秒";
                
				if(shortTime.Length == 14)
					return lastTime;
				else
					return shortTime;
			}
			catch
			{
				return shortTime;
			}
		}

	}
}
