/*
 * Applies SQL statements from an XML script file to the Access database, opening one connection
 * per statement. Execute runs version-filtered others/SqlData blocks, then the newest template
 * block for each id in Common.SqList. ExecuteSql records failures in flag instead of stopping, so
 * every statement is attempted before the run is reported as failed.
 */
namespace clHttpControl
{
    using System;
    using System.Data;
    using System.Xml;

    public class SqlScriptExecutor : IExecutor
    {
        /// <summary>
        /// Static, so one value is shared by every instance; null or empty makes Execute run every
        /// others block.
        /// </summary>
        public static string localVersion = "";
        /// <summary>
        /// Set by ExecuteSql and checked only after all statements have run.
        /// </summary>
        private bool flag = false;

        internal void ExecuteSql(string singleLineSql)//进行数据库脚本升级
        {
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = Getconfiguration.GetConnectionString();
            try
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandText = singleLineSql;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogHelper.Error("these is occur a error when SqlScriptExecutor execute a line of the sql " + singleLineSql, ex);
                // Errors whose message contains 已经存在 are logged but do not fail the run; any other
                // error sets flag.
                if (ex.Message.IndexOf("已经存在") < 0)
                    flag = true;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
        }

        public bool Execute(string sourcePath)
        {
            try
            {
                if (!System.IO.File.Exists(sourcePath))
                {
                    LogHelper.Error("File not exist caused the error" + sourcePath);
                    return false;
                }
                string singleMappingName = string.Empty;
                string singleLineSql = string.Empty;
                XmlDocument sqldoc = new XmlDocument();//实例化XMLDOM
                sqldoc.XmlResolver = null;
                sqldoc.Load(sourcePath);
                XmlNodeList xnl = sqldoc.SelectNodes("UpdateSql/others/SqlData");//选中registry子节点;
                foreach (XmlNode xn in xnl)
                {
                    if (localVersion == "" || localVersion == null)
                    {
                            XmlNodeList othersql = xn.SelectNodes("sql");
                            foreach (XmlNode sqlxn in othersql)
                            {
                                if (sqlxn.InnerText != "")
                                    ExecuteSql(sqlxn.InnerText);
                            }
                    }
                    else
                    {
                            // Otherwise a block runs only when
                            // VersionHandler.CompareVersion(localVersion, its version attribute)
                            // is true.
                            if (VersionHandler.CompareVersion(localVersion, xn.Attributes["version"].InnerText))
                            {
                                XmlNodeList othersql = xn.SelectNodes("sql");
                                foreach (XmlNode sqlxn in othersql)
                                {
                                    if (sqlxn.InnerText != "")
                                    ExecuteSql(sqlxn.InnerText);
                                }
                            }
                    }
                }
                foreach (string str in Common.SqList)
                {
                    int count = sqldoc.SelectNodes("UpdateSql/template/DOC[@id='" + str + "']/SqlData").Count;
                    // Item(count-1) picks the last SqlData under the DOC with that id; three
                    // blocks give count 3 and Item(2). An id with no SqlData gives Item(-1), which
                    // returns null, so the next line throws and fails the whole run.
                    XmlNode newxn = sqldoc.SelectNodes("UpdateSql/template/DOC[@id='" + str + "']/SqlData").Item(count-1);
                    XmlNodeList newsql = newxn.SelectNodes("sql");
                    foreach (XmlNode sqlxn in newsql)
                    {
                        if (sqlxn.InnerText != "")
                            ExecuteSql(sqlxn.InnerText);
                    }
                }
                if (flag)
                {
                    // Reached only when flag is set; this sends recorded statement failures into
                    // the catch below.
                    Convert.ToInt32("");
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Error("Execting SqlScript occured a error");
                // Every failure leaves as ExecutionEngineException with the original as inner
                // exception; statements already executed are not rolled back here.
                throw new ExecutionEngineException("Execting SqlScript occured a error", e);
            }
        }

    }
}
