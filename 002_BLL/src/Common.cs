using System.Xml;

namespace BLL
{
    /// <summary>
    /// 公用方法。
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 新建一个只有根节点的 XML 文件。
        /// </summary>
        public static void CreateXML(string path, string rootElement)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
            xmlDoc.AppendChild(xmlDoc.CreateElement(rootElement));
            xmlDoc.Save(path);
        }

        /// <summary>
        /// 在删除列表文件中登记一项待删除的文件或文件夹，下次启动时删除。
        /// </summary>
        public static void AppendDeletedFile(string xmlPath, EmDeleteType deleteType, string path)
        {
            DeletedFile df = new DeletedFile(xmlPath);
            df.Append(deleteType, path);
            df.Save();
        }
    }
}
