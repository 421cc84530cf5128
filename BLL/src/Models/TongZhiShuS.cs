/*
 * Passes each call for TongZhiShu records straight to a DAL.ITongZhiShu object created for that
 * call, returning its result unchanged. The class holds no fields, so instances are
 * interchangeable and calls need no order. All filtering, counting and deleting happen in the data
 * layer.
 */
using System;
using System.Collections.Generic;
using Model;
namespace BLL.Models
{
    public class TongZhiShuS
    {
        /// <summary>
        /// Returns the data layer's integer result as is; nothing here checks it or the record.
        /// </summary>
        public int Insert(TongZhiShu tzs)
        { return new DAL.ITongZhiShu().Insert(tzs); }
        public bool Exists(string TongZhiSBH)
        { return new DAL.ITongZhiShu().Exists(TongZhiSBH); }
        public int UpdateTongZhiShu(TongZhiShu tzs)
        { return new DAL.ITongZhiShu().UpdateTongZhiShu(tzs); }
        public int GetDownloadNoticeNum(EmSFSC sfsc)
        { return new DAL.ITongZhiShu().GetDownloadNoticeNum(sfsc); }
        public int GetWaitForReplyNoticeNum(DateTime earlydate)
        { return new DAL.ITongZhiShu().GetWaitForReplyNoticeNum(earlydate); }
        public List<TongZhiShu> GetTongZhiShuList()
        { return new DAL.ITongZhiShu().GetTongZhiShuList(); }
        public List<TongZhiShu> GetTongZhiShuList(EmSFSC sfsc)
        { return new DAL.ITongZhiShu().GetTongZhiShuList(sfsc); }
        /// <summary>
        /// Of the overloads, this one differs only in taking a single string filter, which is
        /// passed on untouched.
        /// </summary>
        public List<TongZhiShu> GetTongZhiShuList(string str)
        { return new DAL.ITongZhiShu().GetTongZhiShuList(str); }
        public List<TongZhiShu> GetTongZhiShuList(DateTime earlydate)
        { return new DAL.ITongZhiShu().GetTongZhiShuList(earlydate); }
        public List<TongZhiShu> GetWaitForReplyTZSList(DateTime earlydate)
        { return new DAL.ITongZhiShu().GetWaitForReplyTZSList(earlydate); }
        public int UpdateTongZhiShuZhuangTai(EmTZSZT tzszt, string tzsbh)
        { return new DAL.ITongZhiShu().UpdateTongZhiShuZhuangTai(tzszt, tzsbh); }
        public int UpdateTongZhiShuDaoChuZT(string daochuZT, string tzsbh)
        { return new DAL.ITongZhiShu().UpdateTongZhiShuDaoChuZT(daochuZT, tzsbh); }
        public int DeleteTongZhiShuFirst(string tzsbh)
        { return new DAL.ITongZhiShu().DeleteTongZhiShuFirst(tzsbh); }
        /// <summary>
        /// Takes a Guid where the other two delete methods take the tzsbh string; each maps to its
        /// own data-layer method.
        /// </summary>
        public int DeleteTongZhiShuAllBySqh(Guid sqh)
        { return new DAL.ITongZhiShu().DeleteTongZhiShuAllBySqh(sqh); }
        public int DeleteTongZhiShuSecond(string tzsbh)
        { return new DAL.ITongZhiShu().DeleteTongZhiShuSecond(tzsbh); }
        /// <summary>
        /// All seven filter arguments are passed on in the same order, so any new filter must be
        /// added in both places.
        /// </summary>
        public List<TongZhiShu> GetTongZhiShuList(DateTime earlydate, bool bPTSQ, bool bPCT, bool bFSWX, bool bSFDF, string sqh, string tzsname)
        { return new DAL.ITongZhiShu().GetTongZhiShuList(earlydate, bPTSQ, bPCT, bFSWX, bSFDF, sqh, tzsname); }
        public List<TongZhiShu> GetTongZhiShuList(Guid sqbh)
        { return new DAL.ITongZhiShu().GetTongZhiShuList(sqbh); }
        /// <summary>
        /// Unlike the one-argument count above, this overload also passes a EmTZSZT value.
        /// </summary>
        public int GetDownloadNoticeNum(EmTZSZT tzszt, EmSFSC sfsc)
        { return new DAL.ITongZhiShu().GetDownloadNoticeNum(tzszt, sfsc); }
    }
}
