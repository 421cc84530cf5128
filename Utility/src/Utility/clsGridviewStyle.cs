/*
 * Sets grid column alignment and widths, and checks input strings against fixed patterns.
 * BestFitColumns reads each row's value through the column's FieldName, measures it in the default
 * appearance font and widens the column to fit; the checks are independent matches that return
 * true on success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Utility
{
    /// <summary>
    /// 表格样式与输入校验
    /// </summary>
    public static class clsGridviewStyle
    {
        /// <summary>表格各列文字左对齐</summary>
        public static void setGridViewStyle(GridView view)
        {
            foreach (GridColumn column in view.Columns)
            {
                // HAlignment only takes effect while UseTextOptions is true.
                column.AppearanceCell.Options.UseTextOptions = true;
                column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            }
        }

        /// <summary>
        /// 按标题和内容调整可见列宽，不小于列的最小宽度和 minWidth
        /// </summary>
        public static void BestFitColumns(GridView view, int minWidth)
        {
            Font font = AppearanceObject.DefaultFont;
            foreach (GridColumn column in view.Columns)
            {
                if (!column.Visible)
                    continue;
                int width = TextRenderer.MeasureText(column.Caption ?? "", font).Width;
                // A column with no FieldName skips this loop and is sized by its caption alone.
                for (int i = 0; i < view.RowCount && !string.IsNullOrEmpty(column.FieldName); i++)
                {
                    object row = view.GetRow(i);
                    PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
                    object value = property == null ? null : property.GetValue(row);
                    // A null row or an unknown field gives null, which Convert.ToString turns into
                    // an empty string that adds no width.
                    width = Math.Max(width, TextRenderer.MeasureText(Convert.ToString(value), font).Width);
                }
                // Ten pixels of padding are added: with caption 40, widest value 70, MinWidth 20
                // and minWidth 50, the result is max(50, 80) = 80.
                column.Width = Math.Max(Math.Max(column.MinWidth, minWidth), width + 10);
            }
            view.GridControl.RefreshDataSource();
        }

        /// <summary>长度不超过 maxLength</summary>
        public static bool CheckLength(string str, int maxLength)
        {
            return str.Length <= maxLength;
        }

        /// <summary>电子邮件格式</summary>
        public static bool IsAvailEMail(string str)
        {
            return Regex.IsMatch(str, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>身份证号：15 位数字，或 17 位数字加一位数字或 X</summary>
        public static bool IsAvailID(string str)
        {
            // Only the digit count and the last character are checked, not a checksum.
            return Regex.IsMatch(str, @"^(\d{15}|\d{17}[\dXx])$", RegexOptions.ECMAScript);
        }

        /// <summary>全为数字</summary>
        public static bool IsAvailIntType(string str)
        {
            // With ECMAScript, \d matches only ASCII 0-9; an empty string fails.
            return Regex.IsMatch(str, @"^\d+$", RegexOptions.ECMAScript);
        }

        /// <summary>数字，小数不超过 decimals 位</summary>
        public static bool validatingFloatString(string str, int decimals)
        {
            // With decimals 2, the inputs 3.14 and 7 pass, while 3.141, 3., .5 and -1 fail.
            // decimals should be at least 1, or the quantifier's upper bound falls below its lower
            // one.
            return Regex.IsMatch(str, @"^\d+(\.\d{1," + decimals + "})?$", RegexOptions.ECMAScript);
        }
    }
}
