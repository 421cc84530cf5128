/*
 * Keeps one parsed settings document per instance. The constructor loads it once, LoadPreCompute
 * and SavePreCompute read and change its PreCompute nodes in memory, and Close writes it back to
 * the same path. Nodes are looked up by the cost type's integer value. SavePreCompute only changes
 * nodes that already exist, so the node set is fixed by the file on disk.
 */
using System;
using System.IO;
using System.Xml;

using Utility;

namespace BLL
{
    /// <summary>
    /// 费用预算的配置文件 PreCompute.xml：根节点 PreComputes 下每项费用一个 PreCompute 节点，
    /// CostType 为 EmCostType 的值，IsUsed 为 1（启用）或 0，Conditions、FMCost、XXCost、WGCost 为整数。
    /// 文件不存在或读不出时没有节点，GetNodesCount 为 0。
    /// </summary>
    public class PreComputeXML
    {
        /// <summary>
        /// Kept for Close, which saves to the same path the document was loaded from.
        /// </summary>
        private string path;
        /// <summary>
        /// Stays an empty document when the file is missing or fails to load; DocumentElement is
        /// then null, and every method checks for that.
        /// </summary>
        private XmlDocument xmlDoc = new XmlDocument();
        const string element = "PreCompute";

        public PreComputeXML(string path)
        {
            this.path = path;
            try
            {
                // With no resolver, the document loads no external resources such as DTDs or
                // external entities.
                xmlDoc.XmlResolver = null;
                if (File.Exists(path))
                    xmlDoc.Load(path);
            }
            catch (Exception ex)
            {
                LogHelper.BusinessError("操作失败-----------", ex);
                // Discards any partly loaded state, so a bad file behaves exactly like a missing
                // one.
                xmlDoc = new XmlDocument();
            }
        }

        /// <summary>
        /// Returns the first direct child of the root whose CostType attribute matches; later
        /// duplicates are ignored, and null means no match.
        /// </summary>
        private XmlElement GetNode(EmCostType costType)
        {
            if (xmlDoc.DocumentElement == null)
                return null;
            foreach (XmlNode node in xmlDoc.DocumentElement.SelectNodes(element))
            {
                // The enum is compared as a decimal string, e.g. a cost type with value 3 matches
                // CostType="3" but not "03".
                if (((XmlElement)node).GetAttribute("CostType") == ((int)costType).ToString())
                    return (XmlElement)node;
            }
            return null;
        }

        public int GetNodesCount()
        {
            return xmlDoc.DocumentElement == null ? 0 : xmlDoc.DocumentElement.SelectNodes(element).Count;
        }

        /// <summary>
        /// 按文件中这一费用类型的节点填写 pc；没有节点时 pc 只取得费用类型。
        /// </summary>
        public void LoadPreCompute(clsPreCompute pc, EmCostType costType)
        {
            // Set before the lookup, so pc carries its type even when no node is found.
            pc.CostType = costType;
            XmlElement node = GetNode(costType);
            if (node == null)
                return;
            // Any value other than exactly "1", including a missing attribute, reads as false.
            pc.IsUsed = node.GetAttribute("IsUsed") == "1";
            // GetAttribute returns an empty string for a missing attribute, and Convert.ToInt32
            // throws FormatException on that or on any non-numeric text.
            pc.Conditions = Convert.ToInt32(node.GetAttribute("Conditions"));
            pc.FMCost = Convert.ToInt32(node.GetAttribute("FMCost"));
            pc.XXCost = Convert.ToInt32(node.GetAttribute("XXCost"));
            pc.WGCost = Convert.ToInt32(node.GetAttribute("WGCost"));
        }

        /// <summary>
        /// 把 pc 写入文件中这一费用类型的节点（没有节点时不写）；Close 时保存。
        /// </summary>
        public void SavePreCompute(clsPreCompute pc)
        {
            XmlElement node = GetNode(pc.CostType);
            if (node == null)
                return;
            // Written in the same "1"/"0" form that LoadPreCompute reads.
            node.SetAttribute("IsUsed", pc.IsUsed ? "1" : "0");
            node.SetAttribute("Conditions", pc.Conditions.ToString());
            node.SetAttribute("FMCost", pc.FMCost.ToString());
            node.SetAttribute("XXCost", pc.XXCost.ToString());
            node.SetAttribute("WGCost", pc.WGCost.ToString());
        }

        /// <summary>
        /// When nothing was loaded, nothing is saved, so a missing file is never created.
        /// </summary>
        public void Close()
        {
            if (xmlDoc.DocumentElement != null)
                xmlDoc.Save(path);
        }
    }
}
