/*
 * Checks the XML files of a case against DTDs or XML Schemas and a few content rules, gathering
 * readable messages into one string. The constructor loads a mapping document. For each form code,
 * getPath reads it to choose DTD, SCHEMA or both and the file names. The checkXml overloads walk
 * the files, run special checks for codes 130002 and 100016, then call checkDtdFile (which first
 * runs chekXmlval) and checkSchemaFile. Every message is prefixed with the marker "Validation" and
 * prepended to dtdErr. Because dtdErr, bgdmError and the two path fields are shared, overlapping
 * calls on one instance would mix results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using Model;
using Utility;
using DAL;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Threading;
namespace BLL
{
    public class clsValDtdandSchema
    {
        /// <summary>
        /// Used only by the constructor to load the mapping document.
        /// </summary>
        private string xmlDsPath = "";
        /// <summary>
        /// Joined by plain concatenation to "DTD\\", schema names and "test.xml", so it must end
        /// with a path separator. For example "C:\\v\\" gives "C:\\v\\DTD\\a.dtd".
        /// </summary>
        private string DtDSchemaPath = "";
        /// <summary>
        /// Stays null when the mapping file is missing; getPath then throws, and checkXml catches
        /// that and reports it as a message.
        /// </summary>
        private System.Xml.XmlDataDocument DsDoc = null;

        /// <summary>
        /// Both paths are cleared and refilled by each getPath call, then checkXml prefixes them
        /// with the base folder.
        /// </summary>
        private string dtdFilepath = "";
        private string schemaFilepath = "";
        /// <summary>
        /// Becomes true on the first validation event; no method of this class sets it back to
        /// false.
        /// </summary>
        internal bool flagDtd = false;
        /// <summary>
        /// The form code of the file being checked, inserted into each validation-event message.
        /// </summary>
        private string bgdmError = "";
        private bool isValid = true;
        /// <summary>
        /// Newest message first: each step writes its text in front of the existing value,
        /// separated by a new line.
        /// </summary>
        internal string dtdErr = "";
        public  clsValDtdandSchema(string xmlDsPath,string DtDSchemaPath)
        {
            this.xmlDsPath = xmlDsPath;
            this.DtDSchemaPath = DtDSchemaPath;
            getDsDoc(xmlDsPath);
        }
        /// <summary>
        /// Attributes are read by position: [0] form code, [1] kind, [2] DTD or schema file name,
        /// and [3] the schema file when the kind is neither word. For example, ("100001", "DTD",
        /// "a.dtd") sets dtdFilepath to "a.dtd" and returns "DTD". With no matching node it returns
        /// "" and leaves both paths empty, so checkXml takes its default branch.
        /// </summary>
        private string getPath(string  bgdm)
        {
            string ReturnVal = "";
            dtdFilepath = "";
            schemaFilepath = "";
           XmlNodeList nodelist = DsDoc.SelectNodes("valXml/bgdm");
           foreach (XmlNode node in nodelist)
           {
               if (node.Attributes[0].Value == bgdm)
               {
                   switch (node.Attributes[1].Value)
                   {
                       case "DTD":
                           dtdFilepath = node.Attributes[2].Value;
                           ReturnVal =node.Attributes[1].Value;
                           break;
                       case "SCHEMA":
                           schemaFilepath = node.Attributes[2].Value;
                           ReturnVal = node.Attributes[1].Value;
                           break;
                       default:
                           dtdFilepath = node.Attributes[2].Value;
                           schemaFilepath = node.Attributes[3].Value;
                           ReturnVal = node.Attributes[1].Value;
                           break;
                   }
                   // Only the first node with a matching code is used; later duplicates are
                   // ignored.
                   break;
               }
           }
           return ReturnVal;
        }
        private void checkDtdFile(string SourcePath,string dtdPath)
        {
            //PDF文件不验证
            if (Path.GetExtension(SourcePath).ToUpper() == ".PDF" || Path.GetExtension(SourcePath).ToUpper() == ".TXT")
                return;
            // Replace changes every ".doc" or ".DOC" in the whole path, not only the extension;
            // "x\\a.doc" becomes "x\\a.xml", and a mixed-case ".Doc" is left as it is.
            if (File.Exists(SourcePath.Replace(".doc", ".xml").Replace(".DOC", ".xml")))
            {
            // Encoding, table and sub/sup checks run on the same XML before DTD validation.
            chekXmlval(SourcePath.Replace(".doc", ".xml").Replace(".DOC", ".xml"));
            // The rewritten copy goes to this scratch file, so the source XML is never modified;
            // every DTD check reuses the same name.
            string destPath = DtDSchemaPath + "test.xml";
            if (!File.Exists(destPath))
               File.WriteAllText(destPath, "", UTF8Encoding.UTF8);
            else
            {
                // Retries until the delete and the rewrite both succeed, for example while another
                // program still holds the file. There is no retry limit.
                while (true)
                {
                    try
                    {
                        File.Delete(destPath);
                        File.WriteAllText(destPath, "", UTF8Encoding.UTF8);
                    }
                    catch
                    {
                        continue;
                    }
                    break;
                }
            }
            // Loaded with no resolver, so the file's own DTD reference is not followed here.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(SourcePath.Replace(".doc", ".xml").Replace(".DOC", ".xml"));            
            //修改doc的Dtd地址
            XmlDocumentType xmldocType = null;
            // Needs a DOCTYPE in the source; without one, DocumentType is null, this throws, and
            // the checkXml catch ends the run.
            string rootName = xmlDoc.DocumentType.Name;
            // Keeps the root name but points the system identifier at the chosen DTD, with no
            // public id or internal subset.
            xmldocType = xmlDoc.CreateDocumentType(rootName, null, dtdPath, null);
            xmlDoc.ReplaceChild(xmldocType, xmlDoc.DocumentType);
            //保存替换名字后的xml文件
            xmlDoc.Save(destPath);
            XmlReaderSettings settings = new XmlReaderSettings();
            // Allows the reader to process the DOCTYPE that now names the DTD.
            settings.ProhibitDtd = false;
            // Without a resolver (none by default since .NET 4.5.2, nor on Mono) the DTD is never loaded.
            settings.XmlResolver = new XmlUrlResolver();
            settings.ValidationType = ValidationType.DTD;
            // With a handler attached, errors are recorded and reading goes on; without one the
            // reader would throw at the first error.
            settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(MyValidationEventHandler);
            XmlReader reader = XmlReader.Create(destPath, settings);
            // Closed in finally, so a reader that throws leaves the scratch file free for the next check.
            try
            {
                // Validation happens as a side effect of reading, so the loop reads to the end and
                // does nothing else.
                while (reader.Read())
                {
                
                }
            }
            finally
            {
                reader.Close();
            }
                // Adds half a second after every DTD check that ran, so ten such files take at
                // least five seconds.
                Thread.Sleep(500);
            }
          
        }

        /// <summary>
        /// Records each event without checking its severity. A message looks like
        /// "Validation文件100001中的" followed by the reader's text.
        /// </summary>
        public void MyValidationEventHandler(object sender,
            ValidationEventArgs args)
        {
            flagDtd = true;
            dtdErr = "Validation文件"+bgdmError + "中的" + args.Message + System.Environment.NewLine + dtdErr;
        }
        /// <summary>
        /// 验证单个xml文件
        /// </summary>
        /// <param name="SourcePath"></param>
        /// <param name="schemaPath"></param>
        internal void checkSchemaFile(string SourcePath, string schemaPath)
        {
            //PDF文件不验证
            if (Path.GetExtension(SourcePath).ToUpper() == ".PDF" || Path.GetExtension(SourcePath).ToUpper() == ".TXT")
                return;
            // A missing XML is skipped with no message.
            if (!File.Exists(SourcePath.Replace(".doc", ".xml").Replace(".DOC", ".xml")))
                return;
            System.Xml.Schema.XmlSchemaSet schemaSet = new System.Xml.Schema.XmlSchemaSet();
            //从文件中加入Schema
            try {
                // A schema that cannot be loaded ends this check silently, so nothing is reported
                // for that file.
                schemaSet.Add("", schemaPath);
            }
            catch (Exception err)
            {
                string msg = err.Message;
                return;
            }

            //XML校验设置
            XmlReaderSettings settings = new XmlReaderSettings();
            //设置校验为Schema模式
            settings.ValidationType = ValidationType.Schema;
            //向XML Reader提供XmlSchemaSet
            settings.Schemas = schemaSet;
            //向XML Reader提供回调函数
            settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(MyValidationEventHandler);
            //用XML Reader读取XML文件并做校验
            XmlReader r = XmlReader.Create(SourcePath.Replace(".doc", ".xml").Replace(".DOC", ".xml"), settings);
            //循环读一个个Element
            while (r.Read())
            {
            }
            r.Close();
        }
        //验证文件
        public string checkXml(ShenQingListFiles curSQLF,string path)
        {
            // Cleared first so the result holds only this call's messages.
            dtdErr = "";
            IShenQingWJ isqwj = new IShenQingWJ();
            List<ShenQingWJ> sqwjlist = isqwj.GetSQFileList(curSQLF.AJ.ANJUANBH);
            try{
            // An empty list leaves dtdErr empty, and the method returns "".
            if (sqwjlist.Count > 0)
            {
                foreach (ShenQingWJ wj in sqwjlist)
                {
                    //检查图片
                    checkImage(path, wj);
                    // bgdmError is set so handler messages during this file name its form code.
                    string bgdm= bgdmError=wj.BIAOGEDM;
                    //外观类
                    if (bgdm == "130002")
                    {
                        // The base path and stored relative path are joined with no separator, so
                        // path must end with one.
                        if (File.Exists((path + wj.CUNCHULJ).Replace(".doc", ".xml").Replace(".DOC", ".xml")))
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load((path + wj.CUNCHULJ).Replace(".doc", ".xml").Replace(".DOC", ".xml"));
                            // A form whose text content totals two characters or fewer counts as
                            // empty.
                            if (xmlDoc.InnerText.Length <= 2)
                            {
                                dtdErr = "Validation文件的外观简要说明内容不能为空" + System.Environment.NewLine + dtdErr;
                            }
                        }
                    }
                    if (bgdm == "100016")
                    {
                        if (File.Exists((path + wj.CUNCHULJ).Replace(".doc", ".xml").Replace(".DOC", ".xml")))
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load((path + wj.CUNCHULJ).Replace(".doc", ".xml").Replace(".DOC", ".xml"));
                            // The element is reached from the document root; a missing element and
                            // an empty one give the same message.
                            if (xmlDoc.SelectSingleNode("著录项目变更申报书/变更后提交人/注册代码") == null || xmlDoc.SelectSingleNode("著录项目变更申报书/变更后提交人/注册代码").InnerText == "")
                            {
                                dtdErr = "Validation文件的著录项目变更申报书的变更后注册代码内容不能为空" + System.Environment.NewLine + dtdErr;
                            }
                        }
                    }
                    // getPath fills dtdFilepath and schemaFilepath as relative names, and each
                    // branch below adds the base folder.
                    switch (getPath(bgdm))
                    {
                        case "DTD":
                            dtdFilepath = DtDSchemaPath + "DTD\\" + dtdFilepath;
                            //验证dtd
                            checkDtdFile(path + wj.CUNCHULJ, dtdFilepath);
                            break;
                        case "SCHEMA":
                            schemaFilepath = DtDSchemaPath + schemaFilepath;
                            //验证schema
                            checkSchemaFile(path + wj.CUNCHULJ, schemaFilepath);
                            break;
                        default:
                            dtdFilepath = DtDSchemaPath + "DTD\\" + dtdFilepath;
                            schemaFilepath = DtDSchemaPath + schemaFilepath;
                            //验证dtd
                            checkDtdFile(path + wj.CUNCHULJ.Replace(bgdm+".doc", "section_1.xml"), dtdFilepath);
                            //验证schema
                            checkSchemaFile(path + wj.CUNCHULJ, schemaFilepath);
                            break;
                    }
                }
            }
            }
            catch (Exception exp)
            {
                // Any exception ends the whole loop; files after the failing one are not checked.
                this.dtdErr = "Validation" + exp.Message + System.Environment.NewLine + dtdErr;
                LogHelper.NormError("操作失败-----------", exp);
            }
            // Every "Validation" marker is replaced, so each message line begins with "案卷", the
            // case name and a row of dashes.
            return dtdErr.Replace("Validation", "案卷" + curSQLF.AJ.ANJUANMC + "--------------");
        }
        //filesList为装有表格代码(BIAOGEDM)的Hashtable的ArrayList，isCase为true时按案卷目录验证
        //path是存储文件的路径
        public string checkXml(ArrayList filesList, string path,bool isCase)
        {
            dtdErr = "";
            try
            {
                for (int i = 0; i < filesList.Count; i++)
                {
                    // With isCase true a file lives at path\code\code.xml, otherwise at
                    // path\code.xml. For example "D:\\c" and "100001" give
                    // "D:\\c\\100001\\100001.xml".
                    string bgdm = ((Hashtable)filesList[i])["BIAOGEDM"].ToString();
                    bgdmError = bgdm;
                    //外观类
                    if (bgdm == "130002")
                    {
                        string str = "";
                        if (isCase)
                            str = path + "\\" + bgdm + "\\" + bgdm + ".xml";
                        else
                            str = path + "\\" + bgdm + ".xml";                   
                        // The path already ends in ".xml", so these Replace calls change nothing
                        // unless ".doc" appears elsewhere in it.
                        if (File.Exists(str.Replace(".doc", ".xml").Replace(".DOC", ".xml")))
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(str.Replace(".doc", ".xml").Replace(".DOC", ".xml"));
                            if (xmlDoc.InnerText.Length<=2)
                            {
                                dtdErr = "Validation文件的外观简要说明内容不能为空" + System.Environment.NewLine + dtdErr;
                            }
                        }
                    }
                    if (bgdm == "100016")
                    {
                        string md ="";
                        if (isCase)
                            md = path + "\\" + bgdm + "\\" + bgdm + ".xml";
                        else
                            md = path + "\\" + bgdm + ".xml";
                        if (File.Exists(md.Replace(".doc", ".xml").Replace(".DOC", ".xml")))
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(md.Replace(".doc", ".xml").Replace(".DOC", ".xml"));
                            if (xmlDoc.SelectSingleNode("著录项目变更申报书/变更后提交人/注册代码") == null || xmlDoc.SelectSingleNode("著录项目变更申报书/变更后提交人/注册代码").InnerText == "")
                            {
                                dtdErr = "Validation文件的著录项目变更申报书的变更后注册代码内容不能为空" + System.Environment.NewLine + dtdErr;
                            }
                        }
                    }
                    switch (getPath(bgdm))
                    {
                        case "DTD":
                            dtdFilepath = DtDSchemaPath + "DTD\\" + dtdFilepath;
                            //验证dtd
                            if (isCase)
                                checkDtdFile(path + "\\" + bgdm + "\\" + bgdm + ".xml", dtdFilepath);
                            else
                                checkDtdFile(path + "\\" + bgdm + ".xml", dtdFilepath);
                            break;
                        case "SCHEMA":
                            schemaFilepath = DtDSchemaPath + schemaFilepath;
                            //验证schema
                            if (isCase)
                                checkSchemaFile(path + "\\" + bgdm + "\\" + bgdm + ".xml", schemaFilepath);
                            else
                                checkSchemaFile(path + "\\" + bgdm + ".xml", schemaFilepath);
                            break;
                        default:
                            dtdFilepath = DtDSchemaPath + "DTD\\" + dtdFilepath;
                            schemaFilepath = DtDSchemaPath + schemaFilepath;                            
                            //验证dtd
                            if (isCase)
                            {
                                string md = path + "\\" + bgdm + "\\" + bgdm + ".xml";
                                // Only the file name matches code + ".xml", so
                                // "D:\\c\\100001\\100001.xml" becomes
                                // "D:\\c\\100001\\section_1.xml".
                                checkDtdFile(md.Replace(bgdm + ".xml", "section_1.xml"), dtdFilepath);
                                checkSchemaFile(path + "\\" + bgdm + "\\" + bgdm + ".xml", schemaFilepath);
                            }
                            
                            else
                            {
                                // Without case folders, both checks run on the form's own XML.
                                checkDtdFile(path + "\\" + bgdm + ".xml", dtdFilepath);
                                //验证schema
                                checkSchemaFile(path + "\\" + bgdm + ".xml", schemaFilepath);
                            }
                            break;
                    }                    
                }
            }
            catch (Exception exp)
            {
                this.dtdErr = "Validation" + exp.Message + System.Environment.NewLine + dtdErr;
                LogHelper.NormError("操作失败-----------", exp);
            }
            // The case name is the text after the last backslash minus one more character;
            // "D:\\data\\X123" gives "123". This runs outside the try, so a path ending in a
            // backslash throws from Substring to the caller.
            return dtdErr.Replace("Validation", "案卷" + path.Substring(path.LastIndexOf("\\") + 2) + "--------------");
        }
         
        /// <summary>
        /// The constructor ignores the return value; only the DsDoc field matters.
        /// </summary>
        private XmlDataDocument getDsDoc(string path)
        {
            if (System.IO.File.Exists(path))
            {
                DsDoc = new XmlDataDocument();
                DsDoc.XmlResolver = null;
                DsDoc.Load(path);
            }
            return DsDoc;
        }

        /// <summary>
        /// Adds messages only; nothing here throws for content problems, though a file that is not
        /// well-formed throws from Load.
        /// </summary>
        private void chekXmlval(string SourcePath)
        {
            if (!File.Exists(SourcePath.Replace(".doc", ".xml").Replace(".DOC", ".xml")))
                return;
            //检查编码格式
            if (GetType((SourcePath.Replace(".doc", ".xml").Replace(".DOC", ".xml"))) != System.Text.UTF8Encoding.UTF8)
            {
                dtdErr = "Validation文件" + SourcePath + "的编码格式应该是UTF8格式" + Environment.NewLine + dtdErr;
            }          
                //检查表格
            XmlDocument xmlDoc=new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(SourcePath.Replace(".doc", ".xml").Replace(".DOC", ".xml"));
            XmlNodeList nodelist = xmlDoc.GetElementsByTagName("table");
            foreach (XmlNode node in nodelist)
            {
                // The first row with at least one entry sets the expected count. Each later row
                // with a different count adds one message, so rows of 3, 3, 2 entries give one
                // message and 3, 2, 2 give two.
                int  st = 0;
               XmlNodeList xmlnode= node.SelectNodes("tgroup/tbody/row");
               foreach (XmlNode xmlN in xmlnode)
               {
                   XmlNodeList xmlList = xmlN.SelectNodes("entry");
                      if (st == 0)
                      {
                          st = xmlList.Count;
                      }
                      else
                      {
                          if (st != xmlList.Count)
                              dtdErr = "Validation文件" + SourcePath + "中插入的表格不是标准格式" + Environment.NewLine + dtdErr;
                      }
               }
            }
            //检查上下角标嵌套
            XmlNodeList sub = xmlDoc.GetElementsByTagName("sub");
            foreach (XmlNode xmln in sub)
            {
                // InnerXml is searched for a literal nested tag; a sub holding "x<sup>2</sup>" is
                // reported once.
                if (xmln.InnerXml.IndexOf("<sub>") > 0 || xmln.InnerXml.IndexOf("<sup>") > 0)
                {
                    dtdErr = "Validation文件" + SourcePath + "中上下角标不能嵌套上下角标" + Environment.NewLine + dtdErr;
                }
            }
            // Each sup element is checked the same way, so one nested pair can add a message from
            // both loops.
            XmlNodeList sup = xmlDoc.GetElementsByTagName("sup");
            foreach (XmlNode xmln in sup)
            {
                if (xmln.InnerXml.IndexOf("<sub>") > 0 || xmln.InnerXml.IndexOf("<sup>") > 0)
                {
                    dtdErr = "Validation文件" + SourcePath + "中上下角标不能嵌套上下角标" + Environment.NewLine + dtdErr;
                }
            }
        }
       
       
        /// <summary>
        /// 给定文件路径，读取文件的二进制数据，判断文件的编码类型
        /// </summary>
        /// <param name="FILE_NAME">文件路径</param>
        /// <returns>文件的编码类型</returns>
        public Encoding  GetType(string FILE_NAME)
        {
            System.IO.FileStream fs = new System.IO.FileStream(FILE_NAME, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Encoding r = GetType(fs);
            fs.Close();
            return r;
        }
         
         
          
        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <returns>文件的编码类型</returns>
        public Encoding GetType(FileStream fs)
        {
            // Closing this reader below also closes fs.
            System.IO.BinaryReader r = new System.IO.BinaryReader(fs, System.Text.Encoding.Default);
            // Reads min(length, 1000) bytes; an empty file gives an empty array, and ss[0] then
            // throws.
            byte[] ss = r.ReadBytes((int)(fs.Length<1000?fs.Length:1000));
            r.Close();
           
            // A first byte below 0xEF cannot begin a BOM, so the bytes are scanned for UTF-8
            // sequences. XML starting with "<" takes this path.
            if (ss[0] < 0xef )
                return GetNoBomType(ss, ss.Length);
            else if (ss[0] == 0xef && ss[1] == 0xbb && ss[2] == 0xbf)
                return System.Text.Encoding.UTF8;
            else if (ss[0] == 0xfe && ss[1] == 0xff)
                return System.Text.Encoding.BigEndianUnicode;
            else if (ss[0] == 0xff && ss[1] == 0xfe )
                return System.Text.Encoding.Unicode;
            else
                return System.Text.Encoding.Default;
        }

        /// <summary>
        /// 判断是否是不带 BOM 的 UTF8 格式
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static Encoding GetNoBomType(byte[] buf, int len)
        {
            // Only the first byte at or above 0x80 decides. A three-byte lead (1110xxxx) followed
            // by two continuation bytes (10xxxxxx) means UTF8; any other pattern means Default.
            // For example E4 B8 AD gives UTF8, while a two-byte sequence such as C3 A9 gives
            // Default.
            for (int i = 0; i < len; i++)
            {
                byte key = buf[i];
                if (key >= 0x80)
                {

                    if ((key & 0xf0) == 0xe0)
                    {
                        i++;
                        key = buf[i];
                        if ((key & 0xc0) == 0x80)
                        {
                            i++;
                            key = buf[i];
                            if ((key & 0xc0) == 0x80)
                                return System.Text.Encoding.UTF8;
                            else
                                return System.Text.Encoding.Default;
                        }
                        else
                            return System.Text.Encoding.Default;
                    }
                    else
                        return System.Text.Encoding.Default;
                }
            }
            // A buffer with no byte at or above 0x80 is plain ASCII, which is valid UTF8.
            return System.Text.Encoding.UTF8;

        }
        //验证图片的dpi
        private void checkImage(string path,ShenQingWJ wj)
        {
            // Images are looked up in the same folder as this form file.
            string filePath = path + wj.CUNCHULJ;
            //PDF文件不验证
            if (Path.GetExtension(filePath).ToUpper() == ".PDF" || Path.GetExtension(filePath).ToUpper() == ".TXT")
                return;
            if (!File.Exists(filePath.Replace(".doc", ".xml").Replace(".DOC", ".xml")))
                return;
            string flag = "";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filePath.Replace(".doc", ".xml").Replace(".DOC", ".xml"));
            XmlNodeList nodelist = null;
            // The form code picks where image names are read: 文件名称 elements for the proof-file
            // codes and the four listed codes, 图片或照片 elements with 文件名称 and 文件类型 children for
            // 130001, and img elements with file and img-format attributes otherwise.
            if(ConstClass.GetProveFlieBGDMList().Contains(wj.BIAOGEDM))            
                 nodelist = xmlDoc.GetElementsByTagName("文件名称");           
            else if(wj.BIAOGEDM=="130001")
            {                
                nodelist = xmlDoc.GetElementsByTagName("图片或照片");
        }
            else if (wj.BIAOGEDM == "100013" || wj.BIAOGEDM == "100018" || wj.BIAOGEDM == "100007" || wj.BIAOGEDM == "100601")
            {
                nodelist = xmlDoc.GetElementsByTagName("文件名称");
                // For the four listed codes, a single empty 文件名称 means no image to check.
                if (nodelist.Count == 1 && nodelist[0].InnerText == "")
                    return;//文件名称为空时不需要校验
                }
            else
            {
                nodelist = xmlDoc.GetElementsByTagName("img");
            }
            if (nodelist.Count > 0)
            {
                System.IO.DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(filePath));
                System.IO.FileInfo[] FileList=di.GetFiles();
                PictureBox picBox = new PictureBox();
                Image img = null;
                string imgFile = "";
                double height = 0;
                double width = 0;
                
                // Collects every referenced image name in lower case for the cleanup step at the
                // end.
                ArrayList imgFileList = new ArrayList();
                
                string impName = "";
                string imptype = "";               
                for (int i = 0; i <nodelist.Count; i++)
                {                    
                    if (ConstClass.GetProveFlieBGDMList().Contains(wj.BIAOGEDM))
                    {
                        imgFile = di.FullName + "//" + nodelist[i].InnerText;
                        imgFileList.Add(nodelist[i].InnerText.ToLower());
                        impName = nodelist[i].InnerText;
                        FileInfo fi = new FileInfo(nodelist[i].InnerText);
                        imptype = fi.Extension.Replace(".", "").Trim().ToLower();                    
                    }
                    else if (wj.BIAOGEDM == "130001")
                    {
                        imgFile = di.FullName + "//" + nodelist[i].SelectSingleNode("文件名称").InnerText;
                        imgFileList.Add(nodelist[i].SelectSingleNode("文件名称").InnerText.ToLower());
                        impName = nodelist[i].SelectSingleNode("文件名称").InnerText;
                        imptype = nodelist[i].SelectSingleNode("文件类型").InnerText.ToLower();                    
                    }
                    else if (wj.BIAOGEDM == "100013" || wj.BIAOGEDM == "100018" || wj.BIAOGEDM == "100007" || wj.BIAOGEDM == "100601")
                    {
                        imgFile = di.FullName + "//" + nodelist[i].InnerText;
                        imgFileList.Add(nodelist[i].InnerText.ToLower());
                        impName = nodelist[i].InnerText;
                        FileInfo fi = new FileInfo(nodelist[i].InnerText);
                        imptype = fi.Extension.Replace(".", "").Trim().ToLower();                    
                    }
                    else
                    {
                        imgFile = di.FullName + "//" + nodelist[i].Attributes["file"].Value;
                        imgFileList.Add(nodelist[i].Attributes["file"].Value.ToLower());
                        impName = nodelist[i].Attributes["file"].Value;
                        imptype = nodelist[i].Attributes["img-format"].Value.ToLower();
                    }
                    // A missing image adds a message but leaves flag empty, so the cleanup below
                    // still runs.
                    if (!File.Exists(imgFile))
                    {
                        this.dtdErr = "Validation" + wj.WENJIANMC + "第" + (i + 1) + "幅图片" + impName + "不存在！请验证后再签名打包。" + System.Environment.NewLine + dtdErr;
                        continue;
                    }
                    picBox.Load(imgFile);
                    img = picBox.Image;
                    // "height" holds the image width and "width" its height, both in millimetres:
                    // pixels × 25.4 / dpi. For example, 1772 pixels at 300 dpi is about 150.0 mm.
                    height = float.Parse(img.Width.ToString()) * 2.54 * 10 / img.HorizontalResolution;
                    width = float.Parse(img.Height.ToString()) * 2.54 * 10 / img.VerticalResolution;
                    // Above 300 dpi on either axis is an error, and the size and TIFF checks are
                    // skipped for that image.
                    if (img.HorizontalResolution > 300 || img.VerticalResolution > 300)
                    {
                        dtdErr = "Validation" + wj.WENJIANMC + "第" + (i + 1) + "幅图片" + impName + " DPI大于300，请修改后再签名打包。" + System.Environment.NewLine + dtdErr;
                        flag = "error";
                        continue;
                    }
                    else
                    {
                        //新医药用的图片的规格大小不一样
                        if (imgFile.IndexOf("130001") >= 0)
                        {                           
                            if (height > 150 || width > 220)
                            {
                                dtdErr = "Validation" + wj.WENJIANMC + "第" + (i + 1) + "幅图片" + impName + "超出150mm x 220mm！请验证后再签名打包。" + System.Environment.NewLine + dtdErr;
                                flag = "error";
                                continue;
                    }
                        }
                        else
                        {
                            if (height > 165 || width > 245)
                            {
                                dtdErr = "Validation" + wj.WENJIANMC + "第" + (i + 1) + "幅图片" + impName + "超出165mm x 245mm！请验证后再签名打包。" + System.Environment.NewLine + dtdErr;
                                flag = "error";
                                continue;
                            }
                        }
                        // TIFFs must pass ImageHandle.clsImageHandle.IsCCITT4Image; other formats
                        // skip this test.
                        if (imptype == "tif" || imptype=="tiff")                    
                        {
                            if (!ImageHandle.clsImageHandle.IsCCITT4Image(imgFile))
                            {
                                dtdErr = "Validation" + wj.WENJIANMC + "第" + (i + 1) + "幅图片" + impName + " 不是Group 4 压缩方式的TIF文件！请修改验证后再签名打包。" + System.Environment.NewLine + dtdErr;
                                flag = "error";
                            }
                        }
                    }
                }
                ArrayList deleteList = new ArrayList();
                // Cleanup runs only when no image failed the DPI, size or TIFF checks.
                if (flag == "")
                {
                    // FileList was taken before the checks. Every .jpg, .jpeg, .tif or .tiff file
                    // there whose name, ignoring case, is not referenced by the form is queued for
                    // deletion.
                    foreach (System.IO.FileInfo fileInfo in FileList)
                    {
                        FileInfo fi = fileInfo;
                        if ((fi.Extension.ToLower() == ".jpg" || fi.Extension.ToLower() == ".jpeg" ||
                            fi.Extension.ToLower() == ".tiff" || fi.Extension.ToLower() == ".tif")
                            && !imgFileList.Contains(fi.Name.ToLower()))
                        {
                            deleteList.Add(fi.FullName);
                        }
                    }
                    foreach (Object obj in deleteList)
                    {
                        // Files that cannot be deleted are skipped without a message.
                        try
                        {
                            File.Delete(obj.ToString());
                        }
                        catch { }
                    }
                }
            }
        }

    }

}
