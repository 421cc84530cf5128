/*
 * Runs the pre-signing validation of one archive package (案卷) and returns every problem found as
 * one message text. checkSign is the entry point. It reads the request-form list and fetches the
 * package's file records from the data layer. It then calls the individual checks against list.xml
 * in the temporary folder, the request form's XML under the data folder, and the claims,
 * description and fee-reduction XML files. Most checks append to the shared totalMeg field, some
 * also return text that checkSign adds to its own result before totalMeg, and deleteDir removes
 * unlisted subfolders of the temporary folder as a side effect.
 */
using System;
using System.Data;
using System.Collections;
using System.Xml;
using System.Text;
using System.IO;
namespace BLL
{
    /// <summary>
    /// 此类是PC归档软件中签名和验证及提交服务的真正实现类，与clsSignVal相比，功能更加强大，
    /// 不仅验证基本格式问题，还分析基本业务逻辑问题
    /// </summary>
    public class clsSignVal1
    {
        /// <summary>
        /// Receives the text of every 请求书 node read by getQqsList; entries are only ever added, so
        /// calls on the same instance accumulate.
        /// </summary>
        private ArrayList list = new ArrayList();
        /// <summary>
        /// Data-layer object used to fetch the package's file records, either by package id alone
        /// or with the quoted request-form list as an extra argument.
        /// </summary>
        private DAL.IShenQingWJ sqwj = new DAL.IShenQingWJ();
        /// <summary>
        /// Check methods append a newline plus one message each, and checkSign appends the whole
        /// text to its result at the end. Nothing in this class resets it between calls.
        /// </summary>
        private string totalMeg = ""; //校验信息
        /// <summary>
        /// All file records of the package; checkQqsNo and checkCertName each reload it before
        /// looping.
        /// </summary>
        private System.Collections.Generic.List<Model.ShenQingWJ> sqwjListAll = null;
        /// <summary>
        /// Request-form records set by checkSign. The request-form checks read element 0 as the
        /// form whose XML they open, so they rely on the list not being empty.
        /// </summary>
        private System.Collections.Generic.List<Model.ShenQingWJ> sqwjList = null;
        /// <summary>
        /// Data folder taken from checkSign's DataPath; the stored relative paths of file records
        /// are appended to it to find each form's XML.
        /// </summary>
        private string appPath = "";
        /// <summary>
        /// Shared document that checkFmMc, checkDelegate, checkSqPeople, checkQqsFileNum and
        /// checkFjQqs each reload with the request form. checkSqrLx reads this field, so a caller
        /// must load it first.
        /// </summary>
        private XmlDocument xmlQqs = new XmlDocument();
        /// <summary>
        /// File-name messages from checkPageCount, which appends while walking the folder tree;
        /// checkSign copies this text into its result once.
        /// </summary>
        private string fileNameMeg = "";

        /******************************************************************
        	 * 方法名: getQqsList
        	 * 功能: 读取清单文件，将案卷所属的申请文件保存到list
        	 * 参数: string path	清单路径
        	 ******************************************************************/
        private string getQqsList(string path)
        {
            string qqsStr = "";
            XmlDocument xml = new XmlDocument();
            // A null XmlResolver stops Load from fetching external DTDs or entities that the file
            // refers to; every document in this class is loaded the same way.
            xml.XmlResolver = null;
            xml.Load(path);
            // Only 请求书 elements directly under a root named 发明请求书列表 are read; any other layout
            // yields no nodes and an empty result.
            XmlNodeList xnList = xml.SelectNodes("发明请求书列表/请求书");
            foreach (XmlNode xn in xnList)
            {
                list.Add(xn.InnerText);
                // Builds a comma-separated list of single-quoted texts: nodes A and B give
                // 'A','B'.
                if (qqsStr != "") qqsStr = qqsStr + ",'" + xn.InnerText + "'";
                else qqsStr = "'" + xn.InnerText + "'";
            }
            return qqsStr;
        }

        /******************************************************************
        	 * 方法名: checkSign
        	 * 功能: 真正检查人工签名前的文件正确性
        	 * 参数: 
                 curSQLF	：申请文件和案卷对象
                 path  ：原始文件路径
                 code  ：证书机构号
                 DataPath ： 配置文件夹路径
                 listPath ： 临时文件存储路径
                 curCertName ： 当前的数字证书名称
        	 ******************************************************************/
        public string checkSign(Model.ShenQingListFiles curSQLF, string path, string code, string DataPath,string listPath, string curCertName)
        {
        	// strRet gathers file-name messages and the texts returned by checks; totalMeg gathers
        	// the rest, and the two are joined on return.
        	string strRet = "";
           string strMessage = "";
            // getQqsList and the data-layer query run outside the try, so an unreadable list file
            // throws to the caller instead of becoming a message.
            string qqsStr = getQqsList(path);
            // appPath must be set here, before checkFmMc, checkDelegate, checkSqPeople and
            // checkFjQqs build request-form paths from it.
            appPath = DataPath;
            // The package id and the quoted list go to the data layer; element 0 of the returned
            // list is the request form that the later checks read.
            sqwjList = sqwj.GetSQFileList(curSQLF.AJ.ANJUANBH, qqsStr);//从数据库获取对应清单的index、id编号
            
            try
            {
				//校验案卷目录结构
                clsValDtdandSchema valdtd = new clsValDtdandSchema(System.Windows.Forms.Application.StartupPath+"\\Config\\ValDtdOrSchema.xml",System.Windows.Forms.Application.StartupPath+"\\template\\");
                // Schema errors do not stop the run; they are queued in totalMeg and the following
                // checks still execute.
                strMessage = valdtd.checkXml(curSQLF, System.Windows.Forms.Application.StartupPath);//验证xml文件的schema
                if (strMessage != "")
                    totalMeg = totalMeg + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "的文件存在以下验证错误信息，请更正后再签名发送" + Environment.NewLine + strMessage;
                // deleteDir returns "error" when list.xml names more files than there are
                // subfolders, and a six-character folder prefix when a listed file is missing. It
                // returns an empty string after deleting unlisted subfolders. Running it before
                // checkPageCount keeps removed folders out of the file-name scan.
                strMessage = deleteDir(listPath);
                if (strMessage == "error")
                {
                     totalMeg = totalMeg + Environment.NewLine+"案卷"   + curSQLF.AJ.ANJUANMC + "-----" + "案卷包内容和list文件内容不一致，请更正后再签名发送";
                }
                else if (strMessage != "")
                {
                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "案件" +strMessage + "和list文件格式不一致，请确认是否保存";
                }
                // checkPageCount reports only through fileNameMeg, which the next line copies, so
                // these two lines must stay in this order.
                checkPageCount(curSQLF, listPath);
                // strRet starts from the file-name messages, so they lead the returned text.
                strRet = fileNameMeg;//验证文件名是否包含中文
				
				//校验请求书相关信息
                if (curSQLF.AJ.ANJUANLX != Model.EmAJLX.ZJWJ)
                {
                     // checkFmMcAll compares the titles in forms 100007 and 100008 with list.xml;
                     // checkFjQqs checks the fee-reduction form only when its XML exists under
                     // listPath.
                     checkFmMcAll(curSQLF,listPath,DataPath);//检查请求书、说明书中的发明名称是否一致
                     checkFjQqs( curSQLF, listPath);//检查费用减缓请求书的减缓理由

                    // With no request-form record the form-based checks have nothing to read, so
                    // the method returns the messages gathered so far.
                    if (sqwjList.Count <= 0)
                    {
                        totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "案卷中不包含请求书，请更正后再签名发送";
                        return strRet+ Environment.NewLine + totalMeg;
                    }

                    // From here each check either returns a message, which is added to strRet on
                    // its own line, or appends to totalMeg directly; a non-empty return never
                    // stops the checks that follow.
                    strMessage = checkFmMc(curSQLF, listPath);//检查请求书、说明书中的发明名称是否一致
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;
                    }
                    strMessage = checkDelegate(curSQLF);//检查代理人规则
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;
                    }
                    strMessage = checkSqPeople(curSQLF);//检查微权人不大于申请人个数规则
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;
                    }
                    strMessage = checkPictureOnly(curSQLF, listPath);//检查权要书和说明书规则
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;
                    }
                    // checkQqsNum always returns an empty string, so duplicate forms appear only
                    // through totalMeg.
                    strMessage = checkQqsNum(curSQLF.AJ.ANJUANBH, curSQLF.AJ.ANJUANMC, qqsStr);//检查申请文件重复规则
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;
                    }
                    // code is the certificate's organisation code and curCertName its name, both
                    // as supplied by the caller.
                    strMessage = checkQqsCode(code, DataPath, curSQLF.AJ.ANJUANMC, curCertName);//检查请求书中的代码是否与证书信息一致
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;
                    }
                    // For forms 100901 and 101001 this check is skipped. An exception inside it
                    // comes back as the returned message rather than reaching the catch below.
                    strMessage = checkQqsFileNum(curSQLF, listPath,DataPath);//检查文件数量与清单是否一致
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;   
                    }
                }
                else
                {
                    // Branch for ZJWJ packages: the single-file rule for form 100039, the
                    // application-number comparison and the paper-conversion rules for claims and
                    // description.
                    strMessage = checkZJTranslateSQS100039(curSQLF.AJ);
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;
                    }
                    // qqsStr is passed as the bgdm parameter, so the request forms named in it are
                    // left out of the number comparison.
                    strMessage = checkQqsNo(curSQLF.AJ.ANJUANBH, curSQLF.AJ.ANJUANMC,DataPath, qqsStr, listPath, curSQLF.SQXX.ShenQingLX);//检查图纸和说明书是否含有相同的申请号，专利号，国际申请号
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;
                    }
                    strMessage = checkPictureOnlyZj(curSQLF, listPath);//检查权要书和说明书规则
                    if (strMessage != "")
                    {
                        strRet = strRet + Environment.NewLine + strMessage;
                    }
                }
				//检查签章
                strMessage = checkCertName(curSQLF.AJ.ANJUANBH, curSQLF.AJ.ANJUANMC,DataPath, qqsStr, listPath, curCertName);//检查文件中的签章与签证证书名称是否一致
                
            }
            catch (Exception ee)
            {
                // An exception that escapes a check ends the remaining checks. Its message goes
                // into strRet, and totalMeg as filled so far is still returned.
                Utility.LogHelper.BusinessError("操作失败-----------",ee);
                strRet = strRet + "验证签名失败！" + ee.Message;
            }
            finally
            {
            }
            // Example: one file-name message in strRet and two queued messages give strRet, a
            // newline, then totalMeg, which starts each message with its own newline.
            if (totalMeg != "") return strRet + Environment.NewLine + totalMeg;
            else return strRet;
        }


        /******************************************************************
       	 * 方法名: checkZJTranslateSQS100039
       	 * 功能:检查纸件转电子申请文件中没有多个
       	 ******************************************************************/

        private string checkZJTranslateSQS100039(Model.AnJuan anJuan)
        {
            // An empty result means the rule passed; the loop stops at the first 100039 file, so
            // at most one message is returned.
            string strRet = "";
            if (anJuan.ANJUANLX == Model.EmAJLX.ZJWJ)
            {
                int iCount = anJuan.Files.Count;
                foreach (Model.ShenQingWJ obj in anJuan.Files)
                {
                    if (obj.BIAOGEDM.Equals("100039", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // iCount counts every file in the package. A 100039 form is rejected as
                        // soon as any other file is present, and the check applies only to ZJWJ
                        // packages.
                        if (iCount > 1)
                        {
                            strRet = "纸件转电子申请请求书所在的案卷中只能有一个文件。";
                            return strRet;
                        }
                    }
                }
            }
            return strRet;
        }


        /******************************************************************
        	 * 方法名: checkQqsNum
        	 * 功能: 检查是否有重复文件出现情况
        	 ******************************************************************/
        private string checkQqsNum(Guid ajBH, string ajNo, string dm)
        {
            BLL.Models.ShenQingWJS sqwjs = new BLL.Models.ShenQingWJS();
            // The records are fetched by package id alone through a separate data class, not
            // filtered by the request-form list.
            System.Collections.Generic.List<Model.ShenQingWJ> lstSQWJ = sqwjs.GetSQFileList(ajBH);
            // Each pair is compared once because j starts after i. Three records sharing a form
            // code yield three messages, for pairs (0,1), (0,2) and (1,2), and each message names
            // the later record.
            for (int i = 0; i < lstSQWJ.Count; i++)
            {
                Model.ShenQingWJ sqWj1 = lstSQWJ[i];
                for (int j = i + 1; j < lstSQWJ.Count; j++)
                {
                    Model.ShenQingWJ sqWj2 = lstSQWJ[j];
                    if (sqWj1.BIAOGEDM.Equals(sqWj2.BIAOGEDM))
                    {
                        totalMeg = totalMeg + Environment.NewLine + "案卷" + ajNo + "-----" + "中包含多个" + sqWj2.WENJIANMC + "，请更正后再签名发送！";
                    }
                }
            }
            // Findings go to totalMeg only; the return value is always empty.
            return "";
        }


        /******************************************************************
        	 * 方法名: checkQqsCode
        	 * 功能: 检查签名证书的代码与提交者是否一只 
        	 ******************************************************************/
        private string checkQqsCode(string code, string Path,string ajName,string curCertName)
        {
            string strRet = "";
            // Only the first request-form record is examined. SQLX turns its form code into the
            // XML root name, and its stored path, with doc changed to xml, is appended to Path.
            string Name = SQLX(sqwjList[0].BIAOGEDM);
            string path = sqwjList[0].CUNCHULJ.Replace("doc", "xml").Replace("DOC", "xml");
            strRet = getCodeMeg(Name, Path + path, code, sqwjList[0].BIAOGEDM,curCertName);
            return strRet.Replace("该案卷的", "案卷" + ajName + "-----");
        }

        private string getCodeMeg(string Name, string path, string Code, string Bgdm, string curCertName)
        {
            //验证提交者身份和证书是否匹配
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(path);
            // The agency code decides the rule: if it is filled in, the certificate code must
            // equal it; if it is empty, the code must equal the user code of the applicant acting
            // for the filing. Every mismatch or missing node appends the same message to totalMeg,
            // and the return value is always empty. The agency 代码 element is read without a null
            // test, so a form lacking it throws to checkSign.
            string strCode = xml.SelectSingleNode(Name + "/专利代理机构/代码").InnerText;
            if (strCode == "")
            {
                XmlNode Dlrdm = null;
                XmlNode Usercode = null;
                string Dbr = "";
                string code = "";//注册代码
                // For 100901 and 101001 the user code sits under the requester's applicant
                // element. A match returns at once, while a mismatch appends a message and falls
                // through to the applicant lookup below with Dbr still empty.
                if (Bgdm == "100901" || Bgdm == "101001")
                {
                    if (Bgdm == "100901")
                    {
                        Usercode = xml.SelectSingleNode(Name + "/复审请求人/申请人/第一申请人/用户代码");
                        if (Usercode == null)
                        {
                            totalMeg = totalMeg + Environment.NewLine + "该案卷的用户注册代码和证书代码不一致或注册用户不是代表人，请更正后再签名发送";
                            return "";
                        }
                        code = Usercode.InnerText;
                    }
                    if (Bgdm == "101001")
                    {
                        Usercode = xml.SelectSingleNode(Name + "/无效宣告请求人/申请人/用户代码");
                        if (Usercode == null)
                        {
                            totalMeg = totalMeg + Environment.NewLine + "该案卷的用户注册代码和证书代码不一致或注册用户不是代表人，请更正后再签名发送";
                            return "";
                        }
                        code = Usercode.InnerText;
                    }
                    if (Code != code)
                    {
                        totalMeg = totalMeg + Environment.NewLine + "该案卷的用户注册代码和证书代码不一致或注册用户不是代表人，请更正后再签名发送";
                    }
                    else return "";
                }
                // For 110101, 120101 and 130101 the representative number is the text of 代表人, and
                // for 150101 and 150102 it is the text of 代表人/特别声明为代表人; other codes leave Dbr
                // empty.
                if (Bgdm == "110101" || Bgdm == "120101" || Bgdm == "130101")
                {
                    Dlrdm = xml.SelectSingleNode(Name + "/代表人");
                    if (Dlrdm != null) Dbr = Dlrdm.InnerText;
                }
                if (Bgdm == "150101" || Bgdm == "150102")
                {
                    Dlrdm = xml.SelectSingleNode(Name + "/代表人/特别声明为代表人");
                    if (Dlrdm != null) Dbr = Dlrdm.InnerText;
                }
                // Empty or "1" selects the first applicant. A number n selects the other applicant
                // whose 顺序 attribute is n - 1; for example, Dbr "3" selects 其他申请人[@顺序=2].
                if (Dbr == "" || Dbr=="1")
                {
                    Usercode = xml.SelectSingleNode(Name + "/申请人/第一申请人/用户代码");
                    if (Usercode == null)
                    {
                        totalMeg = totalMeg + Environment.NewLine + "该案卷的用户注册代码和证书代码不一致或注册用户不是代表人，请更正后再签名发送";
                        return "";
                    }
                    code = Usercode.InnerText;
                }
                else
                {
                    // Convert.ToInt32 throws on a non-numeric representative value; the exception
                    // reaches the catch in checkSign.
                    Usercode = xml.SelectSingleNode(Name + "/申请人/其他申请人[@顺序=" + (Convert.ToInt32(Dbr) - 1).ToString() + "]/用户代码");
                    if (Usercode == null)
                    {
                        totalMeg = totalMeg + Environment.NewLine + "该案卷的用户注册代码和证书代码不一致或注册用户不是代表人，请更正后再签名发送";
                        return "";
                    }
                    code = Usercode.InnerText;
                }
                if (Code != code)
                {
                    totalMeg = totalMeg + Environment.NewLine + "该案卷的用户注册代码和证书代码不一致或注册用户不是代表人，请更正后再签名发送";
                }
            }
            else
            {
                // Exact, case-sensitive string comparison with the agency code.
                if (Code !=strCode)
                {
                    totalMeg = totalMeg + Environment.NewLine + "该案卷的用户注册代码和证书代码不一致或注册用户不是代表人，请更正后再签名发送";
                }
            }
            return "";
        }

        /******************************
         * 验证图纸是否含有相同的申请号
         * ***************************/
        private string checkQqsNo(Guid ajBH,string name,string Path, string bgdm, string listPath, Model.EmSQLX sqlx)
        {
            // Used for ZJWJ packages. It rejects a package that mixes DOC and PDF files, then
            // compares the application number in list.xml with the number element of each XML form
            // of the package.
            XmlDocument xml1 = new XmlDocument();
            xml1.XmlResolver = null;
            xml1.Load(listPath + "\\list.xml");
            string fileNo = xml1.SelectSingleNode("data-bus/QINGQIUXX/SHENQINGH").InnerText;
            // For international applications (GJSQ, GJFLSQ), an empty SHENQINGH is replaced by
            // GUOJISQH when that element exists.
            if ( sqlx == Model.EmSQLX.GJSQ|| sqlx == Model.EmSQLX.GJFLSQ)
            {
                if (string.IsNullOrEmpty(fileNo))
                {
                    if (xml1.SelectSingleNode("data-bus/QINGQIUXX/GUOJISQH") != null)
                        fileNo = xml1.SelectSingleNode("data-bus/QINGQIUXX/GUOJISQH").InnerText;
                }
            }
            // Formats are joined with leading commas, e.g. ",.xml,.doc,.pdf". Upper-cased text
            // containing both DOC and PDF triggers the message, which goes to totalMeg while the
            // check continues.
            XmlNodeList xmllist1 = xml1.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX/GESHILX");
            string geshilx = "";
            foreach (XmlNode c1 in xmllist1)
            {
                geshilx = geshilx + "," + c1.InnerText;
            }

			
            if (geshilx.ToUpper().IndexOf("DOC") >= 0 && geshilx.ToUpper().IndexOf("PDF") >= 0)
            {
                totalMeg = totalMeg + Environment.NewLine + "案卷" + name + "-----" + "的申请文件不能同时包括WORD文件和PDF文件，请更正后再签名发送";
            }
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            // This local list shadows the field and holds only the non-empty numbers found in this
            // call.
            ArrayList list = new ArrayList();
            bool bFileNo = true;
            //得到所有申请文件列表
            sqwjListAll = sqwj.GetSQFileList(ajBH);            
            string path = "";
            bool bSqh = false;
            foreach (Model.ShenQingWJ sqWJ in sqwjListAll)
            {
                // Stored paths are mapped to their XML twin; PDF and TXT entries, and XML files
                // that do not exist on disk, are skipped.
                path = Path + sqWJ.CUNCHULJ.Replace("doc", "xml").Replace("DOC", "xml");
                if (path.Substring(path.Length - 3, 3).ToUpper() == "PDF" || path.Substring(path.Length - 3, 3).ToUpper() == "TXT" || !File.Exists(path))
                {
                    continue;
                }
                // IndexOf is a substring test on the quoted list, so a file whose form code occurs
                // anywhere in it is skipped.
                if (bgdm.IndexOf(sqWJ.BIAOGEDM) >= 0)
                {
                    continue;
                }
                // The same XmlDocument is reused; each Load replaces the previous file's content.
                xml.Load(path);
				// The union returns the first of 专利号, 申请号 or 申请号或专利号 in document order, at any
				// depth.
				XmlNode xn = xml.SelectSingleNode("//专利号 | //申请号 | //申请号或专利号");
                if (xn != null)
                {
                    // bSqh notes that some file carries a number element; bFileNo turns false as
                    // soon as one such element is empty.
                    bSqh = true;
                    if (xn.InnerText != "")
                    {
                        list.Add(xn.InnerText);
                    }
                    else bFileNo = false;
                }
            }
            // This message is returned only when no file has a non-empty number and at least one
            // has an empty one. Otherwise each non-empty number is compared with fileNo, and every
            // differing file adds one message; numbers A, B, A against fileNo A give one message.
            if (list.Count == 0 && !bFileNo) return "案卷" + name + "-----" + "文件的申请号为空，请更正后再签名发送";
            else
            {
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].ToString() != fileNo)
                        {
                            totalMeg = totalMeg + Environment.NewLine + "案卷" + name + "-----" + "文件的申请号不一致，请更正后再签名发送";
                        }
                    }
                }
                // A package in which no scanned file has any number element is rejected through
                // the return value.
                if (!bSqh)
                {
                    return "案卷" + name + "-----" + "必须包括带申请号的文件，请更正后再签名发送";
                }
                return "";
            }
        }

        /******************************
         * 检查证书中的姓名和签章是否一致
         * ***************************/
        private string checkCertName(Guid ajBH, string name, string Path1, string bgdm, string listPath,string curCertName)
        {
            // Compares the seal names in each XML form of the package with the certificate name.
            // filePath is set before the format test so that the catch below can name the failing
            // file.
            string filePath = "";
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;

            ArrayList list = new ArrayList();
            //得到所有申请文件列表
            sqwjListAll = sqwj.GetSQFileList(ajBH);
            string path = "";
            foreach (Model.ShenQingWJ sqWJ in sqwjListAll)
            {
                try
                {
                    path = Path1 + sqWJ.CUNCHULJ.Replace("doc", "xml").Replace("DOC", "xml");
                    filePath = path;
                    if (path.Substring(path.Length - 3, 3).ToUpper() == "PDF" || path.Substring(path.Length - 3, 3).ToUpper() == "TXT" || !File.Exists(path))
                    {
                        continue;
                    }
                    xml.Load(path);

                    // Forms 100013, 100018 and 100601 carry an applicant or patentee seal besides
                    // the general one and are handled in the else branch.
                    if (sqWJ.BIAOGEDM != "100013" && sqWJ.BIAOGEDM != "100018" && sqWJ.BIAOGEDM != "100601")
					{
						XmlNode xn1 = null;
                        if (sqWJ.BIAOGEDM == "100037")
                        {
                            // 100037 keeps its seal at a fixed path; every other form uses the
                            // first 签章 or 被委托人签章 found anywhere in the document.
                            xn1 = xml.SelectSingleNode("/电子申请通知书复制请求书/专利权人或专利代理机构签章/签章");
                        }
                        else
                        {
                            xn1 = xml.SelectSingleNode("//签章| //被委托人签章 ");
                        }
						
						// An empty or null certificate name ends the whole scan by returning
						// totalMeg. The test sits after a file is loaded, so a package with no XML
						// forms never reports it.
						if (curCertName == "" || curCertName == null)
						{
							totalMeg = totalMeg + Environment.NewLine + "签名证书中没有中文名称，请更新证书重新发送";
							return totalMeg;
						}
						// A form without a seal element is not checked.
						if (xn1 == null)
						{
							continue;
						}
						if (xn1.InnerText != curCertName)
						{
							totalMeg = totalMeg + Environment.NewLine + "案卷" + name + "-----" + "中的" + sqWJ.WENJIANMC + "签章名称与证书名称不符，请更正后再签名发送";
						}
                    }
                    else
                    {
                        XmlNode xn = null;
                        // 100013 and 100018 read 申请人签章; 100601 reads 全体专利权人签章.
                        if (sqWJ.BIAOGEDM == "100013")
                        {
                            xn = xml.SelectSingleNode("//申请人签章");
                        }
                        else if (sqWJ.BIAOGEDM == "100018")
                        {
                            xn = xml.SelectSingleNode("//申请人签章");
                        }
                        else
                        {
                            xn = xml.SelectSingleNode("//全体专利权人签章");
                        }
                        XmlNode xn1 = xml.SelectSingleNode("//签章| //被委托人签章");
                        if (curCertName == "" || curCertName == null)
                        {
                            totalMeg = totalMeg + Environment.NewLine + "签名证书中没有中文名称，请更新证书重新发送";
                            return totalMeg;
                        }
                        // Both seal nodes must exist, otherwise the file is skipped; the file
                        // passes if either of them equals the certificate name.
                        if (xn1 == null || xn == null)
                        {
                            continue;
                        }
                        if (xn1.InnerText != curCertName && xn.InnerText != curCertName)
                        {
                            totalMeg = totalMeg + Environment.NewLine + "案卷" + name + "-----" + "中的" + sqWJ.WENJIANMC + "签章名称与证书名称不符，请更正后再签名发送";
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // A failure in one file is logged and reported with its path, and the loop
                    // moves on to the next file.
                    Utility.LogHelper.BusinessError("出错文件" + filePath + "\n签名验证签章信息 操作失败-----------",ex);
                    totalMeg = totalMeg + Environment.NewLine + "案卷" + name + "-----" + "中的" + filePath + "处理出错!";
                }
            }
            // Always empty; the findings reach the caller through totalMeg.
            return "";
        }

        /*
        * 检查文件清单中的页数和实际上传文件的页数是否一致
        */ 
        private string checkPageNum(Model.ShenQingListFiles curSQLF, string listPath)
        {
            // Checks the PAGES values in list.xml for the form codes returned by
            // ConstClass.GetCheckPagesBGDMList: an XML entry with one of those codes must not have
            // "0", and a non-XML entry must have "0". Structural problems and exceptions are
            // returned as messages, while page mismatches go to totalMeg.
            try
            {
                string path = listPath + "\\list.xml";
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(path);
                XmlNodeList files = xml.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX");
                // An empty file list is reported at once and nothing else is checked.
                if (files.Count == 0)
                {
                    return Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "文件清单中的文件数为零，请更正后再签名发送";
                }
                System.Collections.Generic.List<string> lstPage = ConstClass.GetCheckPagesBGDMList();

                string bgdm = string.Empty;
                foreach (XmlNode c in files)
                {
                    //对于XML类型，对照清单如果为0，进行提示
                    if (c.SelectSingleNode("GESHILX").InnerText.ToUpper().Trim() == ".XML")
                    {
                        // An entry is compared with every listed code. One whose code is listed
                        // and whose PAGES is "0" adds a message naming the form, whose name is
                        // looked up by its code.
                        foreach (string s in lstPage)
                        {
                            bgdm = s;
                            if (c.SelectSingleNode("BIAOGEDM").InnerText == bgdm && c.SelectSingleNode("PAGES").InnerText == "0")
                            {
                                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的" + new BLL.Models.ShenQingXXS().GetBiaoGemc(c.SelectSingleNode("BIAOGEDM").InnerText) + "在文件清单中的页数与实际的页数不一致并且不能为零，请更正后再签名发送";
                            }
                        }
                    }
                    else
                    {
                        //非xml类型数据，判断文件清单是否为空 非空报错
                        if (c.SelectSingleNode("GESHILX").InnerText.ToUpper() == "")
                        {
                            // A non-XML entry with an empty GESHILX stops the check with this
                            // message; entries after it are not examined.
                            return Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的清单信息不完整，请更正后再签名发送";
                        }
                        else
                        {
                            foreach (string s in lstPage)
                            {
                                bgdm = s;
                                // Imported entries, meaning any non-empty format other than .XML,
                                // with a listed code must show PAGES "0".
                                if (c.SelectSingleNode("BIAOGEDM").InnerText == bgdm && c.SelectSingleNode("PAGES").InnerText != "0")
                                {
                                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的" + new BLL.Models.ShenQingXXS().GetBiaoGemc(c.SelectSingleNode("BIAOGEDM").InnerText) + "是导入类文件，在文件清单中的页数必须为零，请更正后再签名发送";
                                }
                            }
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                // Any exception, such as an entry lacking GESHILX, BIAOGEDM or PAGES, becomes a
                // message carrying the exception text.
                return Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + ex.Message + "，请更正后再签名发送";
            }
        }

        /******************************************************************
        	 * 方法名: checkQqsFileNum
        	 * 功能:检查文件清单中的页数、项数和具体的页数、项数是否一致，文件是否存在
        	 ******************************************************************/
        private string checkQqsFileNum(Model.ShenQingListFiles curSQLF, string listPath, string QqsPath)
        {
            // Compares the file list inside the request form (申请文件清单 and 附加文件清单) with list.xml:
            // total counts, page or item counts per form code, and the DOC/PDF mix. The form's XML
            // is loaded into the shared xmlQqs.
            string path = QqsPath + sqwjList[0].CUNCHULJ.Replace("doc", "xml").Replace("DOC", "xml");
            string Code = sqwjList[0].BIAOGEDM;
            try
            {
                xmlQqs.XmlResolver = null;
                if (Code != "100901" && Code != "101001")
                {
                    xmlQqs.Load(path);
                    XmlDocument xml = new XmlDocument();
                    XmlNodeList list = null;
                    xml.XmlResolver = null;
                    xml.Load(listPath + "\\list.xml");
                    XmlNodeList xmllist1 = xml.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX/GESHILX");
                    string geshilx = "";
                    foreach (XmlNode c1 in xmllist1)
                    {
                        geshilx = geshilx + "," + c1.InnerText;
                    }

                    // Same DOC and PDF mix rule as in checkQqsNo; each branch of checkSign runs
                    // only one of the two, so a package gets this message at most once.
                    if (geshilx.ToUpper().IndexOf("DOC") >= 0 && geshilx.ToUpper().IndexOf("PDF") >= 0)
                    {
                        totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "的申请文件不能同时包括WORD文件和PDF文件，请更正后再签名发送";
                    }


                    string pagesPic = "";
                    string bgdm = "";
                    XmlNodeList files = xmlQqs.SelectNodes(SQLX(Code) + "/申请文件清单/申请文件信息/申请文件");
                    XmlNodeList Fjfiles = xmlQqs.SelectNodes(SQLX(Code) + "/附加文件清单/附加文件");
                    // An empty list in the request form is queued in totalMeg and the checks
                    // continue.
                    if (files.Count == 0 && Fjfiles.Count == 0)
                    {
                        totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的文件清单不能为空，请更正后再签名发送";
                    }
                    int fileNum = xml.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX").Count;
                    // Example: list.xml with 5 BAONEIWJXX entries against 3 申请文件 and 1 附加文件
                    // compares 5 with 4 and adds one message.
                    if (fileNum != files.Count + Fjfiles.Count)
                    {
                        totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的文件清单加载个数和实际文件个数不一致，请更正后再签名发送";
                    }
                    foreach (XmlNode c in files)//检验文件页数
                    {
                        // The union 页数|项数 returns whichever of the two comes first in the entry.
                        // An entry with neither, or with an empty value, ends the method with the
                        // return message below.
                        if (c.SelectSingleNode("页数|项数") != null && c.SelectSingleNode("页数|项数").InnerText != "")
                        {
                            // The value is read from 页数 or 项数, as in the test above.
                            pagesPic = c.SelectSingleNode("页数|项数").InnerText;
                            bgdm = c.SelectSingleNode("表格代码").InnerText;
                            // Every list.xml entry is scanned for this entry's form code; a
                            // matching entry ends the scan with break when its counts agree.
                            list = xml.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX");
                            foreach (XmlNode node in list)
                            {
                                if (node.SelectSingleNode("BIAOGEDM") != null)
                                {
                                    if (node.SelectSingleNode("BIAOGEDM").InnerText != "" && node.SelectSingleNode("BIAOGEDM").InnerText == bgdm)
                                    {
                                        // For 100001 the expected value is replaced by 项数 under
                                        // the entry's grandparent (申请文件清单). A DOC or PDF 100001
                                        // needs a non-zero 项数, and an XML 100001 passes when
                                        // COUNTS equals it and it is not "0".
                                        if (bgdm == "100001")
                                        {
                                            pagesPic = c.ParentNode.ParentNode.SelectSingleNode("项数").InnerText;
                                            if ((node.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".DOC" || node.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".PDF") && (pagesPic == "0" || pagesPic == ""))
                                            {
                                                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中导入的" + c.SelectSingleNode("文件名称").InnerText + "在文件清单中的项数不能为零，请更正后再签名发送";
                                            }
                                            if (node.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".XML")
                                            {
                                                //元素必须存在并且不能为空
                                                if (node.SelectSingleNode("COUNTS") != null && node.SelectSingleNode("COUNTS").InnerText != "" && node.SelectSingleNode("COUNTS").InnerText == pagesPic && pagesPic != "0")
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的" + c.SelectSingleNode("文件名称").InnerText + "在文件清单中的项数与实际的项数不一致并且不能为零，请更正后再签名发送";
                                                }
                                            }
                                        }
                                        // DOC, PDF and TXT entries have no page count in list.xml,
                                        // so the scan moves on to the next entry.
                                        if (node.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".DOC" || node.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".PDF" || node.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".TXT")
                                        {
                                            continue;
                                        }
                                        else if (node.SelectSingleNode("PAGES") != null && node.SelectSingleNode("PAGES").InnerText != "" && node.SelectSingleNode("PAGES").InnerText != "0" && node.SelectSingleNode("PAGES").InnerText == pagesPic)
                                        {
                                            // For 100001 a matching PAGES does not end the scan,
                                            // because its pass depends on the COUNTS test above.
                                            if (bgdm != "100001")
                                            {
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的" + c.SelectSingleNode("文件名称").InnerText + "在文件清单中的页数与实际的页数不一致并且不能为零，请更正后再签名发送";
                                        }
                                        if (node.SelectSingleNode("PAGES").InnerText == "0" && pagesPic == "0")
                                        {
                                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的" + c.SelectSingleNode("文件名称").InnerText + "在文件清单中的页数与实际的页数不一致并且不能为零，请更正后再签名发送";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            return "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的文件清单不能为空，请更正后再签名发送";
                        }
                    }
                    // Attachments use the same matching but try PAGES first and then COUNTS; an
                    // equal non-zero PAGES or an equal COUNTS ends the scan.
                    foreach (XmlNode fj in Fjfiles)//检验附件
                    {
                        if (fj.SelectSingleNode("页数|项数") != null && fj.SelectSingleNode("页数|项数").InnerText != "")
                        {
                            pagesPic = fj.SelectSingleNode("页数|项数").InnerText;
                            bgdm = fj.SelectSingleNode("表格代码").InnerText;
                            list = xml.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX");
                            foreach (XmlNode node in list)
                            {
                                if (node.SelectSingleNode("BIAOGEDM") != null)
                                {
                                    if (node.SelectSingleNode("BIAOGEDM").InnerText != "" && node.SelectSingleNode("BIAOGEDM").InnerText == bgdm)
                                    {
                                        if (node.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".DOC" || node.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".PDF" || node.SelectSingleNode("GESHILX").InnerText.ToUpper() == ".TXT")
                                        {
                                            continue;
                                        }
                                        else if (node.SelectSingleNode("PAGES") != null && node.SelectSingleNode("PAGES").InnerText != "" && node.SelectSingleNode("PAGES").InnerText != "0" && node.SelectSingleNode("PAGES").InnerText == pagesPic)
                                        {
                                            break;
                                        }
                                        else if (node.SelectSingleNode("PAGES").InnerText == "0" && pagesPic == "0")
                                        {
                                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的" + fj.SelectSingleNode("文件名称").InnerText + "在附加清单中的页数与实际的页数不一致并且不能为零，请更正后再签名发送";
                                        }
                                        else if (node.SelectSingleNode("COUNTS") != null && node.SelectSingleNode("COUNTS").InnerText != "" && node.SelectSingleNode("COUNTS").InnerText == pagesPic)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的" + fj.SelectSingleNode("文件名称").InnerText + "在附加清单中的页数与实际的页数不一致并且不能为零，请更正后再签名发送";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An attachment with no page or item count is accepted when it is the
                            // only attachment; with two or more, the method returns this message.
                            if (Fjfiles.Count > 1) return "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中的附加文件清单不能为空，请更正后再签名发送";
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                // Exceptions are logged and their text returned, and checkSign adds that text to
                // its result like any other message.
                Utility.LogHelper.NormError("操作失败-----------",ex);
                return ex.Message;
            }
            finally
            {
            }
        }


        /******************************************************************
        	 * 方法名: SQLX
        	 * 功能: 根据申请书的标格代名获取申请类型，以便得到对应的XML文件信息
        	 ******************************************************************/
        public string SQLX(string Code)
        {
            // Maps a request-form code to the root element name of its XML; 150101 and 150102
            // share one root. Any other code yields an empty string, so XPaths built from it start
            // at the document root and normally find nothing.
            string sqlxStr = "";
            switch (Code)
            {
                case "110101": sqlxStr = "发明专利请求书"; break;
                case "120101": sqlxStr = "实用新型专利请求书"; break;
                case "130101": sqlxStr = "外观设计专利请求书"; break;
                case "150101": sqlxStr = "国际申请进入中国国家阶段声明"; break;
                case "150102": sqlxStr = "国际申请进入中国国家阶段声明"; break;
                case "100901": sqlxStr = "复审请求书"; break;
                case "101001": sqlxStr = "专利权无效宣告请求书"; break;
            }
            return sqlxStr;
        }


        /******************************************************************
        	 * 方法名: checkFmMc
        	 * 功能: 检查请求书和说明书的发明名称是否一致，检查图纸文件是否存在申请号
        	 ******************************************************************/
        private string checkFmMc(Model.ShenQingListFiles curSQLF, string path)
        {
            // Reads the request form named by sqwjList[0] and checks that every named applicant
            // has a type. It then compares the form's title with FAMINGMC in list.xml and with the
            // title in the description 100002.xml. For 150101 and 150102 it also counts the
            // required forms in list.xml.
            string Qqspath = appPath + sqwjList[0].CUNCHULJ.Replace("doc", "xml").Replace("DOC", "xml");
            string Code = sqwjList[0].BIAOGEDM;
            string Sms = path + "\\100002\\100002.xml";
            xmlQqs.XmlResolver = null;
            xmlQqs.Load(Qqspath);
            XmlNode xn = null;
            string SqrLx = "";
            // A non-empty result is the name of the first applicant that has no type.
            string code1 = checkSqrLx(xmlQqs, Code, out SqrLx);
            if (code1 != "")
            {
                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----申请人" + code1 + "的申请类型不能为空，请更正后再签名发送";
            }
            // The title element depends on the form: 实用新型名称 for 150102, 专利申请/发明创造名称 for 100901 and
            // 101001, and 发明名称 otherwise.
            if (Code != "100901" && Code != "101001" && Code != "150102")
            {
                xn = xmlQqs.SelectSingleNode(SQLX(Code) + "/发明名称");
            }
            else
            {
                if (Code == "150102")
                {
                    xn = xmlQqs.SelectSingleNode(SQLX(Code) + "/实用新型名称");
                }
                else
                {
                    xn = xmlQqs.SelectSingleNode(SQLX(Code) + "/专利申请/发明创造名称");
                }
            }
            XmlDocument xmlList = new XmlDocument();
            xmlList.XmlResolver = null;
            xmlList.Load(path + "\\list.xml");
            XmlNode xnList = xmlList.SelectSingleNode("data-bus/QINGQIUXX/FAMINGMC");
            // Without FAMINGMC in list.xml the method returns at once, which also skips the
            // required-form count and the description title.
            if (xnList == null) return "";
            // Both titles are trimmed before comparing; the comparison is exact and
            // case-sensitive.
            if (xn.InnerText.Trim() != xnList.InnerText.Trim())
            {
                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "请求书的发明名称和数据库中请求书发明名称不一致，请更正后再签名发送";
            }

            //国际申请进入国家阶段的案卷必须包括权利要求书和说明书
            XmlNodeList ListList = xmlList.GetElementsByTagName("BIAOGEDM");
            int iNum = 0;
            if (Code == "150102")
            {
                foreach (XmlNode xn1 in ListList)
                {
                    // Counts BIAOGEDM entries whose text occurs in the code string; a package
                    // listing 150102, 100001 and 100002 once each gives 3 and passes.
                    if ("150102 100001 100002".IndexOf(xn1.InnerText) >= 0)
                        iNum++;
                }
                if (!(iNum == 3))
                {
                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "必须包括权利要求书，说明书，请更正后再签名发送";
                }
            }
            else if (Code == "150101")
            {
                foreach (XmlNode xn1 in ListList)
                {
                    if ("150101 100001 100002".IndexOf(xn1.InnerText) >= 0)
                        iNum++;
                }
                if (!(iNum == 3))
                {
                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "必须包括权利要求书，说明书，请更正后再签名发送";
                }
            }

            // The description title is checked only when 100002.xml exists in its folder under the
            // list path.
            if (File.Exists(Sms))
            {
                XmlDocument xmlSM = new XmlDocument();
                xmlSM.XmlResolver = null;
                xmlSM.Load(Sms);
                string strSMMC = "";
                XmlNode xnSM = xmlSM.SelectSingleNode("cn-application-body/description/invention-title");
                if (xnSM == null) return "";
                // When the request title contains <sup> or sub, the description title is taken as
                // inner XML with <b> and </b> removed, so any other markup stays in the text being
                // compared. Otherwise plain text is used.
                if (xn.InnerText.Trim().Contains("<sup>") || xn.InnerText.Trim().Contains("sub"))
                {
                    strSMMC = xnSM.InnerXml.Trim().Replace("</b>", "").Replace("<b>", "");
                }
                else
                    strSMMC = xnSM.InnerText.Trim();
                if (xn.InnerText.Trim() != strSMMC)
                {
                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "请求书和说明书的发明名称不一致，请更正后再签名发送";
                }
                return "";
            }
            return "";
        }

        /******************************************************************
        	 * 方法名: checkDelegate
        	 * 功能: 填写了代理公司必须填一个代理人
        	 ******************************************************************/
        private string checkDelegate(Model.ShenQingListFiles curSQLF)
        {
            // If the request form names an agency, at least one 代理人 must have a non-empty 姓名.
            // lxrnum counts agents without a name, and the rule fails when it equals the total,
            // which includes the case of no 代理人 elements (0 = 0).
            string Qqspath = appPath + sqwjList[0].CUNCHULJ.Replace("doc", "xml").Replace("DOC", "xml");
            string Code = sqwjList[0].BIAOGEDM;
            xmlQqs.XmlResolver = null;
            xmlQqs.Load(Qqspath);
            XmlNode xn = xmlQqs.SelectSingleNode(SQLX(Code) + "/专利代理机构/名称");
            if (xn != null && xn.InnerText != "")
            {
                int lxrnum = 0;
                XmlNodeList xnlist = xmlQqs.SelectNodes(SQLX(Code) + "/专利代理机构/代理人");
                foreach (XmlNode xnl in xnlist)
                {
                    if (xnl.SelectSingleNode("姓名") == null || xnl.SelectSingleNode("姓名").InnerText == "")
                    {
                        lxrnum++;
                    }
                }
                if (xnlist.Count == lxrnum) return "案卷" + curSQLF.AJ.ANJUANMC + "-----填写了代理公司必须填一个代理人，请更正后再签名发送";
            }
            return "";
        }

        /******************************************************************
        	 * 方法名: checkSqPeople
        	 * 功能: 指定代表人必须填一个申请人，且顺序号小于申请顺序人总和
        	 ******************************************************************/
        private string checkSqPeople(Model.ShenQingListFiles curSQLF)
        {
            // The representative number must not exceed the number of applicants, counted as the
            // first applicant plus each 其他申请人 with a non-empty name. Example: two named other
            // applicants give a limit of 3, so 代表人 "4" fails.
            string Qqspath = appPath + sqwjList[0].CUNCHULJ.Replace("doc", "xml").Replace("DOC", "xml");
            string Code = sqwjList[0].BIAOGEDM;
            xmlQqs.XmlResolver = null;
            xmlQqs.Load(Qqspath);
            XmlNode xn = null;
            XmlNodeList xnList = null;
            // Only 110101, 120101, 130101, 150101 and 150102 carry a representative; for other
            // codes xn stays null and the rule passes.
            if (Code == "110101" || Code == "120101" || Code == "130101")
            {
                xn = xmlQqs.SelectSingleNode(SQLX(Code) + "/代表人");
            }
            else if (Code == "150101" || Code == "150102")
            {
                xn = xmlQqs.SelectSingleNode(SQLX(Code) + "/代表人/特别声明为代表人");
            }
            xnList = xmlQqs.SelectNodes(SQLX(Code) + "/申请人/其他申请人");
            int num = 0;
            foreach (XmlNode xnL in xnList)
            {
                // An 其他申请人 without a 姓名或名称 child throws here, and the exception reaches the catch
                // in checkSign.
                if (xnL.SelectSingleNode("姓名或名称").InnerText != "") num++;
            }
            // Convert.ToInt32 throws on a non-numeric representative value, with the same effect.
            if (xn != null && xn.InnerText != "" && Convert.ToInt32(xn.InnerText) > num + 1)
            {
                return "案卷" + curSQLF.AJ.ANJUANMC + "-----署名代表人大于申请人个数，请更正后再签名发送";
            }
            return "";
        }

        /******************************************************************
        	 * 方法名: checkPictureOnly
        	 * 功能: 权要书和说明书规则还有代理人规则
        	 ******************************************************************/
        private string checkPictureOnly(Model.ShenQingListFiles curSQLF, string path)
        {
            // Validates the claims 100001.xml and the description 100002.xml in their folders
            // under the list path. It returns empty when neither exists and queues every finding
            // in totalMeg.
            string Qyspath = path + "\\100001\\100001.xml";
            string Smspath = path + "\\100002\\100002.xml";
            if (!File.Exists(Qyspath) && !File.Exists(Smspath))
            {
                return "";
            }
            // Claims are checked only for applications that are not international (GJSQ or
            // GJFLSQ).
            if (File.Exists(Qyspath) && (curSQLF.SQXX.ShenQingLX != Model.EmSQLX.GJSQ && curSQLF.SQXX.ShenQingLX != Model.EmSQLX.GJFLSQ))
            {
                XmlDocument xmlQys = new XmlDocument();
                xmlQys.XmlResolver = null;
                xmlQys.Load(Qyspath);
                XmlNode xnQys = xmlQys.SelectSingleNode("cn-application-body/cn-claims");
                // Empty claims text is reported as claims that contain only images or nothing.
                if (xnQys.InnerText == "")
                {
                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "权利要求书只有图片或者没有内容，请更正后再签名发送";
                }
                else
                {
                    string strNR = "";
                    XmlNodeList listNR = xmlQys.SelectNodes("cn-application-body/cn-claims/claim");
                    for (int i = 0; i < listNR.Count; i++)
                    {
                        XmlNode xnNR = listNR[i];
                        // Claim numbers must run 1, 2, 3 in document order; claims numbered 1, 2,
                        // 4 give one message naming paragraph 3.
                        if (xnNR.Attributes["num"].Value != (i + 1).ToString())
                        {
                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "权利要求书不符合规则，权项号要保持连续并且从第一个开始，该权利要求书不包括第" +(i + 1)+"段，请更正后再签名发送";
                        }
                        strNR = xnNR.InnerText.Trim();
                        if (strNR == "")
                        {
                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "权利要求书不符合规则，第" + (i + 1) + "段内容不能为空，请更正后再签名发送";
                        }
                        // Each claim's trimmed text must end with the full-width full stop 。.
                        if(strNR != "" && !strNR.Substring(strNR.Length - 1, 1).Equals("。"))
                        {
                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "权利要求书不符合规则，第" + (i + 1) + "段要以句号结尾，请更正后再签名发送";
                        }
                    }
                }
            }
            if (File.Exists(Smspath))
            {
                XmlDocument xmlSMSs = new XmlDocument();
                xmlSMSs.XmlResolver = null;
                xmlSMSs.Load(Smspath);
                XmlNode xnSMSs = xmlSMSs.SelectSingleNode("cn-application-body/description/invention-title");
                // A missing or empty invention title is reported as a description with only images
                // or no content, and no paragraph checks run.
                if (xnSMSs == null || xnSMSs.InnerText == "")
                {
                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书只有图片或者没有内容，请更正后再签名发送";
                }
                else
                {
                    string strNR = "";
                    int num = 1;
                    // GetElementsByTagName returns every p element at any depth, in document
                    // order.
                    XmlNodeList listNR = xmlSMSs.GetElementsByTagName("p");
                    if (!(listNR.Count > 0))
                    {
                        totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书不符合规则，没有具体内容，请更正后再签名发送";
                    }
                    for (int i = 0; i < listNR.Count; i++)
                    {
                        XmlNode xnNR = listNR[i];
                        // Only p elements with a num attribute are checked; "XXXX" is skipped
                        // without advancing the expected number.
                        if (xnNR.Attributes["num"] != null)
                        {
                            if (xnNR.Attributes["num"].Value == "XXXX")
                            {
                                continue;
                            }
                            try
                            {
                                // num is the expected paragraph number. "0001" parses to 1, so the
                                // first numbered paragraph must be 0001, then 0002 and so on. A
                                // non-numeric value is reported as a missing paragraph number.
                                if (Convert.ToInt32(xnNR.Attributes["num"].Value) != num)
                                {
                                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书不符合规则，段号要保持连续并且从0001开始，该说明书不包括第" + num + "段，请更正后再签名发送";
                                }
                            }
                            catch
                            {
                                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书不符合规则，说明书没有段号，请更正后再签名发送";
                            }
                            strNR = xnNR.InnerText;
                            // An empty paragraph is allowed only if its inner XML contains an <img
                            // tag. A paragraph whose inner XML has <img after its first character
                            // advances the count and skips the full-stop test.
                            if (strNR == "" && xnNR.InnerXml.IndexOf("<img") < 0)
                            {
                                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书不符合规则，第" + num + "段内容不能为空，请更正后再签名发送";
                            }
                            else if (xnNR.InnerXml.IndexOf("<img") > 0)
                            {
                                num++;
                                continue;
                            }
                            // A numbered paragraph not ending with 。 may continue in unnumbered p
                            // elements: the scan finds the next numbered one and tests the text
                            // just before it. Example: p 0001 without 。, then an unnumbered p
                            // ending with 。, then p 0002 passes.
                            if (strNR != "" && !strNR.Substring(strNR.Length - 1, 1).Equals("。"))
                            {
                                for (int j = i + 1; j < listNR.Count; j++)
                                {
                                    XmlNode xnNR2 = listNR[j];
                                    if (xnNR2.Attributes["num"] != null && xnNR2.Attributes["num"].Value != "XXXX")
                                    {
                                        strNR = listNR[j - 1].InnerText.Trim();
                                        if (strNR != "" && !strNR.Substring(strNR.Length - 1, 1).Equals("。"))
                                        {
                                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书不符合规则，第" + num + "段要以句号结尾，请更正后再签名发送";
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            // The expected number advances once per numbered paragraph other than
                            // XXXX.
                            num++;
                        }
                    }
                }
            }
            return "";
        }

        /******************************************************************
       * 方法名: checkPictureOnlyZj
       * 功能: 纸件件转电权要书和说明书规则还有
       ******************************************************************/
        private string checkPictureOnlyZj(Model.ShenQingListFiles curSQLF, string path)
        {
            // Paper-to-electronic variant of checkPictureOnly with looser rules. Claims need
            // numeric claim numbers and non-empty claim-text for every application type, and the
            // description is checked only for paragraph numbers and empty paragraphs.
            string Qyspath = path + "\\100001\\100001.xml";
            string Smspath = path + "\\100002\\100002.xml";
            if (!File.Exists(Qyspath) && !File.Exists(Smspath))
            {
                return "";
            }
            if (File.Exists(Qyspath))
            {
                XmlDocument xmlQys = new XmlDocument();
                xmlQys.XmlResolver = null;
                xmlQys.Load(Qyspath);
                XmlNode xnQys = xmlQys.SelectSingleNode("cn-application-body/cn-claims");
                if (xnQys.InnerText == "")
                {
                    totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "权利要求书只有图片或者没有内容，请更正后再签名发送";
                }
                else
                {
                    string strNR = "";
                    XmlNodeList listNR = xmlQys.SelectNodes("cn-application-body/cn-claims/claim");
                    for (int i = 0; i < listNR.Count; i++)
                    {
                        XmlNode xnNR = listNR[i];
                        try
                        {
                            // The first claim without a numeric num attribute, including one with
                            // no num at all, ends the method with this message; findings already
                            // queued stay in totalMeg.
                            Convert.ToInt32(xnNR.Attributes["num"].Value);
                        }
                        catch
                        {
                            return "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "权利要求书不符合规则，没有权项号，请更正后再签名发送";
                        }
                        // The claim-text child is read without a null test, so a claim lacking it
                        // throws to checkSign.
                        strNR = xnNR.SelectSingleNode("claim-text").InnerText.Trim();
                        if (strNR == "")
                        {
                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "权利要求书不符合规则，每项内容不能为空，请更正后再签名发送";
                        }
                    }
                }
            }
            if (File.Exists(Smspath))
            {

                XmlDocument xmlSMSs = new XmlDocument();
                xmlSMSs.XmlResolver = null;
                xmlSMSs.Load(Smspath);
                XmlNode xnSMSs = xmlSMSs.SelectSingleNode("cn-application-body/description/invention-title");
                // With a title present, only the element right after the title is examined, and
                // only when it is a p; its num must be numeric.
                if (xnSMSs != null && xnSMSs.InnerText != "")
                {
                    XmlNode xn = xnSMSs.NextSibling;//发明名称下个标签
                    if (xn.Name != "heading" && xn.Name == "p")
                    {
                        try
                        {
                            Convert.ToInt32(xn.Attributes["num"].Value);
                        }
                        catch
                        {
                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书不符合规则，说明书没有段号，请更正后再签名发送";
                        }
                    }
                }
                else
                {
                    // Without a title, every p whose num is not XXXX must have a numeric num and
                    // non-empty text.
                    string strNR = "";
                    int num = 1;
                    XmlNodeList listNR = xmlSMSs.GetElementsByTagName("p");
                    if (!(listNR.Count > 0))
                    {
                        totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书不符合规则，没有具体内容，请更正后再签名发送";
                    }
                    foreach (XmlNode xnNR in listNR)
                    {
                        if (xnNR.Attributes["num"] != null && xnNR.Attributes["num"].Value != "XXXX")
                        {
                            try
                            {
                                Convert.ToInt32(xnNR.Attributes["num"].Value);
                            }
                            catch
                            {
                                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书不符合规则，说明书没有段号，请更正后再签名发送";
                            }
                            strNR = xnNR.InnerText;
                            if (strNR == "")
                            {
                                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "说明书不符合规则，每项内容不能为空，请更正后再签名发送";
                            }
                            num++;
                        }
                    }
                }
            }
            return "";
        }
        /******************************************************************
        	 * 方法名: checkPageCount
        	 * 功能: 检查上传文件是否含有中文文件名
        	 ******************************************************************/
        private void checkPageCount(Model.ShenQingListFiles curSQLF,string path)
        {
            // Walks the folder tree below path and flags file names containing characters that
            // take more than one byte in Encoding.Default.
            DirectoryInfo fatherDireInfo;
            FileInfo[] Finfo;
            //遍历所有案卷目录，逐个验证文件正确性
            DirectoryInfo cd1 = new DirectoryInfo(path);

            // The files of this folder are captured first, but the subfolders are recursed before
            // those files are examined, so messages from deeper folders come first.
            Finfo = cd1.GetFiles();
            fatherDireInfo = cd1;

            DirectoryInfo[] lstDirecotry = fatherDireInfo.GetDirectories();
            foreach (DirectoryInfo direInfo in lstDirecotry)
            {
                checkPageCount(curSQLF,path + "\\" + direInfo.Name);
            }

            //对于该案卷的每个文件，验证文件名是否含有中文
            foreach (FileInfo finfo in Finfo)
            {
                byte[] nameBytes = Encoding.Default.GetBytes(finfo.Name);
                // A name that encodes to more bytes than it has characters contains at least one
                // multi-byte character; "a.xml" gives 5 bytes for 5 characters and passes. Which
                // characters take more than one byte depends on Encoding.Default on the running
                // platform.
                if(nameBytes.Length > finfo.Name.Length)
                 {
                     fileNameMeg= fileNameMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----" + "中文件名为 \""+finfo.Name+"\" 的文件含有中文，请更正后再签名发送";
                 }
             }
        }
        /******************************************************************
       * 方法名: deleteDir
       * 功能: 删除案卷中list.xml中未记录的附件文件夹目录
       ******************************************************************/
        private string deleteDir(string path)
        {
            // Reconciles the temporary folder with list.xml. It checks that each XIANGDUILJ path
            // exists, then deletes every subfolder whose name's last six characters match no
            // listed path prefix. Deletion is recursive and permanent, and happens only when every
            // listed file exists.
            XmlDocument xmllist=new XmlDocument();
            xmllist.XmlResolver = null;
            xmllist.Load(path+"\\list.xml");
            XmlNodeList xnList=xmllist.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX/XIANGDUILJ");
            string strGS = "";
            // More listed files than subfolders returns "error" before any check or deletion.
            if(xnList.Count>Directory.GetDirectories(path).Length)
                return "error";
            foreach (XmlNode xn in xnList)
            {
                if (!File.Exists(path + "\\" +xn.InnerText))
                {
                    // The first listed file missing on disk returns the first six characters of
                    // its path; a path shorter than six characters makes Substring throw.
                    return xn.InnerText.Substring(0, 6);
                }
                // Prefixes are collected newest first: 100001\100001.xml and then
                // 110101\110101.xml give "110101,100001,", so a folder ending in 100003 is
                // deleted.
                strGS = xn.InnerText.Substring(0, 6) + "," + strGS;
            }
            foreach (string strFolder in Directory.GetDirectories(path))
            {
                // IndexOf is a substring test on the comma list, so a folder is kept whenever its
                // last six characters occur anywhere in it.
                if (strGS.IndexOf(strFolder.Substring(strFolder.Length - 6)) < 0)
                    Directory.Delete(strFolder, true);
            }
            return "";
        }
        /// <summary>
        /// 检查申请人是否有未标注的第一和其他申请人，并检查申请类型
        /// </summary>
        private string checkSqrLx(XmlDocument xdXml, string Code,out string SqrLx)
        {
            // Returns the name of the first applicant, first or other, that has a name but no
            // type, or an empty string. It reads the xmlQqs field, so callers must load the
            // request form into it first. For 101001 it returns empty without checking.
            SqrLx = "";
            XmlNode xn = null;
            XmlNode xn1 = null;
            if (Code != "100901" && Code != "101001")
            {
                xn = xmlQqs.SelectSingleNode(SQLX(Code) + "/申请人");
            }
            else if (Code == "100901")
            {
                xn = xmlQqs.SelectSingleNode(SQLX(Code) + "/复审请求人/申请人");
            }
            else
            {
                return "";
            }
            XmlNode xn1Name = null;
            XmlNode xn1Type = null;
            XmlNode xn2Name = null;
            XmlNode xn2Type = null;
            if (xn != null)
            {
                xn1Name = xn.SelectSingleNode("第一申请人/姓名或名称");
                xn1Type = xn.SelectSingleNode("第一申请人/申请人类型");
                if (xn1Name != null && xn1Name.InnerText != "")
                {
                    // When the first applicant is named and typed, SqrLx receives that type, which
                    // checkFjQqs compares with "5".
                    if (xn1Type == null || xn1Type.InnerText == "") return xn1Name.InnerText;
                    SqrLx = xn1Type.InnerText;
                }
                XmlNodeList xnList = xn.SelectNodes("其他申请人");
                foreach (XmlNode xn2 in xnList)
                {
                    xn2Name = xn2.SelectSingleNode("姓名或名称");
                    xn2Type = xn2.SelectSingleNode("申请人类型");
                    if (xn2Name != null && xn2Name.InnerText != "")
                    {
                        if (xn2Type == null || xn2Type.InnerText == "") return xn2Name.InnerText;
                        SqrLx = xn1Type.InnerText;
                    }
                }
            }
            return "";
        }

        /*
         * 对案卷中附加文件的发明名称进行验证
         * */ 
        private void checkFmMcAll(Model.ShenQingListFiles curSQLF, string Listpath,string AppPath)
        {
            // Compares FAMINGMC in list.xml with the title in each form 100007 or 100008 of the
            // package, queuing one message per differing form.
            XmlDocument xml1 = new XmlDocument();
            xml1.XmlResolver = null;
            xml1.Load(Listpath + "\\list.xml");
            // Without FAMINGMC in list.xml there is no title to compare, as in checkFmMc.
            XmlNode CodeNode = xml1.SelectSingleNode("data-bus/QINGQIUXX/FAMINGMC");    
            if (CodeNode == null) return;
            string nameFromCode = CodeNode.InnerText.Trim();
            string nameFromXML="";
            XmlNode code=null;
            DAL.IShenQingWJ sqwj = new DAL.IShenQingWJ();
						
						//得到所有申请文件列表
            System.Collections.Generic.List<Model.ShenQingWJ> AJlstSQWJ = sqwj.GetSQFileList(curSQLF.AJ.ANJUANBH);
            try
            {
                foreach (Model.ShenQingWJ fj in AJlstSQWJ)
                {
                    // Here only the extension .doc or .DOC is replaced, and files without an XML
                    // twin are skipped.
                    if (File.Exists((AppPath + fj.CUNCHULJ).Replace(".doc", ".xml").Replace(".DOC", ".xml")))
                    {
                        XmlDocument xmlFj = new XmlDocument();
                        xmlFj.XmlResolver = null;
                        xmlFj.Load((AppPath + fj.CUNCHULJ).Replace(".doc", ".xml").Replace(".DOC", ".xml"));
                        if (fj.BIAOGEDM == "100007" || fj.BIAOGEDM == "100008")
                        {
                            // Takes the first of four title elements in document order; a form
                            // with none of them is skipped.
                            code = xmlFj.SelectSingleNode("//发明创造名称 | //发明名称 | //实用新型名称 |//委托代办发明名称" );
                            if (code != null)
                                nameFromXML = code.InnerText;
                            else
                                continue;
                        }
                        else
                            continue;
                        // The list title is trimmed but the form title is not, so surrounding
                        // spaces in the form make the two differ.
                        if (nameFromCode != nameFromXML)
                        {
                            totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----中" + fj.WENJIANMC + "的发明名称和请求书的发明名称不一致，请更正后再签名发送";
                        }
                        nameFromXML = "";
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception is logged and swallowed: the remaining forms are not checked and no
                // message is added.
                Utility.LogHelper.NormError("操作失败-----------",ex);
            }
        }

        /// <summary>
        /// Checks the fee-reduction request 100008.xml under the list path against the applicant
        /// type and against its own tick boxes. Missing elements throw to checkSign.
        /// </summary>
        private void checkFjQqs(Model.ShenQingListFiles curSQLF, string path)
        {

            string Qqspath = appPath + sqwjList[0].CUNCHULJ.Replace("doc", "xml").Replace("DOC", "xml");
            string Code = sqwjList[0].BIAOGEDM;
            string Sms = path + "\\100008\\100008.xml";
            // When the fee-reduction XML is absent the method returns here, before loading the
            // request form.
            if (!File.Exists(Sms)) return;
            xmlQqs.XmlResolver = null;
            xmlQqs.Load(Qqspath);
            string SqrLx = "";
            // Called for its SqrLx output, the first applicant's type.
            string code1 = checkSqrLx(xmlQqs, Code, out SqrLx);
            
            XmlDataDocument Fjxml = new XmlDataDocument();
            Fjxml.XmlResolver = null;
            Fjxml.Load(Sms);
            XmlNode xn = Fjxml.SelectSingleNode("费用减缓请求书/请求减缓理由");
                // Applicant type "5" with 申请为个人/附加 "0" is reported.
                if (SqrLx == "5" && xn.SelectSingleNode("申请为个人/附加").InnerText=="0")
                {
                       totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----第一申请人为个人的，费减请求理由应填写个人，请更正后再签名发送";
                }
            // 附加 "0" together with a non-empty 减缓理由 is reported as an unticked reduction request;
            // the same test is applied to 企业亏损 and to 非企业单位经济困难.
            if (xn.SelectSingleNode("企业亏损/附加").InnerText =="0" && xn.SelectSingleNode("企业亏损/减缓理由").InnerText != "")
            {
                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----费减请求未勾选，请更正后再签名发送";				
            }
            if (xn.SelectSingleNode("非企业单位经济困难/附加").InnerText =="0" && xn.SelectSingleNode("非企业单位经济困难/减缓理由").InnerText != "")
            {
                totalMeg = totalMeg + Environment.NewLine + "案卷" + curSQLF.AJ.ANJUANMC + "-----费减请求未勾选，请更正后再签名发送";
            }
        }
    }
}
