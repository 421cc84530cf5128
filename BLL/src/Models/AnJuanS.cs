/*
 * Gives callers AnJuan operations keyed mostly by a Guid ajbh: status updates, cancelling a
 * signature, renaming, counts by status and type, application lookups and deletes. Nothing is kept
 * between calls, so the methods need no set-up and can be called in any order. Every result comes
 * straight back from IAnJuan.
 */
using System;
using System.Collections.Generic;

using Model;
using DAL;

namespace BLL.Models
{
    /// <summary>
    /// Thin pass-throughs to DAL.IAnJuan, with a new DAL object on each call.
    /// </summary>
    public class AnJuanS
    {
        /// <summary>
        /// The first three overloads differ only in parameter order (string then DateTime, string
        /// then Guid, Guid then string), so swapping arguments selects a different overload.
        /// </summary>
        public int UpdateAJZT(EmAJZT ajzt, string anjuanBLJ, DateTime dtSign, string qianmcn, Guid ajbh)
        {
            return new IAnJuan().UpdateAJZT(ajzt, anjuanBLJ, dtSign, qianmcn, ajbh);
        }

        public int UpdateAJZT(EmAJZT ajzt, string anjuanBBH, Guid ajbh)
        {
            return new IAnJuan().UpdateAJZT(ajzt, anjuanBBH, ajbh);
        }

        public int UpdateAJZT(EmAJZT ajzt, Guid ajbh, string strReject)
        {
            return new IAnJuan().UpdateAJZT(ajzt, ajbh, strReject);
        }

        /// <summary>
        /// This overload identifies the AnJuan by the string anjuanh instead of a Guid.
        /// </summary>
        public int UpdateAJZT(string anjuanh, EmAJZT ajzt, string ajbbh, string beizhu)
        {
            return new IAnJuan().UpdateAJZT(anjuanh, ajzt, ajbbh, beizhu);
        }

        public int CancelSignAnJuan(Guid ajbh)
        {
            return new IAnJuan().CancelSignAnJuan(ajbh);
        }

        public int ChangeAnjuanMC(string newname, Guid ajbh)
        {
            return new IAnJuan().ChangeAnjuanMC(newname, ajbh);
        }

        public int ChangeNeiBuBH(string newnbbh, Guid ajbh)
        {
            return new IAnJuan().ChangeNeiBuBH(newnbbh, ajbh);
        }

        public int UpdateAJBBH(string anjuanBBH, Guid ajbh)
        {
            return new IAnJuan().UpdateAJBBH(anjuanBBH, ajbh);
        }

        public int GetAnJuanNum(EmAJZT ajzt)
        {
            return new IAnJuan().GetAnJuanNum(ajzt);
        }

        /// <summary>
        /// The count overloads take one or two EmAJZT values, optionally together with an EmAJLX.
        /// </summary>
        public int GetAnJuanNum(EmAJZT ajzt1, EmAJZT ajzt2)
        {
            return new IAnJuan().GetAnJuanNum(ajzt1, ajzt2);
        }

        public int GetAnJuanNum(EmAJZT ajzt, EmAJLX ajlx)
        {
            return new IAnJuan().GetAnJuanNum(ajzt, ajlx);
        }

        public int GetAnJuanNum(EmAJZT ajzt1, EmAJZT ajzt2, EmAJLX ajlx)
        {
            return new IAnJuan().GetAnJuanNum(ajzt1, ajzt2, ajlx);
        }

        public ShenQingListFiles GetSQInfoByAnJuanBBH(string AnJuanBBH)
        {
            return new IAnJuan().GetSQInfoByAnJuanBBH(AnJuanBBH);
        }

        /// <summary>
        /// Shares its name with the one-string overload, but looks up by type and three identifiers
        /// instead.
        /// </summary>
        public ShenQingListFiles GetSQInfoByAnJuanBBH(EmSQLX t_sqlx, string shengqingh, string pctsqh, string weineibh)
        {
            return new IAnJuan().GetSQInfoByAnJuanBBH(t_sqlx, shengqingh, pctsqh, weineibh);
        }

        public List<AnJuan> GetAnJuanListByShenQingBH(Guid sqbh)
        {
            return new IAnJuan().GetAnJuanListByShenQingBH(sqbh);
        }

        public int Delete(Guid ajbh)
        {
            return new IAnJuan().Delete(ajbh);
        }
    }
}
