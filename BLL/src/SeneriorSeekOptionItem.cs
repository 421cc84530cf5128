/*
 * Holds the criteria for one advanced search. Text filters start as empty strings rather than
 * null, so each one means no limit until it is set. SQLX and the dates keep their type defaults.
 */
using System;
using Model;

namespace BLL
{
    /// <summary>
    /// 高级搜索的条件：SQLX 为 null 时不限申请类型；文字条件为空串时不限；UseFilterDate 为 true 时
    /// 只取 StartDate 到 EndDate（含当天）之间的项目。
    /// </summary>
    public class SeneriorSeekOptionItem
    {
        public SeneriorSeekOptionItem()
        {
            FMMC = SQH = AJH = AJMC = TZSMC = ZCDM = PCTSQH = "";
        }

        public EmSeniorSeekType Type { get; set; }
        public bool UseFilterDate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public EmSQLX? SQLX { get; set; }
        public string FMMC { get; set; }
        public string SQH { get; set; }
        public string AJH { get; set; }
        public string AJMC { get; set; }
        public string TZSMC { get; set; }
        public string ZCDM { get; set; }
        public string PCTSQH { get; set; }
    }
}
