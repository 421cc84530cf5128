/*
 * Returns the database path Data\cpms.mdb under the application's startup folder.
 */
using System.Windows.Forms;


namespace DAL
{
    public class ACCESSDB
    {

        public static string GetAcessPath()
        {
            string path = Application.StartupPath + @"\Data\cpms.mdb";
            return path;
        }
    }
}
