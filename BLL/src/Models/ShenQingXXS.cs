/*
 * Passes application-record operations straight through to the data layer: every method builds a
 * new IShenQingXX, forwards its arguments unchanged and returns whatever that call returns. The
 * class has no fields, so calls share no state and need no particular order on its side; any
 * checks or ordering rules rest with IShenQingXX.
 */
using System;
using System.Collections.Generic;

using Model;
using DAL;

namespace BLL.Models
{
    public class ShenQingXXS
    {
        public int Insert(ShenQingXX sqxx)
        {
            return new IShenQingXX().Insert(sqxx);
        }

        /// <summary>
        /// This overload takes the separate values instead of a ShenQingXX and hands them to
        /// IShenQingXX in the same order, with gjsqh last.
        /// </summary>
        public int Insert(EmSQLX sqlx, string fmmc, string sqh, string wnbh, string gjsqh)
        {
            return new IShenQingXX().Insert(sqlx, fmmc, sqh, wnbh,gjsqh);
        }
        public int UpdateZLMC(string zlmc, Guid sqxxbh)
        {
            return new IShenQingXX().UpdateZLMC(zlmc, sqxxbh);
        }
        public int UpdateSQZT(EmSQXXZT sqzt, Guid sqxxbh)
        {
            return new IShenQingXX().UpdateSQZT(sqzt, sqxxbh);
        }
        public int UpdateSQH(string sqh, string weineibh, DateTime sqr, EmSQXXZT sqzt, Guid sqxxbh)
        {
            return new IShenQingXX().UpdateSQH(sqh, weineibh, sqr, sqzt, sqxxbh);
        }
        /// <summary>
        /// This does the same update as the Guid overload, but the target record is found by the
        /// string pctsqh instead of sqxxbh, and passing a string selects this overload.
        /// </summary>
        public int UpdateSQH(string sqh, string weineibh, DateTime sqr, EmSQXXZT sqzt, string pctsqh)
        {
            return new IShenQingXX().UpdateSQH(sqh, weineibh, sqr, sqzt, pctsqh);
        }

        public ShenQingXX GetShenQingXX(Guid ShenQingBH)
        {
            return new IShenQingXX().GetShenQingXX(ShenQingBH);
        }
        public string[] GetAllSQH()
        {
            return new IShenQingXX().GetAllSQH();
        }
        public int Delete(Guid sqxxbh)
        {
            return new IShenQingXX().Delete(sqxxbh);
        }

        public int DeleteAjBySqh(Guid sqxxbh)
        {
            return new IShenQingXX().DeleteAjBySqh(sqxxbh);
        }
        public int Delete(Guid sqxxbh, Guid ajbh)
        {
            return new IShenQingXX().Delete(sqxxbh, ajbh);
        }
        /// <summary>
        /// Unlike the other Delete overloads, the record key arrives as a string together with the
        /// integer ajLx.
        /// </summary>
        public int Delete(string sqxxbh, int ajLx)
        {
            return new IShenQingXX().Delete(sqxxbh, ajLx);
        }
        public int DeleteFirst(Guid sqxxbh)
        {
            return new IShenQingXX().DeleteFirst(sqxxbh);
        }
        public int DeleteSecond(Guid sqxxbh)
        {
            return new IShenQingXX().DeleteSecond(sqxxbh);
        }
        /// <summary>
        /// mbSQLX is nullable, and a null is passed on to IShenQingXX as it is.
        /// </summary>
        public List<ShenQingXX> GetShenQingXXList(EmSQLX? mbSQLX, string fmmc, string shenqingh)
        {
            return new IShenQingXX().GetShenQingXXList(mbSQLX, fmmc, shenqingh);
        }
        public List<ShenQingXX> GetShenQingXXList(string str)
        {
            return new IShenQingXX().GetShenQingXXList(str);
        }
        public List<ShenQingXX> GetShenQingXXList_JK(string str)
        {
            return new IShenQingXX().GetShenQingXXList_JK(str);
        }
        public Guid GetBH(string shenqinglx, string bh)
        {
            return new IShenQingXX().GetBH(shenqinglx,bh);
        }
        public List<ShenQingXX> GetAllShenQingXX()
        {
            return new IShenQingXX().GetAllShenQingXX();
        }
        public string GetBiaoGemc(string biaogedm)
        {
            return new IShenQingXX().GetBiaoGemc(biaogedm);
        }
    }
}
