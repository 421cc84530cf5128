/*
 * Declares the numeric codes the business layer passes around for list views, deletion targets,
 * fee items, search fields and search modes, plus a small interface for saveable documents. Most
 * of the enums give one value many names, so the number stored or compared stays the same
 * whichever alias the caller wrote. No member here carries behaviour: the enums are plain
 * integers, and the interface just names two members an implementer must supply.
 */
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
        /// <summary>
        /// Values 0 to 19 run without gaps and each one is written out, so inserting a view here
        /// means renumbering every later member by hand, because nothing shifts on its own.
        /// </summary>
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
        DeletedNotice = 19,
        // The same folders as the views name them (the captions, the tree nodes each view selects
        // and the buttons each folder enables show which is which).
        草稿箱 = DraftBox, Draft = DraftBox, DraftWait = DraftBox, None = DraftBox,
        /// <summary>
        /// Because many aliases share one value, Enum.ToString and the debugger may show any of the
        /// names for a value such as 1. A switch also cannot have case labels for two aliases of
        /// the same value, because that is a duplicate-label compile error.
        /// </summary>
        草稿箱_新申请 = DraftXSQ, Emailbox_NotSigned = DraftXSQ, DraftWaitLxs = DraftXSQ, CASE_GUID0 = DraftXSQ,
        UnChecked = DraftXSQ, ShenQingXinXi = DraftXSQ, ShenQingJuanMat = DraftXSQ, AllCaseList = DraftXSQ, 待交换的受理状态查询 = DraftXSQ, 收发件箱_待发 = DraftXSQ,
        草稿箱_中间文件 = DraftZJWJ, Emailbox_NeedSigned = DraftZJWJ, DraftWaitBian = DraftZJWJ, CASE_GUID1 = DraftZJWJ,
        NewCaseCheck = DraftZJWJ, LiuChengXinXi = DraftZJWJ, ShenQingJuanFiles = DraftZJWJ, DemandOrder = DraftZJWJ, 没有申请标号的信息查询 = DraftZJWJ, 收发件箱_已发 = DraftZJWJ,
        发送箱 = SendBox, Outbox = SendBox, WaitForSend1 = SendBox, AllCase = SendBox,
        待发送 = WaitForSend, Outbox_WaitForSend = WaitForSend, WaitForSendIn = WaitForSend, AllCertificate = WaitForSend,
        待发送_新申请 = WaitForSendXSQ, Emailbox_Packing = WaitForSendXSQ, WaitForSendInLxs = WaitForSendXSQ, CASE_GUID2 = WaitForSendXSQ,
        General = WaitForSendXSQ, ShenQingJian = WaitForSendXSQ, rebackCase = WaitForSendXSQ, 待交换的受理状态查询_分区 = WaitForSendXSQ,
        待发送_中间文件 = WaitForSendZJWJ, Emailbox_MidPackets = WaitForSendZJWJ, WaitForSendInBian = WaitForSendZJWJ, FILE2 = WaitForSendZJWJ,
        OnApplying = WaitForSendZJWJ, ShenQingJuan = WaitForSendZJWJ, DcbJdbCase = WaitForSendZJWJ, 没有申请标号的信息查询_分区 = WaitForSendZJWJ,
        已发送 = Sent, Outbox_Sent = Sent, SentSuccess1 = Sent, Finished = Sent,
        已发送_新申请 = SentXSQ, Outbox_Sent_NewApply = SentXSQ, SentSuccessInLxs = SentXSQ, CASE_GUID3 = SentXSQ,
        OnGuideProcess = SentXSQ, JianDingJuanWJ = SentXSQ, SendCase = SentXSQ, 待交换的受理状态查询_实审 = SentXSQ,
        已发送_中间文件 = SentZJWJ, Outbox_Sent_MidFiles = SentZJWJ, SentSuccessInBian = SentZJWJ, FILE3 = SentZJWJ,
        GuideProcessFinished = SentZJWJ, JianYanJuan = SentZJWJ, RequestBackCase = SentZJWJ, 没有申请标号的信息查询_实审 = SentZJWJ,
        服务器拒收 = Reject, Outbox_Rejected = Reject, SendRejectXSQ1 = Reject, WS_ZX = Reject,
        服务器拒收_新申请 = RejectXSQ, Outbox_Rejected_NewApply = RejectXSQ, SendRejectXSQIn = RejectXSQ, CASE_GUID4 = RejectXSQ,
        WS_CJ = RejectXSQ, JianYanJuanWJ = RejectXSQ, dcbriCase = RejectXSQ, 待交换的受理状态查询_办案人 = RejectXSQ,
        服务器拒收_中间文件 = RejectZJWJ, Outbox_Rejected_MidFiles = RejectZJWJ, SendRejectBian = RejectZJWJ, FILE4 = RejectZJWJ,
        WS_FS = RejectZJWJ, JianDingJuan = RejectZJWJ, DcbDodCase = RejectZJWJ, 没有申请标号的信息查询_办案人 = RejectZJWJ,
        已删除 = Deleted, Outbox_Deleted = Deleted, SendDeletedXSQ1 = Deleted, WS_HF = Deleted,
        已删除_新申请 = DeletedXSQ, Outbox_Deleted_NewApply = DeletedXSQ, SendDeletedXSQIn = DeletedXSQ, CASE_GUID5 = DeletedXSQ,
        WS_QX = DeletedXSQ, XingShiShenQing = DeletedXSQ, dodbriCase = DeletedXSQ, 待交换的受理状态查询_报办处 = DeletedXSQ,
        已删除_中间文件 = DeletedZJWJ, Outbox_Deleted_MidFiles = DeletedZJWJ, SendDeletedBian = DeletedZJWJ, FILE5 = DeletedZJWJ,
        WS_YC = DeletedZJWJ, XingShiShenQingJuan = DeletedZJWJ, ItemManager = DeletedZJWJ, 没有申请标号的信息查询_报办处 = DeletedZJWJ,
        通知书箱 = NoticeBox, NoticeBox1 = NoticeBox, Options = NoticeBox,
        已下载通知书 = DownloadNotice, NoticeBox_DownLoaded = DownloadNotice, NoticeBoxDownload = DownloadNotice, FILE9 = DownloadNotice, NewTongZhiSMat = DownloadNotice,
        TZSManager_Receive = DownloadNotice, TongzhishuXinxi = DownloadNotice, RecyList = DownloadNotice, 实审回执 = DownloadNotice,
        待答复通知书 = WaitForReplyNotice, NoticeBox_WaitForReply = WaitForReplyNotice, NoticeBoxWaitForReply = WaitForReplyNotice, FILE10 = WaitForReplyNotice, AllTongZhiSMat = WaitForReplyNotice,
        TZSManager_Export = WaitForReplyNotice, TongzhishuLiebiao = WaitForReplyNotice, RecyDel = WaitForReplyNotice, 形审回执 = WaitForReplyNotice,
        已删除通知书 = DeletedNotice, NoticeBox_SOFTDELETE = DeletedNotice, NoticeBoxDeleted = DeletedNotice, FILE11 = DeletedNotice, JiaofeiTZSRemove = DeletedNotice,
        TZSManager_Rubbish = DeletedNotice, TongzhishuBJNR = DeletedNotice, RecyDes = DeletedNotice, 通知书 = DeletedNotice,
        // Views the main window has no folder for.
        FILE7 = 40, FILE8 = 41, 下载的受理通知书信息 = 80,
        /// <summary>
        /// These views sit at 40, 41 and 80 to 82, outside 0 to 19. A cast from a number in 20 to
        /// 39 or 42 to 79 gives a value with no name here, and Enum.IsDefined returns false for it.
        /// </summary>
        下载的专家鉴定通知书 = 81, 下载的重要NOTiCE查询 = 82,
    }

    public enum EmDeleteType
    {
        None = 0,
        Project = 1,
        NewApply = 2,
        MiddleFile = 3,
        FileFolder = 4,
        /// <summary>
        /// Directory and FileFolder are both 4, so a comparison against either name matches the
        /// same deletions; File stays at 5.
        /// </summary>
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
        // The seven items the main window loads, in this order; ShortMsg and YesOrNo are the two
        // page tiers of the description surcharge (pc_addition1 and pc_addition2).
        申请费用 = Apply, ShenQingFei = Apply, HandlingCostMale = Apply,
        公布印刷费 = Publish, GongBuYinShua = Publish, HandlingCostFemale = Publish,
        说明书页附加费 = Addition1, FujiaFei_ShuoMingShuYe = Addition1, LawyerCostMale = Addition1, ShortMsg = Addition1,
        说明书附图附加费 = Addition2, FujiaFei_ShuoMingShu = Addition2, LawyerCostFemale = Addition2, YesOrNo = Addition2,
        权利要求附加费 = Addition3, FujiaFei_QuanLiYaoQiuShu = Addition3, ForeignLawyerCostMale = Addition3,
        优先权要求费 = Priority, YouXianQuanYaoQiuFei = Priority, ForeignLawyerCostFemale = Priority,
        实质审查费 = Examine, ShiZhiShenChaFei = Examine, LawyerCounselCostMale = Examine,
    }

    /// <summary>
    /// Members without an initializer count up from 0, giving Conditions 0 through Senior 6. The
    /// aliases after Senior take their base member's value and do not continue the count.
    /// </summary>
    public enum EmSeekOption
    {
        Conditions,
        InventName,
        ApplyNumber,
        CaseCode,
        CaseName,
        NoticeName,
        Senior,
        /// <summary>
        /// A new member added after TZSMC without an initializer would get TZSMC plus one, that is
        /// NoticeName (5) plus one, which is 6 and collides with Senior.
        /// </summary>
        ZhuanLiMC = InventName, 发明名称 = InventName, CommonSQH = ApplyNumber, ANJUANH = CaseCode,
        ANJUANMC = CaseName, TZSMC = NoticeName,
    }

    public enum EmSeniorSeekType
    {
        /// <summary>
        /// GeneralSeek is 0 and SeniorSeek is 1 by declaration order, so a default-initialised
        /// field of this type, or a cast from zero, reads as GeneralSeek and its aliases.
        /// </summary>
        GeneralSeek,
        SeniorSeek,
        // frmSeniorSeekForm fills General; the boxes filter on XinShenQing.
        General = GeneralSeek, XinShenQing = GeneralSeek,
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
        /// <summary>
        /// The interface fixes only the int return type; what each status value means is left to
        /// the implementing class, so callers must check the implementer they hold.
        /// </summary>
        int Save();

        /// <summary>
        /// Returns the document as the Model layer's ShenQingWJ type, so the business layer can
        /// hand a saveable object on without knowing its concrete class.
        /// </summary>
        Model.ShenQingWJ GetSQWJ();
    }
    #endregion
}
