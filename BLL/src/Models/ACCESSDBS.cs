/*
 * Exposes the Access database path by forwarding to DAL.ACCESSDB.
 */
namespace BLL.Models
{
    public class ACCESSDBS
    { 
        public static string GetAccessPath()
        {
            return DAL.ACCESSDB.GetAcessPath();
        }
    }
}
