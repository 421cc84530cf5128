/*
 * Lists batch results in a details list view, one row per JuanInfo entry: its WofangJH, a success
 * or failure text chosen by GeneralAJ, and its ErrorInfo. Double-clicking a row opens
 * frmBatchDescription with that entry's ErrorInfo, owned by this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TALSALIA.BATCH
{
    public partial class frmBatchInfo : Form
    {
        List<JuanInfo> lsJuan=null;
        public frmBatchInfo(List<JuanInfo> lsJuan)
        {
            InitializeComponent();
            this.lsJuan = lsJuan;
        }

        private void frmBatchInfo_Load(object sender, EventArgs e)
        {
            // A null list leaves the view empty and the form still opens.
            if (lsJuan!=null)
            {
                ListViewItem lvi;
                foreach (JuanInfo ajAn in lsJuan)
                {
                    lvi = new ListViewItem();
                    lvi.Text = ajAn.WofangJH;
                    if (ajAn.GeneralAJ)
                        lvi.SubItems.Add("生成成功");
                    else
                        lvi.SubItems.Add("生成失败");
                    lvi.SubItems.Add(ajAn.ErrorInfo);
                    // The Tag keeps the JuanInfo so the double-click handler can read its
                    // ErrorInfo back.
                    lvi.Tag = ajAn;
                    lvMain.Items.Add(lvi);
                }
            }
        }

        private void lvMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetItemAt hit-tests the mouse point, so a double-click on empty space below the rows
            // gives null and opens nothing.
            ListViewItem lvi = this.lvMain.GetItemAt(e.X, e.Y);
            if (lvi != null && lvi.Tag != null && lvi.Tag.GetType() == typeof(JuanInfo))
            {
                JuanInfo ajAn = (JuanInfo)lvi.Tag;
                frmBatchDescription frmBatD = new frmBatchDescription(ajAn.ErrorInfo);
                frmBatD.Show(this);
            }
        }
    }
}
