/*
 * Reads and writes rows of the DZSQ_KHD_AJ case table, sometimes joined with DZSQ_KHD_SHENQINGXX
 * on SHENQINGBH, through parameterized OleDb statements run by the inherited RunSql and
 * RunOleDbDataReader helpers. Each method builds its SQL text and a parameter array, fills the
 * values in the order the placeholders appear, and runs the statement. On an OleDbException it
 * logs through LogHelper and rethrows a plain Exception that carries only the message. States,
 * types and application kinds are stored as the text of their enum's integer value. Readers become
 * model objects through Popuplate, and the query methods close the shared objConn afterward;
 * ChangeDBPassword alone opens its own connection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;
using Utility;

namespace DAL
{
    /// <summary>
    /// Data access for case rows; every query and update here goes through the ExecuteSql base and
    /// the connection it was built with.
    /// </summary>
    public class IAnJuan : ExecuteSql
    {
        /// <summary>
        /// The connection string is read once, when the instance is constructed, and handed to the
        /// base class, so later configuration changes reach only instances created afterward.
        /// </summary>
        public IAnJuan()
            : base(Getconfiguration.GetConnectionString())
        { }

        /// <summary>
        /// 增加
        /// </summary>
        public int Insert(AnJuan aj)
        {
            // Adds one case row built from the AnJuan fields and returns whatever RunSql reports
            // for the insert.
            int ret = -1;
            string strSql = "Insert Into [DZSQ_KHD_AJ](ANJUANBH,ANJUANMC,TIANXIEMS,ANJUANLX,SHENQINGBH,CHUANGJIANRQ,ANJUANZT)";
            strSql += " Values (@ANJUANBH,@ANJUANMC,@TIANXIEMS,@ANJUANLX,@SHENQINGBH,@CHUANGJIANRQ,@ANJUANZT)";
            // OleDb binds parameters by position, not by name, so this array must list them in the
            // exact order of the placeholders in the Values clause.
            OleDbParameter[] parms = new OleDbParameter[7]{
                new OleDbParameter("@ANJUANBH",OleDbType.Guid),
                new OleDbParameter("@ANJUANMC",OleDbType.VarChar,80),
                new OleDbParameter("@TIANXIEMS",OleDbType.VarChar,4),
                new OleDbParameter("@ANJUANLX",OleDbType.VarChar,4),
                new OleDbParameter("@SHENQINGBH",OleDbType.Guid),
                new OleDbParameter("@CHUANGJIANRQ",OleDbType.Date),
                new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
            };
            parms[0].Value = aj.ANJUANBH;
            parms[1].Value = aj.ANJUANMC;
            // Convert.ToInt32 followed by ToString stores the value as decimal text, for example 3
            // becomes "3", which fits the four-character VarChar parameter; the same encoding is
            // used for ANJUANLX and ANJUANZT.
            parms[2].Value = Convert.ToInt32(aj.TIANXIEMS).ToString();
            parms[3].Value = Convert.ToInt32(aj.ANJUANLX).ToString();
            parms[4].Value = aj.SHENQINGBH;
            parms[5].Value = aj.CHUANGJIANRQ;
            parms[6].Value = Convert.ToInt32(aj.ANJUANZT).ToString();
            try
            {
                // Only OleDbException is caught: it is logged, then rethrown as a plain Exception,
                // so callers lose the original exception type and stack trace, while any other
                // exception passes through unlogged.
                ret = this.RunSql(strSql,parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }
        /// <summary>
        /// 修改案卷状态
        /// </summary>
        public int UpdateAJZT(EmAJZT ajzt,string anjuanBLJ,DateTime dtSign,string qianmcn,Guid ajbh)
        {
            // Records a signing for the case keyed by the ANJUANBH Guid by setting its state,
            // ANJUANBLJ, the caller's sign date and QIANMCN in one statement.
            int ret = -1;
            String strSql = "Update [DZSQ_KHD_AJ] Set ANJUANZT=@ANJUANZT,ANJUANBLJ=@ANJUANBLJ,QIANMINGRQ=@QIANMINGRQ,QIANMCN=@QIANMCN Where ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[5]{
                new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                new OleDbParameter("@ANJUANBLJ",OleDbType.VarChar,255),
                new OleDbParameter("@QIANMINGRQ",OleDbType.Date),
                new OleDbParameter("@QIANMCN",OleDbType.VarChar,50),
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = Convert.ToInt32(ajzt).ToString();
            parms[1].Value = anjuanBLJ;
            parms[2].Value = dtSign;
            parms[3].Value = qianmcn;
            parms[4].Value = ajbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }
        /// <summary>
        /// 修改案卷状态
        /// </summary>
        public int UpdateAJZT(EmAJZT ajzt, string anjuanBBH, Guid ajbh)
        {
            int ret = -1;
            // Sets the state and ANJUANBBH, and stamps FASONGRQ with the local DateTime.Now at the
            // moment of the call rather than with a date the caller passes in.
            string strSql = "Update [DZSQ_KHD_AJ] Set ANJUANZT=@ANJUANZT,ANJUANBBH=@ANJUANBBH,FASONGRQ=@FASONGRQ Where ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[4]{
                new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                new OleDbParameter("@ANJUANBBH",OleDbType.VarChar,20),
                new OleDbParameter("@FASONGRQ",OleDbType.Date),
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = Convert.ToInt32(ajzt).ToString();
            parms[1].Value = anjuanBBH;
            parms[2].Value = DateTime.Now;
            parms[3].Value = ajbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }
        /// <summary>
        /// 修改案卷状态
        /// </summary>
        public int UpdateAJZT(EmAJZT ajzt, Guid ajbh, string strReject)
        {
            // Differs from the (EmAJZT, string, Guid) overload only in argument order; here the
            // string goes into BEIZHU, and FASONGRQ is again overwritten with the current local
            // time.
            int ret = -1;
            string strSql = "Update [DZSQ_KHD_AJ] Set ANJUANZT=@ANJUANZT,BEIZHU=@BEIZHU,FASONGRQ=@FASONGRQ Where ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[4]{
                new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                new OleDbParameter("@BEIZHU",OleDbType.VarChar,255),
                new OleDbParameter("@FASONGRQ",OleDbType.Date),
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = Convert.ToInt32(ajzt).ToString();
            parms[1].Value = strReject;
            parms[2].Value = DateTime.Now;
            parms[3].Value = ajbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 修改案卷状态
        /// </summary>
        public int UpdateAJZT(string anjuanh, EmAJZT ajzt,string ajbbh,string beizhu)
        {
            int ret = -1;
            // Unlike the other overloads, this one selects rows by the ANJUANBBH text instead of
            // the ANJUANBH Guid, so every row carrying that number receives the new ANJUANH, state
            // and BEIZHU.
            string strSql = "Update [DZSQ_KHD_AJ] Set ANJUANH=@ANJUANH,ANJUANZT=@ANJUANZT,BEIZHU=@BEIZHU Where ANJUANBBH=@ANJUANBBH";
            OleDbParameter[] parms = new OleDbParameter[4]{
                new OleDbParameter("@ANJUANH",OleDbType.VarChar,80),
                new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                new OleDbParameter("@BEIZHU",OleDbType.VarChar,255),
                new OleDbParameter("@ANJUANBBH",OleDbType.VarChar,20)
            };
            parms[0].Value = anjuanh;
            parms[1].Value = Convert.ToInt32(ajzt).ToString();
            parms[2].Value = beizhu;
            parms[3].Value = ajbbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 撤消签收案卷
        /// </summary>
        public int CancelSignAnJuan(Guid ajbh)
        {
            int ret = -1;
            // Puts the case back to state '0' and clears ANJUANBBH, QIANMCN and BEIZHU to empty
            // strings rather than NULL; ANJUANBLJ and QIANMINGRQ keep their values.
            string strSql = "Update [DZSQ_KHD_AJ] Set ANJUANZT='0',ANJUANBBH='',QIANMCN='',BEIZHU='' Where ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[1]{
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = ajbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 修改案卷名称
        /// </summary>
        public int ChangeAnjuanMC(string newname,Guid ajbh)
        {
            int ret = -1;
            // Renames one case by its Guid; UpdateAJMC runs the same statement with the same
            // parameter sizes.
            string strSql = "Update [DZSQ_KHD_AJ] Set ANJUANMC=@ANJUANMC Where ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[2]{
                new OleDbParameter("@ANJUANMC",OleDbType.VarChar,80),
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = newname;
            parms[1].Value = ajbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 修改内部编号
        /// </summary>
        public int ChangeNeiBuBH(string newnbbh, Guid ajbh)
        {
            int ret = -1;
            // Replaces NEIBUBH for one case; the parameter allows up to 255 characters.
            string strSql = "Update [DZSQ_KHD_AJ] Set NEIBUBH=@NEIBUBH Where ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[2]{
                new OleDbParameter("@NEIBUBH",OleDbType.VarChar,255),
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = newnbbh;
            parms[1].Value = ajbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }
 
        public int UpdateAJBBH(string anjuanBBH, Guid ajbh)
        {
            int ret = -1;
            // Changes only ANJUANBBH and leaves the state and dates alone, unlike the UpdateAJZT
            // overload that also sets ANJUANBBH.
            String strSql = "Update [DZSQ_KHD_AJ] Set ANJUANBBH=@ANJUANBBH Where ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[2]{
                new OleDbParameter("@ANJUANBBH",OleDbType.VarChar,20),
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = anjuanBBH;
            parms[1].Value = ajbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }
        /// <summary>
        /// 修改案卷名称
        /// </summary>
        public int UpdateAJMC(string mc, Guid ajbh)
        {
            int ret = -1;
            // Same UPDATE as ChangeAnjuanMC: sets ANJUANMC for the row whose ANJUANBH matches.
            string strSql = "Update [DZSQ_KHD_AJ] Set ANJUANMC=@ANJUANMC Where ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[2]{
                new OleDbParameter("@ANJUANMC",OleDbType.VarChar,80),
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = mc;
            parms[1].Value = ajbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 按条件统计案卷数
        /// </summary>
        public int GetAnJuanNum(EmAJZT ajzt)
        {
            // ret starts at 0, so a reader that yields no row gives a count of 0.
            int ret = 0;
            string strSql = "Select Count(*) From [DZSQ_KHD_AJ] where ANJUANZT=@ANJUANZT";
            OleDbParameter[] parms = new OleDbParameter[1]{
                new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4)
            };
            parms[0].Value = Convert.ToInt32(ajzt).ToString();
            OleDbDataReader dr;
            try
            {
                dr = this.RunOleDbDataReader(strSql, parms);
                if (dr.Read())
                {
                    // The unboxing cast works only if the provider returns Count(*) as a 32-bit
                    // integer; any other numeric type throws InvalidCastException, which the
                    // OleDbException handler does not catch.
                    ret = (int)dr[0];
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            // objConn is the connection from the base class that the reader was opened on; closing
            // it here ends the query.
            objConn.Close();
            return ret;
        }

        /// <summary>
        /// 按条件统计案卷数
        /// </summary>
        public int GetAnJuanNum(EmAJZT ajzt1, EmAJZT ajzt2)
        {
            int ret = 0;
            // Counts rows in either of two states; for example states 1 and 2 match ANJUANZT '1'
            // or '2', and passing the same state twice simply counts it once.
            string strSql = "Select Count(*) From [DZSQ_KHD_AJ] where ANJUANZT=@ANJUANZT1 OR ANJUANZT=@ANJUANZT2";
            OleDbParameter[] parms = new OleDbParameter[2]{
                new OleDbParameter("@ANJUANZT1",OleDbType.VarChar,4),
                new OleDbParameter("@ANJUANZT2",OleDbType.VarChar,4)
            };
            parms[0].Value = Convert.ToInt32(ajzt1).ToString();
            parms[1].Value = Convert.ToInt32(ajzt2).ToString();

            OleDbDataReader dr;
            try
            {
                dr = this.RunOleDbDataReader(strSql, parms);
                if (dr.Read())
                {
                    ret = (int)dr[0];
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return ret;
        }

        /// <summary>
        /// 按条件统计案卷数
        /// </summary>
        public int GetAnJuanNum(EmAJZT ajzt, EmAJLX ajlx)
        {
            int ret = 0;
            string strSql = "Select Count(*) From [DZSQ_KHD_AJ] where ANJUANZT=@ANJUANZT AND ANJUANLX=@ANJUANLX";
            // The second parameter is named @WENJIANLX but fills the ANJUANLX placeholder, because
            // OleDb matches parameters by position.
            OleDbParameter[] parms = new OleDbParameter[2]{
                new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                new OleDbParameter("@WENJIANLX",OleDbType.VarChar,4)
            };
            parms[0].Value = Convert.ToInt32(ajzt).ToString();
            parms[1].Value = Convert.ToInt32(ajlx).ToString();
            OleDbDataReader dr;
            try
            {
                dr = this.RunOleDbDataReader(strSql, parms);
                if (dr.Read())
                {
                    ret = (int)dr[0];
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return ret;
        }

        /// <summary>
        /// 按条件统计案卷数
        /// </summary>
        public int GetAnJuanNum(EmAJZT ajzt1, EmAJZT ajzt2, EmAJLX ajlx)
        {
            int ret = 0;
            // The parentheses keep the OR inside the state test, so the ANJUANLX filter applies to
            // both states and not only to the second.
            string strSql = "Select Count(*) From [DZSQ_KHD_AJ] where (ANJUANZT=@ANJUANZT1 OR ANJUANZT=@ANJUANZT2) AND ANJUANLX=@ANJUANLX";
            OleDbParameter[] parms = new OleDbParameter[3]{
                new OleDbParameter("@ANJUANZT1",OleDbType.VarChar,4),
                new OleDbParameter("@ANJUANZT2",OleDbType.VarChar,4),
                new OleDbParameter("@WENJIANLX",OleDbType.VarChar,4)
            };
            parms[0].Value = Convert.ToInt32(ajzt1).ToString();
            parms[1].Value = Convert.ToInt32(ajzt2).ToString();
            parms[2].Value = Convert.ToInt32(ajlx).ToString();
            OleDbDataReader dr;
            try
            {
                dr = this.RunOleDbDataReader(strSql, parms);
                if (dr.Read())
                {
                    ret = (int)dr[0];
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return ret;
        }

        /// <summary>
        /// 获取案卷信息
        /// </summary>
        public AnJuan GetAnJuanByAnJuanBBH(string AnJuanBBH)
        {
            // Returns the first row whose ANJUANBBH matches, or null when none does; later
            // matching rows are never read.
            AnJuan aj = new AnJuan();
            string strSql = "Select * From [DZSQ_KHD_AJ] Where ANJUANBBH=@ANJUANBBH";
            OleDbParameter[] parms = new OleDbParameter[1]{
                new OleDbParameter("@ANJUANBBH",OleDbType.VarChar,20)
            };
            parms[0].Value = AnJuanBBH;
            try
            {
                OleDbDataReader dr = this.RunOleDbDataReader(strSql, parms);
                if (dr.Read())
                {
                    aj = Popuplate.PopuplateAnJuan(dr,"");
                }
                else
                {
                    return null;
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return aj;
        }

        /// <summary>
        /// 获取申请及案卷信息
        /// </summary>
        public ShenQingListFiles GetSQInfoByAnJuanBBH(string AnJuanBBH)
        {
            // A notice with no package number belongs to no case by it; a cancelled signature leaves ANJUANBBH ''.
            if (AnJuanBBH == "")
                return null;
            ShenQingListFiles sqaj = new ShenQingListFiles();
            // Joins each application row A to its case row B and keeps only the case with this
            // package number; PopuplateSQInfo reads each side through its alias prefix.
            string strSql = "Select A.*,B.* From [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_AJ] as B Where A.SHENQINGBH=B.SHENQINGBH and B.ANJUANBBH=@ANJUANBBH";
            OleDbParameter[] parms = new OleDbParameter[1]{
                new OleDbParameter("@ANJUANBBH",OleDbType.VarChar,20)
            };
            parms[0].Value = AnJuanBBH;
            try
            {
                OleDbDataReader dr = this.RunOleDbDataReader(strSql, parms);
                if (dr.Read())
                {
                    // Only the first joined row is used, so if several cases share the package
                    // number, the others are ignored.
                    sqaj = PopuplateSQInfo(dr);
                }
                else
                {
                    sqaj = null;
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return sqaj;
        }


        /// <summary>
        /// 获取申请、文书等信息（从申请信息表）
        /// </summary>
        /// <param name="t_sqlx">申请类型</param>
        public ShenQingListFiles GetSQInfoByAnJuanBBH(EmSQLX t_sqlx,string shengqingh, string pctsqh,string weineibh)
        {
            // Reads only DZSQ_KHD_SHENQINGXX, so a result carries the application and an AJ that
            // is null; the application type decides which columns are matched.
            ShenQingListFiles sqaj = new ShenQingListFiles();
            string strSql ;
            OleDbParameter[] parms;//定义parms 

            //如果是 申请查档,按条件查询会计档案(允许用国家编号查询或申请编号)
            if (t_sqlx == EmSQLX.SQCD || t_sqlx == EmSQLX.REQUEST_ACCOUNTING_RECORDS)
            {
                // For SQCD and REQUEST_ACCOUNTING_RECORDS a row matches when SHENQINGH equals
                // shengqingh or GUOJISQH equals pctsqh, so it is found when only one of the two
                // numbers is known.
                strSql = "Select A.*  From [DZSQ_KHD_SHENQINGXX] as A Where  A.SHENQINGLX=@sqlx and (A.SHENQINGH=@shengqingh or A.GUOJISQH=@pctsqh)";
                parms = new OleDbParameter[3]{
                     new OleDbParameter("@sqlx",OleDbType.VarChar,20),
                    new OleDbParameter("@SHENQINGH",OleDbType.VarChar,20),
                    new OleDbParameter("@pctsqh",OleDbType.VarChar,20)
                    };
                // SHENQINGLX is compared with the enum's integer written as text, the same
                // encoding used for states elsewhere in this class.
                parms[0].Value = Convert.ToInt32(t_sqlx).ToString();
                parms[1].Value = shengqingh;
                parms[2].Value = pctsqh;
                try
                {
                    OleDbDataReader dr = this.RunOleDbDataReader(strSql, parms);
                    if (dr.Read())
                    {
                        sqaj = PopuplateSQXXInfo(dr);
                    }
                    else
                    {
                        sqaj = null;
                    }
                }
                catch (OleDbException ex)
                {
                    LogHelper.DataError("操作失败-----------", ex);
                    throw new Exception(ex.Message);
                }
                objConn.Close();
            }
            else
            {
                //如果是:查档，业务咨询,文书状态查询
                if (t_sqlx == EmSQLX.CD || t_sqlx == EmSQLX.YWZX || t_sqlx == EmSQLX.STATE_CLERICAL_QUERY)
                {
                    // CD, YWZX and STATE_CLERICAL_QUERY match on the application number alone;
                    // pctsqh and weineibh play no part in this branch.
                    strSql = "Select A.*  From [DZSQ_KHD_SHENQINGXX] as A Where  A.SHENQINGLX=@sqlx and A.SHENQINGH=@shengqingh";
                    parms = new OleDbParameter[2]{
                    new OleDbParameter("@sqlx",OleDbType.VarChar,20),
                    new OleDbParameter("@SHENQINGH",OleDbType.VarChar,20)

                    };
                    parms[0].Value = Convert.ToInt32(t_sqlx).ToString();
                    parms[1].Value = shengqingh;

                    try
                    {
                        OleDbDataReader dr = this.RunOleDbDataReader(strSql, parms);
                        if (dr.Read())
                        {
                            sqaj = PopuplateSQXXInfo(dr);
                        }
                        else
                        {
                            sqaj = null;
                        }
                    }
                    catch (OleDbException ex)
                    {
                        LogHelper.DataError("操作失败-----------", ex);
                        throw new Exception(ex.Message);
                    }
                    objConn.Close();
                }
                else//按文件编号查询文书状态
                {
                    // Every other application type matches on the WEINEIBH column together with
                    // the type.
                    strSql = "Select A.*  From [DZSQ_KHD_SHENQINGXX] as A Where A.SHENQINGLX=@sqlx and A.WEINEIBH=@weineibh";
                    parms = new OleDbParameter[2]{
                    new OleDbParameter("@sqlx",OleDbType.VarChar,20),
                    new OleDbParameter("@weineibh",OleDbType.VarChar,20)

                    };
                    parms[0].Value = Convert.ToInt32(t_sqlx).ToString();
                    parms[1].Value = shengqingh;
                    // Writes the statement and both parameter values to the data error log on
                    // every call before the query runs, even when the query later succeeds.
                    LogHelper.DataError("strSql:" + strSql + " parms[0].Value" + parms[0].Value + " parms[1].Value" + parms[1].Value + " t_sqlx" + t_sqlx.ToString());
                    try
                    {
                        OleDbDataReader dr = this.RunOleDbDataReader(strSql, parms);
                        if (dr.Read())
                        {
                            sqaj = PopuplateSQXXInfo(dr);
                        }
                        else
                        {
                            sqaj = null;
                        }
                    }
                    catch (OleDbException ex)
                    {
                        LogHelper.DataError("操作失败-----------", ex);
                        throw new Exception(ex.Message);
                    }
                    objConn.Close();
                }
            }//申请信息表查询



            // Null when the chosen query finds no row; otherwise an object built from the first
            // matching row only.
            return sqaj;
        }



        /// <summary>
        /// 获取案卷信息
        /// </summary>
        public ShenQingListFiles GetSQInfoByAnJuanBH(Guid AnJuanBH)
        {
            ShenQingListFiles sqaj = new ShenQingListFiles();
            // Same join as the package-number lookup, but keyed by the case Guid, which identifies
            // one row in DZSQ_KHD_AJ.
            string strSql = "Select A.*,B.* From [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_AJ] as B Where A.SHENQINGBH=B.SHENQINGBH and B.ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[1]{
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = AnJuanBH;
            try
            {
                OleDbDataReader dr = this.RunOleDbDataReader(strSql, parms);
                if (dr.Read())
                {
                    sqaj = PopuplateSQInfo(dr);
                }
                else
                {
                    sqaj = null;
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return sqaj;
        }
        /// <summary>
        /// 获取（申请编号、全宗编号）下案卷信息
        /// </summary>
        /// <param name="sqbh">申请编号</param>
        public List<AnJuan> GetAnJuanListByShenQingBH(Guid sqbh)
        {
            // Returns null rather than an empty list when the application has no cases; the list
            // is only created when the first row arrives, so callers must check for null.
            List<AnJuan> ajlist = null;
            string strSql = "Select * From [DZSQ_KHD_AJ] Where SHENQINGBH=@SHENQINGBH";
            OleDbParameter[] parms = new OleDbParameter[1]{
                new OleDbParameter("@SHENQINGBH",OleDbType.Guid)
            };
            parms[0].Value = sqbh;
            try
            {
                OleDbDataReader dr = this.RunOleDbDataReader(strSql, parms);
                while (dr.Read())
                {
                    AnJuan aj = Popuplate.PopuplateAnJuan(dr,"");
                    if (ajlist == null)
                        ajlist = new List<AnJuan>();
                    ajlist.Add(aj);
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return ajlist;
        }

        /// <summary>
        /// 获取（申请编号、全宗编号）下案卷信息
        /// </summary>
        public List<AnJuan> GetAnJuanListByShenQingBH(string str)
        {
            List<AnJuan> ajlist = null;
            // str is appended unchanged after the join condition, so it must be SQL that continues
            // the WHERE clause, such as a leading AND test or an ORDER BY, and no parameters are
            // bound for it.
            string strSql = "Select B.* From [DZSQ_KHD_SHENQINGXX] as A,[DZSQ_KHD_AJ] as B Where A.SHENQINGBH=B.SHENQINGBH " + str;
            try
            {
                OleDbDataReader dr = this.RunOleDbDataReader(strSql);
                while (dr.Read())
                {
                    AnJuan aj = Popuplate.PopuplateAnJuan(dr,"");
                    if (ajlist == null)
                        ajlist = new List<AnJuan>();
                    ajlist.Add(aj);
                }
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            objConn.Close();
            return ajlist;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(Guid ajbh)
        {
            int ret = -1;
            // Removes only the case row itself; rows in DZSQ_KHD_SHENQINGXX are not touched by
            // this statement.
            string strSql = "Delete from [DZSQ_KHD_AJ] where ANJUANBH=@ANJUANBH";
            OleDbParameter[] parms = new OleDbParameter[1]{
                new OleDbParameter("@ANJUANBH",OleDbType.Guid)
            };
            parms[0].Value = ajbh;
            try
            {
                ret = this.RunSql(strSql, parms);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            
            return ret;
        }

        /// <summary>
        /// 补充申请信息
        /// </summary>
        private ShenQingListFiles PopuplateSQInfo(IDataRecord dr)
        {
            // Expects a joined row of A (DZSQ_KHD_SHENQINGXX) and B (DZSQ_KHD_AJ); the "A." and
            // "B." prefixes tell the Popuplate helpers which table's columns to read.
            ShenQingListFiles sqaj = new ShenQingListFiles();
            sqaj.SQXX = Popuplate.PopuplateShenQingXX(dr,"A.");
            sqaj.AJ = Popuplate.PopuplateAnJuan(dr,"B.");
            return sqaj;
        }

        /// <summary>
        /// 补充申请信息
        /// </summary>
        private ShenQingListFiles PopuplateSQXXInfo(IDataRecord dr)
        {
            // Used for single-table reads of the application table, so no column prefix is passed
            // and AJ is set to null.
            ShenQingListFiles sqaj = new ShenQingListFiles();
            sqaj.SQXX = Popuplate.PopuplateShenQingXX(dr,"");
            sqaj.AJ = null;
            return sqaj;
        }


        public int ChangeDBPassword()
        {
            // Changes the database password with the Jet statement ALTER DATABASE PASSWORD new
            // old, where NULL stands for no password, and runs it on a separate connection rather
            // than the shared objConn.
            OleDbConnection conn1 =null;
            int ret = -1;
            try
            {
                string strSql = "";

                OleDbCommand cmd1;

                // newPwd null removes the password by passing NULL as the new value; oldPwd null
                // sets a password on an unprotected database; when both are given the old one is
                // replaced; when both are null the first branch is taken.
                if (Getconfiguration.newPwd == null)
                    strSql = "ALTER DATABASE PASSWORD NULL [" + Getconfiguration.oldPwd + "]  ;";
                else if (Getconfiguration.oldPwd == null)
                    strSql = "ALTER DATABASE PASSWORD [" + Getconfiguration.newPwd + "] NULL  ;";
                else
                    strSql = "ALTER DATABASE PASSWORD [" + Getconfiguration.newPwd + "][" + Getconfiguration.oldPwd + "]  ;";

                // The connection is opened with the old password, because the database has to be
                // opened with the password it currently has.
                conn1= new OleDbConnection(Getconfiguration.GetConnectionString(Getconfiguration.oldPwd));
                conn1.Open();
                cmd1 = new OleDbCommand(strSql ,conn1 );
                // Returns ExecuteNonQuery's result for the ALTER statement, or -1 is never
                // returned because any failure throws.
                ret =cmd1.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                // Unlike the other methods, this one catches every exception type, logs it, and
                // rethrows only its message.
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            finally
            {
                conn1.Close();
            }
            return ret;
        }
    }
}
