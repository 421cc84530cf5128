/*
 * A two-list picker for tables. The caller sets TotalMBList and SelMBList. The left box shows the
 * tables not already selected, and the right box shows the selected ones in order. Items move
 * between the boxes by button or double-click, and OK writes the right box back into SelMBList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 选择要显示的表格:左侧为全部表格,右侧为显示的表格。
    /// 确定后 SelMBList 按右侧的顺序重新填写(调用方传入的列表对象不变)。
    /// </summary>
    public partial class frmSelShowItem : Form
    {
        private List<MoBanPZ> totalMBList = new List<MoBanPZ>();
        private List<MoBanPZ> selMBList = new List<MoBanPZ>();

        public frmSelShowItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 全部表格
        /// </summary>
        public List<MoBanPZ> TotalMBList
        {
            get { return totalMBList; }
            // Null is replaced by an empty list, so Load and OK never see null.
            set { totalMBList = value ?? new List<MoBanPZ>(); }
        }

        /// <summary>
        /// 显示的表格
        /// </summary>
        public List<MoBanPZ> SelMBList
        {
            get { return selMBList; }
            set { selMBList = value ?? new List<MoBanPZ>(); }
        }

        private void frmSelShowItem_Load(object sender, EventArgs e)
        {
            lbSel.DisplayMember = lbTotal.DisplayMember = "BiaoGeMC";
            foreach (MoBanPZ mb in selMBList)
                lbSel.Items.Add(mb);
            foreach (MoBanPZ mb in totalMBList)
            {
                // Tables are matched by BiaoGeDM, so a total entry whose code is already on the
                // right is left out even if it is a different object.
                if (IndexOf(lbSel, mb.BiaoGeDM) < 0)
                    lbTotal.Items.Add(mb);
            }
        }

        private static int IndexOf(ListBox lb, string bgdm)
        {
            for (int i = 0; i < lb.Items.Count; i++)
            {
                if (((MoBanPZ)lb.Items[i]).BiaoGeDM == bgdm)
                    return i;
            }
            return -1;
        }

        private static void MoveSelected(ListBox from, ListBox to)
        {
            // SelectedItems is copied first because removing items from the source box changes
            // that collection while it is being read.
            List<object> items = new List<object>();
            foreach (object o in from.SelectedItems)
                items.Add(o);
            foreach (object o in items)
            {
                from.Items.Remove(o);
                to.Items.Add(o);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            MoveSelected(lbTotal, lbSel);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            MoveSelected(lbSel, lbTotal);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The same list object is cleared and refilled, so a caller holding it sees the new
            // order; Cancel leaves it unchanged.
            selMBList.Clear();
            foreach (MoBanPZ mb in lbSel.Items)
                selMBList.Add(mb);
            this.DialogResult = DialogResult.OK;
        }
    }
}
