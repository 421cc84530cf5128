-- Schema of Data\cpms.mdb, the program's database, in SQLite's dialect. It ships beside the
-- database; the OleDb stand-in (stubs/OleDb) makes cpms.mdb from this file when it is missing.
-- Derived from the SQL in the code (DAL, BLL SQWJClass, 004 ClBlob).
--  * Enum columns (…LX, …ZT, …MS, SHIFOUSC, SHIFOUZX) hold the enum's integer as text ('0','1',…).
--  * Declared types map back to the .NET types Jet gave (Mono.Data.Sqlite, BinaryGUID=False):
--    GUID -> Guid (stored as text), DATETIME -> DateTime, VARCHAR/TEXT -> string, INT -> Int32,
--    BLOB -> byte[]. Text columns are COLLATE NOCASE: Jet compares text without regard to case.
--  * Autonumber keys are INTEGER PRIMARY KEY AUTOINCREMENT (read back with SELECT @@IDENTITY).
--  * The code deletes parent rows only, so the relations cascade: deleting an application
--    deletes its cases, a case its documents, a notice its attachments.

-- 申请信息 (application).  DAL/IShenQingXX.cs:17-41, BLL/SQWJClass.cs:56-70
CREATE TABLE IF NOT EXISTS DZSQ_KHD_SHENQINGXX (
    SHENQINGBH    GUID PRIMARY KEY NOT NULL,            -- GUID (Jet "Replication ID"); OleDbType.Guid
    SHENQINGLX    VARCHAR(4) COLLATE NOCASE,            -- VarChar(4): EmSQLX as integer text
    ZHUANLIMC     VARCHAR(255) COLLATE NOCASE,          -- VarChar(255) patent/invention title
    SHENQINGH     VARCHAR(20) COLLATE NOCASE,           -- VarChar(20) application number
    ZHUANLIH      VARCHAR(20) COLLATE NOCASE,           -- VarChar(20) patent number
    WEINEIBH      VARCHAR(20) COLLATE NOCASE,           -- VarChar(20) internal number
    GUOJISQH      VARCHAR(20) COLLATE NOCASE,           -- VarChar(20) international (PCT) number
    CHUANGJIANRQ  DATETIME,                             -- Date/Time created
    ZHUANGTAI     VARCHAR(4) COLLATE NOCASE,            -- VarChar(4): EmSQXXZT as integer text
    BEIZHU        VARCHAR(255) COLLATE NOCASE,          -- VarChar(255) remark
    SHENQINGR     DATETIME                              -- Date/Time filing date (only in Insert(ShenQingXX), UpdateSQH)
);
CREATE INDEX IF NOT EXISTS IX_SQXX_SHENQINGH ON DZSQ_KHD_SHENQINGXX(SHENQINGH);
CREATE INDEX IF NOT EXISTS IX_SQXX_GUOJISQH  ON DZSQ_KHD_SHENQINGXX(GUOJISQH);
CREATE INDEX IF NOT EXISTS IX_SQXX_WEINEIBH  ON DZSQ_KHD_SHENQINGXX(WEINEIBH);

-- 案卷 (case / dossier).  DAL/IAnJuan.cs:23-40, Popuplate.cs:251-278, BLL/SQWJClass.cs:133-157,557-582
-- (the code spells the table DZSQ_KHD_AJ and DZSQ_KHD_Aj; names are case-insensitive in both engines)
CREATE TABLE IF NOT EXISTS DZSQ_KHD_AJ (
    ANJUANBH      GUID PRIMARY KEY NOT NULL,            -- GUID
    ANJUANH       VARCHAR(80) COLLATE NOCASE,           -- VarChar(80) case number (IAnJuan.UpdateAJZT(string,…))
    ANJUANMC      VARCHAR(80) COLLATE NOCASE,           -- VarChar(80) in DAL, 255 in BLL inserts
    TIANXIEMS     VARCHAR(4) COLLATE NOCASE,            -- VarChar(4): EmTXMS as integer text
    ANJUANLX      VARCHAR(4) COLLATE NOCASE,            -- VarChar(4): EmAJLX as integer text ('0' = XSQ new application)
    SHENQINGBH    GUID REFERENCES DZSQ_KHD_SHENQINGXX(SHENQINGBH) ON DELETE CASCADE, -- GUID; its application
    CHUANGJIANRQ  DATETIME,                             -- Date/Time
    ZHUCEDM       TEXT COLLATE NOCASE,                  -- registration code (read only; size unknown, TZS uses 20)
    ANJUANZT      VARCHAR(4) COLLATE NOCASE,            -- VarChar(4): EmAJZT as integer text ('5' deleted, '4' rejected)
    QIANMINGRQ    DATETIME,                             -- Date/Time signed
    ANJUANBBH     VARCHAR(20) COLLATE NOCASE,           -- VarChar(20) package number given by the server
    ANJUANBLJ     VARCHAR(255) COLLATE NOCASE,          -- VarChar(255) package path
    QIANMCN       VARCHAR(50) COLLATE NOCASE,           -- VarChar(50) signer certificate name
    BEIZHU        VARCHAR(255) COLLATE NOCASE,          -- VarChar(255) remark / reject reason
    NEIBUBH       VARCHAR(255) COLLATE NOCASE,          -- VarChar(255) internal number
    FASONGRQ      DATETIME,                             -- Date/Time sent
    BAOID         VARCHAR(80) COLLATE NOCASE            -- VarChar(80) package id (SQWJClass import paths)
);
CREATE INDEX IF NOT EXISTS IX_AJ_SHENQINGBH ON DZSQ_KHD_AJ(SHENQINGBH);
CREATE INDEX IF NOT EXISTS IX_AJ_ANJUANBBH  ON DZSQ_KHD_AJ(ANJUANBBH);

-- 申请文件 (file inside a case).  DAL/IShenQingWJ.cs:33-54, Popuplate.cs:218-242, BLL/SQWJClass.cs:200-224
CREATE TABLE IF NOT EXISTS DZSQ_KHD_SQWJ (
    WENJIANBH     INTEGER PRIMARY KEY AUTOINCREMENT,    -- Autonumber (Long); OleDbType.BigInt; SELECT @@IDENTITY
    WENJIANMC     VARCHAR(255) COLLATE NOCASE,          -- VarChar(255) file title
    BIAOGEDM      VARCHAR(80) COLLATE NOCASE,           -- VarChar(80) form code, e.g. '100001'
    WENJIANLX     VARCHAR(4) COLLATE NOCASE,            -- VarChar(4): EmWJLX as integer text
    ANJUANBH      GUID REFERENCES DZSQ_KHD_AJ(ANJUANBH) ON DELETE CASCADE, -- GUID; its case
    CHUANGJIANLX  VARCHAR(4) COLLATE NOCASE,            -- VarChar(4): EmCJLX as integer text
    CHUANGJIANRQ  DATETIME,                             -- Date/Time
    CUNCHULJ      VARCHAR(255) COLLATE NOCASE,          -- VarChar(255) storage path (relative, ends in .doc)
    WENJIANZT     VARCHAR(4) COLLATE NOCASE,            -- VarChar(4): EmWJZT as integer text
    BEIZHU        TEXT COLLATE NOCASE,                  -- remark (read only)
    PAGES         INT,                                  -- Integer (Long)
    COUNTS        INT                                   -- Integer (Long)
);
CREATE INDEX IF NOT EXISTS IX_SQWJ_ANJUANBH ON DZSQ_KHD_SQWJ(ANJUANBH, BIAOGEDM);

-- 通知书 (official notice).  DAL/ITongZhiShu.cs:23-76, 439-492, Popuplate.cs:21-170
CREATE TABLE IF NOT EXISTS DZSQ_KHD_TZS (
    TONGZHISBH    VARCHAR(16) COLLATE NOCASE PRIMARY KEY NOT NULL,-- VarChar(16) notice number (Exists() checks it)
    TONGZHISDM    VARCHAR(20) COLLATE NOCASE,           -- VarChar(20) notice form code
    FAMINGMC      VARCHAR(255) COLLATE NOCASE,          -- VarChar(255)
    FAWENXLH      VARCHAR(80) COLLATE NOCASE,           -- VarChar(80) dispatch serial
    TONGZHISMC    VARCHAR(255) COLLATE NOCASE,          -- VarChar(255) notice name (LIKE-searched)
    SHENQINGBH    GUID,                                 -- GUID -> DZSQ_KHD_SHENQINGXX.SHENQINGBH
    FAWENRQ       DATETIME,                             -- Date/Time dispatch date
    DAFURQ        DATETIME,                             -- Date/Time reply deadline (compared with >)
    QIANMINGXX    TEXT COLLATE NOCASE,                  -- VarChar, no size -> probably Memo (signature data)
    ZHUCEDM       VARCHAR(20) COLLATE NOCASE,           -- VarChar(20)
    XIAZAIRQ      DATETIME,                             -- Date/Time download date (ORDER BY … DESC)
    XIAZAICS      INT DEFAULT 0,                        -- Integer download count (UPDATE … XIAZAICS=XIAZAICS+1)
    ZHUANGTAI     VARCHAR(4) COLLATE NOCASE,            -- VarChar(4): EmTZSZT as integer text ('3' hidden)
    SHIFOUSC      VARCHAR(4) COLLATE NOCASE DEFAULT '0',-- VarChar(4): EmSFSC '0'/'1' soft delete
    NEIBUBH       VARCHAR(255) COLLATE NOCASE,          -- VarChar(255)
    GongBuH       VARCHAR(50) COLLATE NOCASE,           -- VarChar(50) publication number
    GongBuR       DATETIME,                             -- Date/Time
    JinRuSSR      DATETIME,                             -- Date/Time
    ShouCiNFND    VARCHAR(6) COLLATE NOCASE,            -- VarChar(6)
    WaiGuanFLH    VARCHAR(50) COLLATE NOCASE,           -- VarChar(50)
    ShouQuanGGH   VARCHAR(50) COLLATE NOCASE,           -- VarChar(50)
    ShouQuanGGR   DATETIME,                             -- Date/Time
    DaoChuZT      VARCHAR(4) COLLATE NOCASE             -- VarChar(4) export state (UpdateTongZhiShuDaoChuZT)
);
CREATE INDEX IF NOT EXISTS IX_TZS_SHENQINGBH ON DZSQ_KHD_TZS(SHENQINGBH);

-- 文件附件 (notice attachment).  DAL/IWenJianFJ.cs:27-47, Popuplate.cs:288-352
CREATE TABLE IF NOT EXISTS DZSQ_KHD_WJFJ (
    FUJIANBH      INTEGER PRIMARY KEY AUTOINCREMENT,    -- Autonumber, read with Convert.ToInt64, never inserted
    WENJIANLX     VARCHAR(16) COLLATE NOCASE,           -- VarChar(16): EmFJWJLX as integer text
    FUJIANLX      VARCHAR(16) COLLATE NOCASE,           -- VarChar(16): EmFJLX as integer text
    FUJIANMC      VARCHAR(80) COLLATE NOCASE,           -- VarChar(80) attachment file name
    FUJIANDX      BIGINT,                               -- OleDbType.BigInt size in bytes (Jet 4 has no BigInt: Long/Double/Decimal in the mdb)
    TONGZHISBH    VARCHAR(16) COLLATE NOCASE REFERENCES DZSQ_KHD_TZS(TONGZHISBH) ON DELETE CASCADE, -- VarChar(16); its notice
    CHUANGJIANRQ  DATETIME,                             -- Date/Time
    WENJIANBH     BIGINT                                -- OleDbType.BigInt -> DZSQ_KHD_SQWJ.WENJIANBH
);
CREATE INDEX IF NOT EXISTS IX_WJFJ_TONGZHISBH ON DZSQ_KHD_WJFJ(TONGZHISBH);

-- 模板配置 (form template catalogue; reference data).  DAL/IMoBanPZ.cs, Popuplate.cs:361-406
CREATE TABLE IF NOT EXISTS DZSQ_KHD_MOBANPZ (
    MoBanBH       INTEGER PRIMARY KEY,                  -- OleDbType.BigInt key, Convert.ToInt64
    BIAOGEDM      VARCHAR(10) COLLATE NOCASE,           -- VarChar(10) form code (read as "biaogedm")
    BIAOGEMC      VARCHAR(10) COLLATE NOCASE,           -- form name (param says VarChar(10); real values are longer)
    CUNCHULJ      TEXT COLLATE NOCASE,                  -- template folder
    DTD           TEXT COLLATE NOCASE,                  -- DTD file name/path
    "SCHEMA"      TEXT COLLATE NOCASE,                  -- XSD file name/path
    SHENQINGLX    TEXT COLLATE NOCASE,                  -- EmSQLX as integer text
    WENJIANLX     TEXT COLLATE NOCASE,                  -- EmWJLX as integer text ('1','2' intermediate, '3' extra for DanBan)
    BANBEN        TEXT COLLATE NOCASE,                  -- version
    SHIFOUZX      TEXT COLLATE NOCASE DEFAULT '1'       -- '1' = active; every query filters shifouzx='1'
);
CREATE INDEX IF NOT EXISTS IX_MOBANPZ_BIAOGEDM ON DZSQ_KHD_MOBANPZ(BIAOGEDM);

-- 代理机构信息 (patent agency; normally one row).  DAL/IDelegateCompany.cs:31-173
CREATE TABLE IF NOT EXISTS DZSQ_KHD_DLJGXX (
    DAILIJGDM     VARCHAR(20) COLLATE NOCASE PRIMARY KEY NOT NULL,-- VarChar(20) agency code (Select() reads reader[0] as string)
    DAILIJGMC     VARCHAR(255) COLLATE NOCASE           -- VarChar(255) agency name
);

-- 代理人信息 (patent agent).  DAL/IDelegateCompany.cs:186-301, Popuplate.cs:415-439
CREATE TABLE IF NOT EXISTS DZSQ_KHD_DLRXX (
    DAILIRBH      INTEGER PRIMARY KEY AUTOINCREMENT,    -- Autonumber; Convert.ToInt32; deleted by "=" + int
    DAILIJGDM     VARCHAR(20) COLLATE NOCASE,           -- VarChar(20) -> DZSQ_KHD_DLJGXX.DAILIJGDM
    XINGMING      VARCHAR(80) COLLATE NOCASE,           -- VarChar(80) name
    GONGZUOZH     VARCHAR(80) COLLATE NOCASE,           -- VarChar(80) work licence number
    DIANHUA       VARCHAR(16) COLLATE NOCASE            -- VarChar(16) phone
);

-- 国家地区配置表 (country/region dictionary; reference data).  DAL/clsSqlGuidemodel.cs:34-195
CREATE TABLE IF NOT EXISTS DZSQ_KHD_GJDQPZB (
    GUOJIADQDM    TEXT COLLATE NOCASE,                  -- 2-letter code, may be '' (kept by selectCountry)
    GUOJIADQMC    TEXT COLLATE NOCASE                   -- Chinese name
);

-- 申请人类型 (applicant type dictionary; reference data).  DAL/clsSqlGuidemodel.cs:203-238
CREATE TABLE IF NOT EXISTS DZSQ_KHD_SQRLX (
    SHENQINGRLXDM TEXT COLLATE NOCASE PRIMARY KEY,
    SHENQINGRLXMC TEXT COLLATE NOCASE
);

-- 国家行政区划 (Chinese administrative divisions; reference data).  DAL/clsSqlGuidemodel.cs:250-351
CREATE TABLE IF NOT EXISTS DZSQ_KHD_GJXZQH (
    GJXZQHDM      TEXT COLLATE NOCASE PRIMARY KEY,      -- 6-digit code; province when substr(code,3)='0000'
    GJXZQHMC      TEXT COLLATE NOCASE,                  -- name
    GJXZQHSJ      TEXT COLLATE NOCASE                   -- parent code (上级)
);
CREATE INDEX IF NOT EXISTS IX_GJXZQH_SJ ON DZSQ_KHD_GJXZQH(GJXZQHSJ);

-- Used only by TALSALIA/src/COMMON/ClBlob.cs (rare-character images), listed so one file
-- serves the whole program.  ClBlob.cs:45-75,130
CREATE TABLE IF NOT EXISTS T_ShengPiZi (
    ID            GUID PRIMARY KEY NOT NULL,            -- GUID
    ZIFUGSDM      VARCHAR(5) COLLATE NOCASE,            -- VarChar(5) short code
    ZIFUGSMC      BLOB,                                 -- OleDbType.Binary (OLE Object / Long Binary)
    FENLEIDM      VARCHAR(4) COLLATE NOCASE,            -- VarChar(4) category
    CHANGYONGBZ   VARCHAR(1) COLLATE NOCASE,            -- VarChar(1) 'Y'/'N'
    REJIAN        VARCHAR(20) COLLATE NOCASE,           -- VarChar(20)
    CHUANGJIANSJ  DATETIME,                             -- Date/Time
    BEIZHU        VARCHAR(255) COLLATE NOCASE,          -- VarChar(255)
    WJTYPE        VARCHAR(4) COLLATE NOCASE             -- VarChar(4) file extension incl. dot
);


-- Reference data. The code only reads these tables; the installed database shipped them filled.
-- A few rows each, as the code's own lookups use them.

-- Form templates: form code -> name, template folder (template\<code>\<code>.doc and .xml), DTD and
-- XSD (from that folder), application type (EmSQLX), file type (EmWJLX: 0 the application's own
-- forms, 1 attachments, 2 intermediate documents, 3 PCT amended texts).
INSERT INTO DZSQ_KHD_MOBANPZ (MoBanBH, BIAOGEDM, BIAOGEMC, CUNCHULJ, DTD, "SCHEMA", SHENQINGLX, WENJIANLX, BANBEN, SHIFOUZX) VALUES
    (1, '110101', '发明专利请求书', '\template\110101\', '', '..\110101.xsd', '0', '0', '1', '1'),
    (2, '100001', '权利要求书', '\template\100001\', '..\DTD\cn-application-body.dtd', '', '0', '0', '1', '1'),
    (3, '100002', '说明书', '\template\100002\', '..\DTD\cn-application-body.dtd', '', '0', '0', '1', '1'),
    (4, '100003', '说明书附图', '\template\100003\', '..\DTD\cn-application-body.dtd', '', '0', '0', '1', '1'),
    (5, '100004', '说明书摘要', '\template\100004\', '..\DTD\cn-application-body.dtd', '', '0', '0', '1', '1'),
    (6, '100005', '摘要附图', '\template\100005\', '..\DTD\cn-application-body.dtd', '', '0', '0', '1', '1'),
    (7, '120101', '实用新型专利请求书', '\template\120101\', '', '', '1', '0', '1', '1'),
    (8, '130101', '外观设计专利请求书', '\template\130101\', '', '', '2', '0', '1', '1'),
    (9, '130001', '外观设计图片或照片', '\template\130001\', '', '', '2', '0', '1', '1'),
    (10, '130002', '外观设计简要说明', '\template\130002\', '', '', '2', '0', '1', '1'),
    (11, '150101', '国际申请进入中国国家阶段声明', '\template\150101\', '', '', '3', '0', '1', '1'),
    (12, '150102', '国际申请进入中国国家阶段声明', '\template\150102\', '', '', '4', '0', '1', '1'),
    (13, '100901', '复审请求书', '\template\100901\', '', '', '5', '0', '1', '1'),
    (14, '101001', '专利权无效宣告请求书', '\template\101001\', '', '..\101001.xsd', '6', '0', '1', '1'),
    (15, '110401', '实质审查请求书', '\template\110401\', '', '', '0', '1', '1', '1'),
    (16, '100009', '延长期限请求书', '\template\100009\', '', '', '0', '2', '1', '1'),
    (17, '100010', '恢复权利请求书', '\template\100010\', '', '', '0', '2', '1', '1'),
    (18, '100013', '撤回专利申请声明', '\template\100013\', '', '', '0', '2', '1', '1'),
    (19, '100017', '中止程序请求书', '\template\100017\', '', '', '0', '2', '1', '1'),
    (20, '150123', '按照条约第19条修改的声明或说明', '\template\150123\', '', '', '3', '3', '1', '1');

-- Countries: selectCountry() lists all but its own fixed rows (CN, HK, TW, MO, GB, FR, DE, IT,
-- JP, KR), and adds those itself.
INSERT INTO DZSQ_KHD_GJDQPZB (GUOJIADQDM, GUOJIADQMC) VALUES
    ('CN', '中国'),
    ('US', '美国'),
    ('CH', '瑞士'),
    ('SG', '新加坡');

-- Applicant types.
INSERT INTO DZSQ_KHD_SQRLX (SHENQINGRLXDM, SHENQINGRLXMC) VALUES
    ('1', '个人'),
    ('2', '企业'),
    ('3', '事业单位');

-- Administrative divisions: a province has code xx0000; its cities have it as GJXZQHSJ. For
-- the municipalities (110000, 310000, 120000, 500000) selectCity() goes one level further down.
INSERT INTO DZSQ_KHD_GJXZQH (GJXZQHDM, GJXZQHMC, GJXZQHSJ) VALUES
    ('110000', '北京市', ''),
    ('110100', '市辖区', '110000'),
    ('110101', '东城区', '110100'),
    ('110102', '西城区', '110100'),
    ('310000', '上海市', ''),
    ('310100', '市辖区', '310000'),
    ('310101', '黄浦区', '310100'),
    ('440000', '广东省', ''),
    ('440100', '广州市', '440000'),
    ('440300', '深圳市', '440000');
