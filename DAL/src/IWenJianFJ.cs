/*
 * Writes, deletes and lists attachment rows in DZSQ_KHD_WJFJ, matched on TONGZHISBH, through the
 * ExecuteSql helpers on a connection built from Getconfiguration.GetConnectionString(). An insert
 * copies one WenJianFJ's fields into a new row, a delete removes all rows with a given TONGZHISBH,
 * and a listing maps matching rows back into WenJianFJ objects through
 * Popuplate.PopuplateWenJianFJ. An OleDbException that reaches these methods is logged and
 * rethrown as a plain Exception carrying only its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using Model;
using Utility;

namespace DAL
{
    public class IWenJianFJ : ExecuteSql
    {
        public IWenJianFJ()
            : base(Getconfiguration.GetConnectionString())
        {
        }

        /// <summary>
        /// 插入通知书时将文件反射给附件
        /// </summary>
        public int InsertFromTZS(WenJianFJ wjfj)
        {
            int result = -1;
            string sqlString =  @"Insert Into [DZSQ_KHD_WJFJ](WENJIANLX,FUJIANLX,FUJIANMC,FUJIANDX,TONGZHISBH,CHUANGJIANRQ,WENJIANBH)";
            // The seven parameters below bind by position, so their order must follow the column
            // order in this statement.
            sqlString += " Values (@WENJIANLX,@FUJIANLX,@FUJIANMC,@FUJIANDX,@TONGZHISBH,@CHUANGJIANRQ,@WENJIANBH)";
            OleDbParameter[] parameters = new OleDbParameter[] 
            {
                new OleDbParameter("@WENJIANLX", OleDbType.VarChar,16),
                new OleDbParameter("@FUJIANLX", OleDbType.VarChar,16),
                new OleDbParameter("@FUJIANMC", OleDbType.VarChar,80),
                new OleDbParameter("@FUJIANDX", OleDbType.BigInt),
                new OleDbParameter("@TONGZHISBH", OleDbType.VarChar,16),
                new OleDbParameter("@CHUANGJIANRQ", OleDbType.Date),
                new OleDbParameter("@WENJIANBH",OleDbType.BigInt)
            };
            // The enum is turned into its integer and then into a string, because the column is
            // VarChar(16); an enum value of 2 is stored as "2".
            parameters[0].Value = Convert.ToInt32(EmFJWJLX.弹性届满申请文件).ToString();  //从通知书反射不变,弹性届满申请文件
            parameters[1].Value = Convert.ToInt32(wjfj.FUJIANLX).ToString();
            parameters[2].Value = wjfj.FUJIANMC;
            parameters[3].Value = wjfj.FUJIANDX;
            parameters[4].Value = wjfj.TONGZHISBH;
            parameters[5].Value = wjfj.CHUANGJIANRQ;
            parameters[6].Value = wjfj.WENJIANBH;
            try
            {
                // RunSql already logs execution errors and returns -1 for them, so only a failure
                // in opening the connection reaches this catch.
                result = this.RunSql(sqlString, parameters);
            }
            catch(OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 通过通知书编号删除文件附件
        /// </summary>
        public int DeleteFromTZS(string tzsbh)
        {
            int result = -1;
            string sqlString = @"Delete from [DZSQ_KHD_WJFJ] where TONGZHISBH=@TONGZHISBH";
            OleDbParameter[] parameters = new OleDbParameter[] 
            {
                new OleDbParameter("@TONGZHISBH", OleDbType.VarChar,16)
            };
            parameters[0].Value = tzsbh;
            try
            {
                // The result is the number of rows deleted: 0 when no row has that TONGZHISBH, and
                // -1 on a logged execution error.
                result = this.RunSql(sqlString, parameters);
            }
            catch (OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 通知书号获取附件列表
        /// </summary>
        /// <param name="tzsbh">通知书号</param>
        public List<WenJianFJ> GetFuJianList(string tzsbh)
        {
            // The list is created only when the first row is read, so a TONGZHISBH with no
            // attachments returns null, not an empty list.
            List<WenJianFJ> wjfjList = null;
            string sqlString = "Select  * from [DZSQ_KHD_WJFJ] where TONGZHISBH=@TONGZHISBH";
            OleDbParameter[] parameters = new OleDbParameter[] 
            {
                new OleDbParameter("@TONGZHISBH", OleDbType.VarChar,16)    
            };
            parameters[0].Value = tzsbh;
            try
            {
                OleDbDataReader dr = this.RunOleDbDataReader(sqlString, parameters);

                while (dr.Read())
                {
                    if (wjfjList == null) wjfjList = new List<WenJianFJ>();
                    wjfjList.Add(Popuplate.PopuplateWenJianFJ(dr, ""));
                }
            }
            catch(OleDbException ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                throw new Exception(ex.Message);
            }
            // Closing the connection also ends the open reader, and it must happen before any
            // other helper is called on this instance.
            objConn.Close();
            return wjfjList;
        }
    }
}
