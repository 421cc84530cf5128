/*
 * Opens the main window over a fresh database and temporary program folders, then reads its
 * private box tree and list by reflection.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using TALSALIA.COMMON;
using Xunit;

namespace Tests.Program
{
    [Collection("Database")]
    public class MainWindowTests : TalsaliaApp
    {
        [Fact]
        public void The_main_window_opens_on_a_fresh_install_with_its_boxes_and_an_empty_list()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Processes pending messages before the controls are read.
                Application.DoEvents();

                TreeView boxes = Get<TreeView>(main, "tvBoxes");
                Assert.Equal(new[] { "草稿箱", "发件箱", "收件箱" }, boxes.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Same(boxes.Nodes[0], boxes.SelectedNode);
                TreeList list = Get<TreeList>(main, "tlvMain");
                // On an empty database, the first row's second column reads 0.
                Assert.Equal("0", list.Nodes[0][1].ToString());
                main.Close();
            }
        }
    }
}
