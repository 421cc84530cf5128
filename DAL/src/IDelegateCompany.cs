/*
 * Reads and writes an agency table (DZSQ_KHD_DLJGXX) and an agent-person table (DZSQ_KHD_DLRXX)
 * through the RunSql and RunOleDbDataReader helpers inherited from ExecuteSql. Each method builds
 * its SQL, binds OleDbParameter values where it has any, and runs it. On OleDbException it logs
 * through LogHelper.DataError and rethrows. Write methods return the int from RunSql, and queries
 * return a DataSet or a DelegateCompany.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Model;
using Utility;
namespace DAL
{
	/// <summary>
	/// 代理机构库操作类
	/// </summary>
	public class IDelegateCompany : ExecuteSql
	{
        /// <summary>
        /// The connection string, including the current Getconfiguration.newPwd, is built once,
        /// when the instance is constructed.
        /// </summary>
        public IDelegateCompany()
            : base(Getconfiguration.GetConnectionString())
		{
		}

        /// <summary>
        /// 插入代理机构信息
        /// </summary>
        /// <param name="DAILIJGDM">代理机构</param>
        /// <param name="DAILIJGMC">代理机构名称</param>
        /// <returns></returns>
        public int Insert(string DAILIJGDM, string DAILIJGMC)
        {
            int info = -1;
            string sql = "Insert Into [DZSQ_KHD_DLJGXX](DAILIJGDM,DAILIJGMC)";
            sql += " Values (@DAILIJGDM,@DAILIJGMC)";
            // OLE DB binds parameters by position, not by name, so the array order must match the
            // order of the @ placeholders in the SQL; here DAILIJGDM comes first in both.
            OleDbParameter[] parameters = {
											   new OleDbParameter("@DAILIJGDM",OleDbType.VarChar,20),
											   new OleDbParameter("@DAILIJGMC",OleDbType.VarChar,255)
										   };
            parameters[0].Value = DAILIJGDM;
            parameters[1].Value = DAILIJGMC;
            try
            {
                info = base.RunSql(sql, parameters);
            }
            catch (OleDbException ex)
            {
                // Only OleDbException is caught; it is replaced by a System.Exception holding just
                // the message, with no inner exception, so callers cannot catch it as
                // OleDbException; every method below does the same.
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return info;
        }

        /// <summary>
        /// 修改代理机构信息
        /// </summary>
        /// <param name="DAILIJGDM">代理机构</param>
        /// <param name="DAILIJGMC">代理机构名称</param>
        /// <returns></returns>
        public int Update(string DAILIJGDM, string DAILIJGMC)
        {
            int info = -1;
            string sql = "Update [DZSQ_KHD_DLJGXX] Set DAILIJGMC=@DAILIJGMC Where DAILIJGDM=@DAILIJGDM";
            // DAILIJGMC comes first because it precedes the Where placeholder in the SQL; swapping
            // the array would write the code into the name column and match rows on the name.
            OleDbParameter[] parameters = {
											   new OleDbParameter("@DAILIJGMC",OleDbType.VarChar,255),
											   new OleDbParameter("@DAILIJGDM",OleDbType.VarChar,20)
										   };
            parameters[0].Value = DAILIJGMC;
            parameters[1].Value = DAILIJGDM;
            try
            {
                info = base.RunSql(sql, parameters);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return info;
        }

        /// <summary>
        /// The statement has no Where clause, so every row of the person table DZSQ_KHD_DLRXX
        /// receives this DAILIJGDM.
        /// </summary>
        public int Update(string DAILIJGDM)
        {
            int info = -1;
            string sql = "Update [DZSQ_KHD_DLRXX] Set DAILIJGDM=@DAILIJGDM ";
            OleDbParameter[] parameters = {
											   new OleDbParameter("@DAILIJGDM",OleDbType.VarChar,20)                                             
										   };
            parameters[0].Value = DAILIJGDM;
           
            try
            {
                info = base.RunSql(sql, parameters);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return info;
        }

        /// <summary>
		/// 删除表中代理机构
		/// </summary>
		public int Delete()
		{
			int info = -1;
			// Removes every agency row; person rows in DZSQ_KHD_DLRXX are untouched and are
			// cleared separately by DeleteDlr.
			string sql = "delete from [DZSQ_KHD_DLJGXX]";
			try
			{
                info = base.RunSql(sql);
			}
            catch (OleDbException ex)
			{
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
			}
			return info;
		}

        /// <summary>
        /// 删除表中代理人
        /// </summary>
        /// <returns></returns>
        public int DeleteDlr()
        {
            int info = -1;
            string sql = "delete from [DZSQ_KHD_DLRXX]";
            try
            {
                info = base.RunSql(sql);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return info;
        }

		/// <summary>
		/// Reads only the first agency row; with an empty table the DelegateCompany comes back with
		/// its fields unset. Both columns are cast straight to string, so they must hold non-null
		/// text.
		/// </summary>
		public Model.DelegateCompany Select()
		{
			Model.DelegateCompany  clsdc =new DelegateCompany();
			string sql = "Select DAILIJGDM, DAILIJGMC From [DZSQ_KHD_DLJGXX]";
			try
			{
                OleDbDataReader reader = base.RunOleDbDataReader(sql);
				if(reader.Read())
				{
					clsdc.DAILIJGDM = (string) reader[0];
					clsdc.DAILIJGMC = (string) reader[1];
				}
			}
            catch (OleDbException ex)
			{
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
			}
			// Closes the base class's objConn, which had to stay open while the reader was read.
			objConn.Close();
			return clsdc;
		}
        #region 代理人的操作

        /// <summary>
        /// DAILIRBH is not supplied here, yet UpdatePerson and DeletePerson locate rows by it and
        /// SelectPerson sorts on it.
        /// </summary>
        public int InsertPerson(clsDelegatePerson person)
        {
            int info = -1;
            string sql = "Insert Into [DZSQ_KHD_DLRXX](DAILIJGDM,XINGMING,GONGZUOZH,DIANHUA)";
            sql += " Values (@DAILIJGDM,@XINGMING,@GONGZUOZH,@DIANHUA)";
            OleDbParameter[] parameters = {
											   new OleDbParameter("@DAILIJGDM",OleDbType.VarChar,20),
											   new OleDbParameter("@XINGMING",OleDbType.VarChar,80),
                                               new OleDbParameter("@GONGZUOZH",OleDbType.VarChar,80),
                                               new OleDbParameter("@DIANHUA",OleDbType.VarChar,16),
										   };
            parameters[0].Value = person.DAILIJGDM;
            parameters[1].Value = person.XINGMING;
            parameters[2].Value = person.GONGZUOZH;
            parameters[3].Value = person.DIANHUA;
            try
            {
                info = base.RunSql(sql, parameters);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return info;
        }

        public int UpdatePerson(clsDelegatePerson person)
        {
            int info = -1;
            // Parameters follow the placeholder order XINGMING, GONGZUOZH, DIANHUA, DAILIRBH;
            // DAILIJGDM is not changed here, only by Update(string).
            string sql = "Update [DZSQ_KHD_DLRXX] Set XINGMING=@XINGMING,GONGZUOZH=@GONGZUOZH,DIANHUA=@DIANHUA Where DAILIRBH=@DAILIRBH";
            OleDbParameter[] parameters = {
                                             new OleDbParameter("@XINGMING",OleDbType.VarChar,80),
                                             new OleDbParameter("@GONGZUOZH",OleDbType.VarChar,80),
                                             new OleDbParameter("@DIANHUA",OleDbType.VarChar,16),
                                             new OleDbParameter("@DAILIRBH",OleDbType.VarChar,8),//代理人编号
											   };
            parameters[0].Value = person.XINGMING;
            parameters[1].Value = person.GONGZUOZH;
            parameters[2].Value = person.DIANHUA;
            parameters[3].Value = person.DAILIRBH;
            try
            {
                info = base.RunSql(sql, parameters);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return info;
        }

        /// <summary>
        /// 根据编号删除一条记录(代理人)
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public int DeletePerson(int num)
        {
            int info = -1;
            // num is an int, so only digits and an optional minus sign enter the SQL, e.g. 12
            // gives where DAILIRBH=12.
            string sql = "delete from [DZSQ_KHD_DLRXX] where DAILIRBH=" + num.ToString();
            try
            {
                info = base.RunSql(sql);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return info;
        }


        public DataSet SelectPerson()
        {
            // The second RunSql argument names the DataSet's table DZSQ_KHD_DLRXX.
            string sql = "Select DAILIRBH,DAILIJGDM,XINGMING,DIANHUA,GONGZUOZH From [DZSQ_KHD_DLRXX] order by DAILIRBH";
            DataSet dataSet = null;          
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_DLRXX");
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return dataSet;
        }

        public DataSet SelectPersonCb()
        {
            // The second SELECT yields the placeholder ' --请选择-- ' with an empty second column
            // once per person row, and UNION's duplicate removal leaves one; with an empty person
            // table no placeholder appears. UNION also merges persons whose name and combined
            // column are equal. In Access SQL + propagates Null, so a Null DIANHUA or GONGZUOZH
            // makes the combined column Null.
            string sql = @" Select XINGMING,DIANHUA+'/'+GONGZUOZH From [DZSQ_KHD_DLRXX] UNION select ' --请选择-- ','' from DZSQ_KHD_DLRXX  ";
            DataSet dataSet = null; 
            try
            {
                dataSet = base.RunSql(sql, "DZSQ_KHD_DLRXX");
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new System.Exception(ex.Message);
            }
            return dataSet;
        }

        #endregion
	}
}
