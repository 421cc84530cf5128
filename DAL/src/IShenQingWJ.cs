/*
 * Reads and writes application-file rows in the DZSQ_KHD_SQWJ table over OleDb. It inherits SQL
 * execution and the shared connection objConn from ExecuteSql, and takes its connection string
 * from configuration when constructed. Writes (Insert and the two Delete overloads) go through
 * RunSql and return its result; reads go through RunOleDbDataReader, map each row into model
 * objects, then close objConn. Several queries join the application table (alias A), the case
 * table (alias B) and the file table (alias C) on SHENQINGBH and ANJUANBH, giving one
 * ShenQingListFiles per file row. Those results are built either by the shared Popuplate helpers
 * with alias prefixes or by a private column-by-column mapper. Enum filters are sent as their
 * numeric text, and every OleDbException is logged, then rethrown as a plain Exception that
 * carries only its message.
 */
using System.Data.OleDb;
using System;
using System.Collections.Generic;
using Model;
using DAL;
using Utility;

namespace DAL
{
    /// <summary>
    /// IShenQingWJ 的摘要说明
    /// </summary>
    public class IShenQingWJ : ExecuteSql
    {
        #region 构造函数
        /// <summary>
        /// 构造函数，调用父类，初始化连接对象
        /// </summary>
        public IShenQingWJ()
            : base(Getconfiguration.GetConnectionString())
        { }
        #endregion

        #region 插入申请文件记录 -- Insert(ShenQingWJ sqwj)
        /// <summary>
        /// 插入申请文件记录
        /// </summary>
        public int Insert(ShenQingWJ sqwj)
        {
            int i = -1;

            //SQL语句
            string strSQL = "Insert Into [DZSQ_KHD_SQWJ](WENJIANMC,BIAOGEDM,WENJIANLX,ANJUANBH,CHUANGJIANLX,CHUANGJIANRQ,CUNCHULJ,WENJIANZT)";
            strSQL += " Values (@WENJIANMC,@BIAOGEDM,@WENJIANLX,@ANJUANBH,@CHUANGJIANLX,@CHUANGJIANRQ,@CUNCHULJ,@WENJIANZT)";

            // OleDb matches these parameters to the placeholders by position, not by name, so this
            // array must keep the same order as the Values list above. The sizes cap the text
            // columns at 255, 80 and 4 characters.
            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
													new OleDbParameter("@WENJIANMC",OleDbType.VarChar,255),
                                                    new OleDbParameter("@BIAOGEDM",OleDbType.VarChar,80),
                                                    new OleDbParameter("@WENJIANLX",OleDbType.VarChar,4),
                                                    new OleDbParameter("@ANJUANBH",OleDbType.Guid),
                                                    new OleDbParameter("@CHUANGJIANLX",OleDbType.VarChar,4),
													new OleDbParameter("@CHUANGJIANRQ",OleDbType.Date),
                                                    new OleDbParameter("@CUNCHULJ",OleDbType.VarChar,255),
                                                    new OleDbParameter("@WENJIANZT",OleDbType.VarChar,4)
												};

            sqlParameters[0].Value = sqwj.WENJIANMC;
            sqlParameters[1].Value = sqwj.BIAOGEDM;
            // Enum fields are stored as numeric text: Convert.ToInt32 takes the member's
            // underlying value, so a member with value 2 is written as "2", which fits the
            // four-character column. The same rule applies to CHUANGJIANLX and WENJIANZT below.
            sqlParameters[2].Value = Convert.ToInt32(sqwj.WENJIANLX).ToString();
            sqlParameters[3].Value = sqwj.ANJUANBH;
            sqlParameters[4].Value = Convert.ToInt32(sqwj.CHUANGJIANLX).ToString();
            sqlParameters[5].Value = sqwj.CHUANGJIANRQ;
            sqlParameters[6].Value = sqwj.CUNCHULJ;
            sqlParameters[7].Value = Convert.ToInt32(sqwj.WENJIANZT).ToString();

            try
            {
                // RunSql's return value becomes the method's result; the -1 set above is only the
                // starting value.
                i = RunSql(strSQL, sqlParameters);
            }
            catch (OleDbException ex)
            {
                // The full exception is logged before rethrowing. The new Exception keeps only the
                // message, so callers see System.Exception rather than OleDbException. Exception
                // types other than OleDbException are not caught here and pass through unchanged.
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            return i;
        }
        #endregion

        #region 取状态为xx、类型为xx的申请文件个数 -- int GetShenQingWJNum(EmAJZT ajzt)
        /// <summary>
        /// Counts file rows whose case, joined on ANJUANBH, has the given status. Because the join
        /// yields one row per file, a case with three files adds three to the total, and a case
        /// with no files adds nothing.
        /// </summary>
        public int GetShenQingWJNum(EmAJZT ajzt)
        {
            int i = 0;

            string strSQL = "Select Count(*) From [DZSQ_KHD_AJ] as B,[DZSQ_KHD_SQWJ] as C  ";
            strSQL += " where B.ANJUANBH = C.ANJUANBH AND B.ANJUANZT=@ANJUANZT";

            OleDbParameter[] sqlParameters = new OleDbParameter[] {
                                                    new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4)
												};
            // The status is compared as text, so it is sent as its numeric string in the same way
            // Insert stores enums.
            sqlParameters[0].Value = Convert.ToInt32(ajzt).ToString();

            OleDbDataReader dr;
            try
            {
                dr = RunOleDbDataReader(strSQL, sqlParameters);
                if (dr.Read())
                {
                    // Count(*) returns a single row, and the cast unboxes its value as int, so the
                    // provider must return an Int32 for it. If no row is read, i stays 0.
                    i = (int)dr[0];
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            // Closes the inherited connection once the count has been read; a rethrown
            // OleDbException leaves the method before this line.
            objConn.Close();

            return i;
        }

        /// <summary>
        /// Same count as the overload above, narrowed further by case type ANJUANLX.
        /// </summary>
        public int GetShenQingWJNum(EmAJZT ajzt, EmAJLX ajlx)
        {
            int i = 0;

            string strSQL = "Select Count(*) From [DZSQ_KHD_AJ] as B,[DZSQ_KHD_SQWJ] as C  ";
            strSQL += " where B.ANJUANBH = C.ANJUANBH AND B.ANJUANZT=@ANJUANZT AND B.ANJUANLX=@ANJUANLX";

            // Values bind by position, so the first entry feeds @ANJUANZT and the second feeds
            // @ANJUANLX in the SQL.
            OleDbParameter[] sqlParameters = new OleDbParameter[] {
                                                    new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                                                    new OleDbParameter("@WENJIANLX",OleDbType.VarChar,4)
												};
            sqlParameters[0].Value = Convert.ToInt32(ajzt).ToString();
            sqlParameters[1].Value = Convert.ToInt32(ajlx).ToString();

            OleDbDataReader dr;
            try
            {
                dr = RunOleDbDataReader(strSQL, sqlParameters);
                if (dr.Read())
                {
                    i = (int)dr[0];
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return i;
        }
        #endregion

        #region 取某个案卷下的申请文件 -- List<ShenQingWJ> GetShenQingWJList(Guid AnjuanBH)
        /// <summary>
        /// Returns every file row of one case. ls stays null until the first row arrives, so a case
        /// with no files yields null rather than an empty list, unlike GetSQFileList below.
        /// </summary>
        public List<ShenQingWJ> GetShenQingWJList(Guid AnjuanBH)
        {
            List<ShenQingWJ> ls = null;

            string strSQL = "Select * From [DZSQ_KHD_SQWJ] where ANJUANBH=@ANJUANBH";

            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
													new OleDbParameter("@ANJUANBH",OleDbType.Guid)
												};

            sqlParameters[0].Value = AnjuanBH;

            try
            {
                OleDbDataReader dr;
                dr = RunOleDbDataReader(strSQL, sqlParameters);

                while (dr.Read())
                {
                    if (ls == null)
                        ls = new List<ShenQingWJ>();

                    // The empty prefix suits this unaliased single-table query; the joined queries
                    // pass "A.", "B." or "C." instead.
                    ls.Add(Popuplate.PopuplateSQWJ(dr, ""));
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return ls;
        }
        #endregion

        /// <summary>
        /// Looks up one file by case number and table code BIAOGEDM. If several rows match, only
        /// the first one read is mapped; if none match, null is returned.
        /// </summary>
        public ShenQingWJ GetShenQingWJ(Guid AnjuanBH, string bgdm)
        {
            ShenQingWJ model = null;

            string strSQL = "Select * From [DZSQ_KHD_SQWJ] where ANJUANBH=@ANJUANBH and BIAOGEDM=@BIAOGEDM";

            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
													new OleDbParameter("@ANJUANBH",OleDbType.Guid),
                                                    new OleDbParameter("@BIAOGEDM",OleDbType.VarChar,80)
												};

            sqlParameters[0].Value = AnjuanBH;
            sqlParameters[1].Value = bgdm;

            try
            {
                OleDbDataReader dr;
                dr = RunOleDbDataReader(strSQL, sqlParameters);

                if (dr.Read())
                {
                    if (model == null)
                        model = new ShenQingWJ();

                    model = Popuplate.PopuplateSQWJ(dr, "");
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return model;
        }

        #region 获得申请信息和申请文件列表 -- List<ShenQingListFiles> GetShenQingXXWJ(EmAJZT ajzt, EmAJLX ajlx)
        /// <summary>
        /// Lists every file of the cases that have the given status and type, each paired with its
        /// case and application rows, newest file first by CHUANGJIANRQ. All joins are inner, so an
        /// application with several files appears once per file, and cases without files do not
        /// appear at all.
        /// </summary>
        public List<ShenQingListFiles> GetShenQingXXWJ(EmAJZT ajzt, EmAJLX ajlx)
        {
            List<ShenQingListFiles> lsFiles = new List<ShenQingListFiles>();

            string strSQL = "Select A.*,B.*,C.* From [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_AJ] as B,[DZSQ_KHD_SQWJ] as C  ";
            strSQL += " where A.SHENQINGBH = B.SHENQINGBH AND B.ANJUANBH = C.ANJUANBH AND B.ANJUANZT=@ANJUANZT AND B.ANJUANLX=@ANJUANLX order by C.CHUANGJIANRQ desc";

            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
                                                    new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                                                    new OleDbParameter("@ANJUANLX",OleDbType.VarChar,4)
												};

            sqlParameters[0].Value = Convert.ToInt32(ajzt).ToString();
            sqlParameters[1].Value = Convert.ToInt32(ajlx).ToString();

            OleDbDataReader dr;
            try
            {
                dr = RunOleDbDataReader(strSQL, sqlParameters);

                while (dr.Read())
                {
                    // Each joined row is split into its application, case and file parts by
                    // PopuplateShenQingXXWJ.
                    lsFiles.Add(PopuplateShenQingXXWJ(dr));
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return lsFiles;
        }

        /// <summary>
        /// Same listing as above, but matching any of several statuses. A null or empty list
        /// returns an empty result without querying, and a single status is handed to the
        /// parameterized overload.
        /// </summary>
        public List<ShenQingListFiles> GetShenQingXXWJ(List<EmAJZT> lsAjzt, EmAJLX ajlx)
        {
            List<ShenQingListFiles> lsFiles = new List<ShenQingListFiles>();

            if (lsAjzt == null || lsAjzt.Count <= 0)
                return lsFiles;

            if (lsAjzt.Count == 1)
            {
                EmAJZT ajzt = lsAjzt[0];
                return GetShenQingXXWJ(ajzt, ajlx);
            }

            // Builds the status condition as literal SQL text. For statuses with values 1 and 3 it
            // gives " AND ( B.ANJUANZT='1'  OR  B.ANJUANZT='3'  ) ". The parentheses keep the ORs
            // from loosening the join conditions that are ANDed before them.
            string strAJZTWhere = " AND (";
            int nCount = lsAjzt.Count;
            for (int j = 0; j < nCount; j++)
            {
                string strAJZT = Convert.ToInt32(lsAjzt[j]).ToString();
                strAJZTWhere += " B.ANJUANZT='" + strAJZT + "' ";
                // Skipping OR after the last entry keeps the group well formed.
                if (j < nCount - 1)
                {
                    strAJZTWhere += " OR ";
                }
            }
            strAJZTWhere += " ) ";

            string strSQL = "Select A.*,B.*,C.* From [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_AJ] as B,[DZSQ_KHD_SQWJ] as C  ";
            // Only the case type is still a bound parameter; the status group is spliced in ahead
            // of the ordering.
            strSQL += " where A.SHENQINGBH = B.SHENQINGBH AND B.ANJUANBH = C.ANJUANBH AND B.ANJUANLX=@ANJUANLX " + strAJZTWhere + " order by C.CHUANGJIANRQ desc";

            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
                                                    new OleDbParameter("@ANJUANLX",OleDbType.VarChar,4)
												};

            sqlParameters[0].Value = Convert.ToInt32(ajlx).ToString();

            OleDbDataReader dr;
            try
            {
                dr = RunOleDbDataReader(strSQL, sqlParameters);

                while (dr.Read())
                {
                    lsFiles.Add(PopuplateShenQingXXWJ(dr));
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return lsFiles;
        }
        #endregion 

        #region 申请信息和申请文件新列表 -- List<ShenQingListFiles> GetShenQingXXWJ(string strQuery, bool isNew)
        /// <summary>
        /// Returns application, case and file columns for cases whose status is not '5'. When isNew
        /// is true it keeps case type '0'; otherwise it keeps every other type. strQuery is
        /// appended verbatim after the fixed conditions, so it must start with a space and a
        /// connector such as " and ...". The result has no ORDER BY, so row order is not fixed.
        /// </summary>
        public List<ShenQingListFiles> GetShenQingXXWJ(string strQuery,bool isNew)
        {
            List<ShenQingListFiles> lsFiles = new List<ShenQingListFiles>();

            // The explicit column list renames B.CHUANGJIANRQ, B.BEIZHU and C.ANJUANBH to AJ_CJRQ,
            // AJ_BZ and SQWJ_AJBH, because both tables have these column names.
            // PopuplateShenQingXXWJNEW reads by those aliases, so the two must be changed
            // together. DISTINCT drops rows that are exact duplicates across every selected
            // column.
            string strSQL = "Select distinct A.SHENQINGBH,A.ZHUANLIMC,A.SHENQINGLX,A.SHENQINGH,A.ZHUANLIH,A.GUOJISQH,A.WEINEIBH,B.ANJUANBH,B.ANJUANMC,B.TIANXIEMS,B.ANJUANLX,B.QIANMINGRQ,B.CHUANGJIANRQ as AJ_CJRQ,B.ANJUANZT,B.ANJUANBLJ,B.ANJUANBBH,B.BEIZHU as AJ_BZ,B.BAOID,C.WENJIANBH,C.WENJIANMC,C.BIAOGEDM,C.CHUANGJIANLX,C.CHUANGJIANRQ,";
            strSQL += "C.WENJIANZT,C.BEIZHU,C.ANJUANBH as SQWJ_AJBH,c.CUNCHULJ From [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_AJ] as B,[DZSQ_KHD_SQWJ] as C  ";
          if(isNew)
            {
                // '5' is the same status literal that GetShenQingXXWJInDeletedXSQ selects, so
                // those cases are excluded here.
                strSQL += " where A.SHENQINGBH = B.SHENQINGBH AND B.ANJUANBH = C.ANJUANBH and ANJUANZT<>'5' and b.ANJUANLX='0'" + strQuery;
            }
            else
            {
                strSQL += " where A.SHENQINGBH = B.SHENQINGBH AND B.ANJUANBH = C.ANJUANBH and ANJUANZT<>'5' and b.ANJUANLX<>'0'" + strQuery;
            }


            OleDbDataReader dr;
            try
            {
                // This query has no bound parameters; every condition is already in the SQL text.
                dr = RunOleDbDataReader(strSQL);

                while (dr.Read())
                {
                    lsFiles.Add(PopuplateShenQingXXWJNEW(dr));
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return lsFiles;
        }

        /// <summary>
        /// Maps one row of the column list in GetShenQingXXWJ(string, bool) by column name into the
        /// SQXX, AJ and SQWJ members. A DBNull column is skipped, which leaves that member as
        /// ShenQingListFiles constructed it.
        /// </summary>
        private ShenQingListFiles PopuplateShenQingXXWJNEW(OleDbDataReader dr)
        {
            ShenQingListFiles aShenQingListFiles = new ShenQingListFiles();

            if (dr["SHENQINGBH"] != System.DBNull.Value)
            {
                // GUIDs are converted through their string form, so this works whether the column
                // comes back as a Guid or as GUID-formatted text.
                Guid gShenQingBH = new Guid(Convert.ToString(dr["SHENQINGBH"]));
                aShenQingListFiles.SQXX.ShenQingBH = gShenQingBH;
            }

            if (dr["ZHUANLIMC"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQXX.ZhuanLiMC = Convert.ToString(dr["ZHUANLIMC"]);
            }

            if (dr["SHENQINGLX"] != System.DBNull.Value)
            {
                // Numeric codes become enums through Convert.ToInt32: the text "3" becomes
                // (EmSQLX)3, and non-numeric text would throw FormatException.
                aShenQingListFiles.SQXX.ShenQingLX = (EmSQLX)Convert.ToInt32(dr["SHENQINGLX"]);
            }

            if (dr["SHENQINGH"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQXX.ShenQingH = Convert.ToString(dr["SHENQINGH"]);
            }

            if (dr["ZHUANLIH"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQXX.ZhuanLiH = Convert.ToString(dr["ZHUANLIH"]);
            }

            if (dr["GUOJISQH"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQXX.GuoJiSQH = Convert.ToString(dr["GUOJISQH"]);
            }

            if (dr["WEINEIBH"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQXX.WeiNeiBH = Convert.ToString(dr["WEINEIBH"]);
            }

            // Unaliased ANJUANBH is the case table's column; the file table's copy is read
            // separately as SQWJ_AJBH below.
            if (dr["ANJUANBH"] != System.DBNull.Value)
            {
                Guid gAJBH = new Guid(Convert.ToString(dr["ANJUANBH"]));
                aShenQingListFiles.AJ.ANJUANBH = gAJBH;
            }

            if (dr["ANJUANMC"] != System.DBNull.Value)
            {
                aShenQingListFiles.AJ.ANJUANMC = Convert.ToString(dr["ANJUANMC"]);
            }

            if (dr["TIANXIEMS"] != System.DBNull.Value)
            {
                aShenQingListFiles.AJ.TIANXIEMS = (EmTXMS)Convert.ToInt32(dr["TIANXIEMS"]);
            }

            if (dr["ANJUANLX"] != System.DBNull.Value)
            {
                aShenQingListFiles.AJ.ANJUANLX = (EmAJLX)Convert.ToInt32(dr["ANJUANLX"]);
            }

            if (dr["QIANMINGRQ"] != System.DBNull.Value)
            {
                // Dates make a round trip through text and DateTime.Parse, which uses the current
                // culture's format.
                aShenQingListFiles.AJ.QIANMINGRQ = DateTime.Parse(Convert.ToString(dr["QIANMINGRQ"]));
            }

            if (dr["AJ_CJRQ"] != System.DBNull.Value)
            {
                aShenQingListFiles.AJ.CHUANGJIANRQ = DateTime.Parse(Convert.ToString(dr["AJ_CJRQ"]));
            }

            if (dr["ANJUANZT"] != System.DBNull.Value)
            {
                aShenQingListFiles.AJ.ANJUANZT = (EmAJZT)Convert.ToInt32(dr["ANJUANZT"]);
            }

            if (dr["ANJUANBLJ"] != System.DBNull.Value)
            {
                aShenQingListFiles.AJ.ANJUANBLJ = Convert.ToString(dr["ANJUANBLJ"]);
            }

            if (dr["ANJUANBBH"] != System.DBNull.Value)
            {
                aShenQingListFiles.AJ.ANJUANBBH = Convert.ToString(dr["ANJUANBBH"]);
            }

            if (dr["AJ_BZ"] != System.DBNull.Value)
            {
                aShenQingListFiles.AJ.BEIZHU = Convert.ToString(dr["AJ_BZ"]);
            }


            if (dr["BAOID"] != System.DBNull.Value)
            {
                aShenQingListFiles.AJ.BAOID = Convert.ToString(dr["BAOID"]);
            }

            if (dr["WENJIANBH"] != System.DBNull.Value)
            {
                // The file number is read as a 64-bit value, matching the long key that
                // Delete(long) uses.
                aShenQingListFiles.SQWJ.WENJIANBH = Convert.ToInt64(dr["WENJIANBH"]);
            }

            if (dr["WENJIANMC"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQWJ.WENJIANMC = Convert.ToString(dr["WENJIANMC"]);
            }

            if (dr["BIAOGEDM"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQWJ.BIAOGEDM = Convert.ToString(dr["BIAOGEDM"]);
            }

            if (dr["CHUANGJIANLX"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQWJ.CHUANGJIANLX = (EmCJLX)Convert.ToInt32(dr["CHUANGJIANLX"]);
            }

            // Unaliased CHUANGJIANRQ is the file's creation date; the case's creation date was
            // read from AJ_CJRQ above.
            if (dr["CHUANGJIANRQ"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQWJ.CHUANGJIANRQ = DateTime.Parse(Convert.ToString(dr["CHUANGJIANRQ"]));
            }

            if (dr["WENJIANZT"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQWJ.WENJIANZT = (EmWJZT)Convert.ToInt32(dr["WENJIANZT"]);
            }

            // Unaliased BEIZHU is the file's remark; the case's remark was read from AJ_BZ.
            if (dr["BEIZHU"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQWJ.BEIZHU = Convert.ToString(dr["BEIZHU"]);
            }
            if (dr["SQWJ_AJBH"] != System.DBNull.Value)
            {
                Guid gAJBH = new Guid(Convert.ToString(dr["SQWJ_AJBH"]));
                aShenQingListFiles.SQWJ.ANJUANBH = gAJBH;
            }
            if (dr["CUNCHULJ"] != System.DBNull.Value)
            {
                aShenQingListFiles.SQWJ.CUNCHULJ = Convert.ToString(dr["CUNCHULJ"]);
            }

            return aShenQingListFiles;
        }
        #endregion 

        #region 撤销的申请件信息， List<ShenQingListFiles> GetShenQingXXWJInDeletedXSQ(EmAJLX ajlx)

        /// <summary>
        /// Lists files, with their case and application rows, for the given case type where the
        /// case status is '5'. The query has no ORDER BY, and each is built by
        /// PopuplateShenQingXXWJ.
        /// </summary>
        public List<ShenQingListFiles> GetShenQingXXWJInDeletedXSQ(EmAJLX ajlx)
        {
            List<ShenQingListFiles> lsFiles = new List<ShenQingListFiles>();

            string strSQL = "Select A.*,B.*,C.* From [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_AJ] as B,[DZSQ_KHD_SQWJ] as C  ";
            strSQL += " where A.SHENQINGBH = B.SHENQINGBH AND B.ANJUANBH = C.ANJUANBH AND B.ANJUANLX=@ANJUANLX AND B.ANJUANZT='5'";

            OleDbParameter[] sqlParameters = new OleDbParameter[] {
                                                    new OleDbParameter("@ANJUANLX",OleDbType.VarChar,4)
												};

            sqlParameters[0].Value = Convert.ToInt32(ajlx).ToString();

            OleDbDataReader dr;
            try
            {
                dr = RunOleDbDataReader(strSQL, sqlParameters);

                while (dr.Read())
                {
                    lsFiles.Add(PopuplateShenQingXXWJ(dr));
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return lsFiles;
        }
        #endregion 

        #region 退回的申请件信息， List<ShenQingListFiles> GetShenQingXXWJInRejectXSQ(EmAJLX ajlx)
        /// <summary>
        /// Same as the status-'5' listing above, but selects cases whose status is '4'.
        /// </summary>
        public List<ShenQingListFiles> GetShenQingXXWJInRejectXSQ(EmAJLX ajlx)
        {
            List<ShenQingListFiles> lsFiles = new List<ShenQingListFiles>();

            string strSQL = "Select A.*,B.*,C.* From [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_AJ] as B,[DZSQ_KHD_SQWJ] as C  ";
            strSQL += " where A.SHENQINGBH = B.SHENQINGBH AND B.ANJUANBH = C.ANJUANBH AND B.ANJUANLX=@ANJUANLX AND B.ANJUANZT='4'";

            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
                                                    new OleDbParameter("@ANJUANLX",OleDbType.VarChar,4)
												};

            sqlParameters[0].Value = Convert.ToInt32(ajlx).ToString();

            OleDbDataReader dr;
            try
            {
                dr = RunOleDbDataReader(strSQL, sqlParameters);

                while (dr.Read())
                {
                    lsFiles.Add(PopuplateShenQingXXWJ(dr));
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return lsFiles;
        }
        #endregion

        #region 删除申请文件 -- int Delete(string bgdm, Guid ajbh), int Delete(long wjbh)
        /// <summary>
        /// 删除申请文件
        /// </summary>
        /// <param name="bgdm"></param>
        /// <param name="ajbh"></param>
        public int Delete(string bgdm, Guid ajbh)
        {
            // Removes every file row in the case that has the given table code, so more than one
            // row may be deleted; the method returns RunSql's result.
            int i = -1;

            //SQL语句
            string strSQL = "Delete from [DZSQ_KHD_SQWJ] where BIAOGEDM=@BIAOGEDM AND ANJUANBH=@ANJUANBH";

            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
													new OleDbParameter("@BIAOGEDM",OleDbType.VarChar,80),
                                                    new OleDbParameter("@ANJUANBH",OleDbType.Guid)
												};
            sqlParameters[0].Value = bgdm;
            sqlParameters[1].Value = ajbh;

            try
            {
                i = RunSql(strSQL, sqlParameters);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            return i;
        }
        /// <summary>
        /// 删除申请文件记录
        /// </summary>
        /// <param name="wjbh"></param>
        public int Delete(long wjbh)
        {
            // Removes the row whose file number WENJIANBH matches, sending the key as a BigInt.
            int i = -1;

            //SQL语句
            string strSQL = "Delete from [DZSQ_KHD_SQWJ] where WENJIANBH=@WENJIANBH";

            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
													new OleDbParameter("@WENJIANBH",OleDbType.BigInt)
												};

            sqlParameters[0].Value = wjbh;

            try
            {
                i = RunSql(strSQL, sqlParameters);

            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            return i;
        }
        #endregion 

        #region 申请文件列表 -- List<ShenQingWJ> GetSQFileList(Guid ajbh)
        /// <summary>
        /// Unlike GetShenQingWJList, this returns an empty list rather than null when the case has
        /// no files.
        /// </summary>
        public List<ShenQingWJ> GetSQFileList(Guid ajbh)
        {
            List<ShenQingWJ> ls = new List<ShenQingWJ>();

            string strSQL = "Select * From [DZSQ_KHD_SQWJ] Where ANJUANBH=@ANJUANBH";

            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
                                                    new OleDbParameter("@ANJUANBH",OleDbType.Guid)
												};
            sqlParameters[0].Value = ajbh;

            try
            {
                OleDbDataReader dr;
                dr = RunOleDbDataReader(strSQL, sqlParameters);

                while (dr.Read())
                {
                    ShenQingWJ swj = Popuplate.PopuplateSQWJ(dr, "");
                    ls.Add(swj);
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return ls;
        }

        public List<ShenQingWJ> GetSQFileList(Guid ajbh, string strBGDMList)
        {
            List<ShenQingWJ> ls = new List<ShenQingWJ>();

            // strBGDMList is inserted into IN(...) as raw SQL text, so it must be a
            // comma-separated list of quoted literals. For example, "'A01','A02'" gives IN
            // ('A01','A02'). Only the case number is a bound parameter.
            string strSQL = "Select * From [DZSQ_KHD_SQWJ] Where ANJUANBH=@ANJUANBH and BIAOGEDM IN (" + strBGDMList + ")";

            OleDbParameter[] sqlParameters = new OleDbParameter[] { 
                                                    new OleDbParameter("@ANJUANBH",OleDbType.Guid)
												};
            sqlParameters[0].Value = ajbh;

            try
            {
                OleDbDataReader dr;
                dr = RunOleDbDataReader(strSQL, sqlParameters);

                while (dr.Read())
                {
                    ShenQingWJ swj = Popuplate.PopuplateSQWJ(dr, "");
                    ls.Add(swj);
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

                throw new Exception(ex.Message);
            }

            objConn.Close();

            return ls;
        }
        #endregion

        /// <summary>
        /// Builds one result from a Select A.*,B.*,C.* row. It hands each Popuplate mapper the
        /// alias prefix of the table it maps, matching the A, B and C aliases used in the joined
        /// queries.
        /// </summary>
        private ShenQingListFiles PopuplateShenQingXXWJ(OleDbDataReader dr)
        {
            ShenQingListFiles aShenQingListFiles = new ShenQingListFiles();

            aShenQingListFiles.SQXX = Popuplate.PopuplateShenQingXX(dr, "A.");
            aShenQingListFiles.AJ = Popuplate.PopuplateAnJuan(dr, "B.");
            aShenQingListFiles.SQWJ = Popuplate.PopuplateSQWJ(dr, "C.");

            return aShenQingListFiles;
        }

    }
}
