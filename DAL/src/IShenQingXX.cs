/*
 * Reads and writes patent application records in the DZSQ_KHD_SHENQINGXX table and the related
 * case rows in DZSQ_KHD_Aj through OleDb, using the RunSql and RunOleDbDataReader helpers
 * inherited from ExecuteSql. Each method builds SQL with @-named placeholders, fills an
 * OleDbParameter array in the same order as the placeholders, runs it, and either returns the
 * helper's count or maps reader rows to ShenQingXX through Popuplate.PopuplateShenQingXX. Enum
 * fields (application type, status) are always stored as their integer value rendered as a decimal
 * string. Query methods close the shared inherited objConn after reading, so each call works on
 * its own connection cycle. Every OleDbException is logged and then rethrown as a plain Exception
 * that carries only the message.
 */
using System;
using System.Collections.Generic;
using Model;
using System.Data.OleDb;

namespace DAL
{
    /// <summary>
    /// Data access class for application records; it inherits connection handling and the SQL
    /// execution helpers, including the objConn field, from ExecuteSql.
    /// </summary>
    public class IShenQingXX : ExecuteSql
    {
        /// <summary>
        /// Hands the configured connection string to ExecuteSql, so every instance talks to the
        /// same database as the rest of the application.
        /// </summary>
        public IShenQingXX() : base(Getconfiguration.GetConnectionString()) 
        {
        }

        /// <summary>
        /// Inserts a full record taken from the model, including the caller-supplied key ShenQingBH
        /// and the application date ShenQingR.
        /// </summary>
        public int Insert(ShenQingXX sqxx)
        {
            // Every path either overwrites this with RunSql's value or throws, so -1 is never
            // returned from this method itself.
            int result = -1;
            string sql = "Insert Into [DZSQ_KHD_SHENQINGXX](SHENQINGBH,SHENQINGLX,ZHUANLIMC,SHENQINGH,ZHUANLIH,WEINEIBH,GUOJISQH,CHUANGJIANRQ,ZHUANGTAI,BEIZHU,SHENQINGR)";
            sql += " Values (@ShenQingBH,@ShenQingLX,@ZhuanLiMC,@ShenQingH,@ZhuanLiH,@WeiNeiBH,@GuoJiSQH,@ChuangJianRQ,@ZhuangTai,@BeiZhu,@ShenQingR)";
            // OleDb binds parameters by position, not by name, so the array order must match the
            // order of the placeholders in the VALUES list.
            OleDbParameter[] objParm = new OleDbParameter[11];
            objParm[0] = new OleDbParameter("@ShenQingBH", OleDbType.Guid);
            objParm[1] = new OleDbParameter("@ShenQingLX", OleDbType.VarChar, 4);
            objParm[2] = new OleDbParameter("@ZhuanLiMC", OleDbType.VarChar, 255);
            objParm[3] = new OleDbParameter("@ShenQingH", OleDbType.VarChar, 20);
            objParm[4] = new OleDbParameter("@ZhuanLiH", OleDbType.VarChar, 20);
            objParm[5] = new OleDbParameter("@WeiNeiBH", OleDbType.VarChar, 20);
            objParm[6] = new OleDbParameter("@GuoJiSQH", OleDbType.VarChar, 20);
            objParm[7] = new OleDbParameter("@ChuangJianRQ", OleDbType.Date);
            objParm[8] = new OleDbParameter("@ZhuangTai", OleDbType.VarChar, 4);
            objParm[9] = new OleDbParameter("@BeiZhu", OleDbType.VarChar, 255);
            objParm[10] = new OleDbParameter("@ShenQingR", OleDbType.Date);
            objParm[0].Value = sqxx.ShenQingBH;
            // The enum is stored as its numeric value in text form; for example an enum member
            // with value 2 is written as "2", which fits the VarChar(4) column.
            objParm[1].Value = Convert.ToInt32(sqxx.ShenQingLX).ToString();
            objParm[2].Value = sqxx.ZhuanLiMC;
            objParm[3].Value = sqxx.ShenQingH;
            objParm[4].Value = sqxx.ZhuanLiH;
            objParm[5].Value = sqxx.WeiNeiBH;
            objParm[6].Value = sqxx.GuoJiSQH;
            objParm[7].Value = sqxx.ChuangJianRQ;
            objParm[8].Value = Convert.ToInt32(sqxx.SQXXZT).ToString();
            objParm[9].Value = sqxx.BeiZhu;
            objParm[10].Value = sqxx.ShenQingR;
            try
            {
                result = RunSql(sql, objParm);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }

        /// <summary>
        /// Inserts a new record from loose fields, generating its key, stamping the creation time
        /// and setting the status to EmSQXXZT.DengLu; SHENQINGR is left out of the column list.
        /// </summary>
        public int Insert(EmSQLX sqlx, string fmmc, string sqh,string wnbh,string gjsqh)
        {
            int result = -1;
            string sql = "Insert Into [DZSQ_KHD_SHENQINGXX](SHENQINGBH,SHENQINGLX,ZHUANLIMC,SHENQINGH,ZHUANLIH,WEINEIBH,GUOJISQH,CHUANGJIANRQ,ZHUANGTAI,BEIZHU)";
            sql += " Values (@ShenQingBH,@ShenQingLX,@ZhuanLiMC,@ShenQingH,@ZhuanLiH,@WeiNeiBH,@GuoJiSQH,@ChuangJianRQ,@ZhuangTai,@BeiZhu)";
            OleDbParameter[] objParm = new OleDbParameter[10];
            objParm[0] = new OleDbParameter("@ShenQingBH", OleDbType.Guid);
            objParm[1] = new OleDbParameter("@ShenQingLX", OleDbType.VarChar, 4);
            objParm[2] = new OleDbParameter("@ZhuanLiMC", OleDbType.VarChar, 255);
            objParm[3] = new OleDbParameter("@ShenQingH", OleDbType.VarChar, 20);
            objParm[4] = new OleDbParameter("@ZhuanLiH", OleDbType.VarChar, 20);
            objParm[5] = new OleDbParameter("@WeiNeiBH", OleDbType.VarChar, 20);
            objParm[6] = new OleDbParameter("@GuoJiSQH", OleDbType.VarChar, 20);
            objParm[7] = new OleDbParameter("@ChuangJianRQ", OleDbType.Date);
            objParm[8] = new OleDbParameter("@ZhuangTai", OleDbType.VarChar, 4);
            objParm[9] = new OleDbParameter("@BeiZhu", OleDbType.VarChar, 255);
            // The new Guid key is not returned, so a caller that needs the record afterwards must
            // look it up by one of the numbers, for example with GetBH.
            objParm[0].Value = Guid.NewGuid();
            objParm[1].Value = Convert.ToInt32(sqlx).ToString();
            objParm[2].Value = fmmc;
            objParm[3].Value = sqh;
            // ZHUANLIH and BEIZHU start as empty strings rather than NULL, which keeps them out of
            // GetAllSQH-style non-empty filters only where those filters check these columns.
            objParm[4].Value = "";
            objParm[5].Value = wnbh;
            objParm[6].Value = gjsqh;
            objParm[7].Value = DateTime.Now;
            objParm[8].Value = Convert.ToInt32(EmSQXXZT.DengLu).ToString();
            objParm[9].Value = "";
            try
            {
                result = RunSql(sql, objParm);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }
        /// <summary>
        /// 更新专利名称
        /// </summary>
        /// <param name="zlmc"></param>
        /// <param name="sqxxbh"></param>
        /// <returns></returns>
        public int UpdateZLMC(string zlmc, Guid sqxxbh)
        {
            int result = -1;
            // Changes only the patent name of the record whose key matches; an unknown key updates
            // zero rows without error.
            string sql = "Update [DZSQ_KHD_SHENQINGXX] Set ZHUANLIMC=@ZHUANLIMC Where SHENQINGBH=@SHENQINGBH";
            OleDbParameter[] objParm = new OleDbParameter[2];
            objParm[0] = new OleDbParameter("@ZHUANLIMC", OleDbType.VarChar, 255);
            objParm[1] = new OleDbParameter("@SHENQINGBH",OleDbType.Guid);
            // The name is trimmed before storage, and a null name throws before any database work
            // happens.
            objParm[0].Value = zlmc.Trim();
            objParm[1].Value = sqxxbh;
            try
            {
                result = RunSql(sql, objParm);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }
        /// <summary>
        /// 更新申请状态
        /// </summary>
        /// <param name="sqzt"></param>
        /// <param name="sqxxbh"></param>
        /// <returns></returns>
        public int UpdateSQZT(EmSQXXZT sqzt, Guid sqxxbh)
        {
            int result = -1;
            // Writes the new status as the enum's integer in text form, the same encoding used by
            // both Insert methods.
            string sql = "Update [DZSQ_KHD_SHENQINGXX] Set ZHUANGTAI=@ZHUANGTAI Where SHENQINGBH=@SHENQINGBH";
            OleDbParameter[] objParm = new OleDbParameter[2];
            objParm[0] = new OleDbParameter("@ZHUANGTAI", OleDbType.VarChar, 4);
            objParm[1] = new OleDbParameter("@SHENQINGBH", OleDbType.Guid);
            objParm[0].Value = Convert.ToInt32(sqzt).ToString();
            objParm[1].Value = sqxxbh;
            try
            {
                result = RunSql(sql, objParm);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }
        /// <summary>
        /// 更新申请号,内部编号
        /// </summary>
        /// <param name="sqh"></param>
        /// <param name="weineibh"></param>
        /// <param name="sqxxbh"></param>
        /// <returns></returns>
        public int UpdateSQH(string sqh, string weineibh,DateTime sqr,EmSQXXZT sqzt,Guid sqxxbh)
        {
            int result = -1;
            // Sets the application number, internal number, application date and status together
            // in one statement, keyed by the record Guid.
            string sql = "Update [DZSQ_KHD_SHENQINGXX] Set SHENQINGH=@SHENQINGH, WEINEIBH=@WEINEIBH, SHENQINGR=@SHENQINGR, ZHUANGTAI=@ZHUANGTAI Where SHENQINGBH=@SHENQINGBH";
            OleDbParameter[] objParm = new OleDbParameter[5];
            objParm[0] = new OleDbParameter("@SHENQINGH", OleDbType.VarChar, 20);
            objParm[1] = new OleDbParameter("@WEINEIBH", OleDbType.VarChar,20);
            objParm[2] = new OleDbParameter("@SHENQINGR", OleDbType.Date);
            objParm[3] = new OleDbParameter("@ZHUANGTAI", OleDbType.VarChar, 4);
            // Position five must stay last because it binds to the WHERE placeholder, the last one
            // in the statement.
            objParm[4] = new OleDbParameter("@SHENQINGBH",OleDbType.Guid);
            objParm[0].Value = sqh;
            objParm[1].Value = weineibh;
            objParm[2].Value = sqr;
            objParm[3].Value = Convert.ToInt32(sqzt).ToString();
            objParm[4].Value = sqxxbh;
            try
            {
                result = RunSql(sql, objParm);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }

        /// <summary>
        /// Same four-column update as the Guid overload, but selects rows by international
        /// application number, so every record sharing that GUOJISQH value is changed.
        /// </summary>
        public int UpdateSQH(string sqh, string weineibh, DateTime sqr, EmSQXXZT sqzt,string guojisqh)
        {
            int result = -1;
            string sql = "Update [DZSQ_KHD_SHENQINGXX] Set SHENQINGH=@SHENQINGH, WEINEIBH=@WEINEIBH, SHENQINGR=@SHENQINGR, ZHUANGTAI=@ZHUANGTAI Where GUOJISQH=@GUOJISQH";
            OleDbParameter[] objParm = new OleDbParameter[5];
            objParm[0] = new OleDbParameter("@SHENQINGH", OleDbType.VarChar, 20);
            objParm[1] = new OleDbParameter("@WEINEIBH", OleDbType.VarChar, 20);
            objParm[2] = new OleDbParameter("@SHENQINGR", OleDbType.Date);
            objParm[3] = new OleDbParameter("@ZHUANGTAI", OleDbType.VarChar, 4);
            objParm[4] = new OleDbParameter("@GUOJISQH", OleDbType.VarChar, 20);
            objParm[0].Value = sqh;
            objParm[1].Value = weineibh;
            objParm[2].Value = sqr;
            objParm[3].Value = Convert.ToInt32(sqzt).ToString();
            objParm[4].Value = guojisqh;
            try
            {
                result = RunSql(sql, objParm);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据申请信息编码获取对象
        /// </summary>
        /// <param name="ShenQingBH"></param>
        /// <returns></returns>
        public ShenQingXX GetShenQingXX(Guid ShenQingBH)
        {
            // Starts with an empty object but is replaced either by the populated row or by null,
            // so callers must check for null when the key is unknown.
            ShenQingXX result = new ShenQingXX();
            string sql = "Select * From [DZSQ_KHD_SHENQINGXX] Where SHENQINGBH=@SHENQINGBH";
            OleDbParameter[] objParm = new OleDbParameter[1];
            objParm[0] = new OleDbParameter("@SHENQINGBH", OleDbType.Guid);
            objParm[0].Value = ShenQingBH;
            try
            {
                OleDbDataReader objReader = RunOleDbDataReader(sql, objParm);
                // Only the first matching row is used; the key is expected to match at most one
                // record.
                if(objReader.Read())
                {
                    // An empty prefix tells the populator to read unqualified column names, since
                    // this query selects from a single table.
                    result=Popuplate.PopuplateShenQingXX(objReader,"");
                }
                else
                {
                    result = null;
                }
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            // The connection is closed after the reader has been consumed.
            objConn.Close();
            return result;
        }

        public string [] GetAllSQH()
        {
            // UNION merges the three number columns into one SQH column and drops duplicates; for
            // example a record whose SHENQINGH and WEINEIBH are both "A1" contributes a single
            // "A1".
            string strQuery = "SELECT shenqingh as SQH FROM DZSQ_KHD_SHENQINGXX where shenqingh<>'' ";
            strQuery += " union select weineibh as SQH FROM DZSQ_KHD_SHENQINGXX where weineibh<>'' ";
            strQuery += " union select guojisqh as SQH FROM DZSQ_KHD_SHENQINGXX where guojisqh<>''";
            
            List<string> sqhList = new List<string>();
            try
            {
                OleDbDataReader objRead = RunOleDbDataReader(strQuery);
                while (objRead.Read())
                {
                    // NULL values already fail the <>'' filters, so this check only guards against
                    // the provider returning DBNull anyway.
                    if (objRead["SQH"] != System.DBNull.Value)
                    {
                        sqhList.Add(Convert.ToString(objRead["SQH"]));
                    }
                }
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            objConn.Close();
            // Copies the list into an array element by element; when no numbers exist the method
            // returns null rather than an empty array.
            int num = sqhList.Count;
            if (num > 0)
            {
                string[] arrayList = new string[num];
                int i = 0;
                foreach (string str in sqhList)
                {
                    arrayList[i++] = str;
                }
                return arrayList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Searches records by optional application type, a name fragment and a number fragment
        /// that may match any of the three number columns.
        /// </summary>
        public List<Model.ShenQingXX> GetShenQingXXList(EmSQLX? mbSQLX, string fmmc, string shenqingh)
        {
            List<ShenQingXX> result = null;
            List<OleDbParameter> objParm = new List<OleDbParameter>();
            string Query = "";
            // The type filter is added only when a value is given; a null type searches all types.
            if (mbSQLX != null)
            {
                Query = Query + " SHENQINGLX=@ShenQingLX ";
                OleDbParameter lxParm = new OleDbParameter("@ShenQingLX", OleDbType.VarChar, 4);
                lxParm.Value = Convert.ToInt32(mbSQLX).ToString();
                objParm.Add(lxParm);
            }
            // The name condition is always present; the check only decides whether it needs a
            // leading "and".
            if (Query != "")
                Query = Query + " and ZHUANLIMC like @ZhuanLiMC ";
            else
                Query = Query + " ZHUANLIMC like @ZhuanLiMC ";
            OleDbParameter mcParm = new OleDbParameter("@ZhuanLiMC", OleDbType.VarChar);
            // Both text arguments must be non-null because they are trimmed; an empty fragment
            // becomes "%%", which matches every non-null name.
            mcParm.Value = "%" + fmmc.Trim() + "%";
            objParm.Add(mcParm);
            // Parameters are appended in the same order as their placeholders appear, since OleDb
            // binds by position: type (optional), name, then the three number patterns.
            Query = Query + " and (SHENQINGH like @ShenQingH or WEINEIBH like @WeiNeiBH or GUOJISQH like @GuoJiSQH) ";
            // One pattern is bound three times because each placeholder needs its own positional
            // parameter; for example "123" becomes "%123%" for SHENQINGH, WEINEIBH and GUOJISQH
            // alike.
            string sqhPattern = "%" + shenqingh.Trim() + "%";
            OleDbParameter sqhParm = new OleDbParameter("@ShenQingH", OleDbType.VarChar);
            sqhParm.Value = sqhPattern;
            objParm.Add(sqhParm);
            OleDbParameter wnbhParm = new OleDbParameter("@WeiNeiBH", OleDbType.VarChar);
            wnbhParm.Value = sqhPattern;
            objParm.Add(wnbhParm);
            OleDbParameter gjsqhParm = new OleDbParameter("@GuoJiSQH", OleDbType.VarChar);
            gjsqhParm.Value = sqhPattern;
            objParm.Add(gjsqhParm);

            string strQuery = "Select * From [DZSQ_KHD_SHENQINGXX] where " + Query;
            OleDbDataReader objRead = null;
            try
            {
                objRead = RunOleDbDataReader(strQuery, objParm.ToArray());
                while (objRead.Read())
                {
                    // The list is created on the first row only, so an empty search returns null
                    // instead of an empty list.
                    if (result == null)
                        result = new List<ShenQingXX>();
                    result.Add(Popuplate.PopuplateShenQingXX(objRead, ""));
                }
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            finally 
            {
                // The finally block closes the reader and the connection on both normal and
                // failing paths.
                if (objRead != null && !objRead.IsClosed)
                {
                    objRead.Close();
                }
                objConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Runs a caller-built filter appended after "where 1=1", so the fragment must begin with
        /// "and" and may refer to the table through the alias a; results are newest application
        /// date first.
        /// </summary>
        public List<Model.ShenQingXX> GetShenQingXXList(string strQuery)
        {
            List<ShenQingXX> result = null;
            // The fixed "1=1" lets an empty fragment still form a valid WHERE clause that returns
            // all records.
            string sql = "Select * From [DZSQ_KHD_SHENQINGXX] as a where 1=1" + strQuery + "  order by SHENQINGR desc";
            OleDbDataReader objRead =null;
            try
            {
                 objRead = RunOleDbDataReader(sql);
                while (objRead.Read())
                {
                    if (result == null)
                        result = new List<ShenQingXX>();
                    result.Add(Popuplate.PopuplateShenQingXX(objRead,""));
                }
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            finally
            {
                if (objRead != null && !objRead.IsClosed)
                {
                    objRead.Close();
                }
                objConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns records joined to their DZSQ_KHD_TZS rows, skipping those with B.ZHUANGTAI '3'
        /// and keeping SHIFOUSC '0'; the caller's fragment is appended after these conditions and
        /// must start with "and".
        /// </summary>
        public List<Model.ShenQingXX> GetShenQingXXList_JK(string strQuery)
        {
            List<ShenQingXX> result = null;
            // Because this is an inner join, a record appears once for each qualifying TZS row, so
            // the returned list can hold the same record more than once, and records with no
            // qualifying TZS row are omitted.
            string sql = "Select  A.*,B.* from [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_TZS] as B Where A.SHENQINGBH=B.SHENQINGBH and B.ZHUANGTAI<>'3' AND SHIFOUSC='0'" + strQuery;
            OleDbDataReader objRead = null;
            try
            {
                objRead = RunOleDbDataReader(sql);
                while (objRead.Read())
                {
                    if (result == null)
                        result = new List<ShenQingXX>();
                    // The "A." prefix makes the populator read the application-table columns out
                    // of the combined A.* and B.* result.
                    result.Add(Popuplate.PopuplateShenQingXX(objRead, "A."));
                }
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            finally
            {
                if (objRead != null && !objRead.IsClosed)
                {
                    objRead.Close();
                }
                objConn.Close();
            }
            return result;
        }

        /// <summary>
        /// 获取所有的申请信息
        /// </summary>
        /// <returns></returns>
        public List<ShenQingXX> GetAllShenQingXX()
        {
            // Returns every record, or null when the table is empty, following the same lazy list
            // creation as the search methods.
            List<ShenQingXX> result = null;
            string sql = "Select * From [DZSQ_KHD_SHENQINGXX]";
            try
            {
                OleDbDataReader objReader = RunOleDbDataReader(sql);
                while (objReader.Read())
                {
                    if (result == null)
                        result = new List<ShenQingXX>();
                    result.Add(Popuplate.PopuplateShenQingXX(objReader,""));
                }
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            objConn.Close();
            return result;
        }

        /// <summary>
        /// 根据申请信息编码删除信息
        /// </summary>
        /// <param name="sqxxbh"></param>
        /// <returns></returns>
        public int Delete(Guid sqxxbh)
        {
            int result = -1;
            // Removes only the application row; any case rows in DZSQ_KHD_Aj that reference it are
            // left in place.
            string sql = "Delete from [DZSQ_KHD_SHENQINGXX] where SHENQINGBH=@SHENQINGBH";
            OleDbParameter[] objParms = new OleDbParameter[1];
            objParms[0] = new OleDbParameter("@SHENQINGBH", OleDbType.Guid);
            objParms[0].Value = sqxxbh;
            try
            {
                result = RunSql(sql, objParms);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }

      /// <summary>
        /// 删除申请信息表里对应的案卷
      /// </summary>
        /// <param name="sqxxbh"></param>
      /// <returns></returns>
        public int DeleteAjBySqh(Guid sqxxbh)
        {
            int result=-1;
            // Removes this application's case rows except those whose ANJUANLX is '0', which
            // survive the delete.
            string sql = "Delete from [DZSQ_KHD_Aj] where SHENQINGBH=@SHENQINGBH and ANJUANLX <>'0'";
            OleDbParameter[] objParms = new OleDbParameter[1];
            objParms[0] = new OleDbParameter("@SHENQINGBH", OleDbType.Guid);
            objParms[0].Value = sqxxbh;
            try
            {
                result = RunSql(sql, objParms);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;


        }

        /// <summary>
        /// 根据申请信息编码和案卷编号删除信息
        /// </summary>
        /// <param name="sqxxbh"></param>
        /// <param name="ajbh"></param>
        /// <returns></returns>
        public int Delete(Guid sqxxbh,Guid ajbh)
        {
            int result = -1;
            // The case must be deleted first; otherwise the NOT IN check below would still find it
            // and the application would never be removed.
            string sql = "Delete from [DZSQ_KHD_Aj] where ANJUANBH=@ANJUANBH";
            OleDbParameter[] objParm = new OleDbParameter[1];
            objParm[0] = new OleDbParameter("@ANJUANBH", OleDbType.Guid);
            objParm[0].Value=ajbh;
            try
            {
                result = RunSql(sql, objParm);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            // The returned count comes from this second statement, so it is 0 when the application
            // still has other cases even though the first delete succeeded.
            sql = "Delete from [DZSQ_KHD_SHENQINGXX] where  SHENQINGBH=@SHENQINGBH and  SHENQINGBH not in (select SHENQINGBH from [DZSQ_KHD_Aj])";
            OleDbParameter[] objParms = new OleDbParameter[1];
            objParms[0] = new OleDbParameter("@SHENQINGBH", OleDbType.Guid);
            objParms[0].Value = sqxxbh;
            try
            {
                result = RunSql(sql, objParms);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据申请号和案卷类型删除案卷中的案卷
        /// </summary>
        /// <param name="sqxxbh"></param>
        /// <param name="ajLx"></param>
        /// <returns></returns>
        public int Delete(string sqxxbh, int ajLx)
        {
            int result = -1;
            // Deletes the cases of one application that have the given case type; the application
            // key is passed as text here, unlike the Guid-typed deletes.
            string sql = "Delete from [DZSQ_KHD_Aj] where SHENQINGBH=@SHENQINGBH and ANJUANLX=@ANJUANLX";
            OleDbParameter[] objParm = new OleDbParameter[2];
            objParm[0] = new OleDbParameter("@SHENQINGBH", OleDbType.VarChar);
            objParm[1] = new OleDbParameter("@ANJUANLX", OleDbType.Integer);
            objParm[0].Value = sqxxbh;
            objParm[1].Value = ajLx;
            try
            {
                result = RunSql(sql, objParm);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }

        /// <summary>
        /// Despite the parameter name, the Guid is matched against ANJUANBH, the case key, and the
        /// case row is marked with ANJUANZT '5' instead of being removed.
        /// </summary>
        public int DeleteFirst(Guid sqxxbh)
        {
            int result = -1;
            string sql = "update  [DZSQ_KHD_AJ]  set ANJUANZT = '5' where ANJUANBH=@ANJUANBH";
            OleDbParameter[] objParms = new OleDbParameter[1];
            objParms[0] = new OleDbParameter("@ANJUANBH", OleDbType.Guid);
            objParms[0].Value = sqxxbh;
            try
            {
                result = RunSql(sql, objParms);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }

        /// <summary>
        /// Physically removes the case row whose ANJUANBH matches the Guid, in contrast to
        /// DeleteFirst, which only changes its status.
        /// </summary>
        public int DeleteSecond(Guid sqxxbh)
        {
            int result = -1;
            string sql = "delete from   [DZSQ_KHD_AJ]   where ANJUANBH=@ANJUANBH";
            OleDbParameter[] objParms = new OleDbParameter[1];
            objParms[0] = new OleDbParameter("@ANJUANBH", OleDbType.Guid);
            objParms[0].Value = sqxxbh;
            try
            {
                result = RunSql(sql, objParms);
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            return result;
        }

        /// <summary>
        /// Finds a record key from a number, choosing which number column to search by the
        /// application type code.
        /// </summary>
        public Guid GetBH(string shenqinglx, string bh)
        {
            Guid bhr = Guid.Empty;
            string sql="";
            // Codes "0", "1" and "2" search SHENQINGH, "3" and "4" search GUOJISQH, and any other
            // value, including null, searches WEINEIBH.
            if (shenqinglx == "0" || shenqinglx == "1" || shenqinglx == "2")
            {
                sql = "SELECT SHENQINGBH as bh FROM DZSQ_KHD_SHENQINGXX where SHENQINGH=@bh ";
                }
            else 
            {
                if (shenqinglx == "3" || shenqinglx == "4")
                {
                    sql = "  select SHENQINGBH as bh FROM DZSQ_KHD_SHENQINGXX where GUOJISQH=@bh ";
                }
                else
                {
                    sql = "  select SHENQINGBH as bh FROM DZSQ_KHD_SHENQINGXX where WEINEIBH=@bh";
                }
            }
            OleDbParameter[] objParm = new OleDbParameter[1];
            // The parameter name differs from the @bh placeholder, which works because OleDb binds
            // the single value by position.
            objParm[0] = new OleDbParameter("@SHENQINGBH", OleDbType.VarChar);
            objParm[0].Value = bh;
            try
            {
                OleDbDataReader objReader = RunOleDbDataReader(sql, objParm);
                // Returns Guid.Empty when nothing matches; when several records share the number,
                // only the first row read is used.
                if (objReader.Read())
                {
                    // The column is read as text and parsed, so a stored value that is not in Guid
                    // format raises a FormatException, which the OleDbException handler does not
                    // catch.
                    bhr = new Guid(Convert.ToString(objReader["bh"]));
                }
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            objConn.Close();
            return bhr;
        }


        /// <summary>
        /// Looks up a form name in DZSQ_KHD_MOBANPZ by its form code, returning an empty string
        /// when there is none.
        /// </summary>
        public string GetBiaoGemc(string biaogedm)
        {
            string bh = "";
            string sql = "";
            // MAX turns any number of matching rows into exactly one row, holding the greatest
            // name, or NULL when the code matches nothing.
            sql = "SELECT   max(biaogemc) as mc FROM DZSQ_KHD_MOBANPZ  where biaogedm =@biaogedm ";

            OleDbParameter[] objParm = new OleDbParameter[1];
            objParm[0] = new OleDbParameter("@biaogedm", OleDbType.VarChar);
            objParm[0].Value = biaogedm;
            try
            {
                OleDbDataReader objReader = RunOleDbDataReader(sql, objParm);
                // The DBNull check handles the no-match case; for an unknown code MAX yields NULL
                // and the method returns "".
                if (objReader.Read() && objReader["mc"] != System.DBNull.Value)
                {
                    bh = (string)objReader["mc"];
                }
            }
            catch (OleDbException Ole)
            {
                Utility.LogHelper.DataError("操作失败-----------", Ole);
                throw new Exception(Ole.Message);
            }
            objConn.Close();
            return bh;
        }


    }
}
