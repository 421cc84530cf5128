/*
 * Holds two strings, DAILIJGDM and DAILIJGMC, each kept in its own field and returned as set;
 * neither is checked, and both read null until assigned.
 */
namespace Model
{
    /// <summary>
    /// 专利申请代理机构类
    /// </summary>
    public class DelegateCompany
    {
        private string dailijgdm;
        public string DAILIJGDM
        {
            get { return dailijgdm; }
            set { dailijgdm = value; }
        }

        private string dailijgmc;
        public string DAILIJGMC
        {
            get { return dailijgmc; }
            set { dailijgmc = value; }
        }
    }
}
