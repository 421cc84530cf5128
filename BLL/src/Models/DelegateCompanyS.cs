using System.Data;

using Model;
using DAL;

namespace BLL.Models
{
    /// <summary>
    /// Thin pass-throughs to DAL.IDelegateCompany for the wizards, with a new DAL object on each call.
    /// </summary>
    public class DelegateCompanyS
    {
        /// <summary>
        /// 代理机构
        /// </summary>
        public DelegateCompany select()
        {
            return new IDelegateCompany().Select();
        }

        /// <summary>
        /// 代理人列表，供下拉框使用
        /// </summary>
        public DataSet selectPersonCb()
        {
            return new IDelegateCompany().SelectPersonCb();
        }
    }
}
