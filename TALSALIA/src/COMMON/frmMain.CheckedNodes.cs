using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BLL;
using Microsoft.Office.Interop.Word;

namespace TALSALIA.COMMON
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns the checked nodes directly below the root nodes of the tree list.
        /// </summary>
        /// <param name="tl">The tree list to scan.</param>
        /// <returns>The checked second-level nodes.</returns>
        private TreeListNode[] GetSubRootCheckedNodes(TreeList tl)
        {
            ArrayList al = new ArrayList();
            // Only the first two levels are scanned: root nodes themselves and deeper descendants
            // are never returned.
            foreach (TreeListNode node in tl.Nodes)
            {
                int count = node.Nodes.Count;
                for (int i = 0; i < count; i++)
                {
                    TreeListNode subNode = node.Nodes[i];
                    // The check state comes from the node's ExtendTag state value, not the tree's
                    // own check box, so only Checked counts; Indeterminate and Unchecked are
                    // skipped.
                    CheckState cs = GetCheckState((subNode.Tag as ExtendTag).StateTag);
                    if (cs == CheckState.Checked)
                    {
                        al.Add(subNode);
                    }
                }
            }
            // Typed copy of the list; an empty tree gives an empty array, not null.
            return (TreeListNode[])al.ToArray(typeof(TreeListNode));
        }
	}
}
