/*
 * Shows a long message in a read-only, scrollable, unwrapped text box; OK closes the dialog with
 * OK.
 */
using System.Windows.Forms;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 显示较长的提示信息(如导入导出的错误列表)
    /// </summary>
    public partial class frmMessageShow : Form
    {
        public frmMessageShow(string message)
        {
            InitializeComponent();
            this.txtMessage.Text = message;
        }
    }
}
