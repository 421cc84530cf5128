/*
 * Builds Jet 4.0 OLE DB connection strings for the database file found by ACCESSDB: one uses
 * whatever newPwd holds at call time, the other a caller-given password with mode=share exclusive.
 */
using System.Windows.Forms;

namespace DAL
{
	/// <summary>
	/// 获取配置文件中的值
	/// </summary>
	public class Getconfiguration
	{
        public static string oldPwd = null;
        public static string newPwd = "<db-password>";
        public static string GetConnectionString()
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ACCESSDB.GetAcessPath()
                + ";Jet OleDb:DataBase Password=" + newPwd;
        } 

        /// <summary>
        /// The parameter hides the static oldPwd field.
        /// </summary>
        public static string GetConnectionString(string oldPwd)
        {
            return "Provider=Microsoft.Jet.OleDB.4.0;Data Source="
                + ACCESSDB.GetAcessPath() + ";Jet OleDb:DataBase Password=" + oldPwd + ";mode=share exclusive;";
        } 
	}
}
