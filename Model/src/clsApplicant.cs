/*
 * Holds one applicant's details as string properties plus a bool FLAG, each backed by its own
 * field with no checks or conversions. APPLICANTCLASS, COUNTRY, CONTACTADDRESS, PRONAME and
 * CITYNAME each have a matching ...ID property, and nothing keeps a text value and its ID
 * consistent. Every string reads null until set.
 */
namespace Model
{
    /// <summary>
    /// 专利申请费用减缓中第二人（非第一申请人）类
    /// </summary>
    public class clsApplicant
    {
        /// <summary>
        /// Stored as plain text, so no length or format rule is applied here.
        /// </summary>
        private string personCode; //身份证号
        public string PERSONCODE
        {
            get { return personCode; }
            set { personCode = value; }
        }
        private string ApplicantCName; //申请人中文名称
        public string APPLICANTCNAME
        {
            get { return ApplicantCName; }
            set { ApplicantCName = value; }
        }
        private string ApplicantEName;//申请人英文名称
        public string APPLICANTENAME
        {
            get { return ApplicantEName; }
            set { ApplicantEName = value; }
        }
        private string ApplicantClass;//申请人种类
        public string APPLICANTCLASS
        {
            get { return ApplicantClass; }
            set { ApplicantClass = value; }
        }
        /// <summary>
        /// Set independently of APPLICANTCLASS; changing one leaves the other as it was.
        /// </summary>
        private string ApplicantClassId;
        public string APPLICANTCLASSID
        {
            get { return ApplicantClassId; }
            set { ApplicantClassId = value; }
        }
        private string inNo;//申请号 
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
        /// Independent of COUNTRY; the class never derives one from the other.
        /// </summary>
        private string countryId ;
        public string COUNTRYID
        {
            get { return countryId; }
            set { countryId = value; }
        }
        private string contactTel;//联系电话
        public string CONTACTTEL
        {
            get { return contactTel; }
            set { contactTel = value; }
        }
        private string contactMail;//电子邮箱
        public string CONTACTMAIL
        {
            get { return contactMail; }
            set { contactMail = value; }
        }
        private string contactPostCode;//邮政编码
        public string CONTACTPOSTCODE
        {
            get { return contactPostCode; }
            set { contactPostCode = value; }
        }
        private string contactAddress;//联系地址
        public string CONTACTADDRESS
        {
            get { return contactAddress; }
            set { contactAddress = value; }
        }
        private string contactAddressId;
        public string CONTACTADDRESSID
        {
            get { return contactAddressId; }
            set { contactAddressId = value; }
        }
        /// <summary>
        /// A third address field beside CONTACTADDRESS and CONTACTADDRESSID; setting any one of the
        /// three leaves the others untouched.
        /// </summary>
        private string contactEAddress;//联系地址
        public string CONTACTEADDRESS
        {
            get { return contactEAddress; }
            set { contactEAddress = value; }
        }
        private string proName; //省
        public string PRONAME
        {
            get { return proName; }
            set { proName = value; }
        }
        private string proNameId;
        public string PRONAMEID
        {
            get { return proNameId; }
            set { proNameId = value; }
        }
        private string cityName;
        public string CITYNAME
        {
            get { return cityName; }
            set { cityName = value; }
        }
        private string cityNameId;
        public string CITYNAMEID
        {
            get { return cityNameId; }
            set { cityNameId = value; }
        }
        /// <summary>
        /// Unlike PRONAME and CITYNAME, AREANAME has no ID partner.
        /// </summary>
        private string areaName;
        public string AREANAME
        {
            get { return areaName; }
            set { areaName = value; }
        }
        /// <summary>
        /// Defaults to false, and nothing in the class changes it.
        /// </summary>
        private bool flag;
        public bool FLAG
        {
            get { return flag; }
            set { flag = value; }
        }

        /// <summary>
        /// Free text; the class neither parses it nor assigns it.
        /// </summary>
        private string no;
        public string NO
        {
            get { return no; }
            set { no = value; }
        }
    }
}
