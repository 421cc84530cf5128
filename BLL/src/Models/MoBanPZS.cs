using Model;
using DAL;

namespace BLL.Models
{
    /// <summary>
    /// Thin pass-throughs to DAL.IMoBanPZ, with a new DAL object on each call.
    /// </summary>
    public class MoBanPZS
    {
        public MoBanPZ GetMoBanPZ(string BiaoGeDM)
        {
            return new IMoBanPZ().GetMoBanPZ(BiaoGeDM);
        }

        public MoBanPZ GetMoBanPZByName(string BiaoGeMC)
        {
            return new IMoBanPZ().GetMoBanPZByName(BiaoGeMC);
        }
    }
}
