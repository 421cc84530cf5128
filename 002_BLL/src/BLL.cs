using Model;
using BLL.Models;
using Utility;
using DAL;

namespace BLL
{
    #region 枚举区
    /// <summary>
    /// Numbers are explicit; each mailbox (draft, send, sent, reject, deleted) is followed by its
    /// XSQ and ZJWJ views, and notices take 16 to 19.
    /// </summary>
    public enum EmListViewShow
    {
        DraftBox = 0,
        DraftXSQ = 1,
        DraftZJWJ = 2,
        SendBox = 3,
        WaitForSend=4,
        WaitForSendXSQ=5,
        WaitForSendZJWJ = 6,
        Sent = 7,
        SentXSQ = 8,
        SentZJWJ = 9,
        Reject = 10,
        RejectXSQ = 11,
        RejectZJWJ = 12,
        Deleted = 13,
        DeletedXSQ = 14,
        DeletedZJWJ = 15,
        NoticeBox = 16,
        DownloadNotice = 17,
        WaitForReplyNotice = 18,
        DeletedNotice = 19
    }

    public enum EmDeleteType
    {
        None = 0,
        Project = 1,
        NewApply = 2,
        MiddleFile = 3,
        FileFolder = 4,
        Directory = 4,
        File = 5
    }

    /// <summary>
    /// Values follow declaration order from 0, so inserting a member shifts every later value.
    /// </summary>
    public enum EmCostType
    {
        Apply = 0,
        Publish = 1,
        Addition1 = 2,
        Addition2 = 3,
        Addition3 = 4,
        Priority = 5,
        Examine = 6,
    }

    public enum EmSeekOption
    {
        Conditions,
        InventName,
        ApplyNumber,
        CaseCode,
        CaseName,
        NoticeName,
        Senior,
    }

    public enum EmSeniorSeekType
    {
        GeneralSeek,
        SeniorSeek,
    }

    #endregion
}

namespace BLL.Interface
{
    #region 接口区
    /// <summary>
    /// A saveable document: Save returns an int status and GetSQWJ returns its ShenQingWJ.
    /// </summary>
    public interface ISavable
    {
        int Save();

        Model.ShenQingWJ GetSQWJ();
    }
    #endregion
}
