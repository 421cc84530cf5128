using System.Collections.Generic;

using Model;
using DAL;

namespace BLL.Models
{
    /// <summary>
    /// Form templates by application type and file type, with a new DAL.IMoBanPZ on each call;
    /// a single template by form code comes from MoBanPZS.
    /// </summary>
    public class TemplateService : MoBanPZS
    {
        public List<MoBanPZ> GetMoBanFiles(EmSQLX mbSQLX, EmWJLX mbWJLX)
        {
            return new IMoBanPZ().GetMoBanFiles(mbSQLX, mbWJLX);
        }

        public List<MoBanPZ> GetMoBanFiles(EmSQLX mbSQLX, EmWJLX mbWJLX1, EmWJLX mbWJLX2)
        {
            return new IMoBanPZ().GetMoBanFiles(mbSQLX, mbWJLX1, mbWJLX2);
        }

        public List<MoBanPZ> GetMoBanIntermediateFiles(EmSQLX mbSQLX)
        {
            return new IMoBanPZ().GetMoBanIntermediateFiles(mbSQLX);
        }
    }
}
