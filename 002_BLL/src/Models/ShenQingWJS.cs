using System;
using System.Collections.Generic;

using Model;
using DAL;

namespace BLL.Models
{
    /// <summary>
    /// Thin pass-throughs to DAL.IShenQingWJ, with a new DAL object on each call.
    /// </summary>
    public class ShenQingWJS
    {
        public List<ShenQingWJ> GetSQFileList(Guid ajbh)
        {
            return new IShenQingWJ().GetSQFileList(ajbh);
        }
    }
}
