/*
 * Borderless startup screen, centred on the screen, showing a logo and a title.
 */
using System.Windows.Forms;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 启动画面
    /// </summary>
    public partial class splash : Form
    {
        public splash()
        {
            InitializeComponent();
        }
    }
}
