/*
 * Builds the component lists that drive an update by reading config.xml (the local copy) and
 * Serverconfig.xml (the copy stored from getUpdateList's stream), both under Common.strAppPath.
 * Each method picks which config/register/application entries to read from whether
 * Common.talsaliaEXEpath and Common.cpeesEXEpath are set. It turns each component element into a
 * ClsComponent and fills in its root path from those same two settings. getUpdateList first stores
 * any downloaded server document and then compares it with config.xml, and WriteNewVersion records
 * a finished component back into config.xml. Several methods also write the computed root paths
 * back into the files they read.
 */
namespace clHttpControl
{
    using System;
    using System.Collections;
    using System.IO;
    using System.IO.Compression;
    using System.Net.NetworkInformation;
    using System.Text;
    using System.Xml;

    public class DetailXml
    {
        private string TALSALIA = "TALSALIA";
        private string CPEES = "CPEES";
        /// <summary>
        /// Rebuilt on each CompareLoadServerXml call to hold the category attribute of every
        /// XCopyServerExecutor component that call marked 否; it stays null until the first call.
        /// </summary>
        public ArrayList ModelSqlList = null;

        /// <summary>
        /// Lists components from config.xml, or from Serverconfig.xml when that file exists and
        /// yields at least one component, and sets Common.strUrl from config/upgradeUrl as a side
        /// effect. Attributes are read by position, so attribute order is part of the file format:
        /// on an application, name then rootpath; on a component, id, name, implement, file.
        /// </summary>
        public ArrayList LoadLocalXml()
        {
            ArrayList list = new ArrayList();
            ArrayList arrayList = new ArrayList();

            XmlDocument doc = new XmlDocument();//实例化XMLDOM
            doc.Load(Common.strAppPath + "config.xml");
            Common.strUrl = doc.SelectSingleNode("config/upgradeUrl").InnerText;             //升级服务器地址
            XmlNodeList nodes = doc.SelectNodes("config/register/application");
            // XPath positions are 1-based. With only talsaliaEXEpath set, the second application
            // is read; with only cpeesEXEpath set, the third. With both set or both empty, every
            // application is read.
            if (Common.talsaliaEXEpath != "" && Common.cpeesEXEpath == "")
            {
                nodes = doc.SelectNodes("config/register/application[2]");
            }
            else if (Common.cpeesEXEpath != "" && Common.talsaliaEXEpath == "")
            {
                nodes = doc.SelectNodes("config/register/application[3]");
            }
            else if (Common.cpeesEXEpath != "" && Common.talsaliaEXEpath != "")
            {
                nodes = doc.SelectNodes("config/register/application");
            }
            foreach (XmlNode firstNode in nodes)
            {
                XmlNodeList secondNodes = firstNode.SelectNodes("component");//子节点
                foreach (XmlNode secondNode in secondNodes)
                {
                    ClsComponent obj = new ClsComponent();
                    obj.APPLICATIONNAME = firstNode.Attributes.Item(0).InnerText;//获取首节点属性                        
                    obj.ROOTPATH = getSetupPath(obj.APPLICATIONNAME);
                    // The rootpath attribute is overwritten with the path getSetupPath picks; for
                    // config.xml the Save below persists this, while the same edit on
                    // Serverconfig.xml stays in memory.
                    firstNode.Attributes.Item(1).InnerText = obj.ROOTPATH;////修改rootpath属性值

                    obj.ID = secondNode.Attributes.Item(0).InnerText;
                    obj.IMPLEMENT = secondNode.Attributes.Item(2).InnerText;
                    obj.FILE = secondNode.Attributes.Item(3).InnerText;
                    obj.NAME = secondNode.Attributes.Item(1).InnerText;
                    // No version comparison happens here, so every entry is marked 未知.
                    obj.ISUPDATE = "未知";
                    // Every component id needs a config/version entry in the same document,
                    // otherwise SelectSingleNode returns null and reading Attributes throws.
                    obj.VERSION = doc.SelectSingleNode("config/version/component[@id='" + obj.ID + "']").Attributes.Item(1).InnerText;
                    list.Add(obj);
                }
            }
            // Serverconfig.xml is optional; when it is absent only the config.xml list can be
            // returned.
            if (File.Exists(Common.strAppPath + "Serverconfig.xml"))
            {
                XmlDocument serdoc = new XmlDocument();//实例化XMLDOM
                serdoc.Load(Common.strAppPath + "Serverconfig.xml");
                XmlNodeList sernodes = serdoc.SelectNodes("config/register/application");
                if (Common.talsaliaEXEpath != "" && Common.cpeesEXEpath == "")
                {
                    sernodes = serdoc.SelectNodes("config/register/application[2]");
                }
                else if (Common.cpeesEXEpath != "" && Common.talsaliaEXEpath == "")
                {
                    sernodes = serdoc.SelectNodes("config/register/application[3]");
                }
                else if (Common.cpeesEXEpath != "" && Common.talsaliaEXEpath != "")
                {
                    sernodes = serdoc.SelectNodes("config/register/application");
                }
                foreach (XmlNode firstNode in sernodes)
                {
                    XmlNodeList secondNodes = firstNode.SelectNodes("component");//子节点
                    foreach (XmlNode secondNode in secondNodes)
                    {
                        ClsComponent obj = new ClsComponent();
                        obj.APPLICATIONNAME = firstNode.Attributes.Item(0).InnerText;//获取首节点属性       
                        obj.ROOTPATH = getSetupPath(obj.APPLICATIONNAME);
                        firstNode.Attributes.Item(1).InnerText = obj.ROOTPATH;////修改rootpath属性值                 

                        obj.ID = secondNode.Attributes.Item(0).InnerText;
                        obj.IMPLEMENT = secondNode.Attributes.Item(2).InnerText;
                        obj.FILE = secondNode.Attributes.Item(3).InnerText;
                        obj.NAME = secondNode.Attributes.Item(1).InnerText;
                        obj.ISUPDATE = "未知";
                        obj.VERSION = serdoc.SelectSingleNode("config/version/component[@id='" + obj.ID + "']").Attributes.Item(1).InnerText;
                        arrayList.Add(obj);
                    }
                }
            }
            doc.Save(Common.strAppPath + "config.xml");
            // Server entries replace the local ones as a whole rather than being merged.
            if (arrayList.Count != 0)
                return arrayList;
            return list;
        }

        /// <summary>
        /// Compares each selected Serverconfig.xml component against config.xml; allflag true
        /// returns every entry, false only those whose ISUPDATE is 否. For name, CPC客户端 or CPEES客户端
        /// reads that one application when its path is set, and 全部 follows LoadLocalXml's path
        /// rules, except that with both paths empty it selects nothing. On the normal path both
        /// files are saved with updated rootpath values.
        /// </summary>
        private ArrayList CompareLoadServerXml(bool allflag, string name)
        {
            ArrayList arrlist = new ArrayList();
            // Clearing before replacing also empties any list a caller still holds from the
            // previous call.
            if (ModelSqlList != null && ModelSqlList.Count > 0)
                ModelSqlList.Clear();
            ModelSqlList = new ArrayList();
            XmlDocument localdata = new XmlDocument();
            localdata.Load(Common.strAppPath + "config.xml");
            XmlDocument serverdata = new XmlDocument();
            serverdata.Load(Common.strAppPath + "Serverconfig.xml");
            // When isUpdateSelf is true, the updater's own component is returned alone and nothing
            // else is compared or saved.
            if (isUpdateSelf(localdata, serverdata))
            {
                ClsComponent obj = new ClsComponent();
                obj.APPLICATIONNAME = "升级系统";
                // getSetupPath returns cpeesEXEpath here, because 升级系统 is not CPC客户端. ISUPDATE is
                // fixed at 否 below, so both allflag branches add the entry.
                obj.ROOTPATH = getSetupPath(obj.APPLICATIONNAME);
                obj.ID = "ExecutorSelf";
                obj.IMPLEMENT = "ExecutorSelf";
                // Requires an 升级系统 application in Serverconfig.xml holding an ExecutorSelf
                // component with file and name attributes.
                obj.FILE = serverdata.SelectSingleNode("config/register/application[@name='" + obj.APPLICATIONNAME + "']/component[@id='" + obj.ID + "']").Attributes["file"].InnerText;
                obj.NAME = serverdata.SelectSingleNode("config/register/application[@name='" + obj.APPLICATIONNAME + "']/component[@id='" + obj.ID + "']").Attributes["name"].InnerText;
                obj.ISUPDATE = "否";
                obj.VERSION = serverdata.SelectSingleNode("config/version/component[@id='" + obj.ID + "']").Attributes.Item(1).InnerText;
                if (allflag == true)
                    arrlist.Add(obj);
                else
                {
                    if (obj.ISUPDATE == "否")
                        arrlist.Add(obj);
                }
                return arrlist;
            }
            XmlNodeList firstLocalNodes = localdata.SelectNodes("config/register/application");
            XmlNodeList firstSerNodes = null;
            if (name == "CPC客户端" && Common.talsaliaEXEpath != "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application[2]");
            }
            else if (name == "CPEES客户端" && Common.cpeesEXEpath != "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application[3]");
            }
            else if (name == "全部" && Common.talsaliaEXEpath != "" && Common.cpeesEXEpath == "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application[2]");
            }
            else if (name == "全部" && Common.cpeesEXEpath != "" && Common.talsaliaEXEpath == "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application[3]");
            }
            else if (name == "全部" && Common.cpeesEXEpath != "" && Common.talsaliaEXEpath != "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application");
            }
            // Reached for any other name, for CPC客户端 or CPEES客户端 when its path is empty, and for
            // 全部 when neither path is set; the empty list is returned and neither file is saved.
            if (firstSerNodes == null)
            {
                LogHelper.Info("firstSerNodes is null" + name);
                return arrlist;
            }
            // The server copy takes the local upgradeUrl, so both saved files carry the same
            // address.
            serverdata.SelectSingleNode("config/upgradeUrl").InnerText = localdata.SelectSingleNode("config/upgradeUrl").InnerText;
            foreach (XmlNode firstSerNode in firstSerNodes)
            {
                XmlNodeList secondSerNodes = firstSerNode.SelectNodes("component");//service子节点
                foreach (XmlNode secondSerNode in secondSerNodes)
                {
                    ClsComponent obj = new ClsComponent();
                    obj.APPLICATIONNAME = firstSerNode.Attributes.Item(0).InnerText;//获取首节点属性        
                    obj.ROOTPATH = getSetupPath(obj.APPLICATIONNAME);
                    // config.xml must already contain an application with this name, or
                    // SelectSingleNode returns null and the assignment throws.
                    localdata.SelectSingleNode("config/register/application[@name='" + obj.APPLICATIONNAME + "']").Attributes.Item(1).InnerText = obj.ROOTPATH;////修改rootpath属性值  
                    firstSerNode.Attributes.Item(1).InnerText = obj.ROOTPATH;//////修改service.xml节点属性值

                    obj.ID = secondSerNode.Attributes.Item(0).InnerText;
                    obj.IMPLEMENT = secondSerNode.Attributes.Item(2).InnerText;
                    obj.FILE = secondSerNode.Attributes.Item(3).InnerText;
                    obj.NAME = secondSerNode.Attributes.Item(1).InnerText;
                    VersionHandler ha = new VersionHandler();
                    // A component id found in no local application counts as new and is marked 否.
                    // If the first server component with that id has implement
                    // XCopyServerExecutor, its category is queued in ModelSqlList.
                    if (localdata.SelectSingleNode("config/register/application/component[@id='" + obj.ID + "']") == null)
                    {
                        obj.ISUPDATE = "否";
                        if (serverdata.SelectSingleNode("config/register/application/component[@id='" + obj.ID + "']").Attributes["implement"].InnerText == "XCopyServerExecutor")
                            ModelSqlList.Add(serverdata.SelectSingleNode("config/register/application/component[@id='" + obj.ID + "']").Attributes["category"].InnerText);
                    }
                    else
                    {
                        // A component registered locally must also have a local version entry. The
                        // pair is marked 否 exactly when VersionHandler.CompareVersion(local,
                        // server) is true, the same test isUpdateSelf and SqlScriptExecutor use,
                        // and 是 otherwise.
                        string localversion = localdata.SelectSingleNode("config/version/component[@id='" + obj.ID + "']").Attributes.Item(1).InnerText;
                        string serverversion = serverdata.SelectSingleNode("config/version/component[@id='" + obj.ID + "']").Attributes.Item(1).InnerText;
                        if (VersionHandler.CompareVersion(localversion, serverversion))
                        {
                            obj.ISUPDATE = "否";
                            if (serverdata.SelectSingleNode("config/register/application/component[@id='" + obj.ID + "']").Attributes["implement"].InnerText == "XCopyServerExecutor")
                                ModelSqlList.Add(serverdata.SelectSingleNode("config/register/application/component[@id='" + obj.ID + "']").Attributes["category"].InnerText);
                        }
                        else
                            obj.ISUPDATE = "是";
                    }
                    obj.VERSION = serverdata.SelectSingleNode("config/version/component[@id='" + obj.ID + "']").Attributes.Item(1).InnerText;
                    // LOCALVERSION stays unset for components with no local version entry.
                    if (localdata.SelectSingleNode("config/version/component[@id='" + obj.ID + "']") != null)
                        obj.LOCALVERSION = localdata.SelectSingleNode("config/version/component[@id='" + obj.ID + "']").Attributes.Item(1).InnerText;
                    if (allflag == true)
                        arrlist.Add(obj);
                    else
                    {
                        if (obj.ISUPDATE == "否")
                            arrlist.Add(obj);
                    }
                }
            }
            // Saving happens only on this path, after every selected component has been processed.
            localdata.Save(Common.strAppPath + "config.xml");
            serverdata.Save(Common.strAppPath + "Serverconfig.xml");
            return arrlist;
        }

        /// <summary>
        /// With a stream, the document replaces Serverconfig.xml before the comparison; with null,
        /// the file already on disk is compared.
        /// </summary>
        public ArrayList getUpdateList(Stream sr, bool flag, string name)
        {
            XmlDocument serdoc;
            if (sr != null)
            {
                serdoc = new XmlDocument();
                // A null resolver keeps Load from resolving external references named in the
                // downloaded document.
                serdoc.XmlResolver = null;
                serdoc.Load(sr);
                serdoc.Save(Common.strAppPath + "Serverconfig.xml");
            }
            ArrayList arrlist = CompareLoadServerXml(flag, name);
            return arrlist;
        }

        /// <summary>
        /// Returns the named components from Serverconfig.xml, taking names from Common.againList
        /// and the application choice from Common.UpdatePart.
        /// </summary>
        public ArrayList getUpdateList(ArrayList List)
        {
            ArrayList AllList = CompareServerXml(Common.againList, Common.UpdatePart);
            return AllList;
        }

        /// <summary>
        /// Re-reads Serverconfig.xml without comparing versions and keeps components whose NAME
        /// appears in List; ExecutorSelf and SqlScriptExecutor implementations are always dropped.
        /// Application selection matches CompareLoadServerXml, and rootpath edits here are never
        /// saved.
        /// </summary>
        private ArrayList CompareServerXml(ArrayList List, string name)
        {
            ArrayList arrlist = new ArrayList();
            XmlDocument serverdata = new XmlDocument();
            serverdata.Load(Common.strAppPath + "Serverconfig.xml");
            XmlNodeList firstSerNodes = null;
            if (name == "CPC客户端" && Common.talsaliaEXEpath != "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application[2]");
            }
            else if (name == "CPEES客户端" && Common.cpeesEXEpath != "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application[3]");
            }
            else if (name == "全部" && Common.talsaliaEXEpath != "" && Common.cpeesEXEpath == "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application[2]");
            }
            else if (name == "全部" && Common.cpeesEXEpath != "" && Common.talsaliaEXEpath == "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application[3]");
            }
            else if (name == "全部" && Common.cpeesEXEpath != "" && Common.talsaliaEXEpath != "")
            {
                firstSerNodes = serverdata.SelectNodes("config/register/application");
            }
            if (firstSerNodes == null)
            {
                LogHelper.Info("firstSerNodes is null" + name);
                return arrlist;
            }
            foreach (XmlNode firstSerNode in firstSerNodes)
            {
                XmlNodeList secondSerNodes = firstSerNode.SelectNodes("component");//子节点
                foreach (XmlNode secondSerNode in secondSerNodes)
                {
                    ClsComponent obj = new ClsComponent();
                    obj.APPLICATIONNAME = firstSerNode.Attributes.Item(0).InnerText;//获取首节点属性        
                    obj.ROOTPATH = getSetupPath(obj.APPLICATIONNAME);
                    firstSerNode.Attributes.Item(1).InnerText = obj.ROOTPATH;//////修改节点属性值
                    obj.ID = secondSerNode.Attributes.Item(0).InnerText;
                    obj.IMPLEMENT = secondSerNode.Attributes.Item(2).InnerText;
                    obj.FILE = secondSerNode.Attributes.Item(3).InnerText;
                    obj.NAME = secondSerNode.Attributes.Item(1).InnerText;

                    // The version lookup runs before the implement filter, so even components
                    // skipped below need a version entry.
                    obj.VERSION = serverdata.SelectSingleNode("config/version/component[@id='" + obj.ID + "']").Attributes.Item(1).InnerText;
                    if (obj.IMPLEMENT == "ExecutorSelf" || obj.IMPLEMENT == "SqlScriptExecutor")
                    {
                        continue;
                    }
                    else
                    {
                        // ArrayList.Contains compares with Equals, so a string NAME matches by
                        // content.
                        if (List.Contains(obj.NAME))
                        {
                            arrlist.Add(obj);
                        }
                    }
                }
            }
            return arrlist;
        }

        /// <summary>
        /// CPC客户端 maps to Common.talsaliaEXEpath; every other name, including 升级系统 and CPEES客户端,
        /// maps to Common.cpeesEXEpath.
        /// </summary>
        private string getSetupPath(string name)
        {
            string setupPath = "";
            if (name == "CPC客户端")
            {
                setupPath = Common.talsaliaEXEpath;
            }
            else
            {
                setupPath = Common.cpeesEXEpath;
            }
            return setupPath;
        }

        /// <summary>
        /// An existing version entry in config.xml gets the new VERSION. For a component config.xml
        /// lacks, its version entry and register component are copied from Serverconfig.xml into
        /// config/version and the matching application. Any exception is swallowed, and since Save
        /// is the last step, a failure leaves config.xml unchanged.
        /// </summary>
        public static void WriteNewVersion(ClsComponent ClsComponent)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Common.strAppPath + "config.xml");
                XmlDocument server = new XmlDocument();
                server.Load(Common.strAppPath + "Serverconfig.xml");
                XmlNode versionnode = doc.SelectSingleNode("config/version/component[@id='" + ClsComponent.ID + "']");
                if (versionnode != null)
                {
                    versionnode.Attributes["version"].InnerText = ClsComponent.VERSION;
                }
                else
                {
                    XmlNode componentnode = server.SelectSingleNode("config/version/component[@id='" + ClsComponent.ID + "']");
                    XmlNode applicationnode = server.SelectSingleNode("config/register/application[@name='" + ClsComponent.APPLICATIONNAME + "']/component[@id='" + ClsComponent.ID + "']");//获取节点
                    // ImportNode is needed because a node from one XmlDocument cannot be appended
                    // to another; the deep import also brings child nodes.
                    XmlNode node1 = doc.ImportNode(componentnode, true);
                    XmlNode applicationIm = doc.ImportNode(applicationnode, true);
                    XmlNode nodever = doc.SelectSingleNode("config/version");
                    nodever.AppendChild(node1);
                    // The application must already exist in config.xml under
                    // ClsComponent.APPLICATIONNAME.
                    XmlNode xnApplication = doc.SelectSingleNode("config/register/application[@name='" + ClsComponent.APPLICATIONNAME + "']");
                    xnApplication.AppendChild(applicationIm);
                }
                doc.Save(Common.strAppPath + "config.xml");
            }
            catch (Exception)
            {
            }
            finally { }
        }

        /// <summary>
        /// Both documents must carry an ExecutorSelf version entry with a version attribute; a
        /// missing entry throws, and CompareLoadServerXml does not catch it.
        /// </summary>
        private bool isUpdateSelf(XmlDocument xmlLocaldata, XmlDocument xmlServerdata)
        {
            XmlNode localver = xmlLocaldata.SelectSingleNode("config/version/component[@id='ExecutorSelf']");
            XmlNode Serverver = xmlServerdata.SelectSingleNode("config/version/component[@id='ExecutorSelf']");
            if (VersionHandler.CompareVersion(localver.Attributes["version"].InnerText, Serverver.Attributes["version"].InnerText))
                return true;
            return false;
        }

        /// <summary>
        /// Reads the file as UTF-8 text and parses it with LoadXml; a read or parse failure is
        /// rethrown with the file name and original message, and the reader is closed in every
        /// case.
        /// </summary>
        private XmlDocument GetMappingDocument(string MappingFileName)
        {
            XmlDocument doc = new XmlDocument();//实例化XMLDOM
            // The reader opens before the try, so a missing file throws its own exception without
            // the wrapping message.
            StreamReader streamReader = new StreamReader(MappingFileName, Encoding.UTF8);
            try
            {
                string strMapContent = streamReader.ReadToEnd();
                doc.LoadXml(strMapContent);
                return doc;
            }
            catch (Exception e)
            {
                throw new Exception("读取XRMapping映射文件" + MappingFileName + "时发生异常," + e.Message);
            }
            finally
            {
                streamReader.Close();
            }
        }
    }
}
