/*
 * Shows any object's properties for editing in a docked PropertyGrid; without a caption the
 * designed title stays.
 */
using System.Windows.Forms;

namespace TALSALIA.COMMON
{
    public partial class frmPropertyGrid : Form
    {
        public frmPropertyGrid(object o,string caption)
        {
            InitializeComponent();
            this.Text = caption;
            this.pg.SelectedObject = o;
        }
        public frmPropertyGrid(object o)
        {
            InitializeComponent();
            this.pg.SelectedObject = o;
        }
    }
}
