/*
 * Maps the Model enums to the Chinese text shown in lists and drop-downs, and ConvertEnumValue
 * reads the two SQLX arrays to map that text back. Every method falls back to the enum's own name
 * for values it does not list.
 */
using Model;

namespace BLL
{
    /// <summary>
    /// 枚举值在界面上显示的文字。
    /// </summary>
    public class ConvertEnumText
    {
        /// <summary>
        /// 按申请类型的值（0-6）排列：列表和下拉框中的名称，及简称。
        /// </summary>
        internal static readonly string[] SQLXTexts = { "普通申请发明", "普通申请新型", "普通申请外观", "PCT申请发明", "PCT申请新型", "复审", "无效" };
        /// <summary>
        /// Must keep the same order and length as SQLXTexts, and no text may appear at different
        /// indexes in the two arrays; otherwise ConvertEnumValue.SQLX would return the wrong type.
        /// </summary>
        internal static readonly string[] SQLXShortTexts = { "发明专利", "实用新型", "外观设计", "PCT发明", "PCT实用新型", "复审", "无效" };

        /// <summary>
        /// 申请类型的名称；isShort 为 true 时取简称（如"发明专利"），否则取"普通申请发明"这样的全称。
        /// </summary>
        public static string SQLX(EmSQLX sqlx, bool isShort)
        {
            // The range is checked against SQLXTexts only, which is why both arrays must be the
            // same length. For example, 4 gives "PCT实用新型" as the short name and "PCT申请新型" as the
            // full name, while 9 gives its ToString name.
            int i = (int)sqlx;
            if (i < 0 || i >= SQLXTexts.Length)
                return sqlx.ToString();
            return isShort ? SQLXShortTexts[i] : SQLXTexts[i];
        }

        /// <summary>
        /// 案卷状态
        /// </summary>
        public static string AJZT(EmAJZT ajzt)
        {
            // An unlisted value shows its enum name rather than Chinese text.
            switch (ajzt)
            {
                case EmAJZT.BJ: return "编辑";
                case EmAJZT.DFS: return "待发送";
                case EmAJZT.FSCG: return "发送成功";
                case EmAJZT.FSSB: return "发送失败";
                case EmAJZT.FWQJS: return "服务器拒收";
                case EmAJZT.YSC: return "已删除";
                case EmAJZT.YSDHZ: return "已收到回执";
                case EmAJZT.已提交应急环境待处理: return "已提交应急环境待处理";
                case EmAJZT.内存: return "内存";
                default: return ajzt.ToString();
            }
        }

        /// <summary>
        /// 案卷的填写模式
        /// </summary>
        public static string TXMS(EmTXMS txms)
        {
            switch (txms)
            {
                case EmTXMS.XSQ: return "新申请";
                case EmTXMS.DFBZ: return "答复补正";
                case EmTXMS.ZDTJ: return "主动提交";
                case EmTXMS.KJSW: return "快捷事务";
                case EmTXMS.OTHER: return "其他";
                case EmTXMS.PCI: return "PCI";
                case EmTXMS.国内视同申请: return "国内视同申请";
                case EmTXMS.PCT视同申请: return "PCT视同申请";
                case EmTXMS.PCT国内视同申请: return "PCT国内视同申请";
                default: return txms.ToString();
            }
        }

        /// <summary>
        /// 通知书状态
        /// </summary>
        public static string TZSZT(EmTZSZT tzszt)
        {
            switch (tzszt)
            {
                case EmTZSZT.WCK: return "未查看";
                case EmTZSZT.YCK: return "已查看";
                case EmTZSZT.YDF: return "已答复";
                case EmTZSZT.FKSB: return "反馈失败";
                case EmTZSZT.DDF: return "待答复";
                default: return tzszt.ToString();
            }
        }

        /// <summary>
        /// 文件状态
        /// </summary>
        public static string WJZT(EmWJZT wjzt)
        {
            switch (wjzt)
            {
                case EmWJZT.WBJ: return "未编辑";
                case EmWJZT.YBJ: return "已编辑";
                default: return wjzt.ToString();
            }
        }
    }
}
