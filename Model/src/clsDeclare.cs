/*
 * Carries five string properties, each stored and returned unchanged with no checks; all read null
 * until set.
 */
namespace Model
{
    /// <summary>
    /// 费用减缓申请类
    /// </summary>
    public class clsDeclare
    {
        private string inNo; //专利申请号
        public string INNO
        {
            get { return inNo; }
            set { inNo = value; }
        }
        private string country;//国家
        public string COUNTRY
        {
            get { return country; }
            set { country = value; }
        }
        /// <summary>
        /// Kept as a string, so no date format or validity is enforced; whatever text is assigned
        /// is returned as given.
        /// </summary>
        private string date;//日期
        public string DATE
        {
            get { return date; }
            set { date = value; }
        }
        private string countryId;//国家代码
        public string COUNTRYID
        {
            get { return countryId; }
            set { countryId = value; }
        }

        /// <summary>
        /// Field No and property NO differ only in case, which C# treats as two distinct names.
        /// </summary>
        private string No;
        public string NO
        {
            get { return No; }
            set { No = value; }
        }
    }
}
