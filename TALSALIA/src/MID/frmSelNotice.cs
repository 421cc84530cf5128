/*
 * Lets the user pick an application and, unless ShowProjects was called, one of its notices.
 * Applications are listed on load and on each search, filtered by the title and number text;
 * selecting one fills the lower list with its notices. Each list item keeps its model object in
 * Tag, and OK copies the selected objects into SQXX and TZS before setting DialogResult, so both
 * properties are only meaningful after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using BLL.Models;
using Model;

namespace TALSALIA.MID
{
    /// <summary>
    /// 选择申请及其通知书
    /// </summary>
    public partial class frmSelNotice : Form
    {
        private ShenQingXX sqxx = null;
        private TongZhiShu tzs = null;
        /// <summary>
        /// Set only by ShowProjects; while true, selecting an application loads no notices and OK
        /// needs no notice.
        /// </summary>
        private bool projectsOnly = false;

        public frmSelNotice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 所选申请
        /// </summary>
        public ShenQingXX SQXX
        {
            get { return sqxx; }
        }

        /// <summary>
        /// 所选通知书；只选申请时为null
        /// </summary>
        public TongZhiShu TZS
        {
            get { return tzs; }
        }

        /// <summary>
        /// 只列出申请，不选通知书
        /// </summary>
        public void ShowProjects()
        {
            projectsOnly = true;
            splitContainer1.Panel2Collapsed = true;
            this.Text = "选择申请";
        }

        private void frmSelNotice_Load(object sender, EventArgs e)
        {
            SearchSQXX();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchSQXX();
        }

        private void SearchSQXX()
        {
            // Both lists are cleared, so a new search also drops the notices of the previous
            // selection.
            lvSQXX.Items.Clear();
            lvTZS.Items.Clear();
            try
            {
                // A null list means no application matched.
                List<ShenQingXX> list = new ShenQingXXS().GetShenQingXXList(null, txtFMMC.Text.Trim(), txtSQH.Text.Trim());
                if (list == null) return;
                lvSQXX.BeginUpdate();
                foreach (ShenQingXX sq in list)
                {
                    // The first column shows the number as GetCommonSQH_FOR_PCTGetSqh formats it,
                    // the same text frmQuickRequest shows in its header.
                    ListViewItem lvi = new ListViewItem(SQWJClass.GetCommonSQH_FOR_PCTGetSqh(sq));
                    lvi.SubItems.Add(sq.ZhuanLiMC);
                    lvi.SubItems.Add(sq.ChuangJianRQ.ToString("yyyy-MM-dd"));
                    lvi.Tag = sq;
                    lvSQXX.Items.Add(lvi);
                }
                lvSQXX.EndUpdate();
            }
            catch (Exception ex)
            {
                Utility.LogHelper.UIError("查询申请失败-----------", ex);
                MessageBox.Show("查询申请失败：" + ex.Message, "出错提示");
            }
        }

        private void lvSQXX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the old notices stay listed, but OK then refuses for lack of an
            // application.
            if (projectsOnly || lvSQXX.SelectedItems.Count == 0) return;
            ShenQingXX sq = (ShenQingXX)lvSQXX.SelectedItems[0].Tag;
            lvTZS.Items.Clear();
            try
            {
                lvTZS.BeginUpdate();
                foreach (TongZhiShu t in new TongZhiShuS().GetTongZhiShuList(sq.ShenQingBH))
                {
                    // The notice carries its application in Tag, as the notice lists elsewhere do.
                    t.Tag = sq;
                    ListViewItem lvi = new ListViewItem(t.TONGZHISMC);
                    lvi.SubItems.Add(t.FAWENXLH);
                    lvi.SubItems.Add(t.FAWENRQ.ToString("yyyy-MM-dd"));
                    // The item holds the notice, whose own Tag was set to the application just
                    // above, so the notice OK returns points back to its application.
                    lvi.Tag = t;
                    lvTZS.Items.Add(lvi);
                }
                lvTZS.EndUpdate();
            }
            catch (Exception ex)
            {
                Utility.LogHelper.UIError("查询通知书失败-----------", ex);
                MessageBox.Show("查询通知书失败：" + ex.Message, "出错提示");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both checks run before anything is assigned, so a refused OK leaves SQXX and TZS
            // unchanged and the dialog open.
            if (lvSQXX.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择一个申请", "提示");
                return;
            }
            if (!projectsOnly && lvTZS.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择一个通知书", "提示");
                return;
            }
            sqxx = (ShenQingXX)lvSQXX.SelectedItems[0].Tag;
            tzs = projectsOnly ? null : (TongZhiShu)lvTZS.SelectedItems[0].Tag;
            // Setting DialogResult closes the modal dialog; Cancel closes through the designer's
            // CancelButton and leaves both properties null.
            this.DialogResult = DialogResult.OK;
        }
    }
}
