using System.Collections.Generic;
using System.Windows.Forms;
using Model;

namespace BLL
{
    /// <summary>
    /// 路径和表格代码的常量。存储路径接在存储根目录之后（根目录末尾不带"\"），
    /// 配置文件放在程序目录的 Config 下。
    /// </summary>
    public class ConstClass
    {
        /// <summary>
        /// 按申请类型的值（0-6）排列的存储目录名。
        /// </summary>
        private static readonly string[] storeFolders = { "inventions", "utility_models", "designs", "PCT_inventions", "PCT_utility", "reexamination", "invalidation" };

        /// <summary>
        /// 申请类型的存储目录，如"\cases\inventions\"，其后接申请信息编号。
        /// </summary>
        public static string Get_Store_Base_Path(EmSQLX sqlx)
        {
            int i = (int)sqlx;
            return "\\cases\\" + (i >= 0 && i < storeFolders.Length ? storeFolders[i] + "\\" : "");
        }

        /// <summary>
        /// 中间文件案卷的目录：申请目录下的 others\案卷编号\。
        /// </summary>
        public static string Get_ZJWJ_Case_FullPath(string root, EmSQLX sqlx, string sqbh, string ajbh)
        {
            return root + Get_Store_Base_Path(sqlx) + sqbh + "\\others\\" + ajbh + "\\";
        }

        /// <summary>
        /// 待删除文件列表，与程序启动时执行删除所读的 Config\Deleted.xml 是同一个文件。
        /// </summary>
        public static string GetDeletedXmlPath()
        {
            return Application.StartupPath + "\\Config\\Deleted.xml";
        }

        /// <summary>
        /// 需要核对页数的正文文件：权利要求书、说明书、说明书附图、说明书摘要、摘要附图。
        /// </summary>
        public static List<string> GetCheckPagesBGDMList()
        {
            return new List<string> { "100001", "100002", "100003", "100004", "100005" };
        }

        /// <summary>
        /// 不按规则文件校验的表格代码：正文文件没有 .verify 规则，其内容在签名前检查。
        /// </summary>
        public static List<string> Get_Filter_BGDM_List()
        {
            return new List<string> { "100001", "100002", "100003", "100004", "100005" };
        }

        /// <summary>
        /// 证明文件类表格，其图片文件名写在"文件名称"节点中。代码中没有给出这类表格的代码。
        /// </summary>
        public static List<string> GetProveFlieBGDMList()
        {
            return new List<string>();
        }
    }
}
