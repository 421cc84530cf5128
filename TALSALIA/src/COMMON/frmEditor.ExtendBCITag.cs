/*
 * Declares two small data holders. One is a tag object nested inside frmEditor that bundles a
 * caption, a Model.ShenQingWJ instance and a Form. The other is a value type with a pointer-sized
 * field, an int and a string, laid out for passing to unmanaged code.
 */
using System;
using System.Windows.Forms;

namespace TALSALIA.COMMON
{
    #region 编辑器类
    public partial class frmEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// This holder does no validation. The constructor stores all three arguments as given,
        /// nulls included, and each property lets callers replace its value afterwards.
        /// </summary>
        private class ExtendBCITag
        {
            private string caption;
            private Model.ShenQingWJ sqwj;
            private Form active_form;
            public Form Active_Form
            {
                get 
                {
                    return active_form;
                }
                set 
                {
                    active_form = value;
                }
            }
            public string Caption
            {
                get
                {
                    return this.caption;
                }
                set
                {
                    this.caption = value;
                }
            }
            public Model.ShenQingWJ SQWJ
            {
                get
                {
                    return this.sqwj;
                }
                set
                {
                    this.sqwj = value;
                }
            }
            public ExtendBCITag(string caption, Model.ShenQingWJ sqwj, Form active_form)
            {
                this.caption = caption;
                this.sqwj = sqwj;
                this.active_form = active_form;   
            }
        }
    }
    #endregion
}
namespace TALSALIA.COMMON
{
    #region 接收参数用的结构
    /// <summary>
    /// A C# struct is laid out sequentially by default, so the field order here is the order native
    /// code sees. Reordering the fields changes that layout.
    /// </summary>
    public struct COPYDATASTRUCT
    {
        /// <summary>
        /// IntPtr is 4 bytes in a 32-bit process and 8 bytes in a 64-bit one, so the offsets of the
        /// later fields depend on bitness.
        /// </summary>
        public IntPtr dwData;
        public int cbData;
        /// <summary>
        /// LPStr makes the marshaller pass lpData as a pointer to a null-terminated ANSI string
        /// rather than as a managed reference.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
        public string lpData;
    }
    #endregion
}
