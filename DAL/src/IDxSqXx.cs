/*
 * Wraps one OleDb connection in helpers that run SQL text or stored procedures and return a
 * reader, a row count, an int scalar or a filled DataSet. All helpers share objConn: most open it,
 * execute and close it before returning, while the reader helpers leave it open for the caller to
 * close. Open fails on a connection that is already open, so calls on one instance must not
 * overlap. For transactions, CreateTransaction opens the connection, RunTransactionSQL or
 * InsertransactionSql run inside it, and CommitTransaction or RollbackTransaction end it and close
 * the connection. Helpers that catch errors log them and return -1, or null for CreateTransaction.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Model;
using Utility;

namespace DAL
{
    class ClsAnJuanMgr
    {
        public ClsAnJuanMgr()
        {

        }
    }

    /// <summary>
    /// Derived data classes pass a connection string to this constructor and call the protected
    /// helpers with their own SQL.
    /// </summary>
    public class ExecuteSql
    {
        public ExecuteSql(string newStrConn)
        {
            // The connection starts closed; nothing reaches the database until a helper calls
            // Open.
            objConn = new OleDbConnection(newStrConn);
        }

        /// <summary>
        /// 执行sql语句，返回结果集
        /// </summary>
        /// <param name="strSql">sql查询语句</param>
        /// <returns>结果集 OLEDBDataReader</returns>
        protected OleDbDataReader RunOleDbDataReader(string strSql)
        {
            // The connection is left open so the reader can stream rows. The caller must close
            // objConn (or the reader) after reading, or the next helper call fails on Open. When
            // the query fails there is no reader, so the connection is closed here.
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            objConn.Open();
            OleDbDataReader dr;
            try
            {
                dr = myCommand.ExecuteReader();
            }
            catch
            {
                objConn.Close();
                throw;
            }

            return dr;
        }
        /// <summary>
        /// 执行sql语句，返回结果集
        /// </summary>
        /// <param name="strSql">sql查询语句</param>
        /// <param name="parameters">查询参数集合</param>
        /// <returns>结果集 OLEDBDataReader</returns>
        protected OleDbDataReader RunOleDbDataReader(string strSql, IDataParameter[] parameters)
        {
            // Open runs before the try, so a failing Open throws with the connection still closed;
            // only a failure in ExecuteReader reaches the Close in the catch.
            OleDbDataReader dr = null;

            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            objConn.Open();
            // OleDb binds parameters by position, not by name, so the array order must match the
            // order of the placeholders in strSql. An OleDbParameter can belong to only one
            // command's collection, so each call needs freshly built parameter objects.
            foreach (OleDbParameter parameter in parameters)
            {
                myCommand.Parameters.Add(parameter);
            }
            try
            {
                dr = myCommand.ExecuteReader();
            }
            catch
            {
                objConn.Close();
                throw;
            }

            return dr;
        }
        /// <summary>
        /// 执行sql更新语句，并返回是否成功，成功大于0，失败=-1
        /// </summary>
        /// <param name="strSql">sql语句</param>
        /// <param name="parameters">参数集合</param>
        /// <returns>大于0成功，-1失败</returns>
        public int RunSql(string strSql, IDataParameter[] parameters)
        {
            // Stays -1 only when execution throws; otherwise it is the affected-row count. For
            // example, an UPDATE matching 3 rows returns 3 and one matching none returns 0, so 0
            // means nothing changed rather than failure.
            int temp = -1;
            // Open sits outside the try, so a connection failure is neither logged nor turned into
            // -1; it propagates to the caller.
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            try
            {
                foreach (OleDbParameter parameter in parameters)
                {
                    myCommand.Parameters.Add(parameter);
                }
                temp = myCommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // The exception is swallowed here, and the caller sees only the -1 left in temp.
                LogHelper.DataError("操作失败-----------", ex);
            }
            finally 
            {
                objConn.Close(); 
            }
            return temp;
        }
        /// <summary>
        /// 执行sql更新语句，并返回是否成功，成功大于0，失败=-1
        /// </summary>
        /// <param name="strSql">sql语句</param>
        /// <returns>大于0成功，-1失败</returns>
        protected int RunSql(string strSql)
        {
            // Same flow as the parameterised overload: -1 on a logged execution error, otherwise
            // the affected-row count, and the connection is closed either way.
            int temp = -1;
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            try
            {

                temp = myCommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
            }
            finally
            {
                objConn.Close();
            }
            return temp;
        }

        /// <summary>
        /// 执行插入语句，记录自动编号
        /// </summary>
        /// <param name="strSql">sql语句</param>
        /// <param name="parameters">参数集合</param>
        /// <returns>自动编号</returns>
        protected int InsertSql(string strSql, IDataParameter[] parameters)
        {
            int temp = -1;
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            try
            {
                foreach (OleDbParameter parameter in parameters)
                {
                    myCommand.Parameters.Add(parameter);
                }
                // @@IDENTITY gives the last autonumber generated on this connection. It must
                // therefore be read on the same still-open connection before Close, which is why
                // myCommand is reused with only its CommandText changed.
                myCommand.ExecuteNonQuery();
                myCommand.CommandText = "SELECT @@IDENTITY";
                // The cast needs a boxed Int32. Any other result type, or null, throws; the catch
                // logs it and temp stays -1.
                temp = (int)myCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

            }
            finally
            {
                objConn.Close();
            }
            return temp;
        }
        /// <summary>
        /// 执行查询语句。然后返回ExcuteScalar()第一行第一列的
        /// </summary>
        /// <param name="strSql">查询语句</param>
        /// <returns>返回ExcuteScalar()第一行第一列的，类型：int</returns>
        protected int RunSqlExcuteScalar(string strSql)
        {
            int temp = -1;
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            try
            {
                // A query that returns no rows yields null, and unboxing null throws. The catch
                // logs it and returns -1, so a stored value of -1 and a failure look the same to
                // the caller.
                temp = (int)myCommand.ExecuteScalar();

            }
            catch (Exception ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

            }
            finally
            {
                objConn.Close();
            }
            return temp;
        }
        /// <summary>
        /// 执行查询语句。然后返回ExcuteScalar()第一行第一列的
        /// </summary>
        /// <param name="strSql">查询语句</param>
        /// <param name="parameters">参数集合</param>
        /// <returns>返回ExcuteScalar()第一行第一列的，类型：int</returns>
        protected int RunSqlExecuteScalar(string strSql, IDataParameter[] parameters)
        {
            // Behaves like RunSqlExcuteScalar, but binds the parameters by position first.
            int temp = -1;
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            try
            {
                foreach (OleDbParameter parameter in parameters)
                {
                    myCommand.Parameters.Add(parameter);
                }
                temp = (int)myCommand.ExecuteScalar();

            }
            catch (Exception ex)
            {
                LogHelper.DataError("操作失败-----------", ex);

            }
            finally
            {
                objConn.Close();
            }
            return temp;
        }

        /// <summary>
        /// On success the connection is left open, because the transaction lives on it until
        /// CommitTransaction or RollbackTransaction closes it.
        /// </summary>
        public OleDbTransaction CreateTransaction()
        {
            OleDbTransaction myTransaction;//声明事务

            try
            {

                objConn.Open();
                myTransaction = objConn.BeginTransaction();
                return myTransaction;

            }
            catch (Exception ex)
            {
                LogHelper.DataError("操作失败-----------", ex);
                // The connection is closed so the failed attempt does not leave it open, and the
                // next Open on this instance can still succeed.
                objConn.Close();

            }
            // Reached only after the catch; null signals that no transaction was started.
            return null;
        }


        /// <summary>
        /// 提交事务
        /// </summary>
        public void CommitTransaction(OleDbTransaction trans)
        {
            // Returning on null lets callers pass the result of a failed CreateTransaction
            // straight through without checking it.
            if (trans == null) return;
            trans.Commit();
            // Closing here ends the sequence that CreateTransaction started, so the next helper's
            // Open succeeds.
            objConn.Close();
        }
        /// <summary>
        /// 回滚事务
        /// </summary>
        public void RollbackTransaction(OleDbTransaction trans)
        {
            if (trans == null) return;
            // After the rollback the connection is closed, the same as after a commit.
            trans.Rollback();
            objConn.Close();
        }

        #region 事务操作
        /// <summary>
        /// 执行事务,返回是否成功，成功是大于0的，失败是等于-1
        /// </summary>
        /// <param name="strSql">更新，插入的sql语句</param>
        /// <param name="parameters">参数集合</param>
        /// <param name="trans">事务实体</param>
        /// <returns>返回操作成功或失败</returns>
        public int RunTransactionSQL(string strSql, IDataParameter[] parameters,
            OleDbTransaction trans)

        {
            // Neither opens nor closes objConn; it relies on CreateTransaction having left it open
            // and on trans belonging to it. With a null trans from a failed CreateTransaction the
            // connection is closed, so ExecuteNonQuery throws, the error is logged and -1 comes
            // back.
            int temp = -1;
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);

            try
            {

                myCommand.Transaction = trans;

                foreach (OleDbParameter parameter in parameters)
                {
                    myCommand.Parameters.Add(parameter);
                }
                temp = myCommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {

                // Errors are logged and not rethrown, so the caller must test for -1 and call
                // RollbackTransaction itself.
                LogHelper.DataError("操作失败-----------", ex);
            }
            finally
            {

            }
            return temp;

        }

        /// <summary>
        /// 执行事务插入的事务（返回插入行的标识列（自动编号）的值）
        /// </summary>
        /// <param name="strSql">执行的插入语句</param>
        /// <param name="parameters">参数集合</param>
        /// <param name="trans">事务实体</param>
        /// <returns>插入行的标识列（自动编号）的值</returns>
        public int InsertransactionSql(string strSql, IDataParameter[] parameters,
          OleDbTransaction trans)

        {
            int temp = -1;
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);

            try
            {
                myCommand.Transaction = trans;

                foreach (OleDbParameter parameter in parameters)
                {
                    myCommand.Parameters.Add(parameter);
                }
                myCommand.ExecuteNonQuery();
                // Reading @@IDENTITY on the same command keeps it inside trans on the open
                // connection, so it returns the autonumber of the row just inserted.
                myCommand.CommandText = "SELECT @@IDENTITY";
                // A non-Int32 or null identity throws on the cast, is logged, and leaves -1, while
                // the transaction stays open for the caller to commit or roll back.
                temp = (int)myCommand.ExecuteScalar();

            }
            catch (Exception ex)
            {

                LogHelper.DataError("操作失败-----------", ex);
            }
            finally
            {
            }
            return temp;

        } 
        #endregion
        /// <summary>
        /// 返回一个DataSet类型实例
        /// </summary>
        /// <param name="strSql">对数据执行的查询语句</param>
        /// <param name="tableName">查询的数据表名称</param>
        protected DataSet RunSql(string strSql, string tableName)
        {
            // The connection is opened before Fill, so Fill uses it as-is; the finally below
            // closes it.
            DataSet myDataSet = new DataSet();
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            OleDbDataAdapter myDataAdpter = new OleDbDataAdapter(myCommand);
            try
            {
                // Fill loads every returned row into a DataTable named tableName inside myDataSet.
                myDataAdpter.Fill(myDataSet, tableName);
            }
            finally
            {
                // Closed in finally, so the connection is released even when Fill throws.
                objConn.Close();
            }
            return myDataSet;
        }
        /// <summary>
        /// 返回一个DataSet类型实例
        /// </summary>
        /// <param name="strSql">对数据执行的查询语句</param>
        /// <param name="tableName">查询的数据表名称</param>
        /// <param name="parameters">参数集合</param>
        protected DataSet RunSql(string strSql, string tableName, IDataParameter[] parameters)
        {
            // myDataAdpter is assigned inside the try, so Dispose below runs only when Fill
            // succeeded; on failure the finally still closes the connection.
            DataSet myDataSet = new DataSet();
            objConn.Open();
            OleDbDataAdapter myDataAdpter;
            try
            {
                OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
                foreach (OleDbParameter parameter in parameters)
                {
                    myCommand.Parameters.Add(parameter);
                }
                myDataAdpter = new OleDbDataAdapter(myCommand);
                myDataAdpter.Fill(myDataSet, tableName);
            }
            finally
            {
                objConn.Close();
            }
            myDataAdpter.Dispose();

            return myDataSet;
        }


        /// <summary>
        /// 分页函数
        /// </summary>
        /// <param name="strSql">查询语句</param>
        /// <param name="tableName">临时表名称</param>
        /// <param name="pageSize">页记录数</param>
        /// <param name="currentPageIndex">当前页号</param>
        protected DataSet RunSql(string strSql, string tableName, int pageSize, int currentPageIndex)
        {
            DataSet myDataSet = new DataSet();
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(myCommand);
            try
            {
                // Fill skips pageSize * (currentPageIndex - 1) rows and keeps at most pageSize.
                // For example, pageSize 10 and page 3 give a start of 20 and rows 20 to 29. Pages
                // are 1-based: page 0 gives a negative start, which Fill rejects.
                myDataAdapter.Fill(myDataSet, pageSize * (currentPageIndex - 1), pageSize, tableName);
            }
            finally
            {
                objConn.Close();
            }
            return myDataSet;

        }
        /// <summary>
        /// 带参数的分页函数
        /// </summary>
        /// <param name="strSql">查询语句</param>
        /// <param name="tableName">临时表名称</param>
        /// <param name="paramesters">参数</param>
        /// <param name="pageSize">页记录数</param>
        /// <param name="currentPageIndex">当前页号</param>
        protected DataSet RunSql(string strSql, string tableName, IDataParameter[] paramesters, int pageSize, int currentPageIndex)
        {
            DataSet myDataSet = new DataSet();
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(strSql, objConn);
            foreach (OleDbParameter parameter in paramesters)
            {
                myCommand.Parameters.Add(parameter);
            }
            OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(myCommand);
            // Uses the same 1-based page arithmetic as the overload above, after the parameters
            // are bound by position.
            myDataAdapter.Fill(myDataSet, pageSize * (currentPageIndex - 1), pageSize, tableName);
            objConn.Close();
            myDataAdapter.Dispose();
            return myDataSet;

        }
        /// <summary>
        /// 执行存储过程，返回结果集
        /// </summary>
        /// <param name="storeName">存储过程名</param>
        /// <returns>结果集 OLEDBDataReader</returns>
        protected OleDbDataReader RunDataReader(string storeName)
        {
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(storeName, objConn);
            // StoredProcedure makes the provider treat storeName as a procedure name instead of
            // SQL text.
            myCommand.CommandType = CommandType.StoredProcedure;

            // The connection stays open so the reader can stream rows, and the caller must close
            // it afterwards, as with RunOleDbDataReader.
            OleDbDataReader dr = myCommand.ExecuteReader();
            return dr;
        }
        /// <summary>
        /// 执行存储过程，返回结果集
        /// </summary>
        /// <param name="storeName">存储过程名</param>
        /// <param name="parameters">存储过程参数集合</param>
        /// <returns>结果集 OLEDBDataReader</returns>
        protected OleDbDataReader RunDataReader(string storeName, IDataParameter[] parameters)
        {
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(storeName, objConn);
            myCommand.CommandType = CommandType.StoredProcedure;
            foreach (OleDbParameter parameter in parameters)
            {
                myCommand.Parameters.Add(parameter);
            }
            // Like the overload above, this returns with objConn still open for reading.
            OleDbDataReader dr = myCommand.ExecuteReader();
            return dr;
        }
        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="storeName">存储过程</param>
        /// <returns>大于0成功，-1失败 </returns>
        protected int Run(string storeName)
        {

            int temp = -1;
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(storeName, objConn);
            myCommand.CommandType = CommandType.StoredProcedure;
            // Unlike RunSql, exceptions are not caught here. An error propagates after the
            // connection is closed.
            try
            {
                // temp holds whatever count ExecuteNonQuery reports for the procedure.
                temp = myCommand.ExecuteNonQuery();
            }
            finally
            {
                objConn.Close();
            }
            return temp;
        }
        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="storeName">存储过程</param>
        /// <param name="parameters">存储过程参数集合</param>
        /// <returns>大于0成功，-1失败 </returns>
        protected int Run(string storeName, IDataParameter[] parameters)
        {
            int temp = -1;
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(storeName, objConn);
            myCommand.CommandType = CommandType.StoredProcedure;
            foreach (OleDbParameter parameter in parameters)
            {
                myCommand.Parameters.Add(parameter);
            }
            // Returns the count ExecuteNonQuery reports. The bound parameters stay attached to
            // this command only.
            temp = myCommand.ExecuteNonQuery();

            objConn.Close();
            return temp;
        }
        /// <summary>
        /// 执行存储过程并返回第一行第一列的，类型：int
        /// </summary>
        /// <param name="storeName">存储过程名</param>
        /// <returns>执行存储过程并返回第行第一列的，类型：int</returns>
        protected int RunExecuteScalar(string storeName)
        {
            int temp = -1;
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(storeName, objConn);
            myCommand.CommandType = CommandType.StoredProcedure;
            // No catch: a non-Int32 or null first column throws to the caller after the
            // connection is closed.
            try
            {
                temp = (int)myCommand.ExecuteScalar();
            }
            finally
            {
                objConn.Close();
            }
            return temp;
        }
        /// <summary>
        /// 执行存储过程并返回第一行第一列的，类型：int
        /// </summary>
        /// <param name="storeName">存储过程名</param>
        /// <param name="parameters">存储过程参数集合</param>
        /// <returns>执行存储过程并返回第行第一列的，类型：int</returns>
        protected int RunExecuteScalar(string storeName, IDataParameter[] parameters)
        {
            int temp = -1;
            objConn.Open();
            try
            {
                OleDbCommand myCommand = new OleDbCommand(storeName, objConn);
                myCommand.CommandType = CommandType.StoredProcedure;
                foreach (OleDbParameter parameter in parameters)
                {
                    myCommand.Parameters.Add(parameter);
                }
                // Same as above: the cast failure propagates after Close runs.
                temp = (int)myCommand.ExecuteScalar();
            }
            finally
            {
                objConn.Close();
            }
            return temp;
        }
        /// <summary>
        /// 返回一个DataSet类型实例
        /// </summary>
        /// <param name="storeName">存储过程名</param>
        /// <param name="tableName">查询的数据表名称事件</param>
        /// <returns>一个DataSet类型实例</returns>
        protected DataSet Run(string storeName, string tableName)
        {
            DataSet myDataSet = new DataSet();
            objConn.Open();
            OleDbCommand myCommand = new OleDbCommand(storeName, objConn);
            myCommand.CommandType = CommandType.StoredProcedure;
            OleDbDataAdapter myDataAdpter = new OleDbDataAdapter(myCommand);
            // The connection is already open, so Fill leaves it open and the Close below releases
            // it.
            myDataAdpter.Fill(myDataSet, tableName);
            objConn.Close();
            return myDataSet;
        }
        /// <summary>
        /// 返回一个DataSet类型实例
        /// </summary>
        /// <param name="storeName">存储过程名</param>
        /// <param name="tableName">查询的数据表名称事件</param>
        /// <param name="parameters">存储过程参数表</param>
        /// <returns>一个DataSet类型实例</returns>
        protected DataSet Run(string storeName, string tableName, IDataParameter[] parameters)
        {
            DataSet myDataSet = new DataSet();
            objConn.Open();
            try
            {
                OleDbCommand myCommand = new OleDbCommand(storeName, objConn);
                myCommand.CommandType = CommandType.StoredProcedure;
                foreach (OleDbParameter parameter in parameters)
                {
                    myCommand.Parameters.Add(parameter);
                }
                OleDbDataAdapter myDataAdpter = new OleDbDataAdapter(myCommand);
                // The rows land in a DataTable named tableName. The finally closes the connection
                // whether or not Fill throws.
                myDataAdpter.Fill(myDataSet, tableName);
            }
            finally
            {
                objConn.Close();
            }
            return myDataSet;
        }
        //本类的私有变量，数据库对象
        protected OleDbConnection objConn;
    }
}
