/*
 * Holds the data model as mutable classes whose public properties read and write private backing
 * fields without checks, so any value, including null or a negative number, is accepted. Objects
 * point at each other by plain references: AnJuan keeps a list of ShenQingWJ and a RelatedSQXX,
 * while ShenQingXX and ShenQingWJ each carry a RelatedAnJuan, and TempProjectInfo, TempCaseInfo
 * and TempSQFile link through TempCase, Files, Tci and Tpi. No setter updates the opposite end of
 * such a link, so callers must set both ends themselves. MoBanPZ derives file paths by joining its
 * stored folder with names, and SPZ formats itself through ToString.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Model
{
    /// <summary>
    /// Element type of AnJuan.Files; it carries identifiers, XML, XSD and DTD path strings, counts
    /// and state flags, and each field without an initializer below starts at its language default.
    /// </summary>
    public class ShenQingWJ
    {
        /// <summary>
        /// Plain long, so an unassigned file number reads as 0; WenJianFJ keeps its matching number
        /// as Nullable&lt;long&gt;, where a missing value is null instead.
        /// </summary>
        long _wenjianbh;
        string _wenjianmc;
        string _biaogedm;
        /// <summary>
        /// Left uninitialized, so it holds the value 0 of EmWJLX until a caller assigns one.
        /// </summary>
        EmWJLX _wenjianlx;
        /// <summary>
        /// Guid.Empty is also what a Guid field gets without an initializer; comparing against
        /// Guid.Empty is how an unassigned value is recognised.
        /// </summary>
        Guid _anjuanbh = Guid.Empty;
        EmCJLX _chuangjianlx;
        /// <summary>
        /// DateTime.Now is read when the object is constructed, so this records the local creation
        /// time of the instance; ShenQingXX does the same, whereas AnJuan's dates start at
        /// DateTime.MinValue.
        /// </summary>
        DateTime _chuangjianrq = DateTime.Now;
        string _cunchulj;
        /// <summary>
        /// Page and piece counts start at 0 and the setters accept any int, negative included.
        /// </summary>
        int _pages;
        int _counts;
        string _beizhu;
        EmWJZT _wenjianzt;
        /// <summary>
        /// Stays false until a caller sets IsSaved; changing other properties does not reset it, so
        /// it does not track edits by itself.
        /// </summary>
        bool isSaved = false;
        /// <summary>
        /// Null until assigned; assigning it does not add this object to that AnJuan's Files list,
        /// and adding to Files does not set this reference.
        /// </summary>
        AnJuan relatedanjuan = null;
        /// <summary>
        /// These three paths start as empty strings, so readers get "" rather than null, unlike
        /// CUNCHULJ and WENJIANMC, which start null; TempSQFile's matching path fields start null.
        /// </summary>
        string _XSDPath = "";
        string dtdPath = "";
        string xmlPath = "";
        /// <summary>
        /// Null until a caller attaches a TongZhiShu.
        /// </summary>
        TongZhiShu replyTZS = null;
        bool isAdjustFile = false;
        /// <summary>
        /// Starts as "" and is independent of IsAdjustFile; nothing here clears it when that flag
        /// is set back to false.
        /// </summary>
        string srcAdjustFile = "";
        /// <summary>
        /// Defaults to false and is not read anywhere in this class.
        /// </summary>
        bool docOrXml = false;
        public string SrcAdjustFile
        {
            get { return srcAdjustFile; }
            set { srcAdjustFile = value; }
        }
        public bool IsAdjustFile
        {
            get { return isAdjustFile; }
            set { isAdjustFile = value; }
        }
        public TongZhiShu ReplyTZS
        {
            get { return replyTZS; }
            set { replyTZS = value; }
        }
        public string XmlPath
        {
            get { return xmlPath; }
            set { xmlPath = value; }
        }
        public string XSDPath
        {
            get { return _XSDPath; }
            set { _XSDPath = value; }
        }
        public string DTDPath
        {
            get { return dtdPath; }
            set { dtdPath = value; }
        }
        
        public bool IsSaved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }
        public AnJuan RelatedAnJuan
        {
            get { return relatedanjuan; }
            set { relatedanjuan = value; }
        }
        public EmWJZT WENJIANZT
        {
            get { return _wenjianzt; }
            set { _wenjianzt = value; }
        }
        public long WENJIANBH
        {
            get { return _wenjianbh; }
            set { _wenjianbh = value; }
        }
        public string WENJIANMC
        {
            get { return _wenjianmc; }
            set { _wenjianmc = value; }
        }
        public string BIAOGEDM
        {
            get { return _biaogedm; }
            set { _biaogedm = value; }
        }
        public EmWJLX WENJIANLX
        {
            get { return _wenjianlx; }
            set { _wenjianlx = value; }
        }
        public Guid ANJUANBH
        {
            get { return _anjuanbh; }
            set { _anjuanbh = value; }
        }
        public EmCJLX CHUANGJIANLX
        {
            get { return _chuangjianlx; }
            set { _chuangjianlx = value; }
        }
        public DateTime CHUANGJIANRQ
        {
            get { return _chuangjianrq; }
            set { _chuangjianrq = value; }
        }
        public string CUNCHULJ
        {
            get { return _cunchulj; }
            set { _cunchulj = value; }
        }
        public int PAGES
        {
            get { return _pages; }
            set { _pages = value; }
        }
        public int COUNTS
        {
            get { return _counts; }
            set { _counts = value; }
        }
        public string BEIZHU
        {
            get { return _beizhu; }
            set { _beizhu = value; }
        }

        public bool DOCOrXml
        {
            get { return docOrXml; }
            set { docOrXml = value; }
        }
    }
    /// <summary>
    /// One flat record of strings and two booleans with people, contact and agency values side by
    /// side; inventOdate and storeDate, commented as dates, are plain strings, so no date format is
    /// checked here.
    /// </summary>
    public class ClsInvent
    {
        string inventCName;  //发明人名称（中文）
        string inventEName;  //发明人名称（英文）
        string inNo;   //专利发明人国籍代码
        string contactName; //第一联系人姓名
        string contactTel; //第一联系人联系电话
        string contactMail; //第一联系人电子邮件
        string contactPostCode; //第一联系人邮政编码
        string contactAddress;  //第一联系人地址描述
        string inventONo;  //多次申请情况下，对方案B情况的代表专利发明人名称
        string inventODeclare;  //发明人是否愿意放弃其在专利权文件上记载其姓名或名称的声明
        string inventOdate;   //发明人是否愿意放弃其在专利权文件上记载其姓名或名称的日期
        string storeEnt;   //服务机构名称（中文）
        string storeAdd;   //通讯地址
        string storeDate;  //最早优先权日
        string storeNo;    //服务机构代码
        string className;
        /// <summary>
        /// Both flags default to false and are not read anywhere in this class.
        /// </summary>
        bool flag1;
        bool flag2;
        /// <summary>
        /// Each name is stored beside an Id string and the setters are independent, so a name and
        /// its Id can disagree unless callers set both.
        /// </summary>
        string proName;
        string proNameId;
        string cityName;
        string cityNameId;
        string qz;
        string qzRq;
        string tzRq;

        public string INVENTCNAME
        {
            get { return inventCName; }
            set { inventCName = value; }
        }
        public string INVENTENAME
        {
            get { return inventEName; }
            set { inventEName = value; }
        }
        public string INNO
        {
            get { return inNo; }
            set { inNo = value; }
        }
        public string CONTACTNAME
        {
            get { return contactName; }
            set { contactName = value; }
        }
        public string CONTACTTEL
        {
            get { return contactTel; }
            set { contactTel = value; }
        }
        public string PRONAME
        {
            get { return proName; }
            set { proName = value; }
        }
        public string PRONAMEID
        {
            get { return proNameId; }
            set { proNameId = value; }
        }
        public string CITYNAME
        {
            get { return cityName; }
            set { cityName = value; }
        }
        public string CITYNAMEID
        {
            get { return cityNameId; }
            set { cityNameId = value; }
        }
        public string CONTACTMAIL
        {
            get { return contactMail; }
            set { contactMail = value; }
        }
        public string CONTACTPOSTCODE
        {
            get { return contactPostCode; }
            set { contactPostCode = value; }
        }
        public string CONTACTADDRESS
        {
            get { return contactAddress; }
            set { contactAddress = value; }
        }
        public string INVENTONO
        {
            get { return inventONo; }
            set { inventONo = value; }
        }
        public string INVENTODECLARE
        {
            get { return inventODeclare; }
            set { inventODeclare = value; }
        }
        public string INVENTODATE
        {
            get { return inventOdate; }
            set { inventOdate = value; }
        }
        public string STOREENT
        {
            get { return storeEnt; }
            set { storeEnt = value; }
        }
        public string STOREADD
        {
            get { return storeAdd; }
            set { storeAdd = value; }
        }
        public string STOREDATE
        {
            get { return storeDate; }
            set { storeDate = value; }
        }
        public string STORENO
        {
            get { return storeNo; }
            set { storeNo = value; }
        }
        public string CLASSNAME
        {
            get { return className; }
            set { className = value; }
        }
        public bool FLAG1
        {
            get { return flag1; }
            set { flag1 = value; }
        }
        public bool FLAG2
        {
            get { return flag2; }
            set { flag2 = value; }
        }
        public string QZ
        {
            get { return qz; }
            set { qz = value; }
        }
        public string QZRQ
        {
            get { return qzRq; }
            set { qzRq = value; }
        }
        public string TZRQ
        {
            get { return tzRq; }
            set { tzRq = value; }
        } 
    }

    /// <summary>
    /// A smaller per-person record that reuses ClsInvent's INVENTCNAME, INVENTENAME and INNO
    /// property names but is a separate type; nothing here converts between the two.
    /// </summary>
    public class clsInventPeople
    {
       string inventCName;
       string inventEName;
       string inNo;
       /// <summary>
       /// country and countryId are set separately, so nothing keeps them consistent.
       /// </summary>
       string country;
       string countryId;
       /// <summary>
       /// flag defaults to false; no is a string, so numeric order is not implied by its text.
       /// </summary>
       bool flag;
       string no;

       public string INVENTCNAME
        {
            get { return inventCName; }
            set { inventCName = value; }
        }
        public string INVENTENAME
        {
            get { return inventEName; }
            set { inventEName = value; }
        }
        public string INNO
        {
            get { return inNo; }
            set { inNo = value; }
        }
        public string COUNTRY
        {
            get { return country; }
            set { country = value; }
        }
        public string COUNTRYID
        {
            get { return countryId; }
            set { countryId = value; }
        }
        public bool FLAG
        {
            get { return flag; }
            set { flag = value; }
        }
        public string NO
        {
            get { return no; }
            set { no = value; }
        }
    }

    /// <summary>
    /// Groups ShenQingWJ entries under one identifier and links upward to a ShenQingXX; fields
    /// without initializers take language defaults, so its Guids start as Guid.Empty and its dates
    /// as DateTime.MinValue.
    /// </summary>
    public class AnJuan
    {
        /// <summary>
        /// Starts as "" like _ajPath and _baoid, while the other string fields in this class start
        /// null.
        /// </summary>
        string _neibubh = "";//多国专利维内部编号
        Guid _anjuanbh;
        string _anjuanh;
        string _anjuanmc;
        EmTXMS _tianxiems;
        EmAJLX _anjuanlx;
        /// <summary>
        /// Holds a ShenQingXX identifier by value; nothing checks it against
        /// RelatedSQXX.ShenQingBH.
        /// </summary>
        Guid _shenqingbh;
        /// <summary>
        /// No initializer, so the creation, signing and sending dates read DateTime.MinValue until
        /// set, and a caller comparing them must treat that value as unset.
        /// </summary>
        DateTime _chuangjianrq;
        string _zhucedm;
        EmAJZT _anjuanzt;
        DateTime _qianmingrq;
        string _anjuanbbh;
        string _anjuanblj;
        string _beizhu;
        string _qianmcn;
        string _ajPath = "";
        string _baoid = "";
        /// <summary>
        /// Each AnJuan gets its own list at construction, so Files is non-null until a caller
        /// assigns null through the setter.
        /// </summary>
        List<ShenQingWJ> files = new List<ShenQingWJ>();
        /// <summary>
        /// Null until set; ShenQingXX.RelatedAnJuan is a separate field and is not updated from
        /// here.
        /// </summary>
        ShenQingXX _relatedsqxx = null;
        bool isSaved = false;

        DateTime _fasongrq;
        public DateTime FASONGRQ
        {
            get { return _fasongrq; }
            set { _fasongrq = value; }
        }
        public bool IsSaved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so adding or removing through it changes this AnJuan
        /// directly, and the setter swaps the whole list reference.
        /// </summary>
        public List<ShenQingWJ> Files
        {
            get { return files; }
            set { files = value; }
        }
        public ShenQingXX RelatedSQXX
        {
            get { return _relatedsqxx; }
            set { _relatedsqxx = value; }
        }
        public string AnJuanPath
        {
            get { return _ajPath; }
            set { _ajPath = value; }
        }

        public string NEIBUBH
        {
            get { return _neibubh; }
            set { _neibubh = value; }
        }
        public string BAOID
        {
            get { return _baoid; }
            set { _baoid = value; }
        }
        public Guid ANJUANBH
        {
            get { return _anjuanbh; }
            set { _anjuanbh = value; }
        }
        public string ANJUANH
        {
            get { return _anjuanh; }
            set { _anjuanh = value; }
        }
        public string ANJUANMC
        {
            get { return _anjuanmc; }
            set { _anjuanmc = value; }
        }
        public EmTXMS TIANXIEMS
        {
            get { return _tianxiems; }
            set { _tianxiems = value; }
        }
        public EmAJLX ANJUANLX
        {
            get { return _anjuanlx; }
            set { _anjuanlx = value; }
        }
        public Guid SHENQINGBH
        {
            get { return _shenqingbh; }
            set { _shenqingbh = value; }
        }
        public DateTime CHUANGJIANRQ
        {
            get { return _chuangjianrq; }
            set { _chuangjianrq = value; }
        }
        public string ZHUCEDM
        {
            get { return _zhucedm; }
            set { _zhucedm = value; }
        }
        public EmAJZT ANJUANZT
        {
            get { return _anjuanzt; }
            set { _anjuanzt = value; }
        }
        public DateTime QIANMINGRQ
        {
            get { return _qianmingrq; }
            set { _qianmingrq = value; }
        }
        public string ANJUANBBH
        {
            get { return _anjuanbbh; }
            set { _anjuanbbh = value; }
        }
        public string ANJUANBLJ
        {
            get { return _anjuanblj; }
            set { _anjuanblj = value; }
        }
        public string BEIZHU
        {
            get { return _beizhu; }
            set { _beizhu = value; }
        }
        public string QIANMCN
        {
            get { return _qianmcn; }
            set { _qianmcn = value; }
        }
    }
    /// <summary>
    /// Can reference a TongZhiShu through TZS and a ShenQingWJ through SQWJ; either, both or
    /// neither may be set, and Tag is an untyped slot the caller must cast back when reading.
    /// </summary>
    public class WenJianFJ
    {
        /// <summary>
        /// Nullable ids start as null, so an item not yet numbered is told apart from one numbered
        /// 0; read Value only after HasValue, or it throws InvalidOperationException.
        /// </summary>
        Nullable<long> _fujianbh;
        Nullable<long> _wenjianbh;
        EmFJWJLX _wenjianlx;
        EmFJLX _fujianlx;
        string _fujianmc;
        string _fujianms;
        /// <summary>
        /// Size is a long with no range check, default 0.
        /// </summary>
        long _fujiandx;
        
        /// <summary>
        /// The string number and the TZS object are stored separately; setting one does not fill
        /// the other.
        /// </summary>
        string _tongzhisbh;
        DateTime _chuangjianrq;

        TongZhiShu _tzs;
        ShenQingWJ _sqwj;
        object _tag;

        /// <summary>
        /// Does nothing, so every field keeps its default: ids null, enums at 0, strings and
        /// references null, and the creation date DateTime.MinValue.
        /// </summary>
        public WenJianFJ()
        {
        }

        public TongZhiShu TZS
        {
            get { return _tzs; }
            set { _tzs = value; }
        }
        public ShenQingWJ SQWJ
        {
            get { return _sqwj; }
            set { _sqwj = value; }
        }
        /// <summary>
        /// Being object, value types stored here are boxed and must be unboxed to the exact type
        /// that was stored.
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        public Nullable<long> FUJIANBH
        {
            get { return _fujianbh; }
            set { _fujianbh = value; }
        }
        public EmFJWJLX WENJIANLX
        {
            get { return _wenjianlx; }
            set { _wenjianlx = value; }
        }

        public EmFJLX FUJIANLX
        {
            get { return _fujianlx; }
            set { _fujianlx = value; }
        }
        public string FUJIANMC
        {
            get { return _fujianmc; }
            set { _fujianmc = value; }
        }
        public string FUJIANMS
        {
            get { return _fujianms; }
            set { _fujianms = value; }
        }
        public long FUJIANDX
        {
            get { return _fujiandx; }
            set { _fujiandx = value; }
        }
        public Nullable<long> WENJIANBH
        {
            get { return _wenjianbh; }
            set { _wenjianbh = value; }
        }
        public string TONGZHISBH
        {
            get { return _tongzhisbh; }
            set { _tongzhisbh = value; }
        }
        public DateTime CHUANGJIANRQ
        {
            get { return _chuangjianrq; }
            set { _chuangjianrq = value; }
        }
    }
    #region 专有类型
    /// <summary>
    /// Top of the temporary hierarchy; TempCase points down to a TempCaseInfo whose Tpi points
    /// back, but neither setter assigns the other.
    /// </summary>
    public class TempProjectInfo
    {
        Guid projectGuid;
        string projectPath;

        EmSQLX sqlx;////申请类型
        string zhuanLiMC;//发明名称
        TempCaseInfo tempCase;//案卷信息
        /// <summary>
        /// No initializer, so the date reads DateTime.MinValue until set.
        /// </summary>
        DateTime shenQingR;//申请日
        bool isSaved = false;//是否已保存
        /// <summary>
        /// Starts at XSQ, the same default ShenQingXX uses, so both objects begin with the same
        /// state value.
        /// </summary>
        EmSQXXZT sqxxzt = EmSQXXZT.XSQ;//申请信息状态
        /// <summary>
        /// Both number strings start as "" rather than null.
        /// </summary>
        string gjsqh = "";
        string sqh = "";

        public string Sqh
        {
            get { return sqh; }
            set { sqh = value; }
        }
        public string GjSqh
        {
            get { return gjsqh; }
            set { gjsqh = value; }
        }
        public DateTime ShenQingR
        {
            get { return shenQingR; }
            set { shenQingR = value; }
        }
        public EmSQXXZT SQXXZT
        {
            get { return sqxxzt; }
            set { sqxxzt = value; }
        }
        public bool IsSaved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }
        public TempCaseInfo TempCase
        {
            get { return tempCase; }
            set { tempCase = value; }
        }
        public string ZhuanLiMC
        {
            get { return zhuanLiMC; }
            set { zhuanLiMC = value; }
        }

        public Guid ProjectGuid
        {
            get { return projectGuid; }
            set { projectGuid = value; }
        }
        public string ProjectPath
        {
            get { return projectPath; }
            set { projectPath = value; }
        }
        public EmSQLX Sqlx
        {
            get { return sqlx; }
            set { sqlx = value; }
        }
    }
    /// <summary>
    /// Holds one temporary case with its own TempSQFile list; the enum initializers below give
    /// every new case the same starting mode, type and state.
    /// </summary>
    public class TempCaseInfo
    {
        EmTXMS tianXieMS = EmTXMS.XSQ;//填写模式
        EmAJLX anjuanLX = EmAJLX.XSQ;//案卷类型，未填写
        EmAJZT anjuanZT = EmAJZT.BJ;//案卷状态
        /// <summary>
        /// Created per instance, and the Files getter returns this live list, so callers edit it in
        /// place.
        /// </summary>
        List<TempSQFile> files = new List<TempSQFile>();//申请文件

        /// <summary>
        /// casePath and caseName start null while nbbh starts as "", so test each with
        /// string.IsNullOrEmpty rather than against one fixed value.
        /// </summary>
        string casePath;//案件保存路径
        /// <summary>
        /// Guid.Empty until a caller assigns an identifier.
        /// </summary>
        Guid caseGuid;
        string caseName;//案件名称
        /// <summary>
        /// Back-reference, null until set; assigning it does not set TempProjectInfo.TempCase.
        /// </summary>
        TempProjectInfo tpi;//所属的临时工程
        bool isSaved = false;//是否已保存
        string nbbh = "";//内部编号

        public string Nbbh
        {
            get { return nbbh; }
            set { nbbh = value; }
        }
        public bool IsSaved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }
        public List<TempSQFile> Files
        {
            get { return files; }
            set { files = value; }
        }
        public EmAJZT AnjuanZT
        {
            get { return anjuanZT; }
            set { anjuanZT = value; }
        }
        public TempProjectInfo Tpi
        {
            get { return tpi; }
            set { tpi = value; }
        }
        public EmAJLX AnjuanLX
        {
            get { return anjuanLX; }
            set { anjuanLX = value; }
        }
        public EmTXMS TianXieMS
        {
            get { return tianXieMS; }
            set { tianXieMS = value; }
        }
        public string CaseName
        {
            get { return caseName; }
            set { caseName = value; }
        }
        public Guid CaseGuid
        {
            get { return caseGuid; }
            set { caseGuid = value; }
        }
        public string CasePath
        {
            get { return casePath; }
            set { casePath = value; }
        }
    }
    /// <summary>
    /// Element of TempCaseInfo.Files; it mirrors most ShenQingWJ fields under shorter names, but
    /// nothing here copies values between the two types.
    /// </summary>
    public class TempSQFile
    {
        EmWJLX wjlx;
        string wjmc;
        string bgdm;
        /// <summary>
        /// Back-reference to the owning case, null until set, and not maintained by adding to
        /// TempCaseInfo.Files.
        /// </summary>
        TempCaseInfo tci;
        string path;

        /// <summary>
        /// These path fields start null, unlike ShenQingWJ's, which start as "", so code moving
        /// values between the two sees different empty states.
        /// </summary>
        string _XSDPath;//XSD文件名
        string dtdPath;//DTD文件名
        string xmlPath;
        int pages;//文件页数
        int counts;//文件件数

        /// <summary>
        /// New instances start with state WBJ and creation type NEW; ShenQingWJ has no such
        /// initializers, so its matching enums start at 0.
        /// </summary>
        EmWJZT wjzt = EmWJZT.WBJ;//文件状态
        bool isSaved = false;//是否已保存
        EmCJLX cjlx = EmCJLX.NEW;//创建类型
        TongZhiShu replyTZS = null;

        bool isAdjustFile = false;//是否为修改上传的文件
        string srcAdjustFile = "";
        /// <summary>
        /// Starts at 0, like the plain long behind ShenQingWJ.WENJIANBH.
        /// </summary>
        long wjbh = 0;
        public long WJBH
        {
            get { return wjbh; }
            set { wjbh = value; }
        }
        public string SrcAdjustFile
        {
            get { return srcAdjustFile; }
            set { srcAdjustFile = value; }
        }
        public bool IsAdjustFile
        {
            get { return isAdjustFile; }
            set { isAdjustFile = value; }
        }
        public TongZhiShu ReplyTZS
        {
            get { return replyTZS; }
            set { replyTZS = value; }
        }
        public EmCJLX CJLX
        {
            get { return cjlx; }
            set { cjlx = value; }
        }
        public EmWJZT WJZT
        {
            get { return wjzt; }
            set { wjzt = value; }
        }
        public int Pages
        {
            get { return pages; }
            set { pages = value; }
        }
        public int Counts
        {
            get { return counts; }
            set { counts = value; }
        }
        public string XmlPath
        {
            get { return xmlPath; }
            set { xmlPath = value; }
        }
        public string XSDPath
        {
            get { return _XSDPath; }
            set { _XSDPath = value; }
        }
        public string DTDPath
        {
            get { return dtdPath; }
            set { dtdPath = value; }
        }
        public bool IsSaved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        public TempCaseInfo Tci
        {
            get { return tci; }
            set { tci = value; }
        }
        public string Bgdm
        {
            get { return bgdm; }
            set { bgdm = value; }
        }
        public string Wjmc
        {
            get { return wjmc; }
            set { wjmc = value; }
        }
        public EmWJLX Wjlx
        {
            get { return wjlx; }
            set { wjlx = value; }
        }
    }
    /// <summary>
    /// Stores a template folder and file names and turns them into full paths on each read; the
    /// four path properties have no setters and are recomputed from the fields every time.
    /// </summary>
    public class MoBanPZ
    {
        long moBanBH;//模板编号
        string biaoGeDM;//表格代码
        string biaoGeMC;//表格名称
        /// <summary>
        /// Used as a raw prefix with no separator added, so it must end with a directory separator:
        /// "C:\tpl\" with code "T1" gives "C:\tpl\T1.doc", but "C:\tpl" gives "C:\tplT1.doc".
        /// </summary>
        string cunChuLJ;//存储路径
        /// <summary>
        /// _DTD and schema are appended as-is to cunChuLJ, so they must carry their own file
        /// extension.
        /// </summary>
        string _DTD;//DTD文件存储
        string schema;//.XSD文件存储
        EmSQLX shenQingLX;//申请类型
        EmWJLX wenJianLX;//文件类型
        string banBen;//版本
        /// <summary>
        /// Kept as a string, not a bool, so callers compare text.
        /// </summary>
        string shiFouZX;//是否在线状态

        public long MoBanBH
        {
            get { return moBanBH; }
            set { moBanBH = value; }
        }

        public string BiaoGeDM
        {
            get { return biaoGeDM; }
            set { biaoGeDM = value; }
        }

        public string BiaoGeMC
        {
            get { return biaoGeMC; }
            set { biaoGeMC = value; }
        }

        public string CunChuLJ
        {
            get { return cunChuLJ; }
            set { cunChuLJ = value; }
        }

        public string DTD
        {
            get { return _DTD; }
            set { _DTD = value; }
        }

        public string Schema
        {
            get { return schema; }
            set { schema = value; }
        }

        public EmSQLX ShenQingLX
        {
            get { return shenQingLX; }
            set { shenQingLX = value; }
        }

        public EmWJLX WenJianLX
        {
            get { return wenJianLX; }
            set { wenJianLX = value; }
        }

        public string BanBen
        {
            get { return banBen; }
            set { banBen = value; }
        }

        public string ShiFouZX
        {
            get { return shiFouZX; }
            set { shiFouZX = value; }
        }

        /// <summary>
        /// Returns "" when the name, code or folder is null or empty; BiaoGeMC is checked though it
        /// is not part of the path, so a template without a name yields no path even with code and
        /// folder set.
        /// </summary>
        public string BiaoGeLJ
        {
            get
            {
                if (string.IsNullOrEmpty(BiaoGeMC) || string.IsNullOrEmpty(biaoGeDM) || string.IsNullOrEmpty(cunChuLJ))
                    return "";
                else
                    return cunChuLJ + biaoGeDM + ".doc";
            }
        }
        /// <summary>
        /// Same checks as BiaoGeLJ with ".xml" in place of ".doc", so the two paths are empty
        /// together or share the same folder and code.
        /// </summary>
        public string XMLLJ
        {
            get
            {
                if (string.IsNullOrEmpty(BiaoGeMC) || string.IsNullOrEmpty(biaoGeDM) || string.IsNullOrEmpty(cunChuLJ))
                    return "";
                else
                    return cunChuLJ + biaoGeDM + ".xml";
            }
        }
        /// <summary>
        /// Needs only schema and folder: cunChuLJ "D:\t\" with schema "a.xsd" returns "D:\t\a.xsd",
        /// and "" comes back if either is null or empty.
        /// </summary>
        public string XSDLJ
        {
            get
            {
                if (string.IsNullOrEmpty(schema) || string.IsNullOrEmpty(cunChuLJ))
                    return "";
                else
                    return cunChuLJ + schema;
            }
        }
        /// <summary>
        /// Same rule as XSDLJ applied to _DTD, independent of BiaoGeMC and biaoGeDM.
        /// </summary>
        public string DTDLJ
        {
            get
            {
                if (string.IsNullOrEmpty(_DTD) || string.IsNullOrEmpty(cunChuLJ))
                    return "";
                else
                    return cunChuLJ +_DTD;
            }
        }
    }
    #endregion
    /// <summary>
    /// Flat record for one person keyed by a string code and an int number; dailirbh defaults to 0,
    /// so an unset number reads the same as a real 0.
    /// </summary>
    public class clsDelegatePerson
    {
        string dailijgdm;//代理机构代码
        int dailirbh;//代理人编号
        string xingming;//姓名
        string gongzuozh;//工作证
        string dianhua;//电话
        public string DAILIJGDM
        {
            get { return dailijgdm; }
            set { dailijgdm = value; }
        }
        public int DAILIRBH
        {
            get { return dailirbh; }
            set { dailirbh = value; }
        }
        public string XINGMING
        {
            get { return xingming; }
            set { xingming = value; }
        }
        public string GONGZUOZH
        {
            get { return gongzuozh; }
            set { gongzuozh = value; }
        }
        public string DIANHUA
        {
            get { return dianhua; }
            set { dianhua = value; }
        }
    }

    /// <summary>
    /// Every string field here starts as "", so readers get empty text rather than null, unlike
    /// most strings in AnJuan.
    /// </summary>
    public class ShenQingXX
    {
        string zhuanLiMC = "";//专利名称
        /// <summary>
        /// Guid.Empty until set; AnJuan.SHENQINGBH holds the same kind of value, but nothing checks
        /// that they match.
        /// </summary>
        Guid shenQingBH;//申请编号
        string shenQingH = "";//申请号
        string zhuanLiH = "";//专利号
        string weiNeiBH = "";//卫内编号
        string guoJiSQH = "";//国际申请号
        EmSQLX shenQingLX;//申请类型
        /// <summary>
        /// Read at construction, so each instance is stamped with its local creation time, while
        /// shenQingR below starts at DateTime.MinValue.
        /// </summary>
        DateTime chuangJianRQ = DateTime.Now;//创建日期

        string beiZhu = "";//备注
        /// <summary>
        /// Starts at XSQ, like TempProjectInfo.
        /// </summary>
        EmSQXXZT sqxxzt = EmSQXXZT.XSQ;//申请信息状态
        string sqxxpath="";
        DateTime shenQingR;

        bool isSaved = false;

        public bool IsSaved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }
        /// <summary>
        /// Null until assigned and not kept in step with AnJuan.RelatedSQXX.
        /// </summary>
        AnJuan relatedanjuan = null;
        public AnJuan RelatedAnJuan
        {
            get { return relatedanjuan; }
            set { relatedanjuan = value; }
        }
        public string SqxxPath
        {
            get { return sqxxpath; }
            set { sqxxpath = value; }
        }

        public DateTime ShenQingR
        {
            get { return shenQingR; }
            set { shenQingR = value; }
        }
        public EmSQXXZT SQXXZT
        {
            get { return sqxxzt; }
            set { sqxxzt = value; }
        }
        public Guid ShenQingBH
        {
            get { return shenQingBH; }
            set { shenQingBH = value; }
        }
        public EmSQLX ShenQingLX
        {
            get { return shenQingLX; }
            set { shenQingLX = value; }
        }

        public string ZhuanLiMC
        {
            get { return zhuanLiMC; }
            set { zhuanLiMC = value; }
        }
        public string ShenQingH
        {
            get { return shenQingH; }
            set { shenQingH = value; }
        }
        public string ZhuanLiH
        {
            get { return zhuanLiH; }
            set { zhuanLiH = value; }
        }

        public string WeiNeiBH
        {
            get { return weiNeiBH; }
            set { weiNeiBH = value; }
        }
        public string GuoJiSQH
        {
            get { return guoJiSQH; }
            set { guoJiSQH = value; }
        }
        public DateTime ChuangJianRQ
        {
            get { return chuangJianRQ; }
            set { chuangJianRQ = value; }
        }

        public string BeiZhu
        {
            get { return beiZhu; }
            set { beiZhu = value; }
        }
    }

    /// <summary>
    /// Three strings with a display form from ToString.
    /// </summary>
    public class SPZ
    {
        string filedname;//ANJUANH--PEE@ANJUANH--案卷号
	    string sn;//SN--流水号
	    /// <summary>
	    /// Not used by ToString, so it never appears in the display text.
	    /// </summary>
	    string picname;
	    public string Filedname
	    {
		    get { return filedname;}
		    set { filedname = value;}
	    }
	    public string Sn
	    {
		    get { return sn;}
		    set { sn = value;}
	    }
	    public string Picname 
	    {
		    get { return picname;}
		    set { picname = value;}
	    }

        /// <summary>
        /// Joins Filedname and sn with sn in parentheses; string concatenation turns null into "",
        /// so Filedname "X" with sn "7" gives "X(7)", and with sn null gives "X()".
        /// </summary>
        public override string ToString()
        {
         	return Filedname + "(" + sn + ")"; 
        }
    }
}
