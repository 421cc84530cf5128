/*
 * Imports zipped notice packages into the application and notice tables, and exports selected
 * notices or case files from the main tree list as zip archives. On import, HandleTongZhiShu
 * unzips into a temporary folder and treats each subfolder as one notice package described by its
 * list.xml. It validates the package, creates or updates the linked application, stores the notice
 * and its attachment rows, and then copies the package folder into the notice store. Both export
 * paths first stage data under the temporary export folder or a helper and then zip it to a path
 * chosen in a save dialog. exportFile_Click picks the export kind from the current MainStatus
 * view.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Utility;
using Model;

using BLL;
using BLL.Models;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using TALSALIA.COMMON;

namespace TALSALIA.COMMON
{
    partial class frmMain
    {
        /// <summary>
        /// 通知书解压缩导入功能
        /// </summary>
        /// <param name="importFileName"></param>
        private void HandleTongZhiShu(String importFileName)
        {
            // Inside the loop a `break` stops every remaining package folder, while a `return`
            // leaves the whole method. Packages handled before the stop keep their database writes
            // and stored copies.
            string zipFilePath = importFileName;
            string unZipFilePath = Program.TEMP_ROOT_PATH + "import\\unzip\\";
            string targetFilePath = Program.STORE_ROOT_PATH + ConstClass.Get_Notice_Base_Path();
            // The unzip folder is wiped first so that subfolders left over from an earlier import
            // are not processed again as packages.
            if (Directory.Exists(unZipFilePath))
            {
                Directory.Delete(unZipFilePath, true);
            }
            ZipClass zip = new ZipClass();
            if (zip.UnZip(zipFilePath, unZipFilePath) == false)
            {
                MessageBox.Show("解压出错!!");
                return;
            }
            // Each top-level directory of the archive is one notice package. A zip whose files sit
            // directly at its root yields no directories, so nothing is imported.
            string[] allDir = Directory.GetDirectories(unZipFilePath);

            //如果结构不符合条件则停止处理。
            foreach (string ytDir in allDir)
            {
                #region 处理流程

                // unZipFilePath is reused as the current package folder. Its last path segment
                // later names the copy in the notice store.
                unZipFilePath = ytDir;
                string listXMLPath = unZipFilePath + "\\list.xml";

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading list.xml does not fetch external DTDs or entities that
                // the file references.
                xmlDoc.XmlResolver = null;
                if (File.Exists(listXMLPath) == false)
                {
                    MessageBox.Show("案卷包的格式不符合要求!!");
                    // A package without list.xml ends processing of this package and of all later
                    // ones, because `break` leaves the foreach.
                    break;
                }
                xmlDoc.Load(listXMLPath);

                //-------------验证案卷包的格式,单个案卷，不包括通知书目录判断----------

                XmlNode _tmpNode = xmlDoc.SelectSingleNode("data-bus/TONGZHISID");
                if (_tmpNode == null)
                {
                    MessageBox.Show("案卷包的格式不符合要求!!");
                    break;
                }
                // The notice ID read here is also the subfolder name inside the package under
                // which attachment files are looked up, for example packPath + tzsId + "\\" +
                // WENJIANMC.
                String tzsId = _tmpNode.InnerText;//用文件ID作为文件夹的名称  

                //解压缩一个通知书
                String packPath = unZipFilePath + "\\";

                #region 验证list.xml的信息

                //验证通知书ID
                //通知工作号
                //通知书编码Code
                //---专有参数....
                //声明XML文档
                try
                {
                    // list.xml is loaded a second time inside the try so that parse and conversion
                    // errors below are caught, logged and shown, and the loop stops.
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    //读取数据交换基础数据包中的出国申请材料之报送案卷的XML文件
                    xmlDoc.Load(listXMLPath);

                    //通过文档元素找到节点，得到节点中的数据
                    XmlElement root = xmlDoc.DocumentElement;



                    // CommonHelper.GetNodeValue reads each value by a relative XPath under the
                    // data-bus root. The checks below compare results with "", so a missing
                    // element is expected to come back as an empty string.
                    string tzsid = CommonHelper.GetNodeValue(root, "TONGZHISID");
                    string fawenxlh = CommonHelper.GetNodeValue(root, "FAWENXLH");
                    string tzscode = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/TONGZHISBM");
                    string tzsmc = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/TONGZHISMC");
                    string anjuanBBH = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/ZIPBID");
                    string shenqingMC = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/FAMINGMC");
                    string shenqingLX = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/FAMINGLX");

                    string shenqingH = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/SHENQINGH");
                    string guojishenqingH = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/PCTSHENQINGH");
                    string neibuH = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/WEINEIBH");

                    string anjuanH = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/ANJUANH");

                    string shenqingR = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/SHENQINGR");
                    string fawenR = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/FAWENR");
                    string qixian = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/QIXIAN");
                    
  
                    string neibubh = CommonHelper.GetNodeValue(root, "TONGZHISXJ/SHUXINGXX/NEIBUBH");

                    string gongbuh = CommonHelper.GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/GONGBUH");
                    string gongbur = CommonHelper.GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/GONGBUR");
                    string jinrussr = CommonHelper.GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/JINRUSSR");
                    string shouCinfnd = CommonHelper.GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/SHOUCINFND");
                    string waiGuanH = CommonHelper.GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/WAIGUANFLH");
                    string shouQuanX = CommonHelper.GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/SHOUQUANGGH");
                    string shouQuanR = CommonHelper.GetNodeValue(root, "TONGZHISXJ/ADDITIONAL/SHOUQUANGGR");
                    string qianmingFile = CommonHelper.GetNodeValue(root, "TONGZHISXJ/QIANMINGXX");


                    //处理date的数据格式
                    shenqingR = Common.FormatDate(shenqingR);
                    fawenR = Common.FormatDate(fawenR);
                    gongbur = Common.FormatDate(gongbur);
                    jinrussr = Common.FormatDate(jinrussr);
                    shouQuanR = Common.FormatDate(shouQuanR);

                    //读取文件附件部分
                    List<AttachInfoInDownload> attach_infos = new List<AttachInfoInDownload>();
                    // file_null records any attachment entry that lacks a file name or business
                    // type. Such an entry is skipped here and later marks both the notice and the
                    // receipt as incomplete.
                    bool file_null = false;
                    //整理关联附件XML部分
                    List<AttachInfoInDownload> file_attach_infos = null;
                    // When the package has no FUJIAN elements the list stays null, no attachment
                    // rows are inserted, and only the existing rows are deleted further down.
                    XmlNodeList _attachNodes = root.SelectNodes("TONGZHISXJ/FUJIANLB/FUJIAN");
                    if (_attachNodes != null)
                    {
                        int ncount = _attachNodes.Count;
                        for (int id = 0; id < ncount; id++)
                        {
                            XmlNode node = _attachNodes[id];
                            AttachInfoInDownload attach = new AttachInfoInDownload();
                            attach.WenJianMC = CommonHelper.GetNodeValue(node, "WENJIANMC");
                            attach.WenJianLX = CommonHelper.GetNodeValue(node, "WENJIANLX");
                            attach.YeWuLX = CommonHelper.GetNodeValue(node, "YEWULX");
                            attach.WenJianMS = CommonHelper.GetNodeValue(node, "WENJIANMS");
                            // Every entry goes into attach_infos, including incomplete ones. Only
                            // entries whose file was found are added to file_attach_infos, which
                            // later drives the database inserts.
                            attach_infos.Add(attach);

                            if (attach.WenJianMC == ""
                                || attach.YeWuLX == "")
                            {
                                file_null = true;
                                continue;
                            }

                            // IsPathInFolder makes the resolved attachment path stay under the
                            // package folder, so a file name such as "..\\x.pdf" that climbs out
                            // of it is rejected the same way as a missing file.
                            string _file_path = packPath + tzsId + "\\" + attach.WenJianMC;
                            if (!IsPathInFolder(packPath, _file_path) || !File.Exists(_file_path))
                            {
                                MessageBox.Show("没有找到附件文件!");
                                // A missing attachment aborts the whole import with `return`, not
                                // just this package.
                                return;
                            }
                            else
                            {
                                if (file_attach_infos == null)
                                    file_attach_infos = new List<AttachInfoInDownload>();
                                file_attach_infos.Add(attach);
                            }
                        }
                    }

                    // Two completeness flags are kept because receipts and ordinary notices need
                    // different fields. Which one decides rejection depends on the notice code
                    // checked further down.
                    bool bError = false;   // 一个基本要素空白的标志

                    bool bFuHuiError = false; // 回执一个要素空白的标志

                    #region 验证要素信息

                    //通知书的编码不能为空

                    if (tzscode == "")
                    {
                        System.Windows.Forms.MessageBox.Show("通知书编码为空!");
                        break;
                    }

                    if (tzsid == "")
                    {
                        bError = true;
                        bFuHuiError = true;
                    }

                    if (fawenR == "")
                    {                        
                        bError = true;
                    }

                    // When FAMINGLX is empty the type stays at the default 知识产权 and bError is set.
                    // Otherwise the numeric text is cast to EmSQLX, and non-numeric text throws
                    // into the catch block below.
                    EmSQLX _shenqingLX = EmSQLX.知识产权;
                    if (shenqingLX == "")
                    {
                        bError = true;
                    }
                    else
                    {
                        _shenqingLX = (EmSQLX)System.Convert.ToInt32(shenqingLX);
                    }

                    ShenQingXX shenqingXX = new ShenQingXX();
                    shenqingXX.ShenQingLX = _shenqingLX;
                    shenqingXX.ShenQingH = shenqingH;
                    shenqingXX.GuoJiSQH = guojishenqingH;
                    shenqingXX.WeiNeiBH = neibuH;

                    // The common application number is derived from the type, application number,
                    // international number and internal number. Only some notice codes in the
                    // switch below require it to be non-empty.
                    String _shenqingH = SQWJClass.GetCommonSQH(shenqingXX);

                    if (qianmingFile == "")
                    {                        
                        bError = true;
                    }

                    // The switch adds code-specific required fields. 200105/200109 need package ID
                    // and case number for the receipt flag. 200102/250301 need the package ID.
                    // 200101/250302 need application number and filing date. Any other code needs
                    // only the common application number.
                    switch (tzscode)
                    {
                        case "200105":
                        case "200109":
                            if (anjuanBBH == "")
                                bFuHuiError = true;
                            if (anjuanH == "")
                                bFuHuiError = true;
                            break;
                        case "200102":
                        case "250301":    
                            if (anjuanBBH == "")
                                bError = true;
                            break;
                        case "200101":
                        case "250302":
                            if (_shenqingH == "")
                                bError = true;
                            if (shenqingR == "")
                                bError = true;
                            break;
                        default:
                            if (_shenqingH == "")
                                bError = true;
                            break;
                    }
                                      

                    //附件信息中存在空值
                    if (file_null == true)
                    {
                        bError = true;
                        bFuHuiError = true;
                    }

                    //回执
                    if (bFuHuiError == true && (tzscode == "200105" ||
                    tzscode == "200109" ||
                    tzscode == "200603" ||
                    tzscode == "200112" ||
                    tzscode == "200113"))
                    {
                        System.Windows.Forms.MessageBox.Show("list.xml中存在着空的数据[回执]!");
                        break;
                    }
                    //通知书
                    if (bError == true &&
                    tzscode != "200105" &&
                    tzscode != "200109" &&
                    tzscode != "200603" &&
                    tzscode != "200112" &&
                    tzscode != "200113")
                    {
                        System.Windows.Forms.MessageBox.Show("list.xml中存在着空的数据[通知书]!");
                        break;
                    }

                    //将签名文件转换成XML格式并插入到数据库
                    String signature_path = packPath + "\\QIANMINGWJ\\" + qianmingFile;
                    // The signature file is expected in the QIANMINGWJ folder of the package and
                    // goes through the same containment check as the attachments.
                    if (!IsPathInFolder(packPath, signature_path) || !File.Exists(signature_path))
                    {
                        System.Windows.Forms.MessageBox.Show("没有找到签名文件!");
                        break;
                    }
                    // The whole file is read as text and stored on the notice as QIANMINGXX once
                    // CR/LF pairs have been removed.
                    StreamReader signature_reader = new StreamReader(signature_path);
                    string signature_str = signature_reader.ReadToEnd();
                    signature_reader.Close();
                    //移除文件中的\r\n"
                    signature_str = signature_str.Replace("\r\n", "");
                    // After line breaks are stripped, a signature shorter than 1750 characters
                    // rejects the package and stops the loop.
                    if (signature_str.Length < 1750)
                    {
                        System.Windows.Forms.MessageBox.Show("签名文件不合法!");
                        break;
                    }
                    ShenQingXXS sqxxs = new ShenQingXXS();
                    AnJuanS ajs = new AnJuanS();

                    //按案卷包ID查找申请信息
                    ShenQingListFiles ytSQ = ajs.GetSQInfoByAnJuanBBH(anjuanBBH);
                    // A fresh Guid is drawn for every package but is used only when no application
                    // exists. It then becomes both the new application's number and the notice's
                    // SHENQINGBH.
                    Guid sccode = System.Guid.NewGuid();

                    if (ytSQ != null)
                    {
                        //回执的处理流程

                        switch (tzscode)
                        {
                            //已存在于系统中的表示信息为回执
                            case "200105":
                                // A failed status update for 200105 or 200109 aborts the whole
                                // import.
                                if (ajs.UpdateAJZT(anjuanH, EmAJZT.规范性审查通过已受理办理中, anjuanBBH, "") == -1)
                                {
                                    MessageBox.Show("回执更新失败");
                                    return;
                                }
                                break;
                            case "200109":
                                if (ajs.UpdateAJZT(anjuanH, EmAJZT.规范性审查通过已受理办理中, anjuanBBH, "") == -1)
                                {
                                    MessageBox.Show("回执更新失败");
                                    return;
                                }
                                break;
                            case "200112":
                                //退回数据
                                if (ajs.UpdateAJZT(anjuanH, EmAJZT.已提交应急环境待处理, anjuanBBH, "已提交应急环境，待处理") == -1)
                                {
                                    MessageBox.Show("待处理回执更新失败");
                                }
                                break;
                            case "200113":
                                //拒收数据
                                if (ajs.UpdateAJZT(anjuanH, EmAJZT.已提交应急环境已拒收, anjuanBBH, CommonHelper.GetJuShuYY(unZipFilePath + "\\200113.xml")) == -1)
                                {
                                    MessageBox.Show("拒收回执更新失败");
                                }
                                break;

                            //流转到分区审查的处理
                            case "200102":
                            case "200902":
                            case "250301":
                                // RejectSQXX returns an empty string on success. Any other text is
                                // shown as the reason and the whole import stops.
                                string messages = SQWJClass.RejectSQXX(anjuanBBH, ytSQ.AJ.ANJUANBH, shenqingH);
                                if ("" != messages)
                                {
                                    //拒绝操作
                                    MessageBox.Show(messages);
                                    return;
                                }
                                break;

                            //流转到实审的处理
                            case "200101":
                            case "200905":
                            case "250302":
                                // 在原申请信息中设定申请号、委内编号和申请日。200905 may come
                                // without a filing date; the application then keeps its own.
                                DateTime setShenQingR = shenqingR != "" ? DateTime.Parse(shenqingR) : ytSQ.SQXX.ShenQingR;

                                // The existing application gets the application number, internal
                                // number and filing date from the notice, and moves to 等待实质审查.
                                if (sqxxs.UpdateSQH(
                                    shenqingH,
                                    neibuH,
                                    setShenQingR,
                                    EmSQXXZT.等待实质审查,
                                    ytSQ.SQXX.ShenQingBH) == -1)
                                {
                                    MessageBox.Show("申请信息状态更新失败");
                                    return;
                                }
                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {
                        // Only the fields set here are filled for a newly created application.
                        // ZhuanLiH stays empty and the name comes from FAMINGMC.
                        ShenQingXX shenqingxx = new ShenQingXX();
                        shenqingxx.BeiZhu = "";
                        shenqingxx.ChuangJianRQ = System.DateTime.Now;
                        shenqingxx.GuoJiSQH = guojishenqingH;
                        shenqingxx.ShenQingBH = sccode;
                        shenqingxx.ShenQingH = shenqingH;
                        shenqingxx.ShenQingLX = _shenqingLX;

                        if (shenqingR != "")
                        {
                            shenqingxx.ShenQingR = System.DateTime.Parse(shenqingR);
                        }
                        else
                        {
                            // An empty filing date is stored as the fixed 1970-01-01 value, and
                            // the same literal is used for every other empty date below.
                            shenqingxx.ShenQingR = System.DateTime.Parse("1970-01-01");
                        }

                        // The initial status follows the notice code. 200102/250301 give 未完成,
                        // 200101/250302 give 等待实质审查, and every other code gives 等待分区审查.
                        if (tzscode == "200102" ||
                                    tzscode == "250301")
                        {
                            shenqingxx.SQXXZT = EmSQXXZT.未完成;
                        }
                        else if (tzscode == "200101" ||
                            tzscode == "250302")
                        {   
                            shenqingxx.SQXXZT = EmSQXXZT.等待实质审查;
                        }
                        else
                        {
                            shenqingxx.SQXXZT = EmSQXXZT.等待分区审查;
                        }
                        
                        shenqingxx.WeiNeiBH = neibuH;
                        shenqingxx.ZhuanLiH = "";
                        shenqingxx.ZhuanLiMC = shenqingMC;
                        // If inserting the new application fails, the loop stops before any notice
                        // row is written for this package.
                        if (new ShenQingXXS().Insert(shenqingxx) == -1)
                        {
                            MessageBox.Show("插入申请信息失败");
                            break;
                        }

                        //-----------------------------处理存储工作，创建目录为 申请编号----------
                        String sscodepath =
                            Program.STORE_ROOT_PATH + ConstClass.Get_Store_Base_Path(_shenqingLX) + sccode.ToString() + "\\others\\";
                        if (Directory.Exists(sscodepath) == false)
                        {
                            Directory.CreateDirectory(sscodepath);
                        }

                    }

                    //求发文日期加上期限内的天数
                    int qixianTianshu = 0;
                    if (qixian.Length == 8)
                    {
                        // An eight-character value is split into yyyy-MM-dd text so that
                        // DateTime.Parse accepts it.
                        string qixianTime = qixian.Substring(0, 4) + "-" + qixian.Substring(4, 2) + "-" + qixian.Substring(6, 2);
                        TimeSpan ts = (System.DateTime.Parse(fawenR)).Subtract(System.DateTime.Parse(qixianTime)).Duration();
                        qixianTianshu = ts.Days;
                    }

                    DateTime dafurq;
                    // The reply date is the issue date plus the computed days. For example, QIXIAN
                    // "60" gives an issue date plus 60 days, while a later yyyyMMdd deadline gives
                    // that deadline itself. If either value is empty, the reply date is the fixed
                    // 1970-01-01 value.
                    if (qixian.Trim() != "" && fawenR.Trim() != "")
                    {
                        if (qixianTianshu != 0) dafurq = System.DateTime.Parse(fawenR).AddDays(qixianTianshu);
                        else dafurq = System.DateTime.Parse(fawenR).AddDays(System.Convert.ToDouble(qixian));
                    }
                    else
                        dafurq = System.DateTime.Parse("1970-01-01");
                    
                    TongZhiShuS tongzss = new TongZhiShuS();
                    TongZhiShu tongzs = new TongZhiShu();
                    tongzs.TONGZHISBH = tzsid; //通知书编号
                    tongzs.DAFURQ = dafurq; //答复时间
                    tongzs.FAMINGMC = shenqingMC; //申请名称
                    // Without an issue date the notice's issue date falls back to dafurq, which in
                    // that case is the fixed default date.
                    if (fawenR != "") tongzs.FAWENRQ = System.DateTime.Parse(fawenR); else tongzs.FAWENRQ = dafurq;//发文日期
                    tongzs.FAWENXLH = fawenxlh; //通知书发文序列号
                    tongzs.QIANMINGXX = signature_str; //签名消息

                    // 回执没有关联的申请信息。
                    if (ytSQ != null)
                        tongzs.SHENQINGBH = ytSQ.SQXX.ShenQingBH; //关联的申请编号
                    else
                        tongzs.SHENQINGBH = sccode;

                    tongzs.ZHUANGTAI = EmTZSZT.已下载; //状态
                    tongzs.SHIFOUSC = EmSFSC.否; //是否删除
                    tongzs.TONGZHISDM = tzscode; //通知书代码
                    tongzs.TONGZHISMC = tzsmc; //通知书名称
                    // Download count is set to 1 for both insert and update, so re-importing
                    // resets it instead of adding to it.
                    tongzs.XIAZAICS = 1; //下载次数
                    tongzs.XIAZAIRQ = System.DateTime.Now;  //下载时间
                    tongzs.ZHUCEDM = ""; //注册代码
                    tongzs.NEIBUBH = neibubh; //内部编号

                    tongzs.GongBuH = gongbuh;
                    //对时间类型格式转换
                    if (gongbur == "")
                    {
                        tongzs.GongBuR = System.DateTime.Parse("1970-01-01");
                    }
                    else
                    {
                        tongzs.GongBuR = System.DateTime.Parse(gongbur);
                    }

                    if (jinrussr == "")
                    {
                        tongzs.JinRuSSR = System.DateTime.Parse("1970-01-01");
                    }
                    else
                    {
                        tongzs.JinRuSSR = System.DateTime.Parse(jinrussr);
                    }
                    
                    tongzs.ShouCiNFND = shouCinfnd;
                    tongzs.WaiGuanFLH = waiGuanH;
                    tongzs.ShouQuanGGH = shouQuanX;
                    if (shouQuanR == "")
                    {
                        tongzs.ShouQuanGGR = System.DateTime.Parse("1970-01-01");
                    }
                    else
                    {
                        tongzs.ShouQuanGGR = System.DateTime.Parse(shouQuanR);
                    }


                    // The notice ID decides between insert and update, so importing the same
                    // notice again overwrites the stored row.
                    if (tongzss.Exists(tzsid) == false)
                    {
                        if (tongzss.Insert(tongzs) == -1)
                        {
                            System.Windows.Forms.MessageBox.Show("插入通知书失败");
                            break;
                        }

                    }
                    else
                    {
                        if (tongzss.UpdateTongZhiShu(tongzs) == -1)
                        {
                            System.Windows.Forms.MessageBox.Show("更新通知书失败");
                            break;
                        }
                    }

                    //删除通知书附件表
                    if (new WenJianFJS().DeleteFromTZS(tzsid) == -1)
                    {
                        System.Windows.Forms.MessageBox.Show("删除通知书附件失败");
                        break;
                    }
                    //插入附件表
                    if (file_attach_infos != null)
                    {
                        // Only attachments that passed the name, type and file checks are
                        // inserted. The file is read again from the same package subfolder to get
                        // its size.
                        foreach (AttachInfoInDownload file in file_attach_infos)
                        {
                            string file_path = packPath + tzsId + "\\" + file.WenJianMC;
                            FileInfo FileName = new FileInfo(file_path);

                            WenJianFJ fjbean = new WenJianFJ();
                            fjbean.CHUANGJIANRQ = System.DateTime.Now;
                            fjbean.FUJIANDX = FileName.Length;
                            fjbean.FUJIANLX =
                                (EmFJLX)System.Enum.Parse(typeof(EmFJLX),
                                                              file.YeWuLX, true);
                            // The file extension is removed from the stored name, so "scan.pdf" is
                            // stored as "scan".
                            fjbean.FUJIANMC = file.WenJianMC.Replace(FileName.Extension, "");
                            fjbean.TONGZHISBH = tzsid;
                            fjbean.TZS = tongzs;
                            fjbean.WENJIANLX = EmFJWJLX.通知书附件;
                            fjbean.FUJIANMS = file.WenJianMS;
                            // The numeric WENJIANLX text becomes the file number, or 0 when it is
                            // empty. Non-numeric text throws.
                            if (file.WenJianLX == "" || file.WenJianLX == null)
                                fjbean.WENJIANBH = 0;
                            else
                                fjbean.WENJIANBH = System.Convert.ToInt64(file.WenJianLX);
                            // A non-empty description is appended in parentheses, so "scan" with
                            // description "p1" becomes "scan(p1)".
                            if (fjbean.FUJIANMS != "" && fjbean.FUJIANMS != null)
                            {
                                fjbean.FUJIANMC += "(" + fjbean.FUJIANMS + ")";
                            }
                            // A failed attachment insert aborts the whole import. Rows inserted
                            // earlier for this and previous packages remain.
                            if (new WenJianFJS().InsertFromTZS(fjbean) == -1)
                            {
                                System.Windows.Forms.MessageBox.Show("添加通知书附件失败");
                                return;
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception is logged and shown, and the remaining packages are skipped.
                    // The package is not copied to the store, because the copy follows the try
                    // block.
                    LogHelper.UIError("操作失败-----------", ex);
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    break;
                }


                //删除多余的数据
                targetFilePath = targetFilePath + unZipFilePath.Substring(unZipFilePath.LastIndexOf("\\"));
                if (System.IO.Directory.Exists(targetFilePath))
                    System.IO.Directory.Delete(targetFilePath, true);
                clsBackUp.Copy(unZipFilePath, targetFilePath, true, true);

                // targetFilePath is reset to the base path so that the next package's folder name
                // is not appended onto this one.
                targetFilePath = Program.STORE_ROOT_PATH + ConstClass.Get_Notice_Base_Path();
                #endregion

                #endregion
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        private static bool IsPathInFolder(string folder, string path)
        {
            // Both paths are resolved to absolute form, and a single trailing separator is forced
            // on the folder. Without it, a sibling such as "packX" would pass a prefix test
            // against "pack". A path like "pack\\..\\other.txt" resolves outside the folder and
            // returns false. The comparison ignores case.
            string baseFull = Path.GetFullPath(folder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }



        /// <summary>
        /// 通知书的导出操作
        /// </summary>
        private void exportNotice()
        {
            // Export collects each checked notice's stored folder under the temporary export
            // folder and zips that folder as a whole.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "zip files (*.zip)|*.zip";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
           
            string localFilePath = "";            
            
            DevExpress.XtraTreeList.Nodes.TreeListNode[] treenodes = GetSubRootCheckedNodes(this.tlvMain);
            // When no notice node is checked, the method returns before the save dialog is shown.
            if (treenodes == null || treenodes.Length <= 0) return;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                localFilePath = sfd.FileName.ToString(); //获得文件路径
            }
            else
            {
                return;
            }

            string fileNameExt = localFilePath.Substring(localFilePath.LastIndexOf(Path.DirectorySeparatorChar) + 1); //获取文件名，不带路径
            string fileNamePath = localFilePath.Substring(0, localFilePath.LastIndexOf(Path.DirectorySeparatorChar)); //获取文件路径，不带文件名

            TreeListNode tmpTN = null;
            object tmpObj = null;

            String sourcePath = Program.TEMP_ROOT_PATH + "export\\";
            // The staging folder is cleared first so that notices from an earlier export do not
            // end up in this archive.
            if (System.IO.Directory.Exists(sourcePath))
            {
                System.IO.Directory.Delete(sourcePath, true);
            }


            TongZhiShu tongzs;
            string standard_path;
            string root_path;
            string file_path;

            foreach (var node in treenodes)
            {
                // Both fully checked and partly checked nodes are exported.
                var state = GetCheckState(((BLL.ExtendTag)node.Tag).StateTag);
                if (state == CheckState.Checked || state == CheckState.Indeterminate)
                {
                    tmpTN = node;
                    tmpObj = GetDataTag(tmpTN.Tag);
                    tongzs = null;
                    if (tmpObj != null && tmpObj.GetType() == typeof(TongZhiShu))
                        tongzs = (TongZhiShu)tmpObj;

                    // A checked node whose data is not a TongZhiShu ends the export without
                    // creating an archive, even if earlier notices were already staged.
                    if (tongzs == null)
                        return;

                    #region -----------------处理文件的操作,注意目录结构----------

                    // The stored folder of a notice is the notice base path plus its TONGZHISBH,
                    // which matches the folder the import copied into the store.
                    standard_path = Program.STORE_ROOT_PATH + ConstClass.Get_Notice_Base_Path() + tongzs.TONGZHISBH + "\\";
                    root_path = standard_path;


                    sourcePath = Program.TEMP_ROOT_PATH + "export\\" + tongzs.TONGZHISBH;
                    file_path = root_path;
                    if (System.IO.Directory.Exists(sourcePath) == false)
                    {
                        System.IO.Directory.CreateDirectory(sourcePath);
                    }
                    clsBackUp.Copy(root_path, sourcePath, true, true);
                    // sourcePath is reset to the staging root after each copy, so the zip below
                    // receives the folder that holds every notice subfolder.
                    sourcePath = Program.TEMP_ROOT_PATH + "export\\";
                    #endregion
                }


            }
            ZipClass zip = new ZipClass();
            // ZipPath reports success as a bool, which decides the message shown. The zip object
            // is disposed before the message appears.
            bool result = zip.ZipPath(sourcePath, localFilePath);
            zip.Dispose();
            if (result == false)
            {
                MessageBox.Show("导出通知书失败", "提示");
            }
            else
            {
                MessageBox.Show("导出通知书成功", "提示");
            }
        }

        /// <summary>
        /// 案卷的导出操作
        /// 
        /// </summary>
        private void exportCase()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "zip files (*.zip)|*.zip";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;

            string localFilePath = "";
            // Cancelling the save dialog ends the export with no message.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                localFilePath = sfd.FileName.ToString(); //获得文件路径
             
            }
            else
            {
                return;
            }
            //--------------------------------------------------------------------------
            using (var dialog = new DevExpress.Utils.WaitDialogForm("数据导出中", "请等待..."))
            {
                try
                {
                    if (ZipMethod_first(localFilePath) == true)
                    {
                        MessageBox.Show("导出案卷成功！", "提示");
                    }
                    else
                        MessageBox.Show("导出案卷失败！", "提示");
                }
                catch (Exception ex)
                {
                    LogHelper.UIError("导出案卷操作失败", ex);
                    MessageBox.Show("导出案卷失败！", "提示");
                }
            }
        }

        /// <summary>
        /// 0 压缩操作(案卷)
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <returns></returns>
        private bool ZipMethod_first(string localFilePath)
        {
            // Without at least one selected row the export returns false. The nodes actually
            // exported, however, are picked by check state below, not by selection.
            if (tlvMain.Selection.Count <= 0) return false;

            // 几个临时变量
            ShenQingListFiles sqd = null;
            TreeListNode tmpTN = null;
            object tmpObj = null;
            object tmpParObj = null;

            ArrayList SqInfo = new ArrayList(); //存放案卷包中的文件信息
            
            // Only top-level nodes are inspected. What is collected from them depends on the
            // current view in MainStatus.
            foreach (TreeListNode node in tlvMain.Nodes)
            {
                var state = GetCheckState(((BLL.ExtendTag)node.Tag).StateTag);
                if (state == CheckState.Checked || state == CheckState.Indeterminate)
                {
                    // In the 待交换 views the checked node, or its parent, carries a
                    // ShenQingListFiles, and it is added as is.
                    if (MainStatus == EmListViewShow.待交换的受理状态查询 ||
                        MainStatus == EmListViewShow.待交换的受理状态查询_分区 ||
                        MainStatus == EmListViewShow.待交换的受理状态查询_实审 ||
                            MainStatus == EmListViewShow.待交换的受理状态查询_办案人 ||
                            MainStatus == EmListViewShow.待交换的受理状态查询_报办处)
                    {

                        #region 处理案卷级别的信息

                        tmpTN = node;
                        tmpObj = GetDataTag(tmpTN.Tag);
                        if(tmpTN.ParentNode != null)
                            tmpParObj = GetDataTag(tmpTN.ParentNode.Tag);
                        else
                            tmpParObj = null;

                        if (tmpObj != null && tmpObj.GetType() == typeof(ShenQingListFiles))
                            sqd = (ShenQingListFiles)tmpObj;
                        else if (tmpParObj != null && tmpParObj.GetType() == typeof(ShenQingListFiles))
                        {
                            sqd = (ShenQingListFiles)tmpParObj;
                        }

                        // If no ShenQingListFiles can be found for a checked node, the export
                        // stops and returns false.
                        if (sqd == null)
                            return false;

                        SqInfo.Add(sqd);
                        #endregion
                    }
                    else if (MainStatus == EmListViewShow.没有申请标号的信息查询 ||
                        MainStatus == EmListViewShow.没有申请标号的信息查询_分区 ||
                        MainStatus == EmListViewShow.没有申请标号的信息查询_实审 ||
                            MainStatus == EmListViewShow.没有申请标号的信息查询_办案人 ||
                            MainStatus == EmListViewShow.没有申请标号的信息查询_报办处
                        )
                    {

                        #region 处理案卷级别的信息2
                        // In the 没有申请标号 views each checked child carries an AnJuan, either
                        // directly or through its parent. The application data comes from the node
                        // one level above that AnJuan.
                        foreach (TreeListNode tn2 in node.Nodes)
                        {
                            sqd = new ShenQingListFiles();
                            ShenQingListFiles sq = new ShenQingListFiles();

                            state = GetCheckState(((BLL.ExtendTag)tn2.Tag).StateTag);
                            if (state == CheckState.Checked || state == CheckState.Indeterminate)
                            {
                                tmpTN = tn2;
                                tmpObj = GetDataTag(tmpTN.Tag);

                                AnJuan anjuan = null;

                                if (tmpTN.ParentNode != null)
                                    tmpParObj = GetDataTag(tmpTN.ParentNode.Tag);
                                else
                                    tmpParObj = null;


                                if (tmpObj != null && tmpObj.GetType() == typeof(AnJuan))
                                {
                                    anjuan = (AnJuan)tmpObj;

                                    // Here the AnJuan sits on the child itself, so the application
                                    // data comes from the child's parent, which is the top-level
                                    // node.
                                    sqd = (ShenQingListFiles)GetDataTag(tmpTN.ParentNode.Tag);
                                }
                                else if (tmpParObj != null && tmpParObj.GetType() == typeof(AnJuan))
                                {
                                    anjuan = (AnJuan)tmpParObj;

                                    // Here the AnJuan sits on the parent, so the application data
                                    // comes from the grandparent.
                                    sqd = (ShenQingListFiles)GetDataTag(tmpTN.ParentNode.ParentNode.Tag);
                                }

                                if (anjuan == null)
                                    return false;
                                if (sqd == null)
                                    return false;

                                // A new ShenQingListFiles pairs this case with the application's
                                // info and files. Several cases of one application thus become
                                // separate entries in SqInfo.
                                sq.AJ = anjuan;
                                sq.SQXX = sqd.SQXX;
                                sq.SQWJ = sqd.SQWJ;

                                SqInfo.Add(sq);
                            }
                        }
                        #endregion
                    }
                }//state == CheckState.Checked
               
            }
            // CommonHelper.ZipMethodOutCase receives the collected entries and the target zip
            // path, and its result is returned unchanged.
            return CommonHelper.ZipMethodOutCase(SqInfo, localFilePath);
        }

        /// <summary>
        /// Returns the relative store subpath for a case type. 提交案卷 gives "\\new", 退回补正 gives
        /// "\\others\\" + anjuanPath, and other types give "". addSlash appends one more backslash,
        /// so the default type with addSlash becomes "\\".
        /// </summary>
        private string GetAGLXStorePath(EmAJLX ajlx, string anjuanPath, bool addSlash)
        {
            string retValue = "";
            switch (ajlx)
            {
                case EmAJLX.提交案卷:
                    retValue = "\\new";
                    break;
                case EmAJLX.退回补正:
                    retValue = "\\others\\" + anjuanPath;
                    break;
                default:
                    break;
            }

            if (addSlash)
                retValue = retValue + "\\";
            return retValue;
        }

        private void exportFile_Click(object sender, EventArgs e)
        {
            // The export kind follows the current view. The two case-list views export files, the
            // three downloaded-notice views export notices, and every other view does nothing.
            switch (MainStatus)
            {
                case EmListViewShow.待交换的受理状态查询:
                case EmListViewShow.没有申请标号的信息查询:
                    // exportFile returns true whenever a save location was chosen, so this second
                    // success message also appears after its own failure message.
                    if (exportFile())
                    {
                        MessageBox.Show("文件导出成功!!");
                    }
                    break;
                case EmListViewShow.下载的受理通知书信息:
                case EmListViewShow.下载的专家鉴定通知书:
                case EmListViewShow.下载的重要NOTiCE查询:
                    exportNotice();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false only when the save dialog is cancelled. The export result itself is
        /// reported through its own message boxes.
        /// </summary>
        private bool exportFile()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "zip files (*.zip)|*.zip";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;

            string localFilePath = "";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                localFilePath = sfd.FileName.ToString();//获得文件路径          
                string fileNameExt = localFilePath.Substring(localFilePath.LastIndexOf(Path.DirectorySeparatorChar) + 1); //获取文件名，不带路径
                string fileNamePath = localFilePath.Substring(0, localFilePath.LastIndexOf(Path.DirectorySeparatorChar)); //获取文件路径，不带文件名
            }
            else
                return false;

            //--------------------------------------------------------------------------         
            try
            {
                // ZipMethod_File writes the export to the chosen path. An exception is logged and
                // shown as a failed export instead of reaching the click handler.
                if (ZipMethod_File(localFilePath))
                {
                    MessageBox.Show("导出文件成功！", "提示");
                }
                else
                    MessageBox.Show("导出文件失败！", "提示");
            }
            catch (Exception ex)
            {
                LogHelper.UIError("导出文件操作失败", ex);
                MessageBox.Show("导出文件失败！", "提示");
            }
            return true;
        }
    }
}
