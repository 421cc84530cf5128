/*
 * Keeps one parsed ShowItem.xml per instance. Group elements are found or created by the pair of
 * SQLX and ItemType attributes. Item elements are read from or appended to a group, and the whole
 * document is written back only on Save. To replace a group's tables, call Clear and then Append,
 * because Append alone adds items after any that already exist.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Model;

namespace BLL
{
    /// <summary>
    /// 选择附加文件时列出的表格，存于 ShowItem.xml：根节点 ShowItems 下每个申请类型（名称）和项目类型一个
    /// Group 节点，其中每个表格一个 Item 节点（BiaoGeDM、BiaoGeMC）。Append、Clear 只改内存中的文档，Save 写回文件。
    /// </summary>
    public class ShowItem
    {
        private string path;
        private XmlDocument xmlDoc = new XmlDocument();
        const string root = "ShowItems";

        public ShowItem(string path)
        {
            this.path = path;
            // The file is created before loading, so Load always has a file to open.
            if (!File.Exists(path))
                Common.CreateXML(path, root);
            // Prevents the document from resolving external resources such as DTDs while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);
        }

        /// <summary>
        /// The first Group that matches both attributes wins. With create set, a missing group is
        /// appended at the end of the root and returned, so the result is never null.
        /// </summary>
        private XmlElement GetGroup(string sqlx, string itemType, bool create)
        {
            foreach (XmlNode node in xmlDoc.DocumentElement.SelectNodes("Group"))
            {
                XmlElement group = (XmlElement)node;
                if (group.GetAttribute("SQLX") == sqlx && group.GetAttribute("ItemType") == itemType)
                    return group;
            }
            if (!create)
                return null;
            XmlElement elem = xmlDoc.CreateElement("Group");
            elem.SetAttribute("SQLX", sqlx);
            elem.SetAttribute("ItemType", itemType);
            xmlDoc.DocumentElement.AppendChild(elem);
            return elem;
        }

        /// <summary>
        /// 申请类型和项目类型下列出的表格，只填表格代码和名称；没有这一组时为 null。
        /// </summary>
        public List<MoBanPZ> GetShowItems(string sqlx, string itemType)
        {
            XmlElement group = GetGroup(sqlx, itemType, false);
            // A missing group gives null, while an existing group with no items gives an empty
            // list.
            if (group == null)
                return null;
            List<MoBanPZ> list = new List<MoBanPZ>();
            foreach (XmlNode node in group.SelectNodes("Item"))
            {
                MoBanPZ mb = new MoBanPZ();
                mb.BiaoGeDM = ((XmlElement)node).GetAttribute("BiaoGeDM");
                mb.BiaoGeMC = ((XmlElement)node).GetAttribute("BiaoGeMC");
                list.Add(mb);
            }
            return list;
        }

        /// <summary>
        /// Removes the whole Group, items included, so a later Append recreates it at the end of
        /// the root.
        /// </summary>
        public void Clear(string sqlx, string itemType)
        {
            XmlElement group = GetGroup(sqlx, itemType, false);
            if (group != null)
                xmlDoc.DocumentElement.RemoveChild(group);
        }

        public void Append(string sqlx, string itemType, string bgdm, string bgmc)
        {
            // Items keep the order they are appended in, which is the order GetShowItems returns
            // them.
            XmlElement item = xmlDoc.CreateElement("Item");
            item.SetAttribute("BiaoGeDM", bgdm);
            item.SetAttribute("BiaoGeMC", bgmc);
            GetGroup(sqlx, itemType, true).AppendChild(item);
        }

        public void Save()
        {
            // Overwrites the file with the in-memory document, including all Clear and Append
            // changes since loading.
            xmlDoc.Save(path);
        }

        /// <summary>
        /// 放弃未保存的修改。
        /// </summary>
        public void Close()
        {
            xmlDoc = null;
        }
    }
}
