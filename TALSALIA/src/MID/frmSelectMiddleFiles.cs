/*
 * Shows intermediate-file templates as one list per application kind on tabs, and returns the
 * user's pick through the public fields s_text and SelectedCode and the SelectedSQLX property. The
 * constructor only stores the show type and kind, and Load uses them to fill the lists. For the
 * two show types 司法保护 and 三机关, Load keeps just the tab for the given kind; for any other show type
 * it fills all seven tabs. Both selection handlers read the list on the active tab. OK and
 * double-click close the dialog only after a name and code have been captured.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TALSALIA.MID
{
    public partial class frmSelectMiddleFiles : Form
    {
        public string s_text = "";          //选中的模板名
        public string SelectedCode = "";    //选中的模板代码
        private BLL.EmShowType m_showtype;
        private Model.EmSQLX m_sqlx;
        BLL.Models.TemplateService mbs = new BLL.Models.TemplateService();
        /// <summary>
        /// Rebuilt by every listview_fill call, so after Load it holds the templates of the last
        /// kind filled.
        /// </summary>
        List<Model.MoBanPZ> mbList = null;

        /// <summary>
        /// Starts as the constructor's kind and is rewritten to the active tab's kind on each list
        /// selection change.
        /// </summary>
        public Model.EmSQLX SelectedSQLX
        {
            get { return m_sqlx; }
            set { m_sqlx = value; }
        }

        public frmSelectMiddleFiles(BLL.EmShowType showtype, Model.EmSQLX sqlx)
        {
            InitializeComponent();
            m_showtype = showtype;
            m_sqlx = sqlx;
        }

        /// <summary>
        /// button1 has no DialogResult of its own, so with nothing selected the click does nothing
        /// and the dialog stays open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (s_text != "" && SelectedCode != "")
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void frmSelectMiddleFiles_Load(object sender, EventArgs e)
        {
            // The showtype argument given to the constructor decides the branch below.
            if (m_showtype == BLL.EmShowType.司法保护 || m_showtype == BLL.EmShowType.三机关)
            {
                // Removing all seven pages and adding one back leaves a single tab; a kind
                // matching none of the cases leaves the tab control empty.
                tabControl_midfile.TabPages.Remove(tabPage_fm);
                tabControl_midfile.TabPages.Remove(tabPage_xx);
                tabControl_midfile.TabPages.Remove(tabPage_wg);
                tabControl_midfile.TabPages.Remove(tabPage_pctfm);
                tabControl_midfile.TabPages.Remove(tabPage_pctxx);
                tabControl_midfile.TabPages.Remove(tabPage_fs);
                tabControl_midfile.TabPages.Remove(tabPage_wx);
                switch (m_sqlx)
                {
                    case Model.EmSQLX.发明专利:
                        tabControl_midfile.TabPages.Add(tabPage_fm);
                        listview_fill(listView_fm, Model.EmSQLX.发明专利);
                        listView_fm.Visible = true;
                        break;
                    case Model.EmSQLX.实用新型:
                        tabControl_midfile.TabPages.Add(tabPage_xx);
                        listview_fill(listView_xx, Model.EmSQLX.实用新型);
                        listView_xx.Visible = true;
                        break;
                    case Model.EmSQLX.外观设计:
                        tabControl_midfile.TabPages.Add(tabPage_wg);
                        listview_fill(listView_wg, Model.EmSQLX.外观设计);
                        listView_wg.Visible = true;
                        break;
                    case Model.EmSQLX.PCT发明:
                        tabControl_midfile.TabPages.Add(tabPage_pctfm);
                        listview_fill(listView_pctfm, Model.EmSQLX.PCT发明);
                        listView_pctfm.Visible = true;
                        break;
                    case Model.EmSQLX.PCT实用新型:
                        tabControl_midfile.TabPages.Add(tabPage_pctxx);
                        listview_fill(listView_pctxx, Model.EmSQLX.PCT实用新型);
                        listView_pctxx.Visible = true;
                        break;
                    case Model.EmSQLX.复审:
                        tabControl_midfile.TabPages.Add(tabPage_fs);
                        listview_fill(listView_fs, Model.EmSQLX.复审);
                        listView_fs.Visible = true;
                        break;
                    case Model.EmSQLX.无效:
                        tabControl_midfile.TabPages.Add(tabPage_wx);
                        listview_fill(listView_wx, Model.EmSQLX.无效);
                        listView_wx.Visible = true;
                        break;
                }

            }
            else
            {
                // The designer order of tabs is kept here, so the invention tab is the one shown
                // first.
                listview_fill(listView_fm, Model.EmSQLX.发明专利);
                listview_fill(listView_xx, Model.EmSQLX.实用新型);
                listview_fill(listView_wg, Model.EmSQLX.外观设计);
                listview_fill(listView_pctfm, Model.EmSQLX.PCT发明);
                listview_fill(listView_pctxx, Model.EmSQLX.PCT实用新型);
                listview_fill(listView_fs, Model.EmSQLX.复审);
                listview_fill(listView_wx, Model.EmSQLX.无效);
            }

            // Only the invention list is preselected; in the restricted branch it has items only
            // when the kind is 发明专利.
            if (listView_fm.Items.Count > 0) listView_fm.Items[0].Selected = true;
        }

        /// <summary>
        /// Each tab page holds exactly one control, its ListView, so Controls[0] is the active list
        /// whatever sender is. Lists other than listView_fm allow multi-select, and only the first
        /// selected item counts.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lv = tabControl_midfile.SelectedTab.Controls[0] as ListView;
            // When the selection is cleared, the earlier name and code are kept, so OK can still
            // accept the previous pick.
            if (lv.SelectedItems.Count > 0)
            {
                s_text = lv.SelectedItems[0].Text;
                SelectedCode = lv.SelectedItems[0].Tag.ToString();
            }

            // Maps the active tab back to its kind. Because this runs on list selection and not on
            // tab change, switching tabs without selecting leaves the kind of the last selection.
            TabPage tp = tabControl_midfile.SelectedTab;
            if (tp == tabPage_fm) m_sqlx = Model.EmSQLX.发明专利;
            else if (tp == tabPage_xx) m_sqlx = Model.EmSQLX.实用新型;
            else if (tp == tabPage_wg) m_sqlx = Model.EmSQLX.外观设计;
            else if (tp == tabPage_pctfm) m_sqlx = Model.EmSQLX.PCT发明;
            else if (tp == tabPage_pctxx) m_sqlx = Model.EmSQLX.PCT实用新型;
            else if (tp == tabPage_fs) m_sqlx = Model.EmSQLX.复审;
            else if (tp == tabPage_wx) m_sqlx = Model.EmSQLX.无效;
        }

        /// <summary>
        /// Captures the selection like listView_SelectedIndexChanged, then accepts at once like the
        /// OK button, but leaves m_sqlx unchanged.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListView lv = tabControl_midfile.SelectedTab.Controls[0] as ListView;
            if (lv.SelectedItems.Count > 0)
            {
                s_text = lv.SelectedItems[0].Text;
                SelectedCode = lv.SelectedItems[0].Tag.ToString();
            }

            if (s_text != "" && SelectedCode != "")
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Adds one item per template of the kind, using the name as text and the code as Tag;
        /// SelectedCode later reads that Tag back. Templates whose BiaoGeLJ is null or empty are
        /// skipped. For example, three templates with one empty BiaoGeLJ give two items.
        /// </summary>
        private void listview_fill(ListView listview, Model.EmSQLX sqlx)
        {
            listview.Items.Clear();
            listview.BeginUpdate();
            mbList = mbs.GetMoBanIntermediateFiles(sqlx);
            string fileName, file, path;
            foreach (Model.MoBanPZ mb in mbList)
            {
                fileName = mb.BiaoGeMC;
                file = mb.BiaoGeLJ;
                path = Program.TEMPLE_ROOT_PATH + fileName;
                if (!string.IsNullOrEmpty(file))
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = fileName;
                    lvi.Tag = mb.BiaoGeDM;
                    // Index 5 of the shared imageList1 gives every item the same icon.
                    lvi.ImageIndex = 5;
                    listview.Items.Add(lvi);
                }
            }
            listview.EndUpdate();
        }

        private void tabControl_midfile_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
