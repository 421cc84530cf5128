/*
 * Holds one fee item's settings, as filled by PreComputeXML. The item computes its amount for a
 * case by choosing the amount that matches the application type and then applying a rule for its
 * cost type. The claims and priority rules read the case's stored files through ShenQingWJS.
 */
using System.IO;
using System.Xml;
using BLL.Models;
using Model;

namespace BLL
{
    /// <summary>
    /// 一项费用预算：费用类型、是否启用、计算条件（超过多少页、项后收费）以及发明、实用新型、外观设计
    /// 各自的金额。说明书页数的两档附加费由主窗口另行计算。
    /// </summary>
    public class clsPreCompute
    {
        public EmCostType CostType { get; set; }
        public bool IsUsed { get; set; }
        public int Conditions { get; set; }
        public int FMCost { get; set; }
        public int XXCost { get; set; }
        public int WGCost { get; set; }

        /// <summary>
        /// 申请类型对应的金额：发明（含 PCT 发明）、实用新型（含 PCT 实用新型）、外观设计；复审、无效为 0。
        /// </summary>
        public int Get_SQLX_Amount(EmSQLX sqlx)
        {
            // Any type not listed, such as reexamination or invalidation, gives 0, so every fee
            // for it is 0.
            switch (sqlx)
            {
                case EmSQLX.PTSQFM:
                case EmSQLX.PCTFM:
                    return FMCost;
                case EmSQLX.PTSQXX:
                case EmSQLX.PCTXX:
                    return XXCost;
                case EmSQLX.PTSQWG:
                    return WGCost;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 一个案卷的这项费用，未启用时为 0。申请费、公布印刷费、实质审查费按申请类型收一次；权利要求附加费
        /// 按权利要求书（100001）超过 Conditions 的项数收；优先权要求费按请求书中每项在先申请收。
        /// </summary>
        public int GetPreComputeValue(ShenQingListFiles sqlf, string storeRoot)
        {
            if (!IsUsed)
                return 0;
            int amount = Get_SQLX_Amount(sqlf.SQXX.ShenQingLX);
            switch (CostType)
            {
                case EmCostType.Apply:
                case EmCostType.Publish:
                case EmCostType.Examine:
                    return amount;
                case EmCostType.Addition3:
                    // Reads the claims file's COUNTS. A missing claims file means no fee.
                    ShenQingWJ ql = new ShenQingWJS().GetShenQingWJ(sqlf.AJ.ANJUANBH, "100001");
                    if (ql == null || ql.COUNTS <= Conditions)
                        return 0;
                    // For example, with Conditions 10, COUNTS 13 and an amount of 150, the fee is
                    // (13 - 10) * 150 = 450. With COUNTS 10 or less, the fee is 0.
                    return (ql.COUNTS - Conditions) * amount;
                case EmCostType.Priority:
                    return GetPriorityCount(sqlf, storeRoot) * amount;
                // Other cost types give 0 here.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 请求书 XML 中填写了在先申请号的优先权项数。
        /// </summary>
        private int GetPriorityCount(ShenQingListFiles sqlf, string storeRoot)
        {
            // Only the first file whose table code is in the request-form list is counted, and the
            // method returns inside the loop.
            foreach (ShenQingWJ wj in new ShenQingWJS().GetSQFileList(sqlf.AJ.ANJUANBH))
            {
                if (!ConstClass.GetQQSBGDMList().Contains(wj.BIAOGEDM))
                    continue;
                // The stored path is joined to the root and its .doc extension swapped for .xml.
                // For example, root "store\" and "a\b.doc" give "store\a\b.xml".
                string xmlPath = (storeRoot + wj.CUNCHULJ).Replace(".doc", ".xml").Replace(".DOC", ".xml");
                // A missing XML file gives 0, and the other files are not checked.
                if (!File.Exists(xmlPath))
                    return 0;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlPath);
                int count = 0;
                // Searches the whole document, so matching elements at any depth are counted.
                foreach (XmlNode node in xmlDoc.GetElementsByTagName("在先申请号"))
                {
                    // Entries that are empty or only whitespace are not counted.
                    if (node.InnerText.Trim() != "")
                        count++;
                }
                return count;
            }
            return 0;
        }
    }
}
