/*
 * Reads and writes rows of the DZSQ_KHD_TZS notice table through OleDb, using the RunSql and
 * RunOleDbDataReader helpers and the objConn connection inherited from ExecuteSql. Each method
 * builds a SQL string with positional parameters and runs it. Read methods map rows to TongZhiShu
 * objects through Popuplate. On an OleDbException every method logs it and rethrows a plain
 * Exception carrying only the message. Enum-valued columns such as ZHUANGTAI and SHIFOUSC are
 * stored as the decimal text of the enum's integer value, so writes and filters both convert with
 * Convert.ToInt32(...).ToString(). Most read queries skip rows whose ZHUANGTAI is '3', and reader
 * methods close objConn after consuming the rows.
 */
using System;
using System.Collections.Generic;
using Model;
using System.Data.OleDb;

namespace DAL
{
    /// <summary>
    /// 各类通知书信息
    /// </summary>
    public class ITongZhiShu:ExecuteSql
    {
        /// <summary>
        /// Hands the connection string obtained from Getconfiguration to ExecuteSql, so every query
        /// in this class runs against that one configured connection.
        /// </summary>
        public ITongZhiShu() : base(Getconfiguration.GetConnectionString()) { }

        /// <summary>
        /// 插入一个通知书对象
        /// </summary>
        /// <param name="tzs">通知书对象</param>
        /// <returns>操作成功返回1 失败返回-1</returns>
        public int Insert(TongZhiShu tzs)
        {
            // Only a value returned by RunSql replaces this. An OleDbException is rethrown, not
            // turned into a return value, so this -1 is returned only if RunSql itself returns it.
            int result = -1;
            // The column list and the VALUES list must stay in the same order as the parameter
            // array below, because OleDb binds parameters by position and not by their @ names.
            string sSql = "Insert Into [DZSQ_KHD_TZS](TONGZHISBH,TONGZHISDM,FAMINGMC,FAWENXLH,TONGZHISMC,SHENQINGBH,FAWENRQ,DAFURQ,QIANMINGXX,ZHUCEDM,XIAZAIRQ,XIAZAICS,ZHUANGTAI,SHIFOUSC,NEIBUBH,GongBuH,GongBuR,JinRuSSR,ShouCiNFND,WaiGuanFLH,ShouQuanGGH,ShouQuanGGR)";
            sSql += " Values (@TONGZHISBH,@TONGZHISDM,@FAMINGMC,@FAWENXLH,@TONGZHISMC,@SHENQINGBH,@FAWENRQ,@DAFURQ,@QIANMINGXX,@ZHUCEDM,@XIAZAIRQ,@XIAZAICS,@ZHUANGTAI,@SHIFOUSC,@NEIBUBH,@GongBuH,@GongBuR,@JinRuSSR,@ShouCiNFND,@WaiGuanFLH,@ShouQuanGGH,@ShouQuanGGR)";

            // There are twenty-two parameters, one per placeholder. Adding a column means adding
            // it at the same position in the column list, the VALUES list, this array and the
            // value assignments.
            OleDbParameter[] cmdParms = new OleDbParameter[22]{
                                    new OleDbParameter("@TONGZHISBH", OleDbType.VarChar,16),
                                    new OleDbParameter("@TONGZHISDM", OleDbType.VarChar,20),
                                    new OleDbParameter("@FAMINGMC",OleDbType.VarChar,255),
                                    new OleDbParameter("@FAWENXLH",OleDbType.VarChar,80),
                                    new OleDbParameter("@TONGZHISMC",OleDbType.VarChar,255),
                                    new OleDbParameter("@SHENQINGBH",OleDbType.Guid),
                                    new OleDbParameter("@FAWENRQ",OleDbType.Date),                                    
                                    new OleDbParameter("@DAFURQ",OleDbType.Date),
                                    new OleDbParameter("@QIANMINGXX",OleDbType.VarChar),
                                    new OleDbParameter("@ZHUCEDM",OleDbType.VarChar,20),
                                    new OleDbParameter("@XIAZAIRQ",OleDbType.Date),
                                    new OleDbParameter("@XIAZAICS",OleDbType.Integer),
                                    new OleDbParameter("@ZHUANGTAI",OleDbType.VarChar,4),
                                    new OleDbParameter("@SHIFOUSC",OleDbType.VarChar,4),
                                    new OleDbParameter("@NEIBUBH",OleDbType.VarChar,255),
                                    new OleDbParameter("@GongBuH", OleDbType.VarChar,50),
                                    new OleDbParameter("@GongBuR", OleDbType.Date),
                                    new OleDbParameter("@JinRuSSR", OleDbType.Date),
                                    new OleDbParameter("@ShouCiNFND", OleDbType.VarChar,6),
                                    new OleDbParameter("@WaiGuanFLH", OleDbType.VarChar,50),
                                    new OleDbParameter("@ShouQuanGGH", OleDbType.VarChar,50),
                                    new OleDbParameter("@ShouQuanGGR", OleDbType.Date)};
            // Each index here must match the array above. For example, index 11 is XIAZAICS, the
            // download count, which is written exactly as the caller supplies it on insert.
            cmdParms[0].Value = tzs.TONGZHISBH;
            cmdParms[1].Value = tzs.TONGZHISDM;
            cmdParms[2].Value = tzs.FAMINGMC;
            cmdParms[3].Value = tzs.FAWENXLH;
            cmdParms[4].Value = tzs.TONGZHISMC;
            cmdParms[5].Value = tzs.SHENQINGBH;
            cmdParms[6].Value = tzs.FAWENRQ;
            cmdParms[7].Value = tzs.DAFURQ;
            cmdParms[8].Value = tzs.QIANMINGXX;
            cmdParms[9].Value = tzs.ZHUCEDM;
            cmdParms[10].Value = tzs.XIAZAIRQ;
            cmdParms[11].Value = tzs.XIAZAICS;
            // The status enum is stored as the text of its integer value, so a member with value 2
            // is written as "2". The '3' and DATIJL comparisons in the queries compare against
            // this text, and the VarChar size of 4 allows at most four digits.
            cmdParms[12].Value = Convert.ToInt32(tzs.ZHUANGTAI).ToString();
            // The SHIFOUSC flag uses the same text encoding. DeleteTongZhiShuFirst writes the
            // literal '1' into this column.
            cmdParms[13].Value = Convert.ToInt32(tzs.SHIFOUSC).ToString();  
            cmdParms[14].Value = tzs.NEIBUBH;
            cmdParms[15].Value = tzs.GongBuH;
            cmdParms[16].Value = tzs.GongBuR;
            cmdParms[17].Value = tzs.JinRuSSR;
            cmdParms[18].Value = tzs.ShouCiNFND;
            cmdParms[19].Value = tzs.WaiGuanFLH;
            cmdParms[20].Value = tzs.ShouQuanGGH;
            cmdParms[21].Value = tzs.ShouQuanGGR;
            try
            {
                result = RunSql(sSql, cmdParms);
            }
            catch (OleDbException Oleex)
            {
                // Logs the provider error, then throws a new plain Exception holding only the
                // message with no inner exception. Callers therefore see Exception, not
                // OleDbException. Other exception types pass through this handler unlogged.
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            return result;
        }

        /// <summary>
        /// 检查一个通知书对象是否存在
        /// </summary>
        /// <param name="TongZhiSBH">通知书编号</param>
        /// <returns>是否存在</returns>
        public bool Exists(string TongZhiSBH)
        {
            // Counts rows with the given notice number regardless of their status or SHIFOUSC
            // flag.
            string sSql = "Select count(*) From [DZSQ_KHD_TZS] Where TONGZHISBH=@TONGZHISBH";
            OleDbParameter[] cmdParms = new OleDbParameter[]{
                new OleDbParameter("@TONGZHISBH",OleDbType.VarChar,16)
            };
            cmdParms[0].Value = TongZhiSBH;
            // Starts as true and changes only when the reader yields a row, so a reader that
            // returns no row leaves the answer true.
            bool result = true;

            try
            {
                // The reader is consumed and objConn is closed further down. Both happen only on
                // the normal path, because the catch block rethrows.
                OleDbDataReader oReader = RunOleDbDataReader(sSql, cmdParms);
                if (oReader.Read())
                {
                    // This is an unboxing cast, so the count column must come back as a boxed
                    // Int32. Any other numeric type throws InvalidCastException, which the
                    // OleDbException handler does not catch.
                    int count = (int)oReader[0];
                    if (count > 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            // Closes the inherited connection only after the reader is done. Closing it before
            // Read would leave the reader without a live connection.
            objConn.Close();
            return result;
        }

        /// <summary>
        /// 得到通知书对象列表
        /// </summary>
        /// <returns>返回通知书对象列表</returns>
        public List<TongZhiShu> GetTongZhiShuList()
        {
            List<TongZhiShu> list = new List<TongZhiShu>();
            // Returns every notice except those with status '3', ordered by newest download date
            // first. Rows flagged SHIFOUSC '1' are included because that column is not filtered
            // here.
            string sSql = "Select  * from [DZSQ_KHD_TZS] where zhuangtai<>'3' order by XIAZAIRQ desc";
            try
            {
                OleDbDataReader oReader = RunOleDbDataReader(sSql);
                while (oReader.Read())
                {
                    // The empty prefix matches the unaliased select, so the mapper reads plain
                    // column names.
                    list.Add(Popuplate.PopuplateTongZhiShu(oReader, ""));
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return list;
        }
        
        /// <summary>
        ///  得到通知书对象列表
        /// </summary>
        /// <param name="sfsc">是否首次下载通知书标记</param>
        /// <returns>返回符合是否首次下载通知书标记的通知书对象列表</returns>
        public List<TongZhiShu> GetTongZhiShuList(EmSFSC sfsc)
        {
            List<TongZhiShu> list = new List<TongZhiShu>();
            // Same query as the parameterless overload, but limited to rows with one SHIFOUSC
            // value.
            string sSql = "Select  * from [DZSQ_KHD_TZS] where zhuangtai<>'3' and SHIFOUSC=@SHIFOUSC order by XIAZAIRQ desc";
            OleDbParameter[] cmdParms = new OleDbParameter[]{ 
                new OleDbParameter("@SHIFOUSC",OleDbType.VarChar,4)
            };
            // Passes the flag in the same numeric-text form it is stored in, so an enum value of 0
            // becomes "0".
            cmdParms[0].Value = Convert.ToInt32(sfsc).ToString();
            OleDbDataReader oReader;
            try
            {
                oReader = RunOleDbDataReader(sSql, cmdParms);
                while (oReader.Read())
                {
                    list.Add(Popuplate.PopuplateTongZhiShu(oReader, ""));
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return list;
        }

        /// <summary>
        ///  得到通知书对象列表
        /// </summary>
        /// <param name="str">筛选条件</param>
        /// <returns>返回符合筛选条件的通知书对象列表</returns>
        public List<TongZhiShu> GetTongZhiShuList(string str)
        {
            List<TongZhiShu> list = new List<TongZhiShu>();
            // str is appended directly after '0' with no separator, so it must begin with a space,
            // as in " and B.ZHUANGTAI='1'". An empty string leaves only the join and the SHIFOUSC
            // '0' condition. Unlike the other lists, rows with status '3' are kept unless str
            // excludes them.
            string sSql = "Select  A.SHENQINGH,B.* from [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_TZS] as B Where A.SHENQINGBH=B.SHENQINGBH and B.SHIFOUSC='0'" + str;
            try
            {
                OleDbDataReader oReader = RunOleDbDataReader(sSql);
                while (oReader.Read())
                {
                    // Uses a separate mapper because each row here also carries A.SHENQINGH from
                    // the application table.
                    list.Add(Popuplate.PopuplateTongZhiShuAndSqNo(oReader, ""));
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return list;
        }

        /// <summary>
        /// 得到通知书对象列表(用于初次登录)
        /// </summary>
        /// <param name="earlydate">发文日期范围</param>
        /// <returns>返回发文日期范围内的通知书对象列表</returns>
        public List<TongZhiShu> GetTongZhiShuList(DateTime earlydate)
        {
            List<TongZhiShu> list = new List<TongZhiShu>();
            // Keeps notices whose DAFURQ is strictly after earlydate, so a notice whose DAFURQ
            // equals earlydate is left out. No ORDER BY is given, so the order depends on the
            // database.
            string sSql = "Select  * from [DZSQ_KHD_TZS] where DAFURQ>@EARLYDATE and ZHUANGTAI<>'3'";
            OleDbParameter[] cmdParms = new OleDbParameter[]{ 
                new OleDbParameter("@EARLYDATE",OleDbType.Date)
            };
            cmdParms[0].Value = earlydate;

            try
            {
                OleDbDataReader oReader = RunOleDbDataReader(sSql, cmdParms);
                while (oReader.Read())
                {
                    list.Add(Popuplate.PopuplateTongZhiShu(oReader, ""));
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return list;
        }

        /// <summary>
        /// 得到待答复的通知书对象列表
        /// </summary>
        /// <param name="earlydate">发文日期范围</param>
        /// <returns>返回发文日期范围内的通知书对象列表</returns>
        public List<TongZhiShu> GetWaitForReplyTZSList(DateTime earlydate)
        {
            List<TongZhiShu> list = new List<TongZhiShu>();
            // Uses the same date filter as the DateTime overload and adds three conditions: status
            // not DATIJL, status not '3', and SHIFOUSC '0'. Flagged rows and rows already in the
            // DATIJL state drop out.
            string sSql = "Select  * from [DZSQ_KHD_TZS] where DAFURQ>@EARLYDATE and ZHUANGTAI<>@ZHUANGTAI and ZHUANGTAI<>'3' and SHIFOUSC = '0' order by XIAZAIRQ desc";
            OleDbParameter[] cmdParms = new OleDbParameter[]{ 
                new OleDbParameter("@EARLYDATE",OleDbType.Date),
                new OleDbParameter("@ZHUANGTAI",OleDbType.VarChar,4)
            };
            cmdParms[0].Value = earlydate;
            // Parameter order follows the order of the placeholders in the SQL text: @EARLYDATE
            // first, then @ZHUANGTAI.
            cmdParms[1].Value = Convert.ToInt32(EmTZSZT.DATIJL).ToString();
            OleDbDataReader oReader;
            try
            {
                oReader = RunOleDbDataReader(sSql, cmdParms);
                while (oReader.Read())
                {
                    list.Add(Popuplate.PopuplateTongZhiShu(oReader, ""));
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return list;
        }

        /// <summary>
        /// 得到通知书对象和申请有效信息的合集(并且附带一个通知书处理状态有关的)
        /// </summary>
        /// <param name="earlydate">日期范围</param>
        /// <param name="bPTSQ">是否选择普通申请</param>
        /// <param name="bPCT">是否选择PCT申请</param>
        /// <param name="bFSWX">是否选择分类</param>
        /// <param name="bSFDF">是否选择答复</param>
        /// <returns>通知书对象和申请封装的集合</returns>
        public List<TongZhiShu> GetTongZhiShuList(DateTime earlydate, bool bPTSQ, bool bPCT, bool bFSWX, bool bSFDF, string sqh, string tzsname)
        {
            // Builds the optional filter text strAnd and a matching list of parameters, then
            // appends both after the fixed join and date condition.
            List<TongZhiShu> list = new List<TongZhiShu>();
            string strAnd = "";
            string tempStr = "";
            List<OleDbParameter> filterParms = new List<OleDbParameter>();

            // Each selected group appends its quoted enum values, each followed by a comma. For
            // example, with only bPCT set, tempStr becomes "'p','a'," where p and a are the PCT
            // and AItoPCT values.
            if (bPTSQ)
            {
                tempStr += "'" + Convert.ToInt32(EmSQLX.FML).ToString() + "',";
                tempStr += "'" + Convert.ToInt32(EmSQLX.SYXXQXJFZFLML).ToString() + "',";
                tempStr += "'" + Convert.ToInt32(EmSQLX.WGZFLML).ToString() + "',";
            }
            if (bPCT)
            {
                tempStr += "'" + Convert.ToInt32(EmSQLX.PCT).ToString() + "',";
                tempStr += "'" + Convert.ToInt32(EmSQLX.AItoPCT).ToString() + "',";
            }
            if (bFSWX)
            {
                tempStr += "'" + Convert.ToInt32(EmSQLX.FSWX).ToString() + "',";
                tempStr += "'" + Convert.ToInt32(EmSQLX.AItoFSWX).ToString() + "',";
            }
            // Drops the trailing comma so the IN list is valid, turning "'p','a'," into "'p','a'".
            if (tempStr != "")
                tempStr = tempStr.Substring(0, tempStr.Length - 1);
            // When no group is selected, no type condition is added at all, so every SHENQINGLX
            // value is returned rather than none.
            if (tempStr != "")
            {
                strAnd += " and A.SHENQINGLX IN (" + tempStr + ") ";
            }
            // bSFDF picks one side: only notices in the DATIJL state, or only notices not in it.
            // One of these two conditions is always added.
            if (bSFDF)
            {
                strAnd += " and B.ZHUANGTAI='" + Convert.ToInt32(EmTZSZT.DATIJL).ToString() + "' ";
            }
            else
            {
                strAnd += " and B.ZHUANGTAI<>'" + Convert.ToInt32(EmTZSZT.DATIJL).ToString() + "' ";
            }
            // Matches sqh against any of A.SHENQINGH, A.WEINEIBH or A.GUOJISQH. Positional binding
            // needs one parameter per placeholder, so the same value is added three times.
            if (!string.IsNullOrEmpty(sqh))
            {
                // This text starts without a leading space, which works because the status
                // condition added just before always ends with one.
                strAnd += "and (A.SHENQINGH=@SQH1 ";
                strAnd += " or A.WEINEIBH=@SQH2 ";
                strAnd += " or A.GUOJISQH=@SQH3) ";
                filterParms.Add(new OleDbParameter("@SQH1", sqh));
                filterParms.Add(new OleDbParameter("@SQH2", sqh));
                filterParms.Add(new OleDbParameter("@SQH3", sqh));
            }
            if (!string.IsNullOrEmpty(tzsname))
            {
                // Wraps the name in % wildcards for a substring match, so "abc" becomes "%abc%".
                strAnd += " and B.TONGZHISMC like @TZSNAME";
                filterParms.Add(new OleDbParameter("@TZSNAME", "%" + tzsname + "%"));
            }
            // strAnd comes after @EARLYDATE in this text, so the parameter list must start with
            // the date and then hold the filter parameters in the order they were added.
            string sSql = "Select  A.*,B.* from [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_TZS] as B where A.SHENQINGBH=B.SHENQINGBH and B.ZHUANGTAI<>'3' and B.DAFURQ>@EARLYDATE " + strAnd;
            List<OleDbParameter> cmdParms = new List<OleDbParameter>();
            cmdParms.Add(new OleDbParameter("@EARLYDATE",OleDbType.Date));
            cmdParms[0].Value = earlydate;
            // Appends SQH1 to SQH3 and then TZSNAME after the date, matching their order in the
            // SQL text.
            cmdParms.AddRange(filterParms);
            try
            {
                OleDbDataReader oReader = RunOleDbDataReader(sSql, cmdParms.ToArray());
                while (oReader.Read())
                {
                    // The "B." and "A." prefixes tell each mapper which alias to read from. The
                    // application record is attached through Tag, so callers must cast Tag to
                    // ShenQingXX.
                    TongZhiShu tzs = Popuplate.PopuplateTongZhiShu(oReader, "B.");
                    ShenQingXX sqxx = Popuplate.PopuplateShenQingXX(oReader, "A.");
                    tzs.Tag = sqxx;
                    list.Add(tzs);
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return list;
        }

        /// <summary>
        ///  得到通知书对象列表
        /// </summary>
        /// <param name="sqbh">通知书对应的申请编号</param>
        /// <returns>返回通知书列表</returns>
        public List<TongZhiShu> GetTongZhiShuList(Guid sqbh)
        {
            List<TongZhiShu> list = new List<TongZhiShu>();
            // Returns the non-'3' notices for one application, including flagged ones, with no
            // fixed order.
            string sSql = "Select  * from [DZSQ_KHD_TZS] where SHENQINGBH=@SHENQINGBH and ZHUANGTAI<>'3'";
            OleDbParameter[] cmdParms = new OleDbParameter[]{ 
                new OleDbParameter("@SHENQINGBH",OleDbType.Guid)
            };
            cmdParms[0].Value = sqbh;
            try
            {
                OleDbDataReader oReader = RunOleDbDataReader(sSql, cmdParms);
                while (oReader.Read())
                {
                    list.Add(Popuplate.PopuplateTongZhiShu(oReader, ""));
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return list;
        }

        /// <summary>
        /// 更新通知书对象(用于再次下载通知书)
        /// </summary>
        /// <param name="tzs">通知书对象</param>
        /// <returns>操作成功返回1 失败返回-1</returns>
        public int UpdateTongZhiShu(TongZhiShu tzs)
        {
            int result = -1;
            // Updates every column except the key. XIAZAICS is incremented inside the database
            // instead of being taken from tzs, so each call raises it by one.
            string sSql = "Update [DZSQ_KHD_TZS] Set TONGZHISDM=@TONGZHISDM,FAMINGMC=@FAMINGMC,FAWENXLH=@FAWENXLH,TONGZHISMC=@TONGZHISMC,SHENQINGBH=@SHENQINGBH,FAWENRQ=@FAWENRQ,DAFURQ=@DAFURQ,";
            sSql += "QIANMINGXX=@QIANMINGXX,ZHUCEDM=@ZHUCEDM,XIAZAIRQ=@XIAZAIRQ,XIAZAICS=XIAZAICS+1,ZHUANGTAI=@ZHUANGTAI,SHIFOUSC=@SHIFOUSC,NEIBUBH=@NEIBUBH,GongBuH=@GongBuH,GongBuR=@GongBuR,JinRuSSR=@JinRuSSR,ShouCiNFND=@ShouCiNFND,WaiGuanFLH=@WaiGuanFLH,ShouQuanGGH=@ShouQuanGGH,ShouQuanGGR=@ShouQuanGGR Where TONGZHISBH=@TONGZHISBH";

            // TONGZHISBH is last in this array because its placeholder sits in the WHERE clause at
            // the end of the statement. Moving it would bind values to the wrong columns.
            OleDbParameter[] cmdParms = new OleDbParameter[]{
                                    new OleDbParameter("@TONGZHISDM", OleDbType.VarChar,20),
                                    new OleDbParameter("@FAMINGMC",OleDbType.VarChar,255),
                                    new OleDbParameter("@FAWENXLH",OleDbType.VarChar,80),
                                    new OleDbParameter("@TONGZHISMC",OleDbType.VarChar,255),
                                    new OleDbParameter("@SHENQINGBH",OleDbType.Guid),
                                    new OleDbParameter("@FAWENRQ",OleDbType.Date),                                    
                                    new OleDbParameter("@DAFURQ",OleDbType.Date),
                                    new OleDbParameter("@QIANMINGXX",OleDbType.VarChar),
                                    new OleDbParameter("@ZHUCEDM",OleDbType.VarChar,20),
                                    new OleDbParameter("@XIAZAIRQ",OleDbType.Date),
                                    new OleDbParameter("@ZHUANGTAI",OleDbType.VarChar,4),
                                    new OleDbParameter("@SHIFOUSC",OleDbType.VarChar,4),
                                    new OleDbParameter("@NEIBUBH",OleDbType.VarChar,255),
                                    new OleDbParameter("@GongBuH", OleDbType.VarChar,50),
                                    new OleDbParameter("@GongBuR", OleDbType.Date),
                                    new OleDbParameter("@JinRuSSR", OleDbType.Date),
                                    new OleDbParameter("@ShouCiNFND", OleDbType.VarChar,6),
                                    new OleDbParameter("@WaiGuanFLH", OleDbType.VarChar,50),
                                    new OleDbParameter("@ShouQuanGGH", OleDbType.VarChar,50),
                                    new OleDbParameter("@ShouQuanGGR", OleDbType.Date),
                                    new OleDbParameter("@TONGZHISBH", OleDbType.VarChar,16)
            };
            // Indices here differ from Insert: one lower up to XIAZAIRQ and two lower after it,
            // because TONGZHISBH moved to the end and XIAZAICS has no parameter. For example,
            // ZHUANGTAI is 12 in Insert and 10 here.
            cmdParms[0].Value = tzs.TONGZHISDM;
            cmdParms[1].Value = tzs.FAMINGMC;
            cmdParms[2].Value = tzs.FAWENXLH;
            cmdParms[3].Value = tzs.TONGZHISMC;
            cmdParms[4].Value = tzs.SHENQINGBH;
            cmdParms[5].Value = tzs.FAWENRQ;
            cmdParms[6].Value = tzs.DAFURQ;
            cmdParms[7].Value = tzs.QIANMINGXX;
            cmdParms[8].Value = tzs.ZHUCEDM;
            cmdParms[9].Value = tzs.XIAZAIRQ;
            cmdParms[10].Value = Convert.ToInt32(tzs.ZHUANGTAI).ToString();
            cmdParms[11].Value = Convert.ToInt32(tzs.SHIFOUSC).ToString();
            cmdParms[12].Value = tzs.NEIBUBH;
            cmdParms[13].Value = tzs.GongBuH;
            cmdParms[14].Value = tzs.GongBuR;
            cmdParms[15].Value = tzs.JinRuSSR;
            cmdParms[16].Value = tzs.ShouCiNFND;
            cmdParms[17].Value = tzs.WaiGuanFLH;
            cmdParms[18].Value = tzs.ShouQuanGGH;
            cmdParms[19].Value = tzs.ShouQuanGGR;
            cmdParms[20].Value = tzs.TONGZHISBH;
            try
            {
                // If no row has this TONGZHISBH, the UPDATE changes nothing and does not insert a
                // row.
                result = RunSql(sSql, cmdParms);
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            return result;
        }

        /// <summary>
        ///  更改通知书的状态
        /// </summary>
        /// <param name="tzszt">通知书对象所要更改的状态</param>
        /// <param name="tzsbh">通知书编号</param>
        /// <returns>操作成功返回1 失败返回-1</returns>
        public int UpdateTongZhiShuZhuangTai(EmTZSZT tzszt, string tzsbh)
        {
            int result = -1;
            // Changes only the status. A new status that encodes as '3' hides the notice from most
            // of the read queries in this class.
            string sSql = "Update [DZSQ_KHD_TZS] Set ZHUANGTAI=@ZHUANGTAI Where TONGZHISBH=@TONGZHISBH";
            OleDbParameter[] cmdParms = new OleDbParameter[]{ 
                new OleDbParameter("@ZHUANGTAI",OleDbType.VarChar,4),
                new OleDbParameter("@TONGZHISBH",OleDbType.VarChar,16)
            };
            cmdParms[0].Value = Convert.ToInt32(tzszt).ToString();
            cmdParms[1].Value = tzsbh;
            try
            {
                result = RunSql(sSql, cmdParms);
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            return result;
        }

        /// <summary>
        ///  更改通知书的导入导出状态
        /// </summary>
        /// <param name="daochuZT">导出状态</param>
        /// <param name="tzsbh">通知书编号</param>
        /// <returns>操作成功返回1 失败返回-1</returns>
        public int UpdateTongZhiShuDaoChuZT(string daochuZT, string tzsbh)
        {
            int result = -1;
            // Writes daochuZT exactly as given, with no enum conversion. No query in this class
            // reads DaoChuZT.
            string sSql = "Update [DZSQ_KHD_TZS] Set DaoChuZT=@DaoChuZT Where TONGZHISBH=@TONGZHISBH";
            OleDbParameter[] cmdParms = new OleDbParameter[]{ 
                new OleDbParameter("@DaoChuZT",OleDbType.VarChar,4),
                new OleDbParameter("@TONGZHISBH",OleDbType.VarChar,16)
            };
            cmdParms[0].Value = daochuZT;
            cmdParms[1].Value = tzsbh;
            try
            {
                result = RunSql(sSql, cmdParms);
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            return result;
        }

        /// <summary>
        /// 标记删除通知书对象(可以恢复的软删除)
        /// </summary>
        /// <param name="tzsbh">通知书编号</param>
        /// <returns>操作成功返回1 失败返回-1</returns>
        public int DeleteTongZhiShuFirst(string tzsbh)
        {
            int result = -1;
            // Sets only the flag to '1'. Queries that require SHIFOUSC '0' stop returning the
            // notice, while the parameterless list and the Guid list still include it.
            string sSql = "Update [DZSQ_KHD_TZS] Set SHIFOUSC= '1' Where TONGZHISBH=@TONGZHISBH";
            OleDbParameter[] cmdParms = new OleDbParameter[]{
                                      new OleDbParameter("@TONGZHISBH", OleDbType.VarChar,16)};
            cmdParms[0].Value = tzsbh;
            try
            {
                result = RunSql(sSql, cmdParms);
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除申请编号对应的所有通知书(用于清理垃圾数据)
        /// </summary>
        /// <param name="sqbh">申请编号</param>
        /// <returns>是否成功</returns>
        public int DeleteTongZhiShuAllBySqh(Guid sqbh)
        {
            int result = -1;
            // Removes every notice row for one application, whatever its status or flag.
            string sSql = "delete from  [DZSQ_KHD_TZS]  Where SHENQINGBH=@SHENQINGBH";
            OleDbParameter[] cmdParms = new OleDbParameter[]{
                                      new OleDbParameter("@SHENQINGBH", OleDbType.Guid,16)};
            cmdParms[0].Value = sqbh;
            try
            {
                result = RunSql(sSql, cmdParms);
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除通知书对象(不可恢复的硬删除)
        /// </summary>
        /// <param name="tzsbh">通知书编号</param>
        /// <returns>操作成功返回1 失败返回-1</returns>
        public int DeleteTongZhiShuSecond(string tzsbh)
        {
            int result = -1;
            // Removes the row itself, and works whether or not DeleteTongZhiShuFirst was called
            // first.
            string sSql = "delete from  [DZSQ_KHD_TZS]  Where TONGZHISBH=@TONGZHISBH";
            OleDbParameter[] cmdParms = new OleDbParameter[]{
                                      new OleDbParameter("@TONGZHISBH", OleDbType.VarChar,16)};
            cmdParms[0].Value = tzsbh;
            try
            {
                result = RunSql(sSql, cmdParms);
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            return result;
        }

        /// <summary>
        ///  得到未下载通知书的数量
        /// </summary>
        /// <param name="sfsc">是否首次下载通知书标记</param>
        /// <returns>返回未下载通知书的数量 假如没有找到返回0</returns>
        public int GetDownloadNoticeNum(EmSFSC sfsc)
        {
            int num = 0;
            // Counts rows with the given flag, excluding status '3'. The method returns 0 when no
            // row is read.
            string sSql = "Select Count(*) From [DZSQ_KHD_TZS] where SHIFOUSC=@SHIFOUSC and ZHUANGTAI<>'3'";
            OleDbParameter[] cmdParms = new OleDbParameter[]{ 
                new OleDbParameter("@SHIFOUSC",OleDbType.VarChar,4)
            };
            cmdParms[0].Value = Convert.ToInt32(sfsc).ToString();
            try
            {
                OleDbDataReader oReader = RunOleDbDataReader(sSql, cmdParms);
                if (oReader.Read())
                {
                    // Same unboxing cast as in Exists, so the count must arrive as Int32.
                    num = (int)oReader[0];
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return num;
        }

        /// <summary>
        /// 获取待答复通知书的数量
        /// </summary>
        /// <param name="earlydate">日期范围</param>
        /// <returns>返回通知书的数量</returns>
        public int GetWaitForReplyNoticeNum(DateTime earlydate)
        {
            int num = 0;
            // Filters only by reply date and the '3' exclusion. It does not apply the DATIJL and
            // SHIFOUSC conditions of GetWaitForReplyTZSList, so for the same earlydate this count
            // can exceed that list's length.
            string sSql = "Select Count(*) From [DZSQ_KHD_TZS] where DAFURQ>@EARLYDATE and ZHUANGTAI<>'3'";
            OleDbParameter[] cmdParms = new OleDbParameter[]{ 
                new OleDbParameter("@EARLYDATE",OleDbType.Date)
            };
            cmdParms[0].Value = earlydate;
            try
            {
                OleDbDataReader oReader = RunOleDbDataReader(sSql, cmdParms);
                if (oReader.Read())
                {
                    num = (int)oReader[0];
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return num;
        }

        /// <summary>
        /// Counts notices joined to an application row that have exactly the given status and flag.
        /// Notices without a matching SHENQINGBH in DZSQ_KHD_SHENQINGXX are not counted. There is
        /// no separate '3' exclusion, so the count follows tzszt as given.
        /// </summary>
        public int GetDownloadNoticeNum(EmTZSZT tzszt, EmSFSC sfsc)
        {
            int num = 0;
            string sSql = "Select Count(*) From [DZSQ_KHD_SHENQINGXX] as A, [DZSQ_KHD_TZS] as B where A.SHENQINGBH=B.SHENQINGBH and B.ZHUANGTAI=@ZHUANGTAI and  B.SHIFOUSC=@SHIFOUSC";
            OleDbParameter[] cmdParms = new OleDbParameter[]{ 
                new OleDbParameter("@ZHUANGTAI",OleDbType.VarChar,4),
                new OleDbParameter("@SHIFOUSC",OleDbType.VarChar,4)
            };
            // The status is bound first and the flag second, matching the order of their
            // placeholders in the SQL text.
            cmdParms[0].Value = Convert.ToInt32(tzszt).ToString();
            cmdParms[1].Value = Convert.ToInt32(sfsc).ToString();
            try
            {
                OleDbDataReader oReader = RunOleDbDataReader(sSql, cmdParms);
                if (oReader.Read())
                {
                    num = (int)oReader[0];
                }
            }
            catch (OleDbException Oleex)
            {
                Utility.LogHelper.DataError("操作失败-----------", Oleex);
                throw new Exception(Oleex.Message);
            }
            objConn.Close();
            return num;
        }
    }
}
