using System.Windows.Forms;

using Model;
using DAL;
using Utility;
using ImageHandle;

namespace BLL
{
    /// <summary>
    /// No explicit values, so members number from 0 in this order.
    /// </summary>
    public enum EmShowType
    {
        PTSQ,
        PCTFM,
        PCTXX,
        FS,
        WX,
        DFBZ,
        ZDTJ

    }
}
