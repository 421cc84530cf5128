/*
 * Declares a set of enumerations plus TongZhiShu, a record made only of get/set properties. Every
 * enum here gives some of its values several member names, so any alias compares equal to its base
 * member and Enum.Parse of any alias yields the same number. Because names share values, ToString
 * or Enum.GetName on such a value returns just one of its names, and a switch cannot list two
 * aliases of one value as separate cases. TongZhiShu has no logic of its own; each property stores
 * exactly what is assigned.
 */
using System;

namespace Model
{
    #region 枚举类

    /// <summary>
    /// Only three distinct values, 0 to 2; the last three names are all 2, so a stored 2 cannot
    /// tell TZS from 弹性届满申请文件, 通知书附件 or ReceiveZhiLiShu.
    /// </summary>
    public enum EmFJWJLX
    {
        XSQ = 0,
        ZJWJ = 1,
        TZS = 2,
        弹性届满申请文件 = TZS,
        通知书附件 = TZS,
        ReceiveZhiLiShu = TZS
    }
    /// <summary>
    /// Distinct values run 0 to 8: 新建文件 and emFill are 1, 空白文档 and emFreeFilling are 2, and PCI
    /// resumes at 5 after OTHER (4).
    /// </summary>
    public enum EmTXMS
    {
        XSQ = 0,
        DFBZ = 1,
        ZDTJ = 2,
        KJSW = 3,
        OTHER = 4,
        // The reply-to-a-notice and the own-initiative editors' names for DFBZ and ZDTJ.
        新建文件 = DFBZ,
        emFill = DFBZ,
        空白文档 = ZDTJ,
        emFreeFilling = ZDTJ,
        PCI = 5,
        国内视同申请 = 6,
        PCT视同申请 = 7,
        PCT国内视同申请 = 8
    }

    /// <summary>
    /// Only four distinct values: XSQ 0, ZJWJ 1, FMZL 2 and WaiGuan 3. Every other name is 0 or 1,
    /// so a stored 1 may print as any of ZJWJ, MORE, OtherCase, emAJLXOTHER, 退回补正, Bian or ANJZ.
    /// </summary>
    public enum EmAJLX
    {
        XSQ = 0,
        ZJWJ = 1,
        NEW = XSQ,
        MORE = ZJWJ,
        FMZL = 2,
        // "\new" and "\others" cases; Lxs and Bian are the 新申请 and 中间文件 rows of the boxes.
        NewCase = XSQ, emAJLXNEW = XSQ, 提交案卷 = XSQ, Lxs = XSQ,
        OtherCase = ZJWJ, emAJLXOTHER = ZJWJ, 退回补正 = ZJWJ, Bian = ZJWJ, ANJZ = ZJWJ,
        WaiGuan = 3
    }

    /// <summary>
    /// Values run 0 to 7. notreply is lower-case, so code that matches member names as text
    /// must use that exact spelling. Normal, Waiting and Completed are other names for 0, 1 and 4.
    /// </summary>
    public enum DownloadStaus { NotDownload = 0, WaitForDownload = 1, Downloading = 2, StopDownload = 3, DownloadFinish = 4, DownloadError = 5, notreply = 6, Normal = NotDownload, Waiting = WaitForDownload, Completed = DownloadFinish, Unzip = 7,
        UnDownload = NotDownload, WaitDownload = WaitForDownload, DownloadComplete = DownloadFinish, 下载成功 = DownloadFinish,
        /// <summary>
        /// 下载失败 is 5, ReplyFailure and 通讯失败 are 6, and 解压中 is 7, so comparing with any of them is
        /// the same as comparing with DownloadError, notreply or Unzip.
        /// </summary>
        下载失败 = DownloadError, ReplyFailure = notreply, 通讯失败 = notreply, 解压中 = Unzip }

    /// <summary>
    /// Only two values. The eight aliases on the next line all equal WBJ (0) and the two after them
    /// equal YBJ (1), so an unassigned field of this type already reads as WBJ.
    /// </summary>
    public enum EmWJZT
    {
        WBJ = 0,
        YBJ = 1,
        WEIBIANJI = WBJ, Unready = WBJ, NEW_SAVE = WBJ, LOADED = WBJ, BIANJIZHONG = WBJ, Blank = WBJ, 未制作 = WBJ, 申请文件提交时生成 = WBJ,
        已保存 = YBJ, YD = YBJ
    }

    /// <summary>
    /// Two values: 0 for NEW and its three aliases, 1 for IMPORT and its four aliases; an
    /// unassigned field is 0, which is NEW.
    /// </summary>
    public enum EmCJLX
    {
        NEW = 0,
        IMPORT = 1,
        CreatedDoc = NEW, POINT = NEW, 打印 = NEW,
        // 新创建 and 操作制作 mark the records built for an imported file.
        ImportedXML = IMPORT, emOutSide = IMPORT, 新创建 = IMPORT, 操作制作 = IMPORT
    }

    /// <summary>
    /// Values 0 through 21 are all used. Alias groups exist only for 0 to 6, while 7 to 21 have one
    /// name each. For example, PCT, GJSQ, PCT_GUOJI and 发明专利申请_进入国家阶段 are all 3, and AItoPCT,
    /// PCT_BG and GJFLSQ are all 4.
    /// </summary>
    public enum EmSQLX
    {
        PTSQFM = 0,
        PTSQXX = 1,
        PTSQWG = 2,
        PCTFM = 3,
        PCTXX = 4,
        FS = 5,
        WX = 6,
        // The notice filters' names for the same application types.
        FML = PTSQFM,
        SYXXQXJFZFLML = PTSQXX,
        WGZFLML = PTSQWG,
        PCT = PCTFM,
        AItoPCT = PCTXX,
        FSWX = FS,
        AItoFSWX = WX,
        /// <summary>
        /// An implicit value is always the previous member plus one, so a member added without a
        /// number right after an alias of 6 would become 7 and silently turn into another name for
        /// SQCD.
        /// </summary>
        SQCD = 7,
        REQUEST_ACCOUNTING_RECORDS = 8,
        CD = 9,
        YWZX = 10,
        STATE_CLERICAL_QUERY = 11,
        JYSPCXX = 12,
        JYWCCXX = 13,
        // BLL's names, grouped by the number an application is known by: 申请号 (0-2), 国际申请号
        // (3-4), 委内编号 (5-6).
        SQSQ = PTSQFM,
        SQSQ_BG = PTSQXX,
        ZF = PTSQWG,
        PCT_BG = PCTXX,
        WN = FS,
        WN_BG = WX,
        GJSQ = PCTFM,
        GJFLSQ = PCTXX,
        // The menus', editors' and dialogs' names (FileCategory's among them), and the request form
        // each type starts with (110101, 120101, 130101, 150101, 150102).
        emInvent = PTSQFM, PTFMZL = PTSQFM, 发明专利申请 = PTSQFM, ChuTiZhuanLi = PTSQFM, PTSQ_O = PTSQFM, 注册申请 = PTSQFM, PuTongFaMing = PTSQFM, 发明专利 = PTSQFM,
        emUtilityModel = PTSQXX, SYXX = PTSQXX, 实用新型专利申请 = PTSQXX, PuTongShenQing = PTSQXX, PTSQ_I = PTSQXX, 变更申请 = PTSQXX, PuTongShiYongXinXing = PTSQXX, 实用新型 = PTSQXX,
        emExteriorDesign = PTSQWG, WGSJ = PTSQWG, 外观设计专利申请 = PTSQWG, WaiGuanShenQin = PTSQWG, PTSQ_S = PTSQWG, 续展申请 = PTSQWG, PuTongWaiGuanSheJi = PTSQWG, 外观设计 = PTSQWG,
        发明专利申请_进入国家阶段 = PCTFM, ShiYongNeiBuZhuanLi = PCTFM, PCT_NEW = PCTFM, 国际注册申请 = PCTFM, PCTFaMing = PCTFM, PCT发明 = PCTFM, PCT_GUOJI = PCTFM,
        YiYongShuJu = PCTXX, PCT_JOIN = PCTXX, 国际变更申请 = PCTXX, PCTShiYongXinXing = PCTXX, PCT新型 = PCTXX, PCT实用新型 = PCTXX, PCT_XIUGAI = PCTXX,
        GongTongDaiLiRen = FS, FSWXSQ_JUJIE = FS, 复审 = FS, PuTongWaiGuanSheJige_DuoFangFanLi = FS,
        ChangDuYouXiao = WX, FSWXSQ_ZHONGZHI = WX, 无效 = WX, PuTongWaiGuanSheJige_WaiGuanTU_DuoFangFanLi = WX,
        发明专利申请_单一性 = 14,
        微生物菌种保藏证明材料 = 15,
        遗传资源申报材料 = 16,
        PCT国家阶段 = 17,
        PCT进入印度阶段 = 18,
        ShenQingShangGaoFa = 19,
        ShenQingCuiBanFa = 20,
        知识产权 = 21
    }

    /// <summary>
    /// Three values, 0 to 2; because 导入补正文件 equals PCT, any test for PCT also matches it.
    /// </summary>
    public enum EmWSQLX
    {
        PTSQ = 0,
        PCT = 1,
        FSWX = 2,
        PuTongShenQing = PTSQ,
        // frmSelPctPatch's import box is for PCT applications.
        导入补正文件 = PCT
    }

    /// <summary>
    /// Five values, 0 to 4. Aliases point only to 1, 2 and 3, so XSQ (0) and DengLu (4) have just
    /// one name each.
    /// </summary>
    public enum EmSQXXZT
    {
        XSQ = 0,
        SLBTG = 1,
        SLTG = 2,
        SCZ = 3,
        DengLu = 4,
        ShengQingH = SLBTG,
        // What a receipt (200101 accepted, 200102 not accepted, any other code) sets.
        BeiShouLi = SLTG, 等待实质审查 = SLTG,
        BuQi = SLBTG, 未完成 = SLBTG,
        BuCHuang = SCZ, 等待分区审查 = SCZ
    }

    /// <summary>
    /// Five values: WCK 0, YCK 1, YDF 2, FKSB 3 and DDF 4. DATIJL and LiuChengJieShu equal YDF, and
    /// XinDao, 新文件 and 已下载 equal WCK, so a stored 0 cannot tell 已下载 from WCK.
    /// </summary>
    public enum EmTZSZT
    {
        WCK =0,
        YCK = 1,
        YDF =2,
        FKSB = 3,
        DATIJL = YDF,
        DDF = 4,
        XinDao = WCK, 新文件 = WCK, 已下载 = WCK,
        修改过 = YCK,
        LiuChengJieShu = YDF
    }

    /// <summary>
    /// Values run 0 to 8. The value 7 has two names of its own and 8 (内存) has one, while every
    /// other alias maps into 0 to 6; for example, SQBH, Reject and JuShou are all 4.
    /// </summary>
    public enum EmAJZT
    {
        BJ = 0,
        DFS = 1,
        FSCG = 2,
        FSSB = 3,
        FWQJS = 4,
        YSC = 5,
        YSDHZ = 6,
        SQBH = FWQJS,
        // The boxes' names: 草稿箱 BJ, 待发送 DFS and FSSB (a failed upload is sent again), 已发送 FSCG
        // and YSDHZ, 服务器拒收 FWQJS, 已删除 YSC.
        DraftWait = BJ, Panding = BJ,
        WaitForSend = DFS, 待发送 = DFS, 本地保存 = DFS, emAJZTYQM = DFS,
        SendSuccess = FSCG, 已上传 = FSCG,
        PostSuccess = FSSB, 上传失败和中途停止 = FSSB,
        Reject = FWQJS, JuShou = FWQJS, 已提交应急环境已拒收 = FWQJS,
        Deleted = YSC,
        DeliverSuccess = YSDHZ, YiShouDaHuiZhi = YSDHZ, 规范性审查通过已受理办理中 = YSDHZ,
        YiTiJiaoYingJiHuanJingBianGengShenGao = 7, 已提交应急环境待处理 = 7,
        内存 = 8
    }

    /// <summary>
    /// Seven values, 0 to 6. DanBan (6) is the only one with no alias; for instance 附件, 申请文件 and
    /// DuMiao all equal FJWJ (1).
    /// </summary>
    public enum EmWJLX
    {
        XSQ = 0,
        FJWJ = 1,
        ZJWJ = 2,
        XGYW = 3,
        XGWB = 4,
        BZWJ = 5,
        DanBan = 6,
        // The names each editor panel lists its files by.
        ANJUANFJ = XSQ, emSHENQING = XSQ, BIAOGE = XSQ, 申请请求书 = XSQ,
        emZXWJ = FJWJ, WENJIAN = FJWJ, DuMiao = FJWJ, 申请文件 = FJWJ, 附件 = FJWJ,
        ZhouJiWenJian = ZJWJ, emChengShu = ZJWJ, 专利局文件 = ZJWJ,
        emTranslate = XGYW, PICTURE = XGYW,
        emModify = XGWB, 变更后申请文件 = XGWB, 附加申请文件 = XGWB,
        emAddInformation = BZWJ, 受理通知后补正 = BZWJ, 专利局答复文件 = BZWJ
    }



    /// <summary>
    /// 附件文件类型
    /// </summary>
    public enum EmFJLX
    {
              
        NOUSE0 = 0, //己经作废
      
        XGZLWX = 1,//相关资料文献
        /// <summary>
        /// XGFZLWX has no number, so it is XGZLWX + 1 = 2, and JSBG, NOUSE4 and HCWB follow as 3, 4
        /// and 5. The three aliases below are also 5. Inserting or reordering a member here shifts
        /// every later value, including values already stored as numbers.
        /// </summary>
        XGFZLWX,//相关非专利文献
        JSBG,
        NOUSE4,
        HCWB,//申请文件下载完成后将会形成一个文件，以便项目经理上传
        回传文档 = HCWB, FJLX_QTFJ = HCWB, 申请 = HCWB
    }

    /// <summary>
    /// Two values. 未删除, NO, 否, Unused and Yes are all 0, while 已删除, YES and Used are all 1. Yes and
    /// YES differ only by case yet name opposite values, so any matching of names as text must keep
    /// the exact case.
    /// </summary>
    public enum EmSFSC
    {
        WSC=0,
        YSC=1,
        // Yes is what a downloaded notice is stored with; it belongs in 已下载通知书 (SHIFOUSC '0').
        未删除 = WSC, NO = WSC, 否 = WSC, Unused = WSC, Yes = WSC,
        已删除 = YSC, YES = YSC, Used = YSC
    }

    #endregion

    #region 通知书类

    /// <summary>
    /// 通知书集合
    /// </summary>
    public class TongZhiShu
    {
        /// <summary>
        /// Starts as an empty string rather than null, unlike the other string fields, so NEIBUBH
        /// on a new instance reads empty until assigned.
        /// </summary>
        private string _neibubh = "";
        /// <summary>
        /// Sets nothing, so each other field keeps its default: strings null, XIAZAICS 0, dates
        /// DateTime.MinValue, and each enum field at value 0.
        /// </summary>
        public TongZhiShu() { }

        #region DaoChuZT
        private string _daochuzt;

        public string DaoChuZT
        {
            get { return _daochuzt; }
            set { _daochuzt = value; }
        }
        #endregion

        #region NEIBUBH
        public string NEIBUBH
        {
            get
            {
                return _neibubh;
            }
            set
            {
                _neibubh = value;
            }
        }


        #endregion


        #region Tag
        /// <summary>
        /// Untyped slot that the class never reads or inspects; callers must cast it back to
        /// whatever type they stored.
        /// </summary>
        private object _tag;

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        #endregion

        #region SHIFOUSC
        /// <summary>
        /// Defaults to 0, which is WSC and every alias of it, Yes included.
        /// </summary>
        private EmSFSC _shifousc;

        public EmSFSC SHIFOUSC
        {
            get { return _shifousc; }
            set { _shifousc = value; }
        }
        #endregion

        #region SHENQINGBH
        /// <summary>
        /// A Guid struct, so it is never null; until assigned it holds default(Guid).
        /// </summary>
        private System.Guid _shenQingBH;

        public System.Guid SHENQINGBH
        {
            get { return _shenQingBH; }
            set { _shenQingBH = value; }
        }
        #endregion

        #region ZHUANGTAI
        /// <summary>
        /// Defaults to WCK (0) until set.
        /// </summary>
        private EmTZSZT _tzszt;

        public EmTZSZT ZHUANGTAI
        {
            get { return _tzszt; }
            set { _tzszt = value; }
        }
        #endregion

        #region XIAZAICS
        /// <summary>
        /// Plain int with no range check; it starts at 0 and changes only by assignment, since the
        /// class has no increment method.
        /// </summary>
        private int _xiazaics;

        public int XIAZAICS
        {
            get { return _xiazaics; }
            set { _xiazaics = value; }
        }
        #endregion

        #region TONGZHISBH
        private string _tongzhisbh;

        public string TONGZHISBH
        {
            get { return _tongzhisbh; }
            set { _tongzhisbh = value; }
        }
        #endregion

        #region TONGZHISDM
        private string _tongzhisdm;

        public string TONGZHISDM
        {
            get { return _tongzhisdm; }
            set { _tongzhisdm = value; }
        }
        #endregion

        #region FAMINGMC
        private string _famingmc;

        public string FAMINGMC
        {
            get { return _famingmc; }
            set { _famingmc = value; }
        }
        #endregion

        #region FAWENXLH
        private string _fawenxlh;

        public string FAWENXLH
        {
            get { return _fawenxlh; }
            set { _fawenxlh = value; }
        }
        #endregion

        #region TONGZHISMC
        private string _tongzhismc;

        public string TONGZHISMC
        {
            get { return _tongzhismc; }
            set { _tongzhismc = value; }
        }
        #endregion

        #region FAWENRQ
        /// <summary>
        /// A non-nullable DateTime, so an unset date cannot be told from DateTime.MinValue. The
        /// same holds for DAFURQ, XIAZAIRQ, GongBuR, JinRuSSR and ShouQuanGGR.
        /// </summary>
        private DateTime _fawenrq;

        public DateTime FAWENRQ
        {
            get { return _fawenrq; }
            set { _fawenrq = value; }
        }
        #endregion

        #region DAFURQ
        private DateTime _dafurq;

        public DateTime DAFURQ
        {
            get { return _dafurq; }
            set { _dafurq = value; }
        }
        #endregion

        #region QIANMINGXX
        private string _qianmingxx;

        public string QIANMINGXX
        {
            get { return _qianmingxx; }
            set { _qianmingxx = value; }
        }
        #endregion

        #region ZHUCEDM
        private string _zhucedm;

        public string ZHUCEDM
        {
            get { return _zhucedm; }
            set { _zhucedm = value; }
        }
        #endregion

        #region XIAZAIRQ
        private DateTime _xiazairq;

        public DateTime XIAZAIRQ
        {
            get { return _xiazairq; }
            set { _xiazairq = value; }
        }
        #endregion

        #region ShenQingH
        private string shenQingH;

        public string ShenQingH
        {
            get { return shenQingH; }
            set { shenQingH = value; }
        }
        #endregion

        #region GongBuH
        private string _gongbuh;

        public string GongBuH
        {
            get { return _gongbuh; }
            set { _gongbuh = value; }
        }
        #endregion

        #region GongBuR
        private DateTime _gongbur;

        public DateTime GongBuR
        {
            get { return _gongbur; }
            set { _gongbur = value; }
        }
        #endregion

        #region JinRuSSR
        private DateTime _jinrussr;

        public DateTime JinRuSSR
        {
            get { return _jinrussr; }
            set { _jinrussr = value; }
        }
        #endregion

        #region ShouCiNFND
        /// <summary>
        /// Kept as a string, so no numeric format or range is enforced.
        /// </summary>
        private string _shoucinfnd;

        public string ShouCiNFND
        {
            get { return _shoucinfnd; }
            set { _shoucinfnd = value; }
        }
        #endregion

        #region WaiGuanFLH
        private string _waiguanflh;

        public string WaiGuanFLH
        {
            get { return _waiguanflh; }
            set { _waiguanflh = value; }
        }
        #endregion

        #region ShouQuanGGH
        private string _shouquanggh;

        public string ShouQuanGGH
        {
            get { return _shouquanggh; }
            set { _shouquanggh = value; }
        }
        #endregion

        #region ShouQuanGGR
        private DateTime _shouquanggr;

        public DateTime ShouQuanGGR
        {
            get { return _shouquanggr; }
            set { _shouquanggr = value; }
        }
        #endregion

    }
    #endregion
}
