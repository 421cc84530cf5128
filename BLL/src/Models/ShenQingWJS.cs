/*
 * Gives callers access to application-file records: file lists per AnJuan, a single file by form
 * code, listings by status and type, and deletes. No state is kept, so calls can come in any
 * order.
 */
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

        /// <summary>
        /// strBGDMList is a quoted, comma-separated list of form codes, e.g. "'100001','100002'".
        /// </summary>
        public List<ShenQingWJ> GetSQFileList(Guid ajbh, string strBGDMList)
        {
            return new IShenQingWJ().GetSQFileList(ajbh, strBGDMList);
        }

        public ShenQingWJ GetShenQingWJ(Guid AnjuanBH, string bgdm)
        {
            return new IShenQingWJ().GetShenQingWJ(AnjuanBH, bgdm);
        }

        public List<ShenQingListFiles> GetShenQingXXWJ(EmAJZT ajzt, EmAJLX ajlx)
        {
            return new IShenQingWJ().GetShenQingXXWJ(ajzt, ajlx);
        }

        /// <summary>
        /// Takes several EmAJZT values at once instead of one.
        /// </summary>
        public List<ShenQingListFiles> GetShenQingXXWJ(List<EmAJZT> lsAjzt, EmAJLX ajlx)
        {
            return new IShenQingWJ().GetShenQingXXWJ(lsAjzt, ajlx);
        }

        public List<ShenQingListFiles> GetShenQingXXWJInDeletedXSQ(EmAJLX ajlx)
        {
            return new IShenQingWJ().GetShenQingXXWJInDeletedXSQ(ajlx);
        }

        public List<ShenQingListFiles> GetShenQingXXWJInRejectXSQ(EmAJLX ajlx)
        {
            return new IShenQingWJ().GetShenQingXXWJInRejectXSQ(ajlx);
        }

        /// <summary>
        /// Deletes by form code within one AnJuan; the long overload below deletes by wjbh alone.
        /// </summary>
        public int Delete(string bgdm, Guid ajbh)
        {
            return new IShenQingWJ().Delete(bgdm, ajbh);
        }

        public int Delete(long wjbh)
        {
            return new IShenQingWJ().Delete(wjbh);
        }
    }
}
