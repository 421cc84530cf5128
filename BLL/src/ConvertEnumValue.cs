/*
 * Turns application-type text back into EmSQLX by searching ConvertEnumText's arrays.
 */
using System;
using Model;

namespace BLL
{
    /// <summary>
    /// 界面上的文字转回枚举值，与 ConvertEnumText 相反。
    /// </summary>
    public class ConvertEnumValue
    {
        /// <summary>
        /// 申请类型的名称（全称或简称）转为申请类型。
        /// </summary>
        public static EmSQLX SQLX(string text)
        {
            // Full names are tried first, then short names; "实用新型" matches index 1 of the short
            // array, giving (EmSQLX)1. Unknown text throws.
            int i = Array.IndexOf(ConvertEnumText.SQLXTexts, text);
            if (i < 0)
                i = Array.IndexOf(ConvertEnumText.SQLXShortTexts, text);
            if (i < 0)
                throw new ArgumentException("未知的申请类型:" + text);
            return (EmSQLX)i;
        }
    }
}
