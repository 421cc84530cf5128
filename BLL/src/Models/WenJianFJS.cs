/*
 * Forwards insert, delete and list calls for Model.WenJianFJ records, keyed by a tzsbh string, to
 * a new DAL.IWenJianFJ per call, adding no logic.
 */
using System.Collections.Generic;

namespace BLL.Models
{
    public class WenJianFJS
    {
        public int InsertFromTZS(Model.WenJianFJ wjfj)
        { return new DAL.IWenJianFJ().InsertFromTZS(wjfj); }
        public int DeleteFromTZS(string tzsbh)
        { return new DAL.IWenJianFJ().DeleteFromTZS(tzsbh); }
        public List<Model.WenJianFJ> GetFuJianList(string tzsbh)
        { return new DAL.IWenJianFJ().GetFuJianList(tzsbh); }     
    }
}
