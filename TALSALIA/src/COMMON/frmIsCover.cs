/*
 * Shows a list of SPZ records in a checkable list and lets the user pick which ones to overwrite.
 * The constructor stores the candidate list, Load adds one unchecked row per record in list order,
 * the select-all button toggles every row, and the overwrite button copies the checked records
 * into CoverdSPZList and closes with OK. The cancel button closes with Cancel through the
 * DialogResult set in the designer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model ;

namespace TALSALIA.COMMON
{
    public partial class frmIsCover : Form
    {
        List<Model.SPZ> coverdSPZList = new List<Model.SPZ>();
        /// <summary>
        /// 被选中的需要覆盖的目录记录
        /// </summary>
        public List<Model.SPZ> CoverdSPZList
        {
            get { return coverdSPZList; }
            set { coverdSPZList = value; }
        }
        List<Model.SPZ> coverSPZList = new List<Model.SPZ>();
        public frmIsCover(List<Model.SPZ> coverSPZList)
        {
            InitializeComponent();
            this.coverSPZList = coverSPZList;
        }
        private void frmIsCover_Load(object sender, EventArgs e)
        {
            CoverLoad(coverSPZList, false);
        }
        private void CoverLoad(List<Model.SPZ> coverSPZList, bool isChecked)
        {
            for (int i = 0; i < coverSPZList.Count; i++)
            {
                clbIsCover.Items.Add(coverSPZList[i], isChecked);
            }

        }

        /// <summary>
        /// The button text doubles as the toggle state: "全选" checks every row and relabels the
        /// button "全不选", and the next click unchecks them and relabels it back. Row indexes line up
        /// with coverSPZList because Load added one row per element in the same order.
        /// </summary>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            string text = btnAllSelect.Text;
            for (int i = 0; i < coverSPZList.Count; i++)
            {
                clbIsCover.SetItemChecked(i, text == "全选" ? true : false);
            }
            btnAllSelect.Text = text == "全选" ? "全不选" : "全选";
        }

        private void btnCover_Click(object sender, EventArgs e)
        {
            // Cleared first, so clicking again rebuilds the selection instead of adding to the
            // earlier one.
            coverdSPZList.Clear();
            foreach (object itck in clbIsCover.CheckedItems)
            {
                if (clbIsCover.GetItemCheckState(clbIsCover.Items.IndexOf(itck))== CheckState.Checked)
                {
                    coverdSPZList.Add((Model.SPZ)itck);
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
