/*
 * Searches applications by type, name and number into the upper list, and fills the lower list
 * with the case records of the selected application. Double-clicking a case opens
 * frmShowSQFileList for it. Each row keeps its ShenQingXX or AnJuan object in Tag, and the next
 * step reads it back. Loading selects the first type entry and searches at once. The search button
 * is the accept button, so Enter also searches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;
using BLL;
using BLL.Models;
using Utility;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 案卷查询:按申请类型、发明名称、申请号查询申请,列出所选申请的案卷,双击案卷显示其文件
    /// </summary>
    public partial class frmCaseList : Form
    {
        public frmCaseList()
        {
            InitializeComponent();
        }

        private void frmCaseList_Load(object sender, EventArgs e)
        {
            cmbSQLX.SelectedIndex = 0;
            Seek();
        }

        private void btnSeek_Click(object sender, EventArgs e)
        {
            Seek();
        }

        /// <summary>
        /// 查询申请;申请类型的顺序与 EmSQLX 的值相同,第一项为所有类型
        /// </summary>
        private void Seek()
        {
            // Index 0 means no type filter. Any other index maps to the enum value one lower, so
            // index 3 passes (EmSQLX)2.
            EmSQLX? sqlx = null;
            if (cmbSQLX.SelectedIndex > 0)
                sqlx = (EmSQLX)(cmbSQLX.SelectedIndex - 1);
            lvSQXX.BeginUpdate();
            lvSQXX.Items.Clear();
            // The case list is cleared too, because its application may no longer be listed.
            lvAJ.Items.Clear();
            try
            {
                List<ShenQingXX> lsSQXX = new ShenQingXXS().GetShenQingXXList(sqlx, txtFMMC.Text, txtSQH.Text);
                // A null result is treated like an empty one.
                if (lsSQXX != null)
                {
                    foreach (ShenQingXX sqxx in lsSQXX)
                    {
                        ListViewItem li = new ListViewItem(sqxx.ZhuanLiMC);
                        li.SubItems.Add(ConvertEnumText.SQLX(sqxx.ShenQingLX, false));
                        li.SubItems.Add(sqxx.ShenQingH);
                        li.SubItems.Add(sqxx.GuoJiSQH);
                        li.SubItems.Add(sqxx.WeiNeiBH);
                        li.Tag = sqxx;
                        lvSQXX.Items.Add(li);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.UIError("案卷查询失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
            lvSQXX.EndUpdate();
            // The count is written even after an error and counts only the rows added before it.
            tsslStatus.Text = "共 " + lvSQXX.Items.Count.ToString() + " 件申请";
        }

        private void lvSQXX_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvAJ.Items.Clear();
            // Clearing first leaves the case list empty when the selection is removed, which also
            // raises this event.
            if (lvSQXX.SelectedItems.Count <= 0) return;
            ShenQingXX sqxx = (ShenQingXX)lvSQXX.SelectedItems[0].Tag;
            try
            {
                List<AnJuan> lsAJ = new AnJuanS().GetAnJuanListByShenQingBH(sqxx.ShenQingBH);
                if (lsAJ == null) return;
                lvAJ.BeginUpdate();
                foreach (AnJuan aj in lsAJ)
                {
                    ListViewItem li = new ListViewItem(aj.ANJUANMC);
                    // Only EmAJLX.XSQ shows "新申请"; every other type shows "中间文件".
                    li.SubItems.Add(aj.ANJUANLX == EmAJLX.XSQ ? "新申请" : "中间文件");
                    li.SubItems.Add(ConvertEnumText.AJZT(aj.ANJUANZT));
                    li.SubItems.Add(aj.NEIBUBH);
                    li.SubItems.Add(aj.CHUANGJIANRQ.ToString("yyyy-MM-dd"));
                    li.Tag = aj;
                    lvAJ.Items.Add(li);
                }
                lvAJ.EndUpdate();
            }
            catch (Exception ex)
            {
                LogHelper.UIError("案卷查询失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
        }

        private void lvAJ_DoubleClick(object sender, EventArgs e)
        {
            if (lvAJ.SelectedItems.Count <= 0) return;
            frmShowSQFileList frmsqfile = new frmShowSQFileList((AnJuan)lvAJ.SelectedItems[0].Tag);
            // Show does not block, so several file windows can be open while this list stays
            // usable.
            frmsqfile.Show();
        }
    }
}
