/*
 * Reads template configuration rows from the DZSQ_KHD_MOBANPZ table over OleDb and returns them as
 * a single MoBanPZ, a name string, a list, or a DataSet of names and codes. Each method builds its
 * SQL and runs it through the inherited RunOleDbDataReader or RunSql. Reader rows are mapped by
 * Popuplate.PopuplateMoBanPZ. After reading, each reader method closes the inherited objConn
 * itself. Any OleDbException is logged through Utility.LogHelper.DataError and rethrown as a plain
 * Exception that carries only the message. Every query except the lookup by MoBanBH also filters
 * on shifouzx='1'.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;

using Model;

namespace DAL
{
    /// <summary>
    /// IMoBanPZ 的摘要说明
    /// </summary>
    public class IMoBanPZ : ExecuteSql
    {
        /// <summary>
        /// Every instance passes the string from Getconfiguration.GetConnectionString to the base
        /// class, which owns objConn; the methods below close that connection themselves after each
        /// read.
        /// </summary>
        public IMoBanPZ()
            :
            base(Getconfiguration.GetConnectionString()) { }

        /// <summary>
        /// 获取模板信息
        /// </summary>
        /// <param name="MoBanBH"></param>
        /// <returns></returns>
        public MoBanPZ GetMoBanPZ(Int64 MoBanBH)
        {
            // Stays null when no row matches, so callers get null for an unknown MoBanBH.
            MoBanPZ objRetValue = null;
            // Unlike every other query in this class, this one has no shifouzx='1' condition, so a
            // row is returned whatever its shifouzx value.
            string strsql = "Select * From [DZSQ_KHD_MOBANPZ] Where MoBanBH=@MoBanBH";
          
            OleDbParameter[] parameters ={
                        new OleDbParameter("@MoBanBH",OleDbType.BigInt)
                                          };
            // The BigInt parameter type matches the Int64 argument, so the number is bound without
            // conversion.
            parameters[0].Value = MoBanBH;

            try
            {
                OleDbDataReader objReader = this.RunOleDbDataReader(strsql, parameters);
                // Only the first row is mapped; if several rows share the number, the others are
                // ignored.
                if (objReader.Read())
                {
                    objRetValue = Popuplate.PopuplateMoBanPZ(objReader, "");
                }
            }
            catch (OleDbException ex)
            {
                Utility.LogHelper.DataError("操作失败-----------", ex);
                // The new Exception keeps only the message text; the original type and stack trace
                // survive only in the log entry.
                throw new Exception(ex.Message);
            }
            // Reached only when the read did not throw.
            objConn.Close();
            return objRetValue;        
        }

        /// <summary>
        /// 根据标格代码获取模板信息
        /// </summary>
        /// <param name="BiaoGeDM"></param>
        /// <returns></returns>
        public MoBanPZ GetMoBanPZ(string BiaoGeDM)
        {
            MoBanPZ objRetValue = null;
            // Uses the same key and shifouzx filter as GetMoBanBiaoGeMC, so both methods see the
            // same row for a given code.
            string strsql = "Select * From [DZSQ_KHD_MOBANPZ] Where shifouzx='1' and biaogedm=@BiaoGeDM";

            // The parameter is declared as VarChar with a size of 10.
            OleDbParameter[] parameters ={
                        new OleDbParameter("@BiaoGeDM",OleDbType.VarChar,10)
                                          };
            parameters[0].Value = BiaoGeDM;

            try
            {
                OleDbDataReader objReader = this.RunOleDbDataReader(strsql, parameters);
                if (objReader.Read())
                {
                    objRetValue = Popuplate.PopuplateMoBanPZ(objReader, "");
                }
            }
            catch (OleDbException ex)
            {
                Utility.LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return objRetValue;
        }

        /// <summary>
        /// 根据标格代码获取模板标格名称
        /// </summary>
        /// <param name="BiaoGeDM"></param>
        /// <returns></returns>
        public string GetMoBanBiaoGeMC(string BiaoGeDM)
        {
            // Starts as an empty string rather than null, so a missing row and an empty BIAOGEMC
            // both give "".
            string objRetValue = "";
            string strsql = "Select BIAOGEMC From [DZSQ_KHD_MOBANPZ] Where shifouzx='1' and biaogedm=@BiaoGeDM";

            OleDbParameter[] parameters ={
                        new OleDbParameter("@BiaoGeDM",OleDbType.VarChar,10)
                                          };
            parameters[0].Value = BiaoGeDM;

            try
            {
                OleDbDataReader objReader = this.RunOleDbDataReader(strsql, parameters);
                if (objReader.Read())
                {
                    // Convert.ToString turns a DBNull column into an empty string, so a null name
                    // also comes back as "".
                    objRetValue = Convert.ToString(objReader["BIAOGEMC"]);
                }
            }
            catch (OleDbException ex)
            {
                Utility.LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return objRetValue;
        }

        /// <summary>
        /// 根据标格名称获取模板信息
        /// </summary>
        /// <param name="BiaoGeMC"></param>
        /// <returns></returns>
        public MoBanPZ GetMoBanPZByName(string BiaoGeMC)
        {
            // Although this starts as a new object, the else branch returns null, so the caller
            // gets either a mapped row or null, never this empty instance.
            MoBanPZ objRetValue = new MoBanPZ();
            string strsql = "Select * From [DZSQ_KHD_MOBANPZ] Where shifouzx='1' and biaogemc=@BiaoGeMC";

            OleDbParameter[] parameters ={
                        new OleDbParameter("@BiaoGeMC",OleDbType.VarChar)
                                          };
            parameters[0].Value = BiaoGeMC;

            try
            {
                OleDbDataReader objReader = this.RunOleDbDataReader(strsql, parameters);
                if (objReader.Read())
                {
                    objRetValue = Popuplate.PopuplateMoBanPZ(objReader, "");
                }
                else
                {
                    // The reader and connection are closed here because the early return skips the
                    // shared close at the end of the method.
                    objReader.Close();
                    objConn.Close();
                    return null;
                }
            }
            catch (OleDbException ex)
            {
                Utility.LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return objRetValue;            
        }

        /// <summary>
        /// 根据申请类型和文件类型获得附件信息
        /// </summary>
        /// <param name="mbSQLX"></param>
        /// <param name="mbWJLX"></param>
        /// <returns></returns>
        public List<MoBanPZ> GetMoBanFiles(EmSQLX mbSQLX, EmWJLX mbWJLX)
        {
            List<MoBanPZ> list = new List<MoBanPZ>();
            // Enum values are written into the SQL as quoted integers; for example, if mbSQLX
            // converts to 2 and mbWJLX to 1, the filter reads shenqinglx='2' and wenjianlx='1'.
            // Rows are sorted by BIAOGEMC.
            string strsql = "Select * From [DZSQ_KHD_MOBANPZ] where shifouzx='1' and shenqinglx='" + Convert.ToInt32(mbSQLX) + "' and wenjianlx='" + Convert.ToInt32(mbWJLX) + "' order by BIAOGEMC";
            OleDbDataReader objReader = null;  

            try
            {
                objReader = RunOleDbDataReader(strsql);

                while (objReader.Read())
                {
                    list.Add(Popuplate.PopuplateMoBanPZ(objReader, ""));
                }
            }
            catch (OleDbException ex)
            {
                Utility.LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on success and on failure alike. The reader is closed only if it was opened
                // and is still open, then the connection is closed.
                if (objReader != null && !objReader.IsClosed)
                {
                    objReader.Close();
                }
                objConn.Close();
            }
           
            return list;
        }

        /// <summary>
        /// 根据申请类型和文件类型获得附件信息
        /// </summary>
        /// <param name="mbSQLX"></param>
        /// <param name="mbWJLX1">文件类型1</param>
        /// <param name="mbWJLX2">文件类型2</param>
        /// <returns></returns>
        public List<MoBanPZ> GetMoBanFiles(EmSQLX mbSQLX, EmWJLX mbWJLX1, EmWJLX mbWJLX2)
        {
            List<MoBanPZ> list = new List<MoBanPZ>();
            // The parentheses keep the OR inside the other conditions; without them, any active
            // row with the second file type would match, whatever its shenqinglx.
            string strsql = "Select * From [DZSQ_KHD_MOBANPZ] where shifouzx='1' and shenqinglx='" + Convert.ToInt32(mbSQLX) + "' and (wenjianlx='" + Convert.ToInt32(mbWJLX1) + "' or wenjianlx='" + Convert.ToInt32(mbWJLX2) + "') order by BIAOGEMC";
            OleDbDataReader objReader = null;

            try
            {
                objReader = RunOleDbDataReader(strsql);

                while (objReader.Read())
                {
                    list.Add(Popuplate.PopuplateMoBanPZ(objReader, ""));
                }
            }
            catch (OleDbException ex)
            {
                Utility.LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            finally
            {
                if (objReader != null && !objReader.IsClosed)
                {
                    objReader.Close();
                }
                objConn.Close();
            }

            return list;
        }

        /// <summary>
        /// 根据申请类型和文件类型获得附件信息
        /// </summary>
        /// <param name="mbSQLX"></param>
        /// <returns></returns>
        public List<MoBanPZ> GetMoBanIntermediateFiles(EmSQLX mbSQLX)
        {
            List<MoBanPZ> list = new List<MoBanPZ>();
            // The file types are fixed to '1' and '2' here instead of being passed in; otherwise
            // this works like the three-argument GetMoBanFiles.
            string strsql = "Select * From [DZSQ_KHD_MOBANPZ] where shifouzx='1' and shenqinglx='" + Convert.ToInt32(mbSQLX) + "' and (wenjianlx='1' or wenjianlx='2') order by BIAOGEMC";
            OleDbDataReader objReader = null;

            try
            {
                objReader = RunOleDbDataReader(strsql);

                while (objReader.Read())
                {
                    list.Add(Popuplate.PopuplateMoBanPZ(objReader, ""));
                }
            }
            catch (OleDbException ex)
            {
                Utility.LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            finally
            {
                if (objReader != null && !objReader.IsClosed)
                {
                    objReader.Close();
                }
                objConn.Close();
            }

            return list;
        }

        /// <summary>
        /// 获得全部模板信息
        /// </summary>
        /// <returns></returns>
        public List<MoBanPZ> GetAllMoBanPZ()
        {
            List<MoBanPZ> list = new List<MoBanPZ>();
            // There is no ORDER BY, so the list comes back in whatever order the database returns
            // it.
            string strsql = "Select * From [DZSQ_KHD_MOBANPZ] where shifouzx='1'";
            OleDbDataReader objReader = null;

            try
            {
                objReader = RunOleDbDataReader(strsql);

                while (objReader.Read())
                {
                    list.Add(Popuplate.PopuplateMoBanPZ(objReader, ""));
                }
            }
            catch (OleDbException ex)
            {
                Utility.LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            finally
            {
                if (objReader != null && !objReader.IsClosed)
                {
                    objReader.Close();
                }
                objConn.Close();
            }

            return list;        
        }

        /// <summary>
        /// 根据申请类型和文件类型获得附件信息数据集
        /// </summary>
        /// <param name="mbSQLX"></param>
        /// <param name="mbWJLX"></param>
        /// <returns></returns>
        public DataSet GetMoBanFilesDataSet(EmSQLX mbSQLX, EmWJLX mbWJLX,string str)
        {
            // The query is chosen from three inputs: whether str is empty, the application type,
            // and the file type. Each choice selects only BIAOGEMC and BIAOGEDM.
            string strsql = "";
            // Only an exact empty string skips the name filter. A null str goes to the else
            // branch, becomes "" and gives LIKE '%%', which matches any non-null BIAOGEMC.
            if (str == "")
            {
                // For these two application types, asking for DanBan also returns rows with
                // wenjianlx='3'. Every other combination matches the single file type only.
                if (mbSQLX == EmSQLX.JYSPCXX || mbSQLX == EmSQLX.JYWCCXX)
                {
                    if(mbWJLX==EmWJLX.DanBan)
                        strsql="Select BIAOGEMC,BIAOGEDM From [DZSQ_KHD_MOBANPZ] where shifouzx='1' and shenqinglx='" + Convert.ToInt32(mbSQLX) + "' and (wenjianlx='" + Convert.ToInt32(mbWJLX) + "' or wenjianlx='3') order by BIAOGEMC";
                    else
                        strsql = "Select BIAOGEMC,BIAOGEDM From [DZSQ_KHD_MOBANPZ] where shifouzx='1' and shenqinglx='" + Convert.ToInt32(mbSQLX) + "' and wenjianlx='" + Convert.ToInt32(mbWJLX) + "' order by BIAOGEMC";
                }
                else
                {
                    strsql = "Select BIAOGEMC,BIAOGEDM From [DZSQ_KHD_MOBANPZ] where shifouzx='1' and shenqinglx='" + Convert.ToInt32(mbSQLX) + "' and wenjianlx='" + Convert.ToInt32(mbWJLX) + "' order by BIAOGEMC";
                }
            }
            else
            {
                // Doubling single quotes keeps the search text inside the SQL literal; for
                // example, a'b becomes a''b. Any % or _ in str still act as LIKE wildcards.
                string strLike = (str ?? "").Replace("'", "''");
                if (mbSQLX == EmSQLX.JYSPCXX || mbSQLX == EmSQLX.JYWCCXX)
                {
                    if (mbWJLX == EmWJLX.DanBan)
                        strsql = "Select BIAOGEMC,BIAOGEDM From [DZSQ_KHD_MOBANPZ] where shifouzx='1' and shenqinglx='" + Convert.ToInt32(mbSQLX) + "' and (wenjianlx='" + Convert.ToInt32(mbWJLX) + "' or wenjianlx='3') and BIAOGEMC like '%"+strLike+"%' order by BIAOGEMC";
                    else
                        strsql = "Select BIAOGEMC,BIAOGEDM From [DZSQ_KHD_MOBANPZ] where shifouzx='1' and shenqinglx='" + Convert.ToInt32(mbSQLX) + "' and wenjianlx='" + Convert.ToInt32(mbWJLX) + "' and BIAOGEMC like '%"+strLike+"%' order by BIAOGEMC";
                }
                else
                {
                    strsql = "Select BIAOGEMC,BIAOGEDM From [DZSQ_KHD_MOBANPZ] where shifouzx='1' and shenqinglx='" + Convert.ToInt32(mbSQLX) + "' and wenjianlx='" + Convert.ToInt32(mbWJLX) + "' and BIAOGEMC like '%"+strLike+"%' order by BIAOGEMC";
                }    
            }
            DataSet ds = null;

            try
            {
                // Unlike the reader methods, nothing here closes objConn after the query.
                ds = RunSql(strsql,"DZSQ_KHD_MOBANPZ");
            }
            catch (OleDbException ex)
            {
                Utility.LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            finally
            {
            }

            // Any OleDbException from RunSql is rethrown above, so ds here holds whatever RunSql
            // returned.
            return ds;
        }    
    
    }//end
}
