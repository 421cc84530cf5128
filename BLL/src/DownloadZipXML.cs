/*
 * Keeps a list of download notices in an XML file, one PACKAGE element per notice under a PACKAGES
 * root, with the FaWenBMC as the element text and the other fields as attributes. The constructor
 * creates the file through Common.CreateXML if it is absent, then loads it into one XmlDocument
 * that every method shares. GetNotices turns the elements into Notice objects, SaveNotices updates
 * or appends elements, and DelNotice removes one; both of the last two write the whole document
 * back to disk. Each method logs any exception through LogHelper and rethrows it.
 */
using System;
using System.Collections.Generic;
using Model;
using Utility;
using System.IO;
using System.Xml;
using DAL;

namespace BLL
{
    public class DownloadZipXML
    {
        /// <summary>
        /// Path given to the constructor; every save overwrites this file with the in-memory
        /// document.
        /// </summary>
        private string fullpath;
        private string root = "PACKAGES";
        private string element = "PACKAGE";
        /// <summary>
        /// Loaded once in the constructor, so changes made to the file by anything else afterwards
        /// are not seen.
        /// </summary>
        private XmlDocument xmlDoc = new XmlDocument();

        /// <summary>
        /// Attribute names used for both reading and writing; renaming one makes files already
        /// written unreadable by GetNotices.
        /// </summary>
        private string strATTFaMingMC = "FaMingMC";
        private string strATTShenQingH = "ShenQingH";
        private string strATTTongZhiShuMC = "TongZhiShuMC";
        private string strATTProcess = "Process";
        private string strATTStatus = "Status";

        /// <summary>
        /// 构造函数，传进要修改或创建的xml文件“带路径全名"
        /// </summary>
        /// <param name="fullpath"></param>
        public DownloadZipXML(string fullpath)
        {
            try
            {
                this.fullpath = fullpath;
                if (!File.Exists(fullpath))
                {
                    //建立新文件并放进根节点 
                    Common.CreateXML(fullpath, root);
                }
                // With no resolver, Load does not fetch external resources such as DTDs referenced
                // by the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fullpath);//载入xml文件到XmlDocument中
            }
            catch (Exception e)
            {
                LogHelper.BusinessError("操作失败-----------", e);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有的Notice集合
        /// </summary>
        /// <returns></returns>
        public List<Notice> GetNotices()
        {
            try
            {
                List<Notice> returnValue = new List<Notice>();
                // GetElementsByTagName matches PACKAGE elements at any depth, not only direct
                // children of the root.
                XmlNodeList nodelist = xmlDoc.GetElementsByTagName(element);
                int nodeNum = nodelist.Count;
                for (int k = 0; k < nodeNum; k++)
                {
                    XmlNode xmlChild = nodelist[k];
                    string FaWenBMC = xmlChild.InnerText;
                    // Each PACKAGE needs all five attributes; if one is missing, the indexer
                    // returns null and .Value throws, so one malformed element fails the whole
                    // read.
                    string oStatus = xmlChild.Attributes[strATTStatus].Value;
                    string process = xmlChild.Attributes[strATTProcess].Value;
                    string FaMingMC = xmlChild.Attributes[strATTFaMingMC].Value;
                    string TongZhiShuMC = xmlChild.Attributes[strATTTongZhiShuMC].Value;
                    string ShenQingH = xmlChild.Attributes[strATTShenQingH].Value;

                    // Status is stored as the integer value of the enum, so "2" becomes the member
                    // whose value is 2; non-numeric text makes Convert.ToInt32 throw.
                    DownloadStaus status = (DownloadStaus)Convert.ToInt32(oStatus);

                    Notice notice = new Notice(FaWenBMC);
                    notice.FaMingMC = FaMingMC;
                    notice.ShenQingH = ShenQingH;
                    notice.TongZhiShuMC = TongZhiShuMC;
                    // Parsed with the current culture, the same culture ToString uses when
                    // SaveNotices writes it.
                    notice.Process = float.Parse(process);
                    notice.Status = status;
                    //通过下面定义的bool值，可以区分文件是否已经出现在xml中，以便于后面保存时做判断（节约为先读出xml再判断的时间）
                    notice.IsInXMLFile = true;
                    returnValue.Add(notice);
                }

                return returnValue;

            }
            catch (Exception e)
            {
                LogHelper.BusinessError("操作失败-----------", e);
                throw e;
            }
        }

        //保存所有的NoticeInfoPro
        public void SaveNotices(List<Notice> noticeList)
        {
            try
            {
                if (xmlDoc == null) return;

                foreach (Notice notice in noticeList)
                {
                    string processString = notice.Process.ToString();
                    DownloadStaus status = notice.Status;
                    // Completed is saved as Normal and Unzip as Waiting, so a reload never returns
                    // either of these two states.
                    if (status == DownloadStaus.Completed) status = DownloadStaus.Normal;
                    if (status == DownloadStaus.Unzip) status = DownloadStaus.Waiting;

                    // Notices read by GetNotices update their existing element; any other notice
                    // gets a new element appended.
                    if (notice.IsInXMLFile)
                    {
                        XmlNodeList nodes = xmlDoc.DocumentElement.SelectNodes("/" + root + "/" + element);
                        int nodeNum = nodes.Count;
                        for (int k = 0; k < nodeNum; k++)
                        {
                            XmlNode node = nodes[k];
                            // Matching is exact, untrimmed text; if no element matches, nothing is
                            // written for this notice.
                            if (node.InnerText == notice.FaWenBMC)
                            {
                                node.Attributes[strATTProcess].Value = processString;
                                node.Attributes[strATTStatus].Value = Convert.ToInt32(status).ToString();
                                // Only the first element with this text is updated.
                                break;
                            }
                        }
                    }
                    else
                    {
                        string FaMingMC = notice.FaMingMC;
                        string TongZhiShuMC = notice.TongZhiShuMC;
                        string ShenQingH = notice.ShenQingH;
                        string FaWenBMC = notice.FaWenBMC;

                        XmlNode xmlRoot = xmlDoc.SelectSingleNode(root);//查找根节点 
                        XmlElement xmlContent = xmlDoc.CreateElement(element);//创建新元素
                        xmlContent.SetAttribute(strATTProcess, processString);
                        xmlContent.SetAttribute(strATTStatus, Convert.ToInt32(status).ToString());
                        xmlContent.SetAttribute(strATTFaMingMC, FaMingMC);
                        xmlContent.SetAttribute(strATTShenQingH, ShenQingH);
                        xmlContent.SetAttribute(strATTTongZhiShuMC, TongZhiShuMC);
                        xmlContent.InnerText = FaWenBMC;
                        // IsInXMLFile is left false, so saving the same list again appends a
                        // second element for this notice.
                        xmlRoot.AppendChild(xmlContent);
                    }
                }
                // Saved once after the loop, so if an exception occurs midway the file is
                // untouched, but the in-memory document keeps the partial changes.
                xmlDoc.Save(fullpath);
            }
            catch (Exception e)
            {
                LogHelper.BusinessError("操作失败-----------", e);
                throw e;
            }
        }

        //删除指定的NoticeInfo
        public void DelNotice(string servername)
        {
            try
            {
                if (xmlDoc == null) return;
                XmlNodeList nodes = xmlDoc.DocumentElement.SelectNodes("/" + root + "/" + element);
                int nodeNum = nodes.Count;
                //用循环过滤选出要删除的节点
                for (int k = 0; k < nodeNum; k++)
                {
                    XmlNode node = nodes[k];
                    // Unlike SaveNotices, both sides are trimmed; only the first match is removed,
                    // and a null servername throws.
                    if (node.InnerText.Trim() == servername.Trim())
                    {
                        // The nodes come from /PACKAGES/PACKAGE, so each is a direct child of the
                        // document element and RemoveChild accepts it.
                        xmlDoc.DocumentElement.RemoveChild(node);
                        break;
                    }
                }
                // The file is written even when no element matched.
                xmlDoc.Save(fullpath);
            }
            catch (Exception e)
            {
                LogHelper.BusinessError("操作失败-----------", e);
                throw e;
            }
        }
    }
}
