/*
 * Builds relative storage paths for applications, their AnJuan folders and notices, plus the
 * Config path of the deletion list, and supplies fixed lists of form codes and verify keywords.
 * The path helpers only join strings; nothing here checks for or creates directories. Every list
 * method builds a new list on each call, so a caller can modify its copy without affecting later
 * calls.
 */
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
            // The enum value indexes storeFolders; for example, 3 gives "\cases\PCT_inventions\".
            // A value outside 0-6 gives just "\cases\" with no type folder.
            int i = (int)sqlx;
            return "\\cases\\" + (i >= 0 && i < storeFolders.Length ? storeFolders[i] + "\\" : "");
        }

        /// <summary>
        /// 申请的目录，如"<根>\cases\inventions\<申请编号>\"，其下 new\ 为新申请案卷，others\ 为中间文件案卷。
        /// </summary>
        public static string Get_Project_FullPath(string root, EmSQLX sqlx, string sqbh)
        {
            // With root R, type value 0 and sqbh S, the result is "R\cases\inventions\S\"; a root
            // that ends in "\" would produce a doubled backslash.
            return root + Get_Store_Base_Path(sqlx) + sqbh + "\\";
        }

        /// <summary>
        /// 新申请案卷的目录：申请目录下的 new\。
        /// </summary>
        public static string Get_XSQ_Case_FullPath(string root, EmSQLX sqlx, string sqbh)
        {
            // Example: "R\cases\inventions\S\new\".
            return Get_Project_FullPath(root, sqlx, sqbh) + "new\\";
        }

        /// <summary>
        /// 中间文件案卷的目录：申请目录下的 others\案卷编号\。
        /// </summary>
        public static string Get_ZJWJ_Case_FullPath(string root, EmSQLX sqlx, string sqbh, string ajbh)
        {
            // Uses the same prefix as Get_Project_FullPath but builds it inline; with ajbh A the
            // result is "R\cases\inventions\S\others\A\".
            return root + Get_Store_Base_Path(sqlx) + sqbh + "\\others\\" + ajbh + "\\";
        }

        /// <summary>
        /// 通知书的存储目录，接在存储根目录之后，其后接通知书编号。
        /// </summary>
        public static string Get_Notice_Base_Path()
        {
            // A fixed path, because notices are not split by application type.
            return "\\cases\\notices\\";
        }

        /// <summary>
        /// 通知书附件所在目录：通知书编号\通知书编号\，其后接附件名称。
        /// </summary>
        public static string Get_Notice_Attachment_Path(string tzsbh)
        {
            // The number appears twice; for tzsbh N the result is "\cases\notices\N\N\".
            return Get_Notice_Base_Path() + tzsbh + "\\" + tzsbh + "\\";
        }

        /// <summary>
        /// 待删除文件列表，与程序启动时执行删除所读的 Config\Deleted.xml 是同一个文件。
        /// </summary>
        public static string GetDeletedXmlPath()
        {
            // Application.StartupPath is the program's own folder, so this path does not change
            // with the working directory.
            return Application.StartupPath + "\\Config\\Deleted.xml";
        }

        /// <summary>
        /// 需要核对页数的正文文件：权利要求书、说明书、说明书附图、说明书摘要、摘要附图。
        /// </summary>
        public static List<string> GetCheckPagesBGDMList()
        {
            // Holds the same five codes as Get_Filter_BGDM_List and GetWuShuBGDMList, but each of
            // the three lists is built separately.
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
            // Always empty, so any membership test against it is false.
            return new List<string>();
        }

        /// <summary>
        /// 请求书：发明、实用新型、外观设计专利请求书，国际申请进入中国国家阶段声明（发明、实用新型），
        /// 复审请求书，专利权无效宣告请求书。
        /// </summary>
        public static List<string> GetQQSBGDMList()
        {
            // There are seven codes but only six names in GetCanNotDeleteFileWJMCList, because the
            // two PCT codes share one name.
            return new List<string> { "110101", "120101", "130101", "150101", "150102", "100901", "101001" };
        }

        /// <summary>
        /// 请求书不能从案卷中删除。
        /// </summary>
        public static List<string> GetCanNotDeleteFileBGDMList()
        {
            // Delegates to GetQQSBGDMList, so a code added there also becomes undeletable.
            return GetQQSBGDMList();
        }

        /// <summary>
        /// 不能删除的文件名称，即请求书的名称。
        /// </summary>
        public static List<string> GetCanNotDeleteFileWJMCList()
        {
            return new List<string> { "发明专利请求书", "实用新型专利请求书", "外观设计专利请求书", "国际申请进入中国国家阶段声明", "复审请求书", "专利权无效宣告请求书" };
        }

        /// <summary>
        /// 五书：权利要求书、说明书、说明书附图、说明书摘要、摘要附图。
        /// </summary>
        public static List<string> GetWuShuBGDMList()
        {
            return new List<string> { "100001", "100002", "100003", "100004", "100005" };
        }

        /// <summary>
        /// 只能导入文本文件的表格：按条约第34条、第28或41条修改的核苷酸或氨基酸序列表。
        /// </summary>
        public static List<string> GetNeedImportTextBGDMList()
        {
            return new List<string> { "150133", "150140" };
        }

        /// <summary>
        /// 只能导入 Word 或 PDF 文件的表格。代码中没有给出这类表格的代码。
        /// </summary>
        public static List<string> GetNeedImportPDFWordBGDMList()
        {
            return new List<string>();
        }

        /// <summary>
        /// 由导入的文件构成、不能在编辑器中编辑的表格：只能导入文本或 Word、PDF 文件的表格。
        /// </summary>
        public static List<string> GetNeedFlieBGDMList()
        {
            // GetNeedImportTextBGDMList returns a new list, so AddRange here never changes what it
            // returns later; because the Word/PDF list is empty, the result is just "150133" and
            // "150140".
            List<string> list = GetNeedImportTextBGDMList();
            list.AddRange(GetNeedImportPDFWordBGDMList());
            return list;
        }

        /// <summary>
        /// 校验规则文件可用的关键字，即 clsVerify 能执行的命令。
        /// </summary>
        public static List<string> Get_Verify_KeyWord_List()
        {
            // Exactly 27 keywords; any other word falls outside this list.
            return new List<string> { "required", "type", "length", "length_equals", "exec", "inset", "include", "notinclude",
                "have", "nothave", "equals", "notequals", "@equals", "@notequals", "equals_part", "notequals_part",
                "@equals_subnodes", "@notequals_subnodes", "allyesornot", "allyesornot_subnodes", "@alltrue", "doalltrue",
                "@manyone", "sequence", "comparetime", "comparestring", "regex" };
        }

        /// <summary>
        /// 校验规则 inset(集合名) 可用的集合：集合名 -> 以","分隔的取值。代码和规则文件中没有给出集合。
        /// </summary>
        public static Dictionary<string, string> Get_Verify_SetItem_List()
        {
            // Always empty, so every set-name lookup here finds nothing.
            return new Dictionary<string, string>();
        }
    }
}
