/*
 * Builds a Jet OLEDB 4.0 connection string whose data source is the path ACCESSDB.GetAcessPath
 * returns.
 */
namespace clHttpControl
{
    using System.IO.Compression;
    public class Getconfiguration    
    {
        public static string GetConnectionString()
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source="+ACCESSDB.GetAcessPath()+";Jet OleDb:DataBase Password=YOUR_DB_PASSWORD";
            return connectionString;
        }
    }
}
