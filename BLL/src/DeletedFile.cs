/*
 * Keeps a queue of file and directory paths to delete in an XML file. Its DeletedEntries root
 * holds one DeleteEntry element per path, with type and status attributes. The constructor creates
 * the file if needed and loads it. Append queues pending entries, Delete removes the items on disk
 * and marks them done, and Save writes the document back. Changes from Append and Delete stay in
 * memory until Save runs. An entry marked done is dropped from the document on the next Delete
 * pass.
 */
using System;
using System.Xml;
using System.IO;

using Utility;

namespace BLL
{
    public class DeletedFile  
    {
        //xml 路径
        private string path;
        /// <summary>
        /// Loaded once by the constructor; every other method works on this in-memory copy rather
        /// than on the file.
        /// </summary>
        private XmlDocument xmlDoc=new XmlDocument();
        const string root = "DeletedEntries";
        const string element = "DeleteEntry";
        /// <summary>
        /// Holds the EmDeleteType as its integer text, which Delete converts back with
        /// Convert.ToInt32.
        /// </summary>
        private string strATTDeleteType="DeletedType";
        /// <summary>
        /// Holds "0" while pending and "1" once handled.
        /// </summary>
        private string strATTDeleteStatus="DeletedStatus";

        public DeletedFile(string path)
        {
            try
            {
                this.path = path;
                // A missing file is first created with a DeletedEntries root, so Load below has a
                // file to read.
                if (!File.Exists(path))
                {
                    Common.CreateXML(path, root);
                }
                // With no resolver, Load fetches no external DTD or entity that the file refers
                // to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown, so no instance exists when the file cannot be
                // created or parsed.
                LogHelper.BusinessError("操作失败-----------", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Adds a pending entry in memory; Save writes it to the file. It does nothing after Save.
        /// </summary>
        public void Append(EmDeleteType delType,string path)
        {
            try
            {
                if (xmlDoc != null)
                {
                    // Matches only a document element named DeletedEntries; with another root this
                    // is null, and AppendChild throws, which is logged and rethrown.
                    XmlNode xmlNode = xmlDoc.SelectSingleNode(root);
                    XmlElement xmlElem = xmlDoc.CreateElement(element);
                    xmlElem.SetAttribute(strATTDeleteType, Convert.ToInt32(delType).ToString());
                    xmlElem.SetAttribute(strATTDeleteStatus, "0");
                    xmlElem.InnerText = path;
                    xmlNode.AppendChild(xmlElem);
                }
            }
            catch (Exception ex)
            {
                LogHelper.BusinessError("操作失败-----------", ex);
                throw ex;
            }
        }

        public void Delete()
        {
            try
            {
                //获取所有的删除项节点
                XmlNodeList nodeList = xmlDoc.GetElementsByTagName(element);
                //获取子节点数
                int count = nodeList.Count;
                //循环子节点，每个子节点代表一个删除项
                for (int i = count - 1; i >= 0; i--)
                {
                    // The index runs from the end because the list from GetElementsByTagName is
                    // live: removing an entry would shift later indices, but unvisited lower ones
                    // stay put.
                    XmlNode xmlNo = nodeList[i];
                    string attPath = xmlNo.InnerText;
                    string status = xmlNo.Attributes[strATTDeleteStatus].Value;
                    string attType = xmlNo.Attributes[strATTDeleteType].Value;
                    EmDeleteType delType = (EmDeleteType)Convert.ToInt32(attType);

                    // Entries marked done by an earlier pass are only removed from the document;
                    // their paths are not touched again.
                    if (status == "1")
                    {
                        xmlNo.ParentNode.RemoveChild(xmlNo);
                    }
                    else
                    {
                        // A None entry ends the whole pass, so it and every entry before it in
                        // document order stay unchanged.
                        if (delType == EmDeleteType.None) break;
                        switch (delType)
                        {
                            // Any type other than File, including unknown numbers, is treated as a
                            // directory and deleted with everything under it.
                            case EmDeleteType.Directory:
                            default:
                                if (Directory.Exists(attPath))
                                {
                                    //删除文件夹
                                    Directory.Delete(attPath, true);
                                }
                                break;
                            case EmDeleteType.File:
                                if (File.Exists(attPath))
                                {
                                    //删除文件
                                    File.Delete(attPath);
                                }
                                break;
                        }
                        // Set to done whether or not the path still existed.
                        xmlNo.Attributes[strATTDeleteStatus].Value = "1";
                    }
                }
             }
            catch (Exception ex)
            {
                // Errors end the pass and are only logged; entries handled before the failure keep
                // their "1" status in memory.
                LogHelper.BusinessError("操作失败-----------", ex);
            }
        }
        /// <summary>
        /// Writes the document back to the file and drops it. After this, Append does nothing and
        /// Delete fails on the null document and just logs it.
        /// </summary>
        public void Save()
        {
            xmlDoc.Save(path);
            xmlDoc = null;
        }
    }
}
