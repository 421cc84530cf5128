/*
 * Looks up reference data: countries and regions (DZSQ_KHD_GJDQPZB), applicant types
 * (DZSQ_KHD_SQRLX) and administrative divisions (DZSQ_KHD_GJXZQH), whose GJXZQHSJ column is
 * matched against a parent code. List methods return a DataSet whose table is named after its
 * source table; selectProvince and selectCity add a ' --请选择-- ' row with an empty code through
 * UNION. Lookup methods take a code and return the first matching name, or an empty string. String
 * inputs go into the SQL text between single quotes after SqlText escapes them. OleDbException is
 * logged and rethrown as System.Exception, except in selectCity.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Utility;

namespace DAL
{
	/// <summary>
	/// 国家地区
	/// </summary>
	public class clsSqlGuidemodel:ExecuteSql
	{
        public clsSqlGuidemodel()
            : base(Getconfiguration.GetConnectionString())
		{
		}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 查询所有国家地区
        /// </summary>
        /// <returns></returns>
        public DataSet selectCountry()
        {
            DataSet dataSet = new DataSet();
            // The query drops the ten codes CN, HK, TW, MO, GB, FR, DE, IT, JP and KR but, through
            // the OR outside the parentheses, keeps rows whose code is empty; MC joins name and
            // code as name[code].
            string sql = "Select distinct GUOJIADQMC+'['+GUOJIADQDM+']' as MC  ,GUOJIADQDM,GUOJIADQDM AS DM From [DZSQ_KHD_GJDQPZB] "
                           + "  where (GUOJIADQDM<>'CN' and GUOJIADQDM<>'HK' and GUOJIADQDM<>'TW' and GUOJIADQDM<>'MO' and GUOJIADQDM<>'GB' and GUOJIADQDM<>'FR' and GUOJIADQDM<>'DE' "
                           + " and GUOJIADQDM<>'IT' and GUOJIADQDM<>'JP' and GUOJIADQDM<>'KR' )or  GUOJIADQDM='' order by GUOJIADQDM";
            DataSet dataSet3 = null;

            try
            {
                dataSet3 = base.RunSql(sql, "DZSQ_KHD_GJDQPZB");
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }

            finally
            {
                // The fixed rows are added after the query and fill the MC, GUOJIADQDM and DM
                // columns it created, so the SQL aliases must keep these names.
                DataRow dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "中国[CN]";
                dr["GUOJIADQDM"] = "CN";
                // Added rows carry two spaces and letters in DM, whereas query rows have DM equal
                // to GUOJIADQDM.
                dr["DM"] = "  AAA";
                dataSet3.Tables[0].Rows.Add(dr);

                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "中国香港[HK]";
                dr["GUOJIADQDM"] = "HK";
                dr["DM"] = "  BBB";
                dataSet3.Tables[0].Rows.Add(dr);

                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "中国台湾[TW]";
                dr["GUOJIADQDM"] = "TW";
                dr["DM"] = "  CCC";
                dataSet3.Tables[0].Rows.Add(dr);

                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "中国澳门[MO]";
                dr["GUOJIADQDM"] = "MO";
                dr["DM"] = "  DDD";
                dataSet3.Tables[0].Rows.Add(dr);

                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "美国[US]";
                dr["GUOJIADQDM"] = "US";
                dr["DM"] = "  EEE";
                dataSet3.Tables[0].Rows.Add(dr);

                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "英国[GB]";
                dr["GUOJIADQDM"] = "GB";
                dr["DM"] = "  FFF";
                dataSet3.Tables[0].Rows.Add(dr);

                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "法国[FR]";
                dr["GUOJIADQDM"] = "FR";
                dr["DM"] = "  GGG";
                dataSet3.Tables[0].Rows.Add(dr);


                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "德国[DE]";
                dr["GUOJIADQDM"] = "DE";
                dr["DM"] = "  HHH";
                dataSet3.Tables[0].Rows.Add(dr);

                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "意大利[IT]";
                dr["GUOJIADQDM"] = "IT";
                dr["DM"] = "  III";
                dataSet3.Tables[0].Rows.Add(dr);

                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "日本[JP]";
                dr["GUOJIADQDM"] = "JP";
                dr["DM"] = "  JJJ";
                dataSet3.Tables[0].Rows.Add(dr);

                dr = dataSet3.Tables[0].NewRow();
                dr["MC"] = "韩国[KR]";
                dr["GUOJIADQDM"] = "KR";
                dr["DM"] = "  KKK";
                dataSet3.Tables[0].Rows.Add(dr);

                dataSet3.AcceptChanges();
                DataRow[] drArr;


                // Keeps only rows whose DM is not Null.
                drArr = dataSet3.Tables[0].Select("DM is not null ");


                // Copy duplicates schema and rows; clearing the copy leaves dataSet3 and the rows
                // in drArr intact, and re-adding each by ItemArray gives the same columns holding
                // only the filtered rows.
                dataSet = dataSet3.Copy();
                dataSet.Tables[0].Rows.Clear();
                foreach (DataRow row in drArr)
                {
                    DataRow newRow1 = dataSet.Tables[0].NewRow();
                    newRow1.ItemArray = row.ItemArray;
                    dataSet.Tables[0].Rows.Add(newRow1);
                }
               
            }

            return dataSet;
        }

        /// <summary>
        /// The input is upper-cased and matched anywhere in the code, e.g. n becomes N and %N%
        /// matches a code such as CN; unlike selectCountry there is no DISTINCT and no added rows.
        /// A null str fails at ToUpper before SqlText is reached.
        /// </summary>
        public DataSet selectCountryByStr(string str)
        {
            DataSet dataSet = new DataSet();

            string sql = "Select GUOJIADQMC+'['+GUOJIADQDM+']' as MC  ,GUOJIADQDM,GUOJIADQDM AS DM From [DZSQ_KHD_GJDQPZB] "
                           + " where  GUOJIADQDM like '%" + SqlText(str.ToUpper()) + @"%' order by GUOJIADQDM";
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_GJDQPZB");
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return dataSet;
        }

        /// <summary>
        /// 根据Id(DM)查询其国家地区
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public string selectCountry(string Id)
        {
            // Returns the first match as name[code], or an empty string when no row has this code.
            string sql = "Select GUOJIADQMC+'['+GUOJIADQDM+']' From [DZSQ_KHD_GJDQPZB] where GUOJIADQDM='" + SqlText(Id) + "'";
            DataSet dataSet = null;
            string str = "";
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_GJDQPZB");
                if (dataSet.Tables[0].Rows.Count > 0)
                    str = dataSet.Tables[0].Rows[0][0].ToString();
                else
                    str = "";
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return str;
        }

        public DataSet selectLx()
        {
            string sql = @"Select SHENQINGRLXMC,SHENQINGRLXDM From [DZSQ_KHD_SQRLX]";
            DataSet dataSet = null;
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_SQRLX");
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return dataSet;
        }

        public string selectLx(string Id)
        {
            // Returns the applicant-type name for this code, or an empty string when none matches.
            string sql = @"Select SHENQINGRLXMC From [DZSQ_KHD_SQRLX] where SHENQINGRLXDM='" + SqlText(Id) + "'";
            DataSet dataSet = null;
            string str = "";
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_SQRLX");
                if (dataSet.Tables[0].Rows.Count > 0)
                    str = dataSet.Tables[0].Rows[0][0].ToString();
                else
                    str = "";
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return str;
        }

        /// <summary>
        /// 查询省份
        /// </summary>
        /// <returns></returns>
        public DataSet selectProvince()
        {
            // Access Mid(GJXZQHDM,3) returns the text from the third character on, so 110000 gives
            // 0000 and is listed while 110100 gives 0100 and is not. ORDER BY puts the
            // placeholder's empty code before all others.
            string sql = @"Select GJXZQHMC,GJXZQHDM From [DZSQ_KHD_GJXZQH] WHERE mid(GJXZQHDM,3)='0000' UNION select ' --请选择-- ','' from DZSQ_KHD_GJXZQH order by GJXZQHDM";
            DataSet dataSet = null;
           
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_GJXZQH");
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }

            return dataSet;
        }

        /// <summary>
        /// 根据Id查询其省份名称
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public string selectProvince(string Id)
        {
            // Uses the same province filter, so a code whose third character onward is not 0000
            // returns an empty string even if its row exists; selectCityName has no such filter.
            string sql = "Select GJXZQHMC From [DZSQ_KHD_GJXZQH] WHERE mid(GJXZQHDM,3)='0000' and GJXZQHDM='" + SqlText(Id) + "'";
            DataSet dataSet = null;
            string str = "";
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_GJXZQH");
                if (dataSet.Tables[0].Rows.Count > 0)
                    str = dataSet.Tables[0].Rows[0][0].ToString();
                else
                    str = "";
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return str;
        }

        /// <summary>
        /// 根据上级编号查询城市
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public DataSet selectCity(string str)
        {
            string sql = "";
            // For these four codes the query goes two levels down: it finds the children of str
            // whose Mid(GJXZQHDM,3) is not 0000, then returns the rows whose parent is any of
            // them. Any other code returns its direct children with the same filter.
            switch (str)
            {
                case "110000":
                case "310000":
                case "120000":
                case "500000":
                    sql = @"Select GJXZQHMC,GJXZQHDM From [DZSQ_KHD_GJXZQH] WHERE GJXZQHSJ in (Select GJXZQHDM From [DZSQ_KHD_GJXZQH] WHERE GJXZQHSJ='"
                      + SqlText(str) + @"'  and mid(GJXZQHDM,3)<>'0000') UNION select ' --请选择-- ','' from DZSQ_KHD_GJXZQH";
                    break;
                default:
                    sql = @"Select GJXZQHMC,GJXZQHDM From [DZSQ_KHD_GJXZQH] WHERE GJXZQHSJ='"
                          + SqlText(str) + @"'  and mid(GJXZQHDM,3)<>'0000' UNION select ' --请选择-- ','' from DZSQ_KHD_GJXZQH ";
                    break;
            }
            DataSet dataSet = null;
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_GJXZQH");
            }
            catch (OleDbException ex)
            {
                // The exception is only logged here, not rethrown, so after an OleDbException
                // callers receive null.
                LogHelper.DataError("操作失败-----------", ex);
            }

            return dataSet;
        }


        /// <summary>
        /// 根据编号查询决定市名称
        /// </summary>
        /// <param name="str">编号</param>
        /// <returns></returns>
        public string selectCityName(string str)
        {
            // Any division level can be named by its code; an unknown code returns an empty
            // string.
            string sql = "Select GJXZQHMC From [DZSQ_KHD_GJXZQH] WHERE GJXZQHDM='" + SqlText(str) + "'";
            DataSet dataSet = null;
            string name = "";
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_GJXZQH");
                if (dataSet.Tables[0].Rows.Count > 0)
                    name = dataSet.Tables[0].Rows[0][0].ToString();
                else
                    name = "";
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return name;
        }


	}
}
