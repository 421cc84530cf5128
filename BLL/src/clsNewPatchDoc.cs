/*
 * Maps each application type to the table codes and file names that may be newly created during a
 * correction. Every call builds a new dictionary, so callers may change the result freely.
 */
using System.Collections.Generic;
using Model;

namespace BLL
{
    /// <summary>
    /// 补正时可以新建的文件：表格代码 -> 文件名称。
    /// </summary>
    public class clsNewPatchDoc
    {
        /// <summary>
        /// 发明、实用新型（含 PCT）为五书；外观设计为图片或照片和简要说明；复审、无效没有。
        /// </summary>
        public static Dictionary<string, string> Get_Patch_NewDoc_List(EmSQLX sqlx)
        {
            switch (sqlx)
            {
                // Only the ordinary design type gets the two design files.
                case EmSQLX.PTSQWG:
                    return new Dictionary<string, string> { { "130001", "外观设计图片或照片" }, { "130002", "外观设计简要说明" } };
                case EmSQLX.FS:
                case EmSQLX.WX:
                    // Returns an empty dictionary rather than null, so callers can enumerate the
                    // result without a check.
                    return new Dictionary<string, string>();
                // Covers the invention and utility model types, PCT included, and any other value.
                default:
                    return Get_Patch_NewDoc_ListPct();
            }
        }

        /// <summary>
        /// PCT 申请：五书。
        /// </summary>
        public static Dictionary<string, string> Get_Patch_NewDoc_ListPct()
        {
            return new Dictionary<string, string> { { "100001", "权利要求书" }, { "100002", "说明书" }, { "100003", "说明书附图" }, { "100004", "说明书摘要" }, { "100005", "摘要附图" } };
        }
    }
}
