/*
 * Static helpers for the desktop client. They build store paths and server URLs from the Program
 * roots and Settings, copy form templates into a case folder, and move a case or a downloaded
 * notice between zip packages, the local store and the database. HandleTongZhiShu works on a
 * notice or receipt that is already downloaded: it reads list.xml, unzips the nested packages,
 * checks the required fields and the signature file, updates or creates the application and case
 * records, and then stores the notice and its attachments. importCase and ZipMethodOutCase are the
 * two ends of case exchange: creat_listxml_case writes the list.xml that importCase reads back
 * using the same element names. The static fields isErrMeg and realpages carry results from one
 * call to the next, so a call sees whatever values the previous call left in them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using DevExpress.XtraEditors;
using BLL;
using BLL.Models;
using Utility;
using Model;
using System.Xml;
using Microsoft.Win32;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// Almost everything here is static. The only instance state is fileNameMeg, which
    /// checkPageCount fills, so each import check makes its own instance.
    /// </summary>
    public class CommonHelper
    {
        /// <summary>
        /// These three wrappers all pass Program.STORE_ROOT_PATH as the root. Callers supply only
        /// the application type, the application key and, for an intermediate case, the case key.
        /// </summary>
        public static string Get_Project_FullPath(EmSQLX sqlx, string sqbh)
        {
            return BLL.ConstClass.Get_Project_FullPath(Program.STORE_ROOT_PATH, sqlx, sqbh);
        }

        public static string Get_XSQ_Case_FullPath(EmSQLX sqlx, string sqbh)
        {
            return BLL.ConstClass.Get_XSQ_Case_FullPath(Program.STORE_ROOT_PATH, sqlx, sqbh);
        }

        public static string Get_ZJWJ_Case_FullPath(EmSQLX sqlx, string sqbh, string ajbh)
        {
            return BLL.ConstClass.Get_ZJWJ_Case_FullPath(Program.STORE_ROOT_PATH, sqlx, sqbh, ajbh);
        }

        /// <summary>
        /// Picks a list group label for a date by testing, in order, today, yesterday, this week
        /// and this month; the first match wins. The week bound is the current moment minus
        /// DayOfWeek days, and DayOfWeek counts Sunday as 0, so the bound is the most recent Sunday
        /// at the current time of day. For example, on a Wednesday at 10:00 the bound is Sunday
        /// 10:00: Sunday 11:00 is 本周, while Sunday 09:00 falls through to the month test.
        /// </summary>
        public static string SelectGroupKey(DateTime dateTime)
        {
            DateTime weekCountByMonday, monthCountByMonday;


            // Both day tests compare Date, so time of day does not matter there. A future date
            // that is not today passes the week test and gets 本周. The month bound is midnight on
            // the first day of the current month, built by parsing year-month-1. Anything older
            // gets 更早.
            if (DateTime.Now.Date.Equals(dateTime.Date))
                return "今天";
            else if (DateTime.Now.AddDays(-1).Date.Equals(dateTime.Date))
                return "昨天";
            else if (dateTime >= (weekCountByMonday =
                DateTime.Now.AddDays(-1 * Convert.ToInt32(DateTime.Now.DayOfWeek))))
                return "本周";
            else if (dateTime >= (monthCountByMonday = DateTime.Parse(DateTime.Now.Year.ToString()
                + "-" + DateTime.Now.Month.ToString() + "-" + "1")))
                return "本月";
            else
                return "更早";
        }

        /// <summary>
        /// checkPageCount adds one line here for each file whose name holds non-ASCII characters,
        /// and importCase treats any non-empty value as a failed package. This class only appends
        /// to it, so every check uses a new instance.
        /// </summary>
        public string fileNameMeg = "";

        public CommonHelper()
        {
        }

        /// <summary>
        /// 取得XmlNode中的节点的值
        /// </summary>
        /// <param name="xmlRoot">一个xmlNode对象</param>
        /// <param name="xpath">需要取得值的节点的索引</param>
        /// <returns>节点的值</returns>
        public static string GetNodeValue(XmlNode xmlRoot, string xpath)
        {
            string nodeValue = "";

            // The xpath is evaluated relative to xmlRoot. A missing node and a node that holds
            // only whitespace both give an empty string, so callers cannot tell the two apart.
            // HandleTongZhiShu depends on this: it tests every field it reads against an empty
            // string.
            XmlNode node = xmlRoot.SelectSingleNode(xpath);
            if (node != null)
                nodeValue = node.InnerText.Trim();
            else
                nodeValue = "";

            return nodeValue;
        }

        /// <summary>
        /// 在删除文件列表文件中添加一项
        /// </summary>
        /// <param name="filepath"></param>
        public static void AppendDeletedFile(EmDeleteType deleteType, string filepath)
        {
            // Every deletion is logged to a single Deleted.xml under the config root.
            // Common.AppendDeletedFile handles the file's format and the append itself.
            Common.AppendDeletedFile(Program.CONFIG_ROOT_PATH + "Deleted.xml", deleteType, filepath);
        }

        /// <summary>
        /// 通过申请信息生成一个以典型件名命名的模板副本文件
        /// tpi 为申请文件信息
        /// </summary>
        /// <param name="filename">典型件名字</param>
        /// <param name="tpi">申请信息</param>
        /// <returns></returns>
        public static ShenQingWJ CopyMobanFileByFilename(string filename, ShenQingXX tpi)
        {
            // Same steps as CopyMobanFile, except that the template is found through
            // GetMoBanPZByName using the given name instead of a form code.
            BLL.Models.MoBanPZS mbpzS = new BLL.Models.MoBanPZS();

            // A null result means no template is configured under that name. The user is told, and
            // null is returned before any record or file is touched.
            MoBanPZ tplInfo = mbpzS.GetMoBanPZByName(filename);
            if (tplInfo == null)
            {
                MessageBox.Show("对不起,该模板正在制作中...");
                return null;

            }
            // The new file record takes its display name, form code and file type from the
            // template.
            ShenQingWJ wjInfo = new ShenQingWJ();

            wjInfo.WENJIANMC = tplInfo.BiaoGeMC;
            wjInfo.BIAOGEDM = tplInfo.BiaoGeDM;
            wjInfo.WENJIANLX = tplInfo.WenJianLX;
            wjInfo.RelatedAnJuan = tpi.RelatedAnJuan;

            // The file goes in a folder named after its form code inside the case folder. With
            // form code 110101 the paths become AnJuanPath followed by 110101\110101.doc and
            // 110101\110101.xml. Both paths are relative; Program.STORE_ROOT_PATH is prefixed only
            // when files are copied.
            string anjuanPath = tpi.RelatedAnJuan.AnJuanPath + wjInfo.BIAOGEDM + "\\";

            wjInfo.CUNCHULJ = anjuanPath + wjInfo.BIAOGEDM + ".doc";
            wjInfo.XmlPath = anjuanPath + wjInfo.BIAOGEDM + ".xml";

            // Unready is EmWJZT.WBJ (0), so the file counts as not yet edited until something
            // saves it with another state.
            wjInfo.WENJIANZT = EmWJZT.Unready;

            wjInfo.XSDPath = tplInfo.XSDLJ;
            wjInfo.DTDPath = tplInfo.DTDLJ;

            // The record joins the case before the copy is attempted. A failed copy below
            // therefore still leaves the record in Files and still returns it, and the caller
            // learns of the failure only through the message box and the log.
            tpi.RelatedAnJuan.Files.Add(wjInfo);

            try
            {
                Directory.CreateDirectory(Program.STORE_ROOT_PATH + anjuanPath + "");
                // Both copies overwrite any file already at the target. The word template is
                // always copied; the XML template only when it exists under the template root.
                File.Copy(Program.TEMPLE_ROOT_PATH + tplInfo.BiaoGeLJ,
                    Program.STORE_ROOT_PATH + wjInfo.CUNCHULJ, true);
                if (File.Exists(Program.TEMPLE_ROOT_PATH + tplInfo.XMLLJ))
                {
                    File.Copy(Program.TEMPLE_ROOT_PATH + tplInfo.XMLLJ,
                            Program.STORE_ROOT_PATH + wjInfo.XmlPath, true);
                }
            }
            catch (Exception e)
            {
                LogHelper.NormError("操作失败-----------", e);
                MessageBox.Show(e.ToString());
            }

            return wjInfo;

        }
        
        /// <summary>
        /// 通过申请信息生成一个指定表格代码的模板副本文件
        /// </summary>
        /// <param name="mb_bgdm">表格代码</param>
        /// <param name="tpi">申请信息</param>
        /// <returns></returns>
        public static ShenQingWJ CopyMobanFile(string mb_bgdm,ShenQingXX tpi)
        {
            // Finds the template by form code and otherwise follows the same steps as
            // CopyMobanFileByFilename. It also records the case key ANJUANBH on the new file.
            BLL.Models.MoBanPZS mbpzS = new BLL.Models.MoBanPZS();

            MoBanPZ tplInfo = mbpzS.GetMoBanPZ(mb_bgdm);
            if (tplInfo == null)
            {
                MessageBox.Show("对不起,该模板正在制作中...");
                return null;

            }
            ShenQingWJ wjInfo = new ShenQingWJ();

            wjInfo.WENJIANMC = tplInfo.BiaoGeMC;
            wjInfo.BIAOGEDM = tplInfo.BiaoGeDM;
            wjInfo.WENJIANLX = tplInfo.WenJianLX;
            wjInfo.RelatedAnJuan = tpi.RelatedAnJuan;
            wjInfo.ANJUANBH = tpi.RelatedAnJuan.ANJUANBH;

            string anjuanPath = tpi.RelatedAnJuan.AnJuanPath + wjInfo.BIAOGEDM + "\\";

            wjInfo.CUNCHULJ = anjuanPath + wjInfo.BIAOGEDM + ".doc";
            wjInfo.XmlPath = anjuanPath + wjInfo.BIAOGEDM + ".xml";

            wjInfo.WENJIANZT = EmWJZT.Unready;

            wjInfo.XSDPath = tplInfo.XSDLJ;
            wjInfo.DTDPath = tplInfo.DTDLJ;

            tpi.RelatedAnJuan.Files.Add(wjInfo);

            try
            {
                // The folder is created only when it is missing. A DirectoryNotFoundException from
                // the copies, for example when the template folder does not exist, gets its own
                // message. Any other failure shows the full exception text.
                if (!Directory.Exists(Program.STORE_ROOT_PATH + anjuanPath))
                    Directory.CreateDirectory(Program.STORE_ROOT_PATH + anjuanPath + "");
                File.Copy(Program.TEMPLE_ROOT_PATH + tplInfo.BiaoGeLJ,
                    Program.STORE_ROOT_PATH + wjInfo.CUNCHULJ, true);
                if (File.Exists(Program.TEMPLE_ROOT_PATH + tplInfo.XMLLJ))
                {
                    File.Copy(Program.TEMPLE_ROOT_PATH + tplInfo.XMLLJ,
                            Program.STORE_ROOT_PATH + wjInfo.XmlPath, true);
                }
            }
            catch (DirectoryNotFoundException e)
            {
                LogHelper.NormError("操作失败-----------", e);
                MessageBox.Show("没有找到目录,错误信息如下:\n" + e.Message);
            }
            catch (Exception e)
            {
                LogHelper.NormError("操作失败-----------", e);
                MessageBox.Show(e.ToString());
            }

            // The record is returned, and stays in the case, even after a failed copy.
            return wjInfo;

        }

        /// <summary>
        /// 通过申请信息生成一个指定文件类型的通知书副本
        /// </summary>
        /// <param name="mb_bgdm">表格代码</param>
        /// <param name="wjlx">指定文件类型</param>
        /// <param name="tpi">申请信息</param>
        /// <param name="importedfile">导入的文件</param>
        /// <returns></returns>
        public static ShenQingWJ CopyMobanFile(string mb_bgdm, EmWJLX wjlx, ShenQingXX tpi, ImportedFile importedfile)
        {
            // Builds a file whose type the caller chooses through wjlx, optionally backed by a
            // file the user imported. importedfile selects the path. With null or IsNew, both
            // templates are copied. An .xml import copies the word template and uses the imported
            // file as the XML. Any other extension keeps the imported file itself as the document.
            BLL.Models.MoBanPZS mbpzS = new BLL.Models.MoBanPZS();

            MoBanPZ tplInfo = mbpzS.GetMoBanPZ(mb_bgdm);
            if (tplInfo == null)
            {
                MessageBox.Show("对不起,该模板正在制作中...");
                return null;
            }

            ShenQingWJ wjInfo = new ShenQingWJ();
            wjInfo.WENJIANMC = tplInfo.BiaoGeMC;
            wjInfo.BIAOGEDM = tplInfo.BiaoGeDM;
            // Unlike the other two overloads, WENJIANLX comes from the argument and not from the
            // template.
            wjInfo.WENJIANLX = wjlx;
            wjInfo.RelatedAnJuan = tpi.RelatedAnJuan;
            wjInfo.ANJUANBH = tpi.RelatedAnJuan.ANJUANBH;
            string anjuanPath = tpi.RelatedAnJuan.AnJuanPath + wjInfo.BIAOGEDM + "\\";

            wjInfo.CUNCHULJ = anjuanPath + wjInfo.BIAOGEDM + ".doc";

            wjInfo.XmlPath = anjuanPath + wjInfo.BIAOGEDM + ".xml";
            wjInfo.WENJIANZT = EmWJZT.Unready;
            wjInfo.XSDPath = tplInfo.XSDLJ;
            wjInfo.DTDPath = tplInfo.DTDLJ;
            // As in the other overloads, the record joins the case before any file is copied.
            tpi.RelatedAnJuan.Files.Add(wjInfo);

            try
            {
                // With no imported file, CHUANGJIANLX keeps whatever value ShenQingWJ starts with;
                // only the branches for an imported file set it.
                if (importedfile == null)
                {
                    if (!Directory.Exists(Program.STORE_ROOT_PATH + anjuanPath))
                        Directory.CreateDirectory(Program.STORE_ROOT_PATH + anjuanPath + "");
                    File.Copy(Program.TEMPLE_ROOT_PATH + tplInfo.BiaoGeLJ,
                        Program.STORE_ROOT_PATH + wjInfo.CUNCHULJ, true);
                    if (File.Exists(Program.TEMPLE_ROOT_PATH + tplInfo.XMLLJ))
                    {
                        File.Copy(Program.TEMPLE_ROOT_PATH + tplInfo.XMLLJ,
                                Program.STORE_ROOT_PATH + wjInfo.XmlPath, true);
                    }
                }
                else
                {
                    string importedfileExtension = "";
                    // The extension is read only for an existing file. For a new one it stays
                    // empty, and the IsNew test runs first in any case.
                    if (!importedfile.IsNew)
                    {
                        importedfileExtension = Path.GetExtension(importedfile.FileName);
                    }
                    if (importedfile.IsNew)//新建
                    {
                        // CreatedDoc is EmCJLX.NEW (0). creat_listxml_case checks for this value
                        // and exports such a file under its XML name with format .XML.
                        wjInfo.CHUANGJIANLX = EmCJLX.CreatedDoc;
                        Directory.CreateDirectory(Program.STORE_ROOT_PATH + anjuanPath + "");
                        File.Copy(Program.TEMPLE_ROOT_PATH + tplInfo.BiaoGeLJ,
                            Program.STORE_ROOT_PATH + wjInfo.CUNCHULJ, true);
                        if (File.Exists(Program.TEMPLE_ROOT_PATH + tplInfo.XMLLJ))
                        {
                            File.Copy(Program.TEMPLE_ROOT_PATH + tplInfo.XMLLJ,
                                    Program.STORE_ROOT_PATH + wjInfo.XmlPath, true);
                        }
                    }
                    else if (importedfileExtension.ToLower() == ".xml")
                    {
                        // ImportedXML is EmCJLX.IMPORT (1). The word template is still copied so
                        // the record has a document, but the imported file replaces the template
                        // XML, and it is copied only if it still exists at its path.
                        wjInfo.CHUANGJIANLX = EmCJLX.ImportedXML;
                        Directory.CreateDirectory(Program.STORE_ROOT_PATH + anjuanPath + "");

                        File.Copy(Program.TEMPLE_ROOT_PATH + tplInfo.BiaoGeLJ,
                            Program.STORE_ROOT_PATH + wjInfo.CUNCHULJ, true);

                        if (File.Exists(importedfile.FileName))
                        {
                            File.Copy(importedfile.FileName,
                                    Program.STORE_ROOT_PATH + wjInfo.XmlPath, true);
                        }
                    }
                    else
                    {
                        //导入的Word
                        wjInfo.CHUANGJIANLX = EmCJLX.ImportedXML;
                        if (!Directory.Exists(Program.STORE_ROOT_PATH + anjuanPath))
                        {
                            Directory.CreateDirectory(Program.STORE_ROOT_PATH + anjuanPath + "");
                        }

                        if (File.Exists(importedfile.FileName))
                        {
                            // The stored document keeps the imported file's extension: an import
                            // named report.docx with form code 110101 is stored as 110101.docx in
                            // the form folder. XmlPath still ends in .xml, but no XML is copied on
                            // this path.
                            wjInfo.CUNCHULJ = anjuanPath + wjInfo.BIAOGEDM + Path.GetExtension(importedfile.FileName);
                            File.Copy(importedfile.FileName, Program.STORE_ROOT_PATH + wjInfo.CUNCHULJ, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure shows the exception text, and the record is still returned and stays
                // in the case.
                LogHelper.NormError("操作失败-----------", e);
                MessageBox.Show(e.ToString());
            }

            return wjInfo;
        }

        /// <summary>
        /// 处理通知书
        /// </summary>
        /// <param name="tzsid">通知书ID</param>
        /// <param name="unzipPath">解压路径</param>
        /// <returns>SUCCESS表示成功,其他为失败信息</returns>
        public static string HandleTongZhiShu(string tzsid, string unzipPath, int downloadType)
        {
            // Returns either the literal SUCCESS or a message. Exceptions inside the main block
            // come back as their Message, so a malformed package ends in a message and not in a
            // thrown exception.
            string returnString = "";
            // Expected layout under unzipPath for notice id T: list.xml and the QIANMINGWJ folder
            // sit directly in unzipPath, and the package is T.zip, which unzips into T\. For a
            // notice, that folder holds a second T.zip, which unzips into T\T\, and the attachment
            // files, which are read from T\.
            string ZipFileName = unzipPath + tzsid + ".zip";

            string unzipfilepath = unzipPath + tzsid + "\\";
            string file = unzipPath + "list.xml";

            // list.xml is checked before anything else. Without it, nothing is unzipped or stored.
            if (!File.Exists(file))
            {
                returnString = "找不到list.xml出错!";
                return returnString;
            }

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null XmlResolver stops Load from fetching any external DTD or entity that
                // list.xml refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(file);
                XmlElement root = xmlDoc.DocumentElement;
                /*--------------------------------获取结构化信息-------------------------------*/
                string TONGZHISID = GetNodeValue(root, "TONGZHISID");
                // Each field is read with GetNodeValue, so a missing element becomes an empty
                // string and is caught by the checks further down, not here. SHUXINGXX holds the
                // notice's attributes, ADDITIONAL the publication and grant fields, and QIANMINGXX
                // the signature file name.
                string FAWENXLH = GetNodeValue(root, "FAWENXLH");
                string TONGZHISBM = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/TONGZHISBM");
                string TONGZHISMC = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/TONGZHISMC");
                string ZIPBID = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/ZIPBID");
                string FAMINGMC = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/FAMINGMC");
                string FAMINGLX = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/FAMINGLX");
                string SHENQINGH = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/SHENQINGH");
                string PCTSHENQINGH = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/PCTSHENQINGH");
                string WEINEIBH = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/WEINEIBH");
                string ANJUANH = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/ANJUANH");
                string SHENQINGR = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/SHENQINGR");
                string FAWENR = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/FAWENR");
                string QIXIAN = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/QIXIAN");
                string NEIBUBH = GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/NEIBUBH");

                string GongBuH = GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/GONGBUH");
                string GongBuR = GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/GONGBUR");
                string JinRuSSR = GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/JINRUSSR");
                string ShouCiNFND = GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/SHOUCINFND");
                string WaiGuanFLH = GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/WAIGUANFLH");
                string ShouQuanGGH = GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/SHOUQUANGGH");
                string ShouQuanGGR = GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/SHOUQUANGGR");
                string QianmingwjName = GetNodeValue(root, "TONGZHISXJ/QIANMINGXX");

                string ZILIUFJPATH;
                string UNZIP_FUJIAN_PATH;
                ZipClass zc;
                ZipClass zc2;

                // The codes 200105, 200109, 200603, 200112 and 200113 are handled as receipts,
                // which the later error text labels [回执]. Receipts are not unzipped here. Every
                // other code is a notice and needs both unzips to succeed.
                if (TONGZHISBM != "200105"
                   && TONGZHISBM != "200109"
                   && TONGZHISBM != "200603"
                   && TONGZHISBM != "200112"
                   && TONGZHISBM != "200113"
                   )
                {
                    // downloadType 1 accepts only receipts, so a notice in that mode is refused
                    // before anything is unzipped.
                    if (downloadType == 1)
                    {
                        returnString = "返回的不是回执!!";
                        return returnString;
                    }

                    zc = new ZipClass();
                    // The outer package unzips into unzipPath followed by T\.
                    if (!zc.UnZip(ZipFileName, unzipfilepath))
                    {
                        returnString = "解压出错!";
                        return returnString;
                    }

                    // The inner package sits inside the first extraction folder under the same
                    // name T.zip and unzips into a folder of that same name beneath it.
                    ZILIUFJPATH = unzipfilepath + tzsid + ".zip";
                    UNZIP_FUJIAN_PATH = unzipfilepath + tzsid + "\\";

                    zc2 = new ZipClass();
                    if (!zc2.UnZip(ZILIUFJPATH, UNZIP_FUJIAN_PATH))
                    {
                        returnString = "TIFF包解压出错!";
                        return returnString;
                    }

                }

                // Common.FormatDate normalizes the dates first. The empty checks and the
                // DateTime.Parse calls later in this method work on the normalized strings.
                SHENQINGR = Common.FormatDate(SHENQINGR);
                FAWENR = Common.FormatDate(FAWENR);


                GongBuR = Common.FormatDate(GongBuR);
                JinRuSSR = Common.FormatDate(JinRuSSR);
                ShouQuanGGR = Common.FormatDate(ShouQuanGGR);

                bool flag = false;

                // attachInfos stays null when there is no usable attachment, and the storing loop
                // near the end tests for that. allAttachInfos collects every entry, usable or not.
                List<AttachInfoInDownload> attachInfos = null;
                List<AttachInfoInDownload> allAttachInfos = new List<AttachInfoInDownload>();

                //处理附件
                if (downloadType == 0)
                {
                    // Attachments are read only for downloadType 0. An entry without a file name
                    // or business type sets flag, which later fails a notice. An entry that has
                    // both must have its file under unzipPath\T\, or the method stops at once.
                    XmlNodeList attachFileNodes = root.SelectNodes("TONGZHISXJ/FUJIANLB/FUJIAN");
                    if (attachFileNodes != null)
                    {
                        int count = attachFileNodes.Count;
                        for (int i = 0; i < count; i++)
                        {
                            XmlNode attachFileNode = attachFileNodes[i];
                            AttachInfoInDownload attachInfoInDT = new AttachInfoInDownload();
                            attachInfoInDT.WenJianMC = GetNodeValue(attachFileNode, "WENJIANMC");
                            attachInfoInDT.WenJianLX = GetNodeValue(attachFileNode, "WENJIANLX");
                            attachInfoInDT.YeWuLX = GetNodeValue(attachFileNode, "YEWULX");
                            attachInfoInDT.WenJianMS = GetNodeValue(attachFileNode, "WENJIANMS");
                            //拿到附件的信息
                            allAttachInfos.Add(attachInfoInDT);
                            if (attachInfoInDT.WenJianMC == "" 
                                || attachInfoInDT.YeWuLX == "")
                                flag = true;
                            else
                            {
                                string attachFilePath = unzipPath + tzsid + "\\" + attachInfoInDT.WenJianMC;
                                if (!File.Exists(attachFilePath))
                                {
                                    returnString = "没有找到附件文件!";
                                    return returnString;
                                }

                                // The list is created only when the first usable attachment
                                // appears, so a package whose entries all lack names leaves it
                                // null.
                                if (attachInfos == null)
                                    attachInfos = new List<AttachInfoInDownload>();

                                attachInfos.Add(attachInfoInDT);
                            }
                        }
                    }
                }


                // errFlag gathers missing fields that matter for a notice, and systemErrFlag those
                // that matter for a receipt. After the checks, each kind of code looks only at its
                // own flag.
                bool errFlag = false;
                bool systemErrFlag = false;//是否需要进行此项特殊验证的标志

                // An empty notice code ends the method before either flag is read, whatever kind
                // the package is.
                if (TONGZHISBM.Equals(""))
                {
                    returnString = "通知书编码为空!";
                    return returnString;
                }
                // An empty notice id counts against both kinds. An empty issue date, tested next,
                // counts only against notices, so a receipt may lack FAWENR.
                if (TONGZHISID.Equals(""))
                {
                    errFlag = true;
                    systemErrFlag = true;
                }

                if (FAWENR.Equals(""))
                {
                    errFlag = true;
                }

                EmSQLX ShenQingLX = default(EmSQLX);

                // FAMINGLX must be numeric, and its value is cast straight to EmSQLX, so 3 gives
                // PCTFM. Non-numeric text throws, and the outer catch returns its message. When
                // the field is empty, ShenQingLX stays PTSQFM (0).
                if (FAMINGLX.Equals(""))
                {
                    errFlag = true;
                }
                else ShenQingLX = (EmSQLX)Convert.ToInt32(FAMINGLX);

                // A temporary ShenQingXX carries the type and the three numbers only so that
                // SQWJClass.GetCommonSQH can pick the number that identifies the application. An
                // empty result fails the notice codes that require it below.
                ShenQingXX tmpObj = new ShenQingXX();
                tmpObj.ShenQingLX = ShenQingLX;
                tmpObj.ShenQingH = SHENQINGH;
                tmpObj.GuoJiSQH = PCTSHENQINGH;
                tmpObj.WeiNeiBH = WEINEIBH;
                string commonSQH = SQWJClass.GetCommonSQH(tmpObj);

                // A missing signature file name counts against both kinds, so every code needs
                // one.
                if (QianmingwjName.Equals(""))
                {
                    errFlag = true;
                    systemErrFlag = true;
                }

                // Required fields per code: for 200105 and 200109, the package id ZIPBID and the
                // case number ANJUANH (receipt flag); for 200102 and 250301, ZIPBID; for 200101
                // and 250302, the common number and the application date; for any other code, the
                // common number.
                switch (TONGZHISBM)
                {
                    case "200105":
                    case "200109":
                        if (ZIPBID.Equals("")) systemErrFlag = true;
                        if (ANJUANH.Equals("")) systemErrFlag = true;
                        break;
                    case "200102":
                    case "250301":
                        if (ZIPBID.Equals("")) errFlag = true;
                        break;
                    case "200101":
                    case "250302":
                        if (commonSQH.Equals("")) errFlag = true;
                        if (SHENQINGR.Equals("")) errFlag = true;
                        break;
                    default:
                        if (commonSQH.Equals("")) errFlag = true;
                        break;
                }

                // An attachment entry without a name or type fails a notice here. A receipt
                // ignores it, because receipts look only at systemErrFlag.
                if (flag)
                {
                    errFlag = true;
                }

                // For example, a 200105 receipt with an empty ZIPBID fails here. A 200101 notice
                // with an empty ZIPBID gets past this point, because only errFlag is checked for
                // it.
                if (systemErrFlag && (TONGZHISBM == "200105" || TONGZHISBM == "200109" || TONGZHISBM == "200603"
                    || TONGZHISBM == "200112" || TONGZHISBM == "200113"))
                {
                    returnString = TONGZHISID + "list.xml中存在着空的数据[回执]!";
                    return returnString;
                }

                // Notices fail here on any missing field counted above. The returned text starts
                // with the notice id, which is empty if that is the missing field.
                if (errFlag && TONGZHISBM != "200105" && TONGZHISBM != "200109" && TONGZHISBM != "200603"
                    && TONGZHISBM != "200112" && TONGZHISBM != "200113")
                {
                    returnString = TONGZHISID + "list.xml中存在着空的数据[通知书]!";
                    return returnString;
                }

                // The signature file is required for every code. Its text, with CRLF pairs
                // removed, must be at least 1750 characters long, and that same text is stored
                // later as QIANMINGXX.
                file = unzipPath+"QIANMINGWJ\\"+QianmingwjName;
                if (!File.Exists(file))
                {
                    returnString = "没有找到签名文件!";
                    return returnString;
                }

                StreamReader sr = new StreamReader(file);
                string tmpText = sr.ReadToEnd();

                sr.Close();
                tmpText = tmpText.Replace("\r\n", "");
                if (tmpText.Length < 1750)
                {

                    returnString = "签名文件不合法!";
                    return returnString;
                }

                // Both service objects are used by the update branches below. The case lookup that
                // follows decides which branch runs.
                ShenQingXXS sqs = new ShenQingXXS();
                AnJuanS ajS = new AnJuanS();

                // The case is looked up first by the package id from list.xml. A hit means a local
                // case already carries that id, and the switch below moves the case or its
                // application to the state the code implies. With no hit, the application is
                // searched for by its numbers instead.
                ShenQingListFiles sqLF = ajS.GetSQInfoByAnJuanBBH(ZIPBID);

                // A fresh key is made here. It is used only if no application is found and a new
                // one is inserted.
                Guid sqBH = Guid.NewGuid();
                //判断案件是否已存
                if (sqLF != null)//案卷存在
                {
                    switch (TONGZHISBM)
                    {
                        // These receipts set the case found by ANJUANH and ZIPBID to
                        // YiShouDaHuiZhi (EmAJZT 6).
                        case "200105":
                        case "200109":
                            //将案件状态更新成已收到回执
                            if (-1 == ajS.UpdateAJZT(ANJUANH, EmAJZT.YiShouDaHuiZhi, ZIPBID, ""))
                            {
                                returnString = "收到回执状态更新失败";
                            }
                            break;

                        // This receipt sets the case to EmAJZT value 7, with a fixed remark passed
                        // as the last argument.
                        case "200112":
                            //将案件状态更新成“已提交应急，待处理”
                            if (-1 == ajS.UpdateAJZT(ANJUANH, EmAJZT.YiTiJiaoYingJiHuanJingBianGengShenGao, ZIPBID, "已提交应急环境，待处理"))
                            {
                                returnString = "待处理回执更新失败";
                            }
                            break;
                        // Sets the case to JuShou (FWQJS, 4). GetJuShuYY reads the reason text
                        // from 200113.xml in unzipPath; if that fails, the stored reason is
                        // GetJuShuYY's fixed error text.
                        case "200113":
                            //将案件状态更新成拒收回执
                            if (-1 == ajS.UpdateAJZT(ANJUANH, EmAJZT.JuShou, ZIPBID, GetJuShuYY(unzipPath + "\\200113.xml")))
                            {
                                returnString = "拒收回执更新失败";
                            }
                            break;
                        // A rejection. SQWJClass.RejectSQXX receives the package id, the
                        // application key and the number, and any non-empty text it returns
                        // becomes the result message.
                        case "200102":
                        case "200902":
                        case "250301":
                            string resultInfo = SQWJClass.RejectSQXX(ZIPBID, sqLF.SQXX.ShenQingBH, SHENQINGH);
                            if ("" != resultInfo)
                                returnString = resultInfo;
                            break;
                        // Acceptance. The application, matched by its key, gets its number,
                        // internal number and date, and the BeiShouLi state (SLTG, 2).
                        case "200101":
                        case "200905":
                        case "250302":
                            //X申请信息中的ShenQingR为DateTime; 200905 may come without one, and the application keeps its own
                            DateTime tmpT = SHENQINGR != "" ? DateTime.Parse(SHENQINGR) : sqLF.SQXX.ShenQingR;
                            if (-1 == sqs.UpdateSQH(SHENQINGH, WEINEIBH, tmpT, EmSQXXZT.BeiShouLi,sqLF.SQXX.ShenQingBH))
                            {
                                returnString = "受理状态更新失败";
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    //获取申请信息
                    ShenQingListFiles sqLF1 = ajS.GetSQInfoByAnJuanBBH(ShenQingLX,SHENQINGH,PCTSHENQINGH,WEINEIBH);
                    // No application was found, or the result has none, so a new application is
                    // inserted under sqBH. Its state depends on the code: 200102 and 250301 give
                    // BuQi (SLBTG, 1), 200101 and 250302 give BeiShouLi (SLTG, 2), and any other
                    // code gives BuCHuang (SCZ, 3).
                    if (sqLF1 == null || (sqLF1 != null && sqLF1.SQXX == null))
                    {
                        ShenQingXX sqXX = new ShenQingXX();
                        sqXX.BeiZhu = "";
                        sqXX.ChuangJianRQ = DateTime.Now;
                        sqXX.GuoJiSQH = PCTSHENQINGH;
                        sqXX.ShenQingBH = sqBH;
                        sqXX.ShenQingH = SHENQINGH;
                        sqXX.ShenQingLX = ShenQingLX;
                        // An empty application date is stored as the fixed date parsed from the
                        // literal, not left unset.
                        if (SHENQINGR != "")
                            sqXX.ShenQingR = DateTime.Parse(SHENQINGR);
                        else
                            sqXX.ShenQingR = DateTime.Parse("1970-01-01");
                        if (TONGZHISBM == "200102" || TONGZHISBM == "250301")
                            sqXX.SQXXZT = EmSQXXZT.BuQi;
                        else if (TONGZHISBM == "200101" || TONGZHISBM == "250302")
                            sqXX.SQXXZT = EmSQXXZT.BeiShouLi;
                        else 
                            sqXX.SQXXZT = EmSQXXZT.BuCHuang;
                        sqXX.WeiNeiBH = WEINEIBH;
                        sqXX.ZhuanLiH = "";
                        sqXX.ZhuanLiMC = FAMINGMC;
                        ShenQingXXS sqsTemp=new ShenQingXXS();
                        // If the insert fails, the method stops before creating any folder or
                        // storing the notice.
                        if (-1 == sqsTemp.Insert(sqXX))
                        {
                            returnString = "插入申请信息失败";
                            return returnString;
                        }

                        // The new application's others folder is created at once, under the store
                        // base path for its type followed by its key.
                        string anjuanPath = Program.STORE_ROOT_PATH
                                    + ConstClass.Get_Store_Base_Path(ShenQingLX) + sqBH.ToString() + @"\others\";

                        if (!Directory.Exists(anjuanPath))
                        {
                            Directory.CreateDirectory(anjuanPath);
                        }
                    }
                    else
                    {
                        // An existing application is reused, and its key replaces the fresh one so
                        // the notice links to it. On this path only 200902, 250301, 250302 and
                        // 200905 change the application.
                        sqBH = sqLF1.SQXX.ShenQingBH;
                        switch (TONGZHISBM)
                        {
                            case "200902":
                            case "250301":
                                string resultInfo = SQWJClass.RejectSQXX(sqLF1.SQXX.ShenQingBH, SHENQINGH);
                                if ("" != resultInfo)
                                    returnString = resultInfo;
                                break;
                            case "250302":
                            case "200905":
                                DateTime tmpT = SHENQINGR != "" ? DateTime.Parse(SHENQINGR) : sqLF1.SQXX.ShenQingR;
                                // This UpdateSQH call passes the international number as its last
                                // argument, where the branch above passes the application key.
                                if (-1 == sqs.UpdateSQH(SHENQINGH, WEINEIBH, tmpT, EmSQXXZT.BeiShouLi, PCTSHENQINGH))
                                {
                                    returnString = "受理状态更新失败";
                                }
                                break;
                            default:
                                break;
                        }

                    }

                }

                //添加收文记录表信息
                DateTime QixianDate;
                // DAFURQ is the issue date plus QIXIAN days, so issue date D with QIXIAN 15 gives
                // D plus 15 days. If either value is empty, it gets the fixed date parsed from the
                // literal, and FAWENRQ falls back to that same value when FAWENR is empty.
                if (QIXIAN.Trim() != "" && FAWENR.Trim() != "")
                    QixianDate = DateTime.Parse(FAWENR).AddDays(Convert.ToDouble(QIXIAN));
                else
                    QixianDate = DateTime.Parse("1970-01-01");

                TongZhiShuS tzsS = new TongZhiShuS();
                TongZhiShu newTZS = new TongZhiShu();
                newTZS.TONGZHISBH = TONGZHISID;
                newTZS.DAFURQ = QixianDate;
                newTZS.FAMINGMC = FAMINGMC;
                if(FAWENR !="")
                    newTZS.FAWENRQ = DateTime.Parse(FAWENR);
                else
                    newTZS.FAWENRQ = QixianDate;
                newTZS.FAWENXLH = FAWENXLH;
                // The signature text is stored without its line breaks, as read above.
                newTZS.QIANMINGXX = tmpText;

                // If a case was found by package id, the notice takes its application key,
                // internal number and QIANMCN. Otherwise it takes sqBH, which by now is either the
                // reused application's key or the newly inserted one.
                if (sqLF != null)
                {
                    newTZS.SHENQINGBH = sqLF.SQXX.ShenQingBH;
                    newTZS.NEIBUBH = sqLF.AJ.NEIBUBH;
                    newTZS.ZHUCEDM = sqLF.AJ.QIANMCN;
                }
                else
                {
                    newTZS.SHENQINGBH = sqBH;
                    newTZS.NEIBUBH = "";
                    newTZS.ZHUCEDM = "";
                }

                // A non-empty NEIBUBH in list.xml overrides the value taken from the case.
                if (NEIBUBH != "") newTZS.NEIBUBH = NEIBUBH;

                // XinDao is WCK (0), so the notice starts as unread.
                newTZS.ZHUANGTAI = EmTZSZT.XinDao;
                newTZS.SHIFOUSC = EmSFSC.Yes;

                newTZS.TONGZHISDM = TONGZHISBM;
                newTZS.TONGZHISMC = TONGZHISMC;

                // The count is set to 1 on both insert and update, so downloading the same notice
                // again does not raise it here.
                newTZS.XIAZAICS = 1;
                newTZS.XIAZAIRQ = DateTime.Now;

                newTZS.GongBuH = GongBuH;
                // The publication, entry and grant dates follow the same rule as above: an empty
                // value gives the fixed date parsed from the literal.
                newTZS.GongBuR = GongBuR != "" ? DateTime.Parse(GongBuR) : DateTime.Parse("1970-01-01");
                newTZS.JinRuSSR = JinRuSSR != "" ? DateTime.Parse(JinRuSSR) : DateTime.Parse("1970-01-01");
                newTZS.ShouCiNFND = ShouCiNFND;
                newTZS.WaiGuanFLH = WaiGuanFLH;
                newTZS.ShouQuanGGH = ShouQuanGGH;
                newTZS.ShouQuanGGR = ShouQuanGGR != "" ? DateTime.Parse(ShouQuanGGR) : DateTime.Parse("1970-01-01");


                // Keyed on TONGZHISID. A notice already stored is overwritten with the new values
                // instead of being inserted again.
                if (!tzsS.Exists(TONGZHISID))
                {
                    if (-1 == tzsS.Insert(newTZS))
                    {
                        returnString = "插入通知书失败";
                        return returnString;
                    }
                }
                else
                {
                    if (-1 == tzsS.UpdateTongZhiShu(newTZS))
                    {
                        returnString = "更新通知书失败";
                        return returnString;
                    }
                }

                //删除原来的附件
                if (-1 == new WenJianFJS().DeleteFromTZS(TONGZHISID))
                {
                    returnString = "删除通知书附件失败";
                    return returnString;
                }

                //添加附件
                if (attachInfos != null)
                {
                    // The old attachment records were deleted just above, so after this loop the
                    // notice has only this package's attachments. Each attachment is recorded,
                    // then its file is unzipped as a zip into a folder named after the record
                    // name. The first failure stops the method, and the notice stays stored.
                    foreach (AttachInfoInDownload attachInfoInDT in attachInfos)
                    {
                        string attachFilePath = unzipPath + tzsid + "\\" + attachInfoInDT.WenJianMC;


                        // The file size comes from the file on disk, which the reading loop above
                        // already confirmed exists.
                        FileInfo fi = new FileInfo(attachFilePath);

                        string fjmc = Path.GetFileNameWithoutExtension(attachFilePath);

                        WenJianFJ fj = new WenJianFJ();
                        fj.CHUANGJIANRQ = DateTime.Now;
                        fj.FUJIANDX = fi.Length;
                        // YeWuLX is parsed as an EmFJLX name, ignoring case, and numeric text
                        // works too: XGZLWX, xgzlwx and 1 all give XGZLWX. An unknown name throws,
                        // and the outer catch returns its message.
                        fj.FUJIANLX = (EmFJLX)Enum.Parse(typeof(EmFJLX), attachInfoInDT.YeWuLX, true);
                        fj.FUJIANMC = fjmc;
                        fj.TONGZHISBH = TONGZHISID;
                        fj.TZS = newTZS;
                        // ReceiveZhiLiShu is TZS (2) in EmFJWJLX.
                        fj.WENJIANLX = EmFJWJLX.ReceiveZhiLiShu;
                        fj.FUJIANMS = attachInfoInDT.WenJianMS;
                        // WENJIANLX holds a number here. Empty or null gives file number 0, and
                        // non-numeric text throws.
                        if (attachInfoInDT.WenJianLX == null || attachInfoInDT.WenJianLX == "")
                            fj.WENJIANBH = 0;
                        else
                            fj.WENJIANBH = Convert.ToInt64(attachInfoInDT.WenJianLX);

                        // A description is appended to both the record name and the folder name.
                        // Attachment abc.zip with description X becomes abc(X) and is unzipped
                        // into unzipPath\T\abc(X)\.
                        if (fj.FUJIANMS != "" && fj.FUJIANMS != null)
                        {
                            fjmc = fjmc + "(" + fj.FUJIANMS + ")";
                            fj.FUJIANMC = fjmc;
                        }

                        if (-1 == new WenJianFJS().InsertFromTZS(fj))
                        {
                            returnString = "添加通知书附件失败";
                            return returnString;
                        }

                        string theTargetAttachPath = attachFilePath;
                        string newAttachPath = Path.GetDirectoryName(theTargetAttachPath) + "\\" + fjmc + "\\";

                        // The target folder sits beside the attachment file, inside the first
                        // extraction folder.
                        zc = new ZipClass();
                        if (!zc.UnZip(theTargetAttachPath, newAttachPath))
                        {
                            returnString = "解压附件 " + theTargetAttachPath + " 出错!";
                            LogHelper.UIError(returnString);
                            return returnString;
                        }

                    }
                }


                returnString = "SUCCESS";
                return returnString;
            }
            catch (Exception e)
            {
                returnString = e.Message;
                return returnString;
            }
        }
        /// <summary>
        /// Opens a file with the program Windows associates with its type. A missing file is
        /// reported first. A Win32Exception from Process.Start is reported as no program installed
        /// for that format, and anything else is logged and shown.
        /// </summary>
        public static void OpenOutsideDocument(string fullname)
        {
            try
            {
                if (!File.Exists(fullname))
                {
                    MessageBox.Show("没有找到该文件", "出错提示");
                    return;
                }
                System.Diagnostics.Process.Start(fullname);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBox.Show("没有安装打开这种格式的软件", "出错提示");
            }
            catch (Exception se)
            {
                LogHelper.NormError("操作失败-----------", se);
                MessageBox.Show(se.Message, "出错提示");
            }
        }

        /// <summary>
        /// 显示缴费的类型
        /// </summary>
        /// <param name="costType"></param>
        /// <returns></returns>
        public static string ShowCostType(EmCostType costType)
        {
            // Maps a fee type to its display label. ShuoMingShu and ShuoMingShuYe share one label,
            // and any type not listed gives an empty string.
            string returnString = "";
            switch (costType)
            {
                case EmCostType.ShenQingFei: returnString = "申请费用"; break;
                case EmCostType.GongBuYinShua: returnString = "公布印刷费"; break;
                case EmCostType.FujiaFei_ShuoMingShu:
                case EmCostType.FujiaFei_ShuoMingShuYe: returnString = "附加费 说明书"; break;
                case EmCostType.FujiaFei_QuanLiYaoQiuShu: returnString = "附加费 权利要求书" ; break;
                case EmCostType.YouXianQuanYaoQiuFei: returnString = "优先权要求费"; break;
                case EmCostType.ShiZhiShenChaFei: returnString = "实质审查费"; break;
            }
            return returnString;
        }

        /// <summary>
        /// 获取费用缴费时间单位
        /// </summary>
        /// <param name="costType"></param>
        /// <returns></returns>
        public static string GetCostConditionUnit(EmCostType costType)
        {
            // Gives the unit a fee quantity is counted in: pages for the two description
            // surcharges, items for the claims surcharge, months for substantive examination, and
            // an empty string for every other type.
            string returnString = "";
            switch (costType)
            {
                case EmCostType.FujiaFei_ShuoMingShu:
                case EmCostType.FujiaFei_ShuoMingShuYe:
                    returnString = "页"; break;
                case EmCostType.FujiaFei_QuanLiYaoQiuShu:
                    returnString = "项"; break;
                case EmCostType.ShiZhiShenChaFei:
                    returnString = "月"; break;
            }
            return returnString;
        }

        /// <summary>
        /// Builds the scheme, ServerIP and port from Settings. A port of 0 appends no port, so port
        /// 8080 gives ip:8080, while port 0 gives only ip.
        /// </summary>
        private static string Get_URL_IPANDPORT(bool useHttps)
        {
            int port = Properties.Settings.Default.ServerPort;
            string ip = Properties.Settings.Default.ServerIP;
            if (port != 0)
                return get_http_headname(useHttps) + ip + ":" + port;
            else
                return get_http_headname(useHttps) + ip;

        }

        private static string get_http_headname(bool useHttps)
        {
            if (useHttps)
                return "https://";
            else
                return "http://";
        }

        /// <summary>
        /// Each endpoint below reads UseHttps from Settings and appends a fixed path. The file list
        /// and download endpoints end in userid= and fileName=, so callers append the value. GetHZ
        /// has no EApply prefix.
        /// </summary>
        public static string Get_URL_FetchName()
        {
            return Get_URL_IPANDPORT(Properties.Settings.Default.UseHttps) + @"/EApply/select.select";
        }
        public static string Get_URL_Upload()
        {
            return Get_URL_IPANDPORT(Properties.Settings.Default.UseHttps) + @"/EApply/fileupLoad.up";
        }
        public static string Get_URL_FetchFileList()
        {
            return Get_URL_IPANDPORT(Properties.Settings.Default.UseHttps) + @"/EApply/selectFileList.selectlist?userid=";
        }
        public static string Get_URL_FileSuccess()
        {
            return Get_URL_IPANDPORT(Properties.Settings.Default.UseHttps) + @"/EApply/receiverStatus.receiver";
        }
        public static string Get_URL_Download()
        {
            return Get_URL_IPANDPORT(Properties.Settings.Default.UseHttps) + @"/EApply/download.down?fileName=";
        }
        public static string Get_URL_GetHZ()
        {
            return Get_URL_IPANDPORT(Properties.Settings.Default.UseHttps) + @"/downloadHz.hz";
        }

        /// <summary>
        /// 获取代理设置
        /// </summary>
        /// <returns></returns>
        public static ProxyInfo GetProxyInfo()
        {
            // ProxyType is stored in Settings as an integer and cast back here. With NoneProxy, no
            // address or credentials are read; otherwise the address, port and credentials all
            // come from Settings.
            ProxyType type = (ProxyType)Properties.Settings.Default.ProxyType;
            if (type == ProxyType.NoneProxy)
            {
                return new ProxyInfo(type);
            }
            else
            {
                ProxyInfo info = new ProxyInfo(type, Properties.Settings.Default.ProxyIP, Properties.Settings.Default.ProxyPort);
                info.Username = Properties.Settings.Default.ProxyUsername;
                info.Password = Properties.Settings.Default.ProxyPassword;
                info.Domain = Properties.Settings.Default.ProxyDomain;
                return info;
            }
        }

        /// <summary>
        /// Sends one request to index.jsp on the configured server through the configured proxy,
        /// with a 5000 ms timeout, and discards the response. With no proxy set, it returns at
        /// once. Every exception is swallowed, so a wrong proxy setting shows no sign here, and the
        /// request is aborted in finally whenever it was created.
        /// </summary>
        public static void UseProxySetting()
        {
            System.Net.WebRequest webRequest = null;

            try
            {
                ProxyInfo info = GetProxyInfo();
                if (info.Type == ProxyType.NoneProxy) return;

                string WebURL = Get_URL_IPANDPORT(Properties.Settings.Default.UseHttps) + @"/index.jsp";
                webRequest = System.Net.WebRequest.Create(WebURL);
                webRequest.Timeout = (5000);
                string proxyHost = info.IP + ":" + info.Port;
                // A non-empty domain gives domain credentials; otherwise only the user name and
                // password are used. The same credentials go to the WebProxy, whose true argument
                // bypasses the proxy for local addresses, with an empty bypass list.
                if (info.Domain != "")
                    webRequest.Credentials = new System.Net.NetworkCredential(info.Username, info.Password, info.Domain);
                else
                    webRequest.Credentials = new System.Net.NetworkCredential(info.Username, info.Password);
                webRequest.Proxy = new System.Net.WebProxy(proxyHost, true, new string[] { }, webRequest.Credentials);
                System.Net.WebResponse webResponse = webRequest.GetResponse();
                webResponse.Close();

            }
            catch
            {
                
            }
            finally
            {
                if (webRequest != null)
                    webRequest.Abort();
            }
        }

        public static string GetIssuerDn()
        {

            // Returns one of two fixed issuer distinguished names, the test one when
            // IsTestIssuerDn is set. GetIssuerDn_CN returns only the CN part of the same choice,
            // so the two methods must change together.
            if (!Properties.Settings.Default.IsTestIssuerDn)
                return "CN=国家知识产权局CA证书, OU=国家知识产权局, O=国家知识产权局, L=BeiJing, S=BeiJing, C=CN";
            else
                return "CN=ZLJ CA FOR TEST, OU=ZLJ, O=ZLJ, L=HaiDian, S=BeiJing, C=CN";
        }

        public static string GetIssuerDn_CN()
        {
            if (!Properties.Settings.Default.IsTestIssuerDn)
                return "国家知识产权局CA证书";
            else
                return "ZLJ CA FOR TEST";
        }
        
        
        /// <summary>
        /// 导入单个案件
        /// </summary>
        /// <param name="name"></param>
        public static string importCase(string name)
        {
            string fName = name;
            // isAdd true means the application already exists and only a case is added. Any new
            // application turns it false.
            bool isAdd = true;
            string file = fName;
            string dist = Program.TEMP_ROOT_PATH + "import\\unzip\\";

            // Clearing the unzip folder first keeps folders from an earlier import out of this
            // one.
            if (Directory.Exists(dist))
            {
                Directory.Delete(dist, true);
            }
            ZipClass zc = new ZipClass();

            if (!zc.UnZip(file, dist))
            {
                MessageBox.Show("解压出错!!", "提示");
                return "error";
            }
            // Each top-level folder in the package is one case. Files lying directly in the unzip
            // folder are not imported.
            string[] aj = Directory.GetDirectories(dist);
            CommonHelper p = new CommonHelper();
            foreach (string temp in aj)
            {
                // The folder name is passed as the case name that appears in the messages.
                p.checkPageCount(temp.Substring(temp.LastIndexOf("\\") + 1), temp);
            }
            // Any reported name stops the whole package before anything is copied or saved.
            if (p.fileNameMeg != "")
            {
                MessageBox.Show(p.fileNameMeg, "提示");
                return "error";
            }
            else
            {
                // A package with no case folders counts as the wrong format.
                if (aj.Length > 0)
                {
                    foreach (string tempanjuan in aj)
                    {
                        // dist now points at the case folder. ConfirmPages and checkXml below read
                        // the unzipped files from here, not from the store copy.
                        dist = tempanjuan;
                        string xmlPath = dist + "\\list.xml";
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;
                        if (!File.Exists(xmlPath))
                        {
                            MessageBox.Show("案卷包的格式不符合要求!!");
                            return "error";
                        }

                        xmlDoc.Load(xmlPath);
                        XmlNode xnode;
                        // These six elements must exist; a missing one makes InnerText throw, and
                        // importCase does not catch the exception. SHENQINGH is kept only when
                        // WENJIANLX is 1; otherwise the number stays empty.
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/YEWULX");
                        string yewuLX = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/WENJIANLX");
                        string wenjianLX = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/FAMINGMC");
                        string zhuanLiMC = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/SHENQINGH");
                        string shenQingH = "";
                        if (wenjianLX == "1")
                            shenQingH = xnode.InnerText;

                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/WEINEIBH");
                        string weiNeiBH = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/GUOJISQH");
                        string guoJiSQH = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/NEIBUBH ");
                        string neiBuBH = "";

                        // NEIBUBH and BAOID are optional and default to empty strings.
                        if (xnode != null)
                            neiBuBH = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/BAOID");
                        string baoID = "";
                        if (xnode != null)
                            baoID = xnode.InnerText;


                        Hashtable di = new Hashtable();


                        /**********************申请信息***********************/
                        if (wenjianLX == "0")//全是新申请
                        {
                            // WENJIANLX 0 means a new application, so it always gets a fresh key
                            // and is saved together with the case.
                            isAdd = false;
                            Guid sqBH = Guid.NewGuid();
                            di.Add("ShenQingBH", sqBH);
                        }
                        else
                        {
                            Guid sqBH;
                            // For YEWULX 3 and 4, the PCT types in EmSQLX, the application is
                            // found by its international number; for the rest, by its application
                            // number. Guid.Empty means no match, and then a fresh key and a new
                            // application are used.
                            if (yewuLX == "3" || yewuLX == "4")
                                sqBH = new ShenQingXXS().GetBH(yewuLX, guoJiSQH);
                            else
                                sqBH = new ShenQingXXS().GetBH(yewuLX, shenQingH);

                            if (sqBH.Equals(Guid.Empty))
                            {
                                sqBH = Guid.NewGuid();
                                isAdd = false;
                            }
                            di.Add("ShenQingBH", sqBH);
                        }

                        // di carries the application row, keyed by column name, for
                        // SaveImportProjectCase.
                        di.Add("ShenQingLX", yewuLX);
                        di.Add("ZhuanLiMC", zhuanLiMC);
                        if (wenjianLX == "1")
                            di.Add("ShenQingH", shenQingH);
                        else
                            di.Add("ShenQingH", "");
                        di.Add("ZhuanLiH", "");
                        di.Add("WeiNeiBH", weiNeiBH);
                        di.Add("GuoJiSQH", guoJiSQH);
                        di.Add("ChuangJianRQ", System.DateTime.Now.ToString());
                        di.Add("ZhuangTai", "0");
                        di.Add("BeiZhu", "");

                        /****************************案卷信息***********************************/
                        Hashtable anji = new Hashtable();
                        // Every import creates a new case with a fresh key, named by the current
                        // time formatted as yyyyMMddHHmmss.
                        Guid anjuanBH = Guid.NewGuid();
                        anji.Add("ANJUANBH", anjuanBH);

                        string datetime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        anji.Add("ANJUANMC", datetime);
                        // TIANXIEMS 0 and 2 are EmTXMS XSQ and ZDTJ. ANJUANLX 0 and 1 are EmAJLX
                        // NewCase and OtherCase.
                        if (wenjianLX == "0")
                        {
                            anji.Add("TIANXIEMS", "0");
                        }
                        else
                        {
                            anji.Add("TIANXIEMS", "2");
                        }

                        if (wenjianLX == "0")
                        {
                            anji.Add("ANJUANLX", "0");
                        }

                        else
                        {
                            anji.Add("ANJUANLX", "1");
                        }

                        anji.Add("SHENQINGBH", di["ShenQingBH"]);
                        anji.Add("CHUANGJIANRQ", System.DateTime.Now.ToString());
                        // ANJUANZT 0 is EmAJZT.BJ, so the imported case starts in the draft state.
                        anji.Add("ANJUANZT", "0");
                        anji.Add("NEIBUBH", neiBuBH);
                        anji.Add("BAOID", baoID);

                        XmlNodeList filesList = xmlDoc.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX");
                        // A list.xml with no file entries fails without showing a message box.
                        if (filesList.Count == 0)
                        {
                            return "error";
                        }
                        string ajpath = "";
                        string unzipAjpath = "";
                        switch (yewuLX)
                        {
                            case "0": ajpath = Program.STORE_ROOT_PATH + "\\cases\\inventions\\" + di["ShenQingBH"].ToString(); unzipAjpath = "\\cases\\inventions\\" + di["ShenQingBH"].ToString();
                                break;
                            case "1": ajpath = Program.STORE_ROOT_PATH + "\\cases\\utility_models\\" + di["ShenQingBH"].ToString(); unzipAjpath = "\\cases\\utility_models\\" + di["ShenQingBH"].ToString();
                                break;
                            case "2": ajpath = Program.STORE_ROOT_PATH + "\\cases\\designs\\" + di["ShenQingBH"].ToString(); unzipAjpath = "\\cases\\designs\\" + di["ShenQingBH"].ToString();
                                break;
                            case "3": ajpath = Program.STORE_ROOT_PATH + "\\cases\\PCT_inventions\\" + di["ShenQingBH"].ToString(); unzipAjpath = "\\cases\\PCT_inventions\\" + di["ShenQingBH"].ToString();
                                break;
                            case "4": ajpath = Program.STORE_ROOT_PATH + "\\cases\\PCT_utility\\" + di["ShenQingBH"].ToString(); unzipAjpath = "\\cases\\PCT_utility\\" + di["ShenQingBH"].ToString();
                                break;
                            case "5": ajpath = Program.STORE_ROOT_PATH + "\\cases\\reexamination\\" + di["ShenQingBH"].ToString(); unzipAjpath = "\\cases\\reexamination\\" + di["ShenQingBH"].ToString();
                                break;
                            case "6": ajpath = Program.STORE_ROOT_PATH + "\\cases\\invalidation\\" + di["ShenQingBH"].ToString(); unzipAjpath = "\\cases\\invalidation\\" + di["ShenQingBH"].ToString();
                                break;
                            default: break;
                        }
                        if (!Directory.Exists(ajpath))
                        {
                            Directory.CreateDirectory(ajpath);
                        }
                        string dist3 = "";
                        // A new application's files go to new, and any other case goes to others
                        // plus the case key, the same layout GetAGLXStorePath produces.
                        switch (wenjianLX)
                        {
                            case "0": dist3 = ajpath + "\\new"; break;
                            default: dist3 = ajpath + "\\others\\" + anjuanBH.ToString(); break;
                        }
                        dist3 = dist3 + "\\";
                        if (!Directory.Exists(dist3))
                        {
                            
                            Directory.CreateDirectory(dist3);
                        }
                        // The checks below look for files under dist3 by their CUNCHULJ, so they
                        // depend on this call having placed the unzipped case there.
                        clsBackUp.Copy(dist, dist3, true, true);

                        ArrayList wenjian = new ArrayList();
                        for (int filesListCount = 0; filesListCount < filesList.Count; filesListCount++)
                        {
                            XmlNode fileNode = filesList[filesListCount];
                            Hashtable hsWj = new Hashtable();
                            // Each BAONEIWJXX entry becomes one file row. BIAOGEDM, SHIFOUBZ and
                            // GESHILX must exist, and WENJIANMC falls back to the form name from
                            // ShenQingXXS.
                            hsWj.Add("BIAOGEDM", fileNode.SelectSingleNode("BIAOGEDM").InnerText);
                            if (fileNode.SelectSingleNode("WENJIANMC") != null)
                            {
                                hsWj.Add("WENJIANMC", fileNode.SelectSingleNode("WENJIANMC").InnerText);
                            }
                            else
                            {
                                hsWj.Add("WENJIANMC", new ShenQingXXS().GetBiaoGemc(fileNode.SelectSingleNode("BIAOGEDM").InnerText));
                            }
                            hsWj.Add("WENJIANLX", fileNode.SelectSingleNode("SHIFOUBZ").InnerText); hsWj.Add("ANJUANBH", anjuanBH);
                            // CHUANGJIANLX is 0 (EmCJLX.NEW) for .XML files and 1 (IMPORT) for
                            // anything else, compared ignoring case.
                            if (fileNode.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".XML")
                                hsWj.Add("CHUANGJIANLX", "0");
                            else
                                hsWj.Add("CHUANGJIANLX", "1");
                            hsWj.Add("CHUANGJIANRQ", System.DateTime.Now.ToString());

                            // For an XML file with PAGES, ConfirmPages may replace the recorded
                            // count with the real one, or return error when the user cancels.
                            // Other files keep PAGES as written, and an entry without PAGES gets
                            // 0.
                            if (fileNode.SelectSingleNode("PAGES") != null)
                            {
                                if (fileNode.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".XML")
                                {
                                    if (ConfirmPages(fileNode, hsWj, dist) == "error")
                                    {
                                        return "error";
                                    }
                                }
                                else
                                {
                                    hsWj.Add("PAGES", fileNode.SelectSingleNode("PAGES").InnerText);
                                }
                            }
                            else
                                hsWj.Add("PAGES", "0");

                            if (fileNode.SelectSingleNode("COUNTS") != null)
                                hsWj.Add("COUNTS", fileNode.SelectSingleNode("COUNTS").InnerText);
                            else
                                hsWj.Add("COUNTS", "0");

                            // Any format other than PDF or TXT is stored as .doc at code\code.doc
                            // inside the case folder. PDF and TXT files keep the package's
                            // relative path XIANGDUILJ.
                            string gsName = fileNode.SelectSingleNode("GESHILX").InnerText;
                            if (gsName.ToUpper() == ".PDF")
                                gsName = ".pdf";
                            else if (gsName.ToUpper() == ".TXT")
                                gsName = ".txt";
                            else
                                gsName = ".doc";

                            if (gsName == ".doc")
                            {

                                if (wenjianLX.Equals("0"))
                                {
                                    hsWj.Add("CUNCHULJ", unzipAjpath + "\\new\\" + fileNode.SelectSingleNode("BIAOGEDM").InnerText + "\\" + fileNode.SelectSingleNode("BIAOGEDM").InnerText + gsName);
                                }
                                else
                                {
                                    hsWj.Add("CUNCHULJ", unzipAjpath + "\\others\\" + anjuanBH.ToString() + "\\" + fileNode.SelectSingleNode("BIAOGEDM").InnerText + "\\" + fileNode.SelectSingleNode("BIAOGEDM").InnerText + gsName);
                                }
                            }
                            else
                            {
                                if (wenjianLX.Equals("0"))
                                {
                                    hsWj.Add("CUNCHULJ", unzipAjpath + "\\new\\" + fileNode.SelectSingleNode("XIANGDUILJ").InnerText);
                                }
                                else
                                {
                                    hsWj.Add("CUNCHULJ", unzipAjpath + "\\others\\" + anjuanBH.ToString() + "\\" + fileNode.SelectSingleNode("XIANGDUILJ").InnerText);
                                }
                            }



                            // WENJIANZT 0 is EmWJZT.WBJ and 1 is YBJ, decided only by whether
                            // PAGES is 0.
                            if (hsWj["PAGES"].ToString() == "0")
                                //0代表未制作,1代表已制作
                                hsWj.Add("WENJIANZT", "0");
                            else
                                hsWj.Add("WENJIANZT", "1");

                            wenjian.Add(hsWj);

                            //将申请文件读入案卷文件中
                            //直接复制到对应的位置而不用process的先读流再写流
                            string vfilepath = hsWj["CUNCHULJ"].ToString();
                            // GetFullPath resolves any .. segments, so a CUNCHULJ that leads out
                            // of dist3, such as one built from a XIANGDUILJ starting with ..\..\,
                            // fails the whole import.
                            if (!IsInsideFolder(dist3, Program.STORE_ROOT_PATH + vfilepath))
                            {
                                MessageBox.Show("案卷包的格式不符合要求!!");
                                return "error";
                            }
                            // When a path ends in doc and the same path with .xml also exists in
                            // the store, the .doc is deleted and the XML kept, so
                            // 100001\100001.doc beside 100001\100001.xml loses the .doc. Errors
                            // from the delete are ignored.
                            string ext = vfilepath.Substring(vfilepath.Length - 3, 3).ToUpper();
                            string xml = "";
                            if (ext == "DOC")
                                xml = vfilepath.Replace(".doc", ".xml").Replace(".DOC", ".xml");
                            try
                            {
                                if (File.Exists(Program.STORE_ROOT_PATH + vfilepath) && File.Exists(Program.STORE_ROOT_PATH + xml) && vfilepath != xml && xml.Length > 0)
                                {
                                    File.Delete(Program.STORE_ROOT_PATH + vfilepath);
                                }
                            }
                            catch(Exception )
                            {
                            }

                        }
                        // Validation runs on the unzipped folder after the copy. On failure, the
                        // copied case folder is removed, isErrMeg is set and the loop stops. The
                        // method then returns "", so callers must read isErrMeg to see the
                        // failure, and cases saved before this one stay saved.
                        clsValDtdandSchema valObj = new clsValDtdandSchema(Program.CONFIG_ROOT_PATH + "ValDtdOrSchema.xml", Program.TEMPLE_ROOT_PATH + "\\template\\");
                        string vreason = valObj.checkXml(wenjian, dist,true);
                        if (vreason != "")
                        {
                            frmMessageShow frmMessageShowIns = new frmMessageShow("导入文件含有以下错误不能被导入：" + Environment.NewLine + vreason);
                            frmMessageShowIns.ShowDialog();
                            frmMessageShowIns.BringToFront();
                            if (Directory.Exists(dist3)) Directory.Delete(dist3, true);
                            isErrMeg = true;
                            break;
                        }

                        /***************申请信息和案卷数据更新*****************/
                        if (!isAdd)
                        {
                            // A new application is saved with its case and files; an existing one
                            // gets only the case and files.
                            if (SQWJClass.SaveImportProjectCase(di, anji, wenjian) < 0)
                            {
                                MessageBox.Show("数据库更新失败");
                                LogHelper.DataError("导入案卷------------------数据库更新失败");
                                return "error";
                            }
                        }
                        else
                        {
                            if (SQWJClass.SaveImportCase(anji, wenjian) < 0)
                            {
                                MessageBox.Show("数据库更新失败");
                                LogHelper.DataError("导入案卷------------------数据库更新失败");
                                return "error";
                            }
                        }
                    }
                    return "";
                }
                else
                {
                    MessageBox.Show("案卷包的格式不符合要求!!");
                    return "error";
                }
            }

        }

        /// <summary>
        /// 导入单个案件到发件箱，草稿箱案件不能被导入
        /// </summary>
        /// <param name="name"></param>
        /// <param name="meg">不能导入的原因</param>
        public static string importCase(string name, out string meg)
        {
            // The same import as importCase(string), with three differences: a case folder holding
            // a draft is refused and the reason put in meg, page counts come from PAGES without
            // ConfirmPages, and the case is saved with ANJUANZT 2.
            meg = "";
            string fName = name;
            bool isAdd = true;
            string file = fName;
            string dist = Program.TEMP_ROOT_PATH + "import\\unzip\\";

            if (Directory.Exists(dist))
            {
                Directory.Delete(dist, true);
            }
            ZipClass zc = new ZipClass();

            if (!zc.UnZip(file, dist))
            {
                MessageBox.Show("解压出错!!", "提示");
                return "error";
            }
            string[] aj = Directory.GetDirectories(dist);
            CommonHelper p = new CommonHelper();
            foreach (string temp in aj)
            {
                p.checkPageCount(temp.Substring(temp.LastIndexOf("\\") + 1), temp);
            }
            if (p.fileNameMeg != "")
            {
                MessageBox.Show(p.fileNameMeg, "提示");
                return "error";
            }
            else
            {
                if (aj.Length > 0)
                {
                    foreach (string tempanjuan in aj)
                    {
                        dist = tempanjuan;

                        //检查是否为草稿箱案件
                        int draftFileCount = 0;
                        // A form folder with more than one file counts as a draft when it holds
                        // both name.xml and name.doc, where name is the folder's own name,
                        // compared ignoring case. For example, 100001 holding 100001.xml and
                        // 100001.DOC refuses the whole package.
                        foreach (string formDir in Directory.GetDirectories(dist))
                        {
                            draftFileCount = 0;
                            if (Directory.GetFiles(formDir).Length > 1)
                            {
                                string formName = formDir + "\\" + Path.GetFileName(formDir);
                                foreach (string formFile in Directory.GetFiles(formDir))
                                {
                                    if (formFile.Equals(formName + ".xml", StringComparison.OrdinalIgnoreCase) || formFile.Equals(formName + ".doc", StringComparison.OrdinalIgnoreCase))
                                        draftFileCount++;
                                }
                                if (draftFileCount >= 2)
                                {
                                    meg = "草稿箱案件不能被导入到发件箱中！";
                                    return "error";
                                }
                            }
                        }

                        string xmlPath = dist + "\\list.xml";
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;
                        if (!File.Exists(xmlPath))
                        {
                            MessageBox.Show("案卷包的格式不符合要求!!");
                            return "error";
                        }

                        xmlDoc.Load(xmlPath);
                        XmlNode xnode;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/YEWULX");
                        string yewuLX = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/WENJIANLX");
                        string wenjianLX = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/FAMINGMC");
                        string zhuanLiMC = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/SHENQINGH");
                        string shenQingH = "";
                        if (wenjianLX == "1")
                            shenQingH = xnode.InnerText;

                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/WEINEIBH");
                        string weiNeiBH = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/GUOJISQH");
                        string guoJiSQH = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/NEIBUBH ");
                        string neiBuBH = "";
                        if (xnode != null)
                            neiBuBH = xnode.InnerText;
                        xnode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX/BAOID");
                        string baoID = "";
                        if (xnode != null)
                            baoID = xnode.InnerText;

                        Hashtable di = new Hashtable();

                        /**********************申请信息***********************/
                        Guid sqBH;
                        if (wenjianLX == "0")//全是新申请
                        {
                            isAdd = false;
                            sqBH = Guid.NewGuid();
                            di.Add("ShenQingBH", sqBH);
                        }
                        else
                        {
                            if (yewuLX == "3" || yewuLX == "4")
                                sqBH = new ShenQingXXS().GetBH(yewuLX, guoJiSQH);
                            else
                                sqBH = new ShenQingXXS().GetBH(yewuLX, shenQingH);
                            if (sqBH.Equals(Guid.Empty))
                            {
                                sqBH = Guid.NewGuid();
                                isAdd = false;
                            }
                            di.Add("ShenQingBH", sqBH);
                        }

                        di.Add("ShenQingLX", yewuLX);
                        di.Add("ZhuanLiMC", zhuanLiMC);
                        di.Add("ShenQingH", shenQingH);
                        di.Add("ZhuanLiH", "");
                        di.Add("WeiNeiBH", weiNeiBH);
                        di.Add("GuoJiSQH", guoJiSQH);
                        di.Add("ChuangJianRQ", System.DateTime.Now.ToString());
                        di.Add("ZhuangTai", "0");
                        di.Add("BeiZhu", "");

                        /****************************案卷信息***********************************/
                        Hashtable anji = new Hashtable();
                        Guid anjuanBH = Guid.NewGuid();
                        anji.Add("ANJUANBH", anjuanBH);
                        string datetime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        anji.Add("ANJUANMC", datetime);
                        if (wenjianLX == "0")
                            anji.Add("TIANXIEMS", "0");
                        else
                            anji.Add("TIANXIEMS", "2");

                        if (wenjianLX == "0")
                            anji.Add("ANJUANLX", "0");
                        else
                            anji.Add("ANJUANLX", "1");

                        anji.Add("SHENQINGBH", sqBH);
                        anji.Add("CHUANGJIANRQ", System.DateTime.Now.ToString());
                        // ANJUANZT 2 is EmAJZT.FSCG.
                        anji.Add("ANJUANZT", "2");
                        anji.Add("NEIBUBH", neiBuBH);
                        anji.Add("BAOID", baoID);

                        XmlNodeList filesList = xmlDoc.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX");
                        if (filesList.Count == 0)
                        {
                            return "error";
                        }
                        string ajpath = "";
                        string unzipAjpath = "";
                        switch (yewuLX)
                        {
                            case "0": ajpath = Program.STORE_ROOT_PATH + "\\cases\\inventions\\" + sqBH.ToString(); unzipAjpath = "\\cases\\inventions\\" + sqBH.ToString();
                                break;
                            case "1": ajpath = Program.STORE_ROOT_PATH + "\\cases\\utility_models\\" + sqBH.ToString(); unzipAjpath = "\\cases\\utility_models\\" + sqBH.ToString();
                                break;
                            case "2": ajpath = Program.STORE_ROOT_PATH + "\\cases\\designs\\" + sqBH.ToString(); unzipAjpath = "\\cases\\designs\\" + sqBH.ToString();
                                break;
                            case "3": ajpath = Program.STORE_ROOT_PATH + "\\cases\\PCT_inventions\\" + sqBH.ToString(); unzipAjpath = "\\cases\\PCT_inventions\\" + sqBH.ToString();
                                break;
                            case "4": ajpath = Program.STORE_ROOT_PATH + "\\cases\\PCT_utility\\" + sqBH.ToString(); unzipAjpath = "\\cases\\PCT_utility\\" + sqBH.ToString();
                                break;
                            case "5": ajpath = Program.STORE_ROOT_PATH + "\\cases\\reexamination\\" + sqBH.ToString(); unzipAjpath = "\\cases\\reexamination\\" + sqBH.ToString();
                                break;
                            case "6": ajpath = Program.STORE_ROOT_PATH + "\\cases\\invalidation\\" + sqBH.ToString(); unzipAjpath = "\\cases\\invalidation\\" + sqBH.ToString();
                                break;
                            default: break;
                        }
                        if (!Directory.Exists(ajpath))
                        {
                            Directory.CreateDirectory(ajpath);
                        }
                        string dist3 = "";
                        switch (wenjianLX)
                        {
                            case "0": dist3 = ajpath + "\\new"; break;
                            default: dist3 = ajpath + "\\others\\" + anjuanBH.ToString(); break;
                        }
                        dist3 = dist3 + "\\";
                        if (!Directory.Exists(dist3))
                        {
                            Directory.CreateDirectory(dist3);
                        }
                        clsBackUp.Copy(dist, dist3, true, true);

                        ArrayList wenjian = new ArrayList();
                        for (int filesListCount = 0; filesListCount < filesList.Count; filesListCount++)
                        {
                            XmlNode fileNode = filesList[filesListCount];
                            string biaogeDM = fileNode.SelectSingleNode("BIAOGEDM").InnerText;
                            Hashtable hsWj = new Hashtable();
                            hsWj.Add("BIAOGEDM", biaogeDM);
                            if (fileNode.SelectSingleNode("WENJIANMC") != null)
                                hsWj.Add("WENJIANMC", fileNode.SelectSingleNode("WENJIANMC").InnerText);
                            else
                                hsWj.Add("WENJIANMC", new ShenQingXXS().GetBiaoGemc(biaogeDM));
                            hsWj.Add("WENJIANLX", fileNode.SelectSingleNode("SHIFOUBZ").InnerText);
                            hsWj.Add("ANJUANBH", anjuanBH);
                            if (fileNode.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".XML")
                                hsWj.Add("CHUANGJIANLX", "0");
                            else
                                hsWj.Add("CHUANGJIANLX", "1");
                            hsWj.Add("CHUANGJIANRQ", System.DateTime.Now.ToString());

                            // Unlike the other overload, PAGES is taken as written even for XML
                            // files, so no page check or prompt happens here.
                            if (fileNode.SelectSingleNode("PAGES") != null)
                                hsWj.Add("PAGES", fileNode.SelectSingleNode("PAGES").InnerText);
                            else
                                hsWj.Add("PAGES", "0");

                            if (fileNode.SelectSingleNode("COUNTS") != null)
                                hsWj.Add("COUNTS", fileNode.SelectSingleNode("COUNTS").InnerText);
                            else
                                hsWj.Add("COUNTS", "0");

                            string gsName = fileNode.SelectSingleNode("GESHILX").InnerText;
                            if (gsName.ToUpper() == ".PDF")
                                gsName = ".pdf";
                            else if (gsName.ToUpper() == ".TXT")
                                gsName = ".txt";
                            else
                                gsName = ".doc";

                            // Same layout as the other overload, with the folder part built once
                            // as storeDir.
                            string storeDir = wenjianLX.Equals("0")
                                ? unzipAjpath + "\\new\\"
                                : unzipAjpath + "\\others\\" + anjuanBH.ToString() + "\\";
                            if (gsName == ".doc")
                                hsWj.Add("CUNCHULJ", storeDir + biaogeDM + "\\" + biaogeDM + gsName);
                            else
                                hsWj.Add("CUNCHULJ", storeDir + fileNode.SelectSingleNode("XIANGDUILJ").InnerText);

                            if (hsWj["PAGES"].ToString() == "0")
                                hsWj.Add("WENJIANZT", "0");
                            else
                                hsWj.Add("WENJIANZT", "1");

                            wenjian.Add(hsWj);

                            string vfilepath = hsWj["CUNCHULJ"].ToString();
                            if (!IsInsideFolder(dist3, Program.STORE_ROOT_PATH + vfilepath))
                            {
                                MessageBox.Show("案卷包的格式不符合要求!!");
                                return "error";
                            }
                            string ext = vfilepath.Substring(vfilepath.Length - 3, 3).ToUpper();
                            string xml = "";
                            if (ext == "DOC")
                                xml = vfilepath.Replace(".doc", ".xml").Replace(".DOC", ".xml");
                            try
                            {
                                if (File.Exists(Program.STORE_ROOT_PATH + vfilepath) && File.Exists(Program.STORE_ROOT_PATH + xml) && vfilepath != xml && xml.Length > 0)
                                {
                                    File.Delete(Program.STORE_ROOT_PATH + vfilepath);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Same validation and rollback as in importCase(string): on failure, dist3
                        // is removed, isErrMeg is set, and the method returns "".
                        clsValDtdandSchema valObj = new clsValDtdandSchema(Program.CONFIG_ROOT_PATH + "ValDtdOrSchema.xml", Program.TEMPLE_ROOT_PATH + "\\template\\");
                        string vreason = valObj.checkXml(wenjian, dist, true);
                        if (vreason != "")
                        {
                            frmMessageShow frmMessageShowIns = new frmMessageShow("导入文件含有以下错误不能被导入：" + Environment.NewLine + vreason);
                            frmMessageShowIns.ShowDialog();
                            frmMessageShowIns.BringToFront();
                            if (Directory.Exists(dist3)) Directory.Delete(dist3, true);
                            isErrMeg = true;
                            break;
                        }

                        /***************申请信息和案卷数据更新*****************/
                        if (!isAdd)
                        {
                            if (SQWJClass.SaveImportProjectCase(di, anji, wenjian) < 0)
                            {
                                MessageBox.Show("数据库更新失败");
                                LogHelper.DataError("导入案卷------------------数据库更新失败");
                                return "error";
                            }
                        }
                        else
                        {
                            if (SQWJClass.SaveImportCase(anji, wenjian) < 0)
                            {
                                MessageBox.Show("数据库更新失败");
                                LogHelper.DataError("导入案卷------------------数据库更新失败");
                                return "error";
                            }
                        }
                    }
                    return "";
                }
                else
                {
                    MessageBox.Show("案卷包的格式不符合要求!!");
                    return "error";
                }
            }
        }

        /// <summary>
        /// 导出单个案卷
        /// </summary>
        /// <param name="curSQLF"></param>
        /// <param name="localFilePath"></param>
        /// <returns></returns>
        public static bool ZipMethodOutCase(  Model.ShenQingListFiles curSQLF,string localFilePath)
        {
            // Exports one case. It validates the case's XML, writes a fresh list.xml into the case
            // folder, copies the folder to TEMP\export\ plus the case key, then zips all of
            // TEMP\export\ to localFilePath. Returns false after showing the reasons when
            // validation fails, and false after logging on any exception.
            bool returnRes = false;
            try
            {
                BLL.clsValDtdandSchema valObj = new BLL.clsValDtdandSchema(Program.CONFIG_ROOT_PATH + "ValDtdOrSchema.xml", Program.TEMPLE_ROOT_PATH+"\\template\\");
                string vreason = valObj.checkXml(curSQLF, Program.STORE_ROOT_PATH);
                if (vreason != "")
                {
                    frmMessageShow frmMessageShowIns = new frmMessageShow("导出文件含有以下错误不能被导出：" + Environment.NewLine + vreason);
                    frmMessageShowIns.ShowDialog();
                    frmMessageShowIns.BringToFront();
                    return false;
                }
                // Its bool result is not checked, so a missing case folder shows up only in the
                // copy that follows.
                creat_listxml_case(curSQLF);

                string path = Program.TEMP_ROOT_PATH + "export\\";

                Model.ShenQingXX sqxx = curSQLF.SQXX;
                Model.AnJuan anj = curSQLF.AJ;

                //本地新创建的专利卷宗路径
                string local = Program.STORE_ROOT_PATH
                            + ConstClass.Get_Store_Base_Path(sqxx.ShenQingLX) + sqxx.ShenQingBH.ToString()
                            + GetAGLXStorePath(anj.ANJUANLX, anj.ANJUANBH.ToString(),true);

                ZipClass zc = new ZipClass();

                //重建文件夹
                if (Directory.Exists(path))
                {
                    // The whole export folder is removed first so that only this case ends up in
                    // the zip.
                    Directory.Delete(path, true);
                }
                path = Program.TEMP_ROOT_PATH + "export\\"+anj.ANJUANBH.ToString();
                Directory.CreateDirectory(path);
                clsBackUp.Copy(local, path, true, true);

                path = Program.TEMP_ROOT_PATH + "export\\";

                zc.ZipPath(path, localFilePath);
                zc.Dispose();
                returnRes = true;
            }
            catch (Exception e)
            {
                LogHelper.NormError("操作失败-----------", e);
                returnRes = false;
            }

            return returnRes;
        }


        /// <summary>
        /// Exports several cases into one zip. A case that fails validation is skipped and its
        /// reasons collected, while the others are copied and zipped. If any case failed, the
        /// reasons are shown and false is returned, even though the zip was written.
        /// </summary>
        public static bool ZipMethodOutCase(ArrayList CaseList, string localFilePath)
        {
            string returnString = "";
            string result = "";
            bool returnRes = false;
            try
            {
                Model.ShenQingListFiles itemList = null;
                string path = Program.TEMP_ROOT_PATH + "export\\";

                // Cleared once before the loop so the export holds only this call's cases, each in
                // its own folder named by its case key.
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }

                for (int i = 0; i < CaseList.Count; i++)
                {
                    itemList = (Model.ShenQingListFiles)CaseList[i];
                    BLL.clsValDtdandSchema valObj = new BLL.clsValDtdandSchema(Program.CONFIG_ROOT_PATH + "ValDtdOrSchema.xml", Program.TEMPLE_ROOT_PATH + "\\template\\");
                    result = valObj.checkXml(itemList, Program.STORE_ROOT_PATH);
                    if (result != "")
                    {
                        returnString = returnString + Environment.NewLine + result;
                        continue;
                    }
                    creat_listxml_case(itemList);

                    Model.ShenQingXX sqxx = itemList.SQXX;
                    Model.AnJuan anj = itemList.AJ;

                    //本地新创建的专利卷宗路径
                    string local = Program.STORE_ROOT_PATH
                                + ConstClass.Get_Store_Base_Path(sqxx.ShenQingLX) + sqxx.ShenQingBH.ToString()
                                + GetAGLXStorePath(anj.ANJUANLX, anj.ANJUANBH.ToString(), true);

                    path = Program.TEMP_ROOT_PATH + "export\\" + anj.ANJUANBH.ToString();

                    //重建文件夹
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    clsBackUp.Copy(local, path, true, true);
                    path = Program.TEMP_ROOT_PATH + "export\\";
                }

                string dist = path;
                path = localFilePath;
                if (File.Exists(path))
                    File.Delete(path);
                // Any existing target is deleted first. The zip is built from the export folder,
                // with two filters passed to Add_Dir_Filter_Text: one on the .tmp extension and
                // one on names containing ~.
                Utility.DotNetZipEx zipEx = new DotNetZipEx(path);
                zipEx.TrimVolumeFromFullyQualifiedPaths = false;
                zipEx.TempFileFolder = Path.GetTempPath();
                DotNetZipEx.FilterClass fc = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Extension, ".tmp");
                DotNetZipEx.FilterClass fc1 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Name, "~");
                zipEx.Add_Dir_Filter_Text(dist, new List<DotNetZipEx.FilterClass> { fc, fc1 });
                zipEx.Save();
                zipEx.Dispose();

                returnRes = true;
            }
            catch (Exception e)
            {
                LogHelper.NormError("操作失败-----------", e);
                returnRes = false;
            }

            if (returnString != "")
            {
                frmMessageShow frmMessageShowIns = new frmMessageShow("导出文件含有以下错误不能被导出：" + Environment.NewLine + returnString);
                frmMessageShowIns.ShowDialog();
                frmMessageShowIns.BringToFront();
                return false;
            }
            else
                return returnRes;

        }

        /// <summary>
        /// Tests whether path lies under baseFolder once both are made absolute. The base gets
        /// exactly one trailing separator, so a sibling folder such as new2 does not match new:
        /// base D:\s\new gives the prefix D:\s\new\. The comparison ignores case, and an invalid
        /// path gives false.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            try
            {
                string basePath = Path.GetFullPath(baseFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the case part of a store path: NewCase gives \new, OtherCase gives \others\ plus
        /// the key, and any other EmAJLX value gives an empty part. addSlash appends a backslash,
        /// so OtherCase with key k and addSlash gives \others\k\.
        /// </summary>
        private static string GetAGLXStorePath(Model.EmAJLX ajlx, string anjuanPath, bool addSlash)
        {
            string theAJLXStorePath = "";
            switch (ajlx)
            {
                case EmAJLX.NewCase:
                    theAJLXStorePath = "\\new";
                    break;
                case EmAJLX.OtherCase:
                    theAJLXStorePath = "\\others\\" + anjuanPath;
                    break;
            }

            if (addSlash)
                theAJLXStorePath += "\\";

            return theAJLXStorePath;
        }

        /// <summary>
        /// Writes list.xml into the case folder from the database records, replacing any earlier
        /// one. Its element names match the ones importCase reads, so an exported package can be
        /// imported again. Returns false without writing anything when the case folder does not
        /// exist.
        /// </summary>
        private static bool creat_listxml_case(Model.ShenQingListFiles shenQingListFiles)
        {
            Model.ShenQingXX sqxx = shenQingListFiles.SQXX;
            Model.AnJuan anj=shenQingListFiles.AJ;

            string siteCases = Program.STORE_ROOT_PATH
                        + ConstClass.Get_Store_Base_Path(sqxx.ShenQingLX) + sqxx.ShenQingBH.ToString()
                        + GetAGLXStorePath(anj.ANJUANLX, anj.ANJUANBH.ToString(), false);
            if (!Directory.Exists(siteCases))
                return false;

            string siteFile = siteCases + "\\list.xml";
            XmlDocument xmlDoc = new XmlDocument();
            if (File.Exists(siteFile))
            {
                File.Delete(siteFile);
            }
            // Common.CreateXML creates the file with a data-bus root, which the Load and
            // SelectSingleNode calls below depend on.
            Common.CreateXML(siteFile, "data-bus");
            xmlDoc.Load(siteFile);

            //请求信息
            XmlNode parentNode = xmlDoc.SelectSingleNode("data-bus");
            XmlElement element = xmlDoc.CreateElement("QINGQIUXX");
            parentNode.AppendChild(element);
            parentNode = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX");

            element = xmlDoc.CreateElement("DIANZISQAJID");
            element.InnerText = anj.ANJUANBH.ToString();
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("SHENQINGFS");
            element.InnerText = "0";
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("YEWULX");
            // YEWULX is the EmSQLX value and WENJIANLX the EmAJLX value, both as integers: the
            // same numbers importCase maps back to type folders and case kinds.
            element.InnerText = Convert.ToInt32(sqxx.ShenQingLX).ToString();
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("WENJIANLX");
            element.InnerText = Convert.ToInt32(anj.ANJUANLX).ToString();
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("TIJIAORDM");
            element.InnerText = "";
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("FAMINGMC");
            element.InnerText = sqxx.ZhuanLiMC;
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("SHENQINGH");
            element.InnerText = sqxx.ShenQingH;
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("WEINEIBH");
            element.InnerText = sqxx.WeiNeiBH;
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("GUOJISQH");
            element.InnerText = sqxx.GuoJiSQH;
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("NEIBUBH");
            element.InnerText = anj.NEIBUBH;
            parentNode.AppendChild(element);
            element = xmlDoc.CreateElement("BAOID");
            element.InnerText = anj.BAOID;
            parentNode.AppendChild(element);

            //文件包信息
            parentNode = xmlDoc.SelectSingleNode("data-bus");
            element = xmlDoc.CreateElement("WENJIANBYSXX");
            parentNode.AppendChild(element);
            parentNode = xmlDoc.SelectSingleNode("data-bus/WENJIANBYSXX");
            element = xmlDoc.CreateElement("BAOTOUXX");
            parentNode.AppendChild(element);
            parentNode = xmlDoc.SelectSingleNode("data-bus/WENJIANBYSXX/BAOTOUXX");
            element = xmlDoc.CreateElement("WENJIANBBZ");
            element.InnerText = "";
            parentNode.AppendChild(element);

            // WENJIANGS is the file count from the database and is written before the entries.
            List<ShenQingWJ> files = new ShenQingWJS().GetSQFileList(anj.ANJUANBH);
            element = xmlDoc.CreateElement("WENJIANGS");
            element.InnerText = files.Count.ToString();
            parentNode.AppendChild(element);

            XmlNode filesNode = xmlDoc.SelectSingleNode("data-bus/WENJIANBYSXX");
            foreach (ShenQingWJ sqwj in files)
            {
                XmlElement fileNode = xmlDoc.CreateElement("BAONEIWJXX");
                filesNode.AppendChild(fileNode);

                string fullPath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                string fileName = "";
                string format = "";
                // A created document is listed under its XML name with format .XML, so 100001.doc
                // appears as 100001.xml. Any other file keeps its own name, with the extension
                // upper-cased as the format.
                if (sqwj.CHUANGJIANLX == EmCJLX.CreatedDoc)
                {
                    fileName = Path.GetFileNameWithoutExtension(fullPath) + ".xml";
                    format = ".XML";
                }
                else
                {
                    fileName = Path.GetFileName(fullPath);
                    format = Path.GetExtension(fullPath).ToUpper();
                }

                element = xmlDoc.CreateElement("WENJIANBZ");
                element.InnerText = fileName;
                fileNode.AppendChild(element);
                element = xmlDoc.CreateElement("GESHILX");
                element.InnerText = format;
                fileNode.AppendChild(element);
                element = xmlDoc.CreateElement("BIAOGEDM");
                element.InnerText = sqwj.BIAOGEDM;
                fileNode.AppendChild(element);
                // XIANGDUILJ is relative to the case folder: the form code folder, then the file
                // name.
                element = xmlDoc.CreateElement("XIANGDUILJ");
                element.InnerText = sqwj.BIAOGEDM + "\\" + fileName;
                fileNode.AppendChild(element);
                element = xmlDoc.CreateElement("DTDVersion");
                element.InnerText = "1.0";
                fileNode.AppendChild(element);
                element = xmlDoc.CreateElement("PAGES");
                element.InnerText = sqwj.PAGES.ToString();
                fileNode.AppendChild(element);
                element = xmlDoc.CreateElement("COUNTS");
                element.InnerText = sqwj.COUNTS.ToString();
                fileNode.AppendChild(element);
                // SHIFOUBZ carries WENJIANLX as an integer, and importCase stores it back as
                // WENJIANLX.
                element = xmlDoc.CreateElement("SHIFOUBZ");
                element.InnerText = Convert.ToInt32(sqwj.WENJIANLX).ToString();
                fileNode.AppendChild(element);
                element = xmlDoc.CreateElement("WENJIANMC");
                element.InnerText = sqwj.WENJIANMC;
                fileNode.AppendChild(element);
            }

            // The document is saved only after every entry is added, so a failure in the loop
            // leaves the freshly created file with just its root.
            xmlDoc.Save(siteFile);

            return true;
        }

        /// <summary>
        /// Counts picture elements in a form XML: figure elements when the last ten characters of
        /// the path are exactly 100003.xml, and 图片或照片 elements otherwise. A missing file gives 0.
        /// </summary>
        public static int getPcicureCount(string xmlpath)
        {
            if (File.Exists(xmlpath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlpath);
                XmlNodeList nodeLst = null;
                if (xmlpath.Substring(xmlpath.Length - 10, 10) == "100003.xml")
                    nodeLst = xmlDoc.GetElementsByTagName("figure");
                else
                    nodeLst = xmlDoc.GetElementsByTagName("图片或照片");
                return nodeLst.Count;
            }
            else
                return 0;
        }
        /// <summary>
        /// Checks file names. It walks path recursively and, for each file whose name takes more
        /// bytes in Encoding.Default than it has characters, appends a line naming the case ajName
        /// to fileNameMeg. In a multi-byte code page, 说明书.xml (7 characters) takes more than 7
        /// bytes and is reported; an ASCII name never is.
        /// </summary>
        public void checkPageCount(string ajName, string path)
        {
            DirectoryInfo[] diArr;
            FileInfo[] fileArr;

            DirectoryInfo thisDir = new DirectoryInfo(path);
            fileArr = thisDir.GetFiles();
            diArr = thisDir.GetDirectories();

            // Subfolders are checked before the folder's own files, and ajName is passed down
            // unchanged, so every message names the top-level case.
            foreach (DirectoryInfo dis in diArr) checkPageCount(ajName, path + "\\" + dis.Name);


            foreach (FileInfo fi in fileArr)
            {
                byte[] strlen = System.Text.Encoding.Default.GetBytes(fi.Name);
                if (strlen.Length > fi.Name.Length)
                {
                    fileNameMeg = fileNameMeg + Environment.NewLine + "案卷" + ajName + "-----中文件名为 \"" + fi.Name + "\" 的文件含有中文，请更正后再导入";
                }

            }
        }

            
        /// <summary>
        /// Saves a file together with its application and case, and turns SaveProjectAndCase's
        /// result into a message. Listed negative codes name the step that failed; an unlisted
        /// negative code gives an empty message. A positive result is the new file number and is
        /// stored on sqwj, while 0 counts as success without changing WENJIANBH.
        /// </summary>
        private static bool SaveSQFile(ShenQingWJ sqwj, out string returnString)
        {
            int result = SQWJClass.SaveProjectAndCase(Program.STORE_ROOT_PATH, sqwj);
            returnString = "";
            switch (result)
            {
                case -100: returnString = "申请项目建立失败！"; break;
                case -150: returnString = "专利名称更改失败！"; break;
                case -200: returnString = "案卷建立失败！"; break;
                case -250: returnString = "案卷更新失败！"; break;
                case -300: returnString = "文件信息建立失败！"; break;
                case -350: returnString = "文件页码更新失败！"; break;
                case -400: returnString = "通知书更新失败！"; break;
            }
            if (result > 0)
            {
                sqwj.WENJIANBH = result;
            }
            return result >= 0;
        }

        /// <summary>
        /// Shows the failure message with the file name and returns the same success flag.
        /// </summary>
        public static bool GetSaveSQFileInfo(Model.ShenQingWJ sqwj)
        {
            string message;
            bool bl = SaveSQFile(sqwj, out message);
            if (!bl) MessageBox.Show("保存" + sqwj.WENJIANMC + "出错:" + message);
            return bl;
        }

        /// <summary>
        /// Returns 0 for a null form, a form with no Parent, or a form whose MdiParent is not
        /// exactly frmEditor, since the type test rejects subclasses. Returns 2 when the editor is
        /// in import or ReferenceNoticeCase mode, and 1 for every other mode.
        /// </summary>
        public static short Get_AJLX_From_EditForm(Form frm)
        {
            if (frm == null || frm.Parent == null) return 0; 

            Form form = frm.MdiParent;

            if (form == null || form.GetType() != typeof(frmEditor)) return 0;

            frmEditor ed = (frmEditor)form;

            switch (ed.ShowType)
            {
                case EmShowType.import: //做简易修改
                case EmShowType.ReferenceNoticeCase: //查看项目文件
                    return 2; 
            }
            return 1;
        }

        //根据代码获得名称
        public static string getNamebyCode(long? code)
        {
            // Maps a form code to its file name. Null is treated as 0 and, like any unlisted code,
            // gives an empty string. 100003 is 说明书附图, the code getPcicureCount tests for through
            // the file name.
            string name = "";
            switch (code??0)
            {
                case 100001: name = "权利要求书"; break;
                case 100002: name = "说明书"; break;
                case 100003: name = "说明书附图"; break;
                case 100004: name = "说明书摘要"; break;
                case 100005: name = "摘要附图"; break;
                case 100011: name = "意见陈述书（关于费用）"; break;
                case 100012: name = "意见陈述书"; break;
                case 100901: name = "复审请求书"; break;
                case 100902: name = "复审无效宣告程序意见陈述书"; break;
                case 101001: name = "专利权无效宣告请求书"; break;
                case 130002: name = "外观设计简要说明"; break;
                case 150106: name = "PCT/RO/134表的中文译文（关于为微生物保藏的说明）"; break;

                case 150123: name = "按照条约第19条修改的声明或说明"; break;
                case 150127: name = "按照条约第19条修改的权利要求书"; break;
                case 150128: name = "按照条约第34条修改的说明书摘要"; break;
                case 150129: name = "按照条约第34条修改的说明书摘要附图"; break;
                case 150130: name = "按照条约第34条修改的权利要求书"; break;
                case 150131: name = "按照条约第34条修改的说明书"; break;
                case 150132: name = "按照条约第34条修改的说明书附图"; break;

                case 150135: name = "按照条约第28条或41条修改的说明书摘要"; break;
                case 150136: name = "按照条约第28条或41条修改的说明书摘要附图"; break;
                case 150137: name = "按照条约第28条或41条修改的权利要求书"; break;
                case 150138: name = "按照条约第28条或41条修改的说明书"; break;
                case 150139: name = "按照条约第28条或41条修改的说明书附图"; break;
            }

            return name;
        }

       /// <summary>
       /// Both importCase overloads set this to true when XML validation fails, and then they
       /// return "", so this flag is how callers learn of that failure. Nothing in this class sets
       /// it back to false.
       /// </summary>
       public static bool isErrMeg = false;

        /// <summary>
        /// Holds the page count VerifyPages last read. ConfirmPages stores it when the user accepts
        /// the real count.
        /// </summary>
        public static string realpages = "";
        /// <summary>
        /// 获取Office2000,xp,2003上安装路径
        /// </summary>
        /// <param name="Path">路径</param>
        /// <param name="Version">版本</param>    
        public static void GetOfficePath(out string Path, out string Version)
        {
            // Probes HKLM for Office install roots in the order 8.0, 9.0, 10.0, 11.0, 12.0 and
            // stops at the first key that has a Path value. Path receives that value when it is a
            // string, and Version is the name of the last version probed, so a hit at 11.0 gives
            // office2003. Security errors are rethrown as SecurityException and all others as
            // Exception, each with the original as the inner exception.
            string type = "";//OFFICE 版本    
            string path = "";//存在则返回路径    
            string subKey = "Path";
            object objValue = null;
            RegistryValueKind valueKind;
            RegistryKey theKey = null;
            RegistryKey key = null;
            try
            {
                theKey = Registry.LocalMachine;
                //office97 
                if (objValue == null)//Office97
                {
                    key = theKey.OpenSubKey("SOFTWARE\\Microsoft\\Office\\8.0\\Common\\InstallRoot", false);
                    type = "office97";
                    subKey = "Path";
                    if ((key != null) && (IsRegeditExit(subKey, key)))
                        objValue = key.GetValue(subKey);
                }
                //office2000 
                if (objValue == null)//Office2000
                {
                    key = theKey.OpenSubKey("SOFTWARE\\Microsoft\\Office\\9.0\\Common\\InstallRoot", false);
                    type = "office2000";
                    subKey = "Path";
                    if ((key != null) && (IsRegeditExit(subKey, key)))
                        objValue = key.GetValue(subKey);
                }
                //officeXP 
                if (objValue == null)//OfficeXP
                {
                    key = theKey.OpenSubKey("SOFTWARE\\Microsoft\\Office\\10.0\\Common\\InstallRoot", false);
                    type = "officeXP";
                    subKey = "Path";
                    if ((key != null) && (IsRegeditExit(subKey, key)))
                        objValue = key.GetValue(subKey);
                }
                //office2003 
                if (objValue == null)//Office2003
                {
                    key = theKey.OpenSubKey("SOFTWARE\\Microsoft\\Office\\11.0\\Common\\InstallRoot", false);
                    type = "office2003";
                    subKey = "Path";
                    if ((key != null) && (IsRegeditExit(subKey, key)))
                        objValue = key.GetValue(subKey);
                }
                //office2007 
                if (objValue == null)//Office2007
                {
                    key = theKey.OpenSubKey("SOFTWARE\\Microsoft\\Office\\12.0\\Common\\InstallRoot", false);
                    type = "office2007";
                    subKey = "Path";
                    if ((key != null) && (IsRegeditExit(subKey, key)))
                        objValue = key.GetValue(subKey);
                }
                //认证类型     
                valueKind = key.GetValueKind(subKey);//认证类型 
                if (valueKind == RegistryValueKind.String)
                {
                    path = objValue.ToString();
                }
            }
            catch (System.Security.SecurityException se)
            {
                throw new System.Security.SecurityException("您没有读取注册表的权限", se);
            }
            catch (Exception se)
            {
                throw new Exception("读取注册表出错!", se);
            }
            finally
            {
                // Both keys are closed in finally, whether the probes succeed or throw.
                if (theKey != null)
                {
                    theKey.Close();
                    theKey = null;
                }
                if (key != null)
                {
                    key.Close();
                    key = null;
                }
            }
            Path = path;
            Version = type;
        }

        /// <summary>
        /// Looks for a value, not a subkey, called exactly name; the match is case-sensitive.
        /// </summary>
        private static bool IsRegeditExit(string name, RegistryKey aimdir)
        {
            bool _exit = false;
            string[] subkeyNames;
            subkeyNames = aimdir.GetValueNames();
            foreach (string keyName in subkeyNames)
            {
                if (keyName == name)
                {
                    _exit = true;
                    return _exit;
                }

            }
            return _exit;
        }

        /// <summary>
        /// Opens the document in an frmOpenXML for the given form, reads its page count into
        /// realpages, then closes the form. The counts are compared as strings, so 3 and 03 differ.
        /// </summary>
        public static bool VerifyPages(string pages, string wenjianmc,string vfilepath, XmlNode node)
        {
            bool gotit = true;
            Model.ShenQingWJ wjInfo = new ShenQingWJ();
            wjInfo.WENJIANMC = wenjianmc;
            wjInfo.BIAOGEDM = node.SelectSingleNode("BIAOGEDM").InnerText;
            frmOpenXML frmOpenXMLIns = new frmOpenXML();
            frmOpenXMLIns.tsq = wjInfo;
            frmOpenXMLIns.OpenDocument(vfilepath, "");
            realpages = frmOpenXMLIns.GetPages();
            frmOpenXMLIns.Close();
            if (pages == realpages)
            {
                gotit = true;
            }
            else
            {
                gotit = false;
            }
            return gotit;
        }

        /// <summary>
        /// Adds PAGES to htable. Only a file named 说明书 is checked against its real page count;
        /// every other name keeps the recorded PAGES. On a mismatch the user chooses: OK stores
        /// realpages, and Cancel returns error, which importCase turns into a failed import.
        /// </summary>
        public static string ConfirmPages(XmlNode node, Hashtable htable, string destinPath)
        {
            string WENJIANMC = "";
            if (node.SelectSingleNode("WENJIANMC") != null)
            {
                WENJIANMC = node.SelectSingleNode("WENJIANMC").InnerText;
            }
            else
            {
                WENJIANMC = new ShenQingXXS().GetBiaoGemc(node.SelectSingleNode("BIAOGEDM").InnerText);
            }
            string old_page = node.SelectSingleNode("PAGES").InnerText ;
            switch (WENJIANMC)
            {
                case "说明书":
                    // The file is looked for in the unzipped case folder passed in as destinPath.
                    string newPath = GetVpath(node, destinPath);
                    if (VerifyPages(old_page, WENJIANMC,newPath, node))
                    {
                        htable.Add("PAGES", old_page);
                        return "";
                    }
                    else
                    {
                        DialogResult ret = MessageBox.Show("发现您导入的【" + WENJIANMC + "】中的真实页码数与描述文件中的记录不一致，如果继续将按照真实的页码数导入！", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (ret == DialogResult.OK)
                        {
                            htable.Add("PAGES", realpages);
                            return "";
                        }
                        else
                            return "error";
                    }
                default: htable.Add("PAGES", old_page); return "";
            }

        }
        /// <summary>
        /// Looks for destinPath\code\code.xml first, then destinPath\code.xml, and returns an empty
        /// string when neither exists. With code 100002, the file inside the 100002 folder is
        /// chosen over the one beside it.
        /// </summary>
        public static string GetVpath(XmlNode node,string destinPath)
        {
            string vfilepath = "";
            string time = "";
            vfilepath = destinPath + "\\" + node.SelectSingleNode("BIAOGEDM").InnerText + "\\" +
                        node.SelectSingleNode("BIAOGEDM").InnerText;
            time = destinPath + "\\" + node.SelectSingleNode("BIAOGEDM").InnerText;
            if (File.Exists(vfilepath + ".xml"))
            {
                
                return vfilepath + ".xml";
            }
            else if (File.Exists(time + ".xml"))
            {
                return time + ".xml";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the text of data-bus/JUSHOUYY. Any failure, such as a missing file or element,
        /// returns a fixed message instead, and HandleTongZhiShu stores that message as the reason.
        /// </summary>
        public static string GetJuShuYY(string xmlPath)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlPath);
                return xmlDoc.SelectSingleNode("data-bus/JUSHOUYY").InnerText;
            }
            catch(Exception)
            {
                return "获取拒收原因时出错！";
            }
        }
    }

}
