/*
 * Shared static helpers for the business layer: creating an XML file that holds only a root,
 * queuing a path for deletion through DeletedFile, normalising notice dates, reading child-node
 * text and grouping application types.
 */
using System.Xml;
using Model;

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
            // The declaration is appended before the root, so the saved file starts with it; Save
            // overwrites any file already at path.
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
            xmlDoc.AppendChild(xmlDoc.CreateElement(rootElement));
            xmlDoc.Save(path);
        }

        /// <summary>
        /// 在删除列表文件中登记一项待删除的文件或文件夹，下次启动时删除。
        /// </summary>
        public static void AppendDeletedFile(string xmlPath, EmDeleteType deleteType, string path)
        {
            // Append must come before Save; each call builds its own DeletedFile and saves it
            // straight away.
            DeletedFile df = new DeletedFile(xmlPath);
            df.Append(deleteType, path);
            df.Save();
        }

        /// <summary>
        /// 通知书中的日期为 8 位数字 yyyyMMdd，转为 yyyy-MM-dd 以便 DateTime.Parse；其他写法（含空串）去掉首尾空白后原样返回。
        /// </summary>
        public static string FormatDate(string date)
        {
            // null becomes an empty string. For example, " 12345678" trims to eight digits and
            // returns "1234-56-78", while "1234-5-6" is returned as it is.
            string s = (date ?? "").Trim();
            long n;
            if (s.Length == 8 && long.TryParse(s, out n))
                return s.Substring(0, 4) + "-" + s.Substring(4, 2) + "-" + s.Substring(6, 2);
            return s;
        }

        /// <summary>
        /// 子节点的文本，没有该子节点时为空串。
        /// </summary>
        public static string GetSingleNodeText(XmlNode node, string childName)
        {
            // childName is an XPath expression evaluated relative to node, and node must not be
            // null.
            XmlNode child = node.SelectSingleNode(childName);
            return child == null ? "" : child.InnerText;
        }

        /// <summary>
        /// 申请类型所属的大类：普通申请（发明、实用新型、外观设计）、PCT 申请（发明、实用新型）、复审无效。
        /// </summary>
        public static EmWSQLX GetWSQLX(EmSQLX sqlx)
        {
            // Any value not listed here, including one outside the enum, falls through to PTSQ.
            switch (sqlx)
            {
                case EmSQLX.PCTFM:
                case EmSQLX.PCTXX:
                    return EmWSQLX.PCT;
                case EmSQLX.FS:
                case EmSQLX.WX:
                    return EmWSQLX.FSWX;
                default:
                    return EmWSQLX.PTSQ;
            }
        }
    }
}
