/*
 * A dialog that lists the form templates for one application type and returns the chosen form's
 * code and name. The caller sets SQLX and CanSelectSQLX before showing it. On load, the combo
 * index is set from SQLX, which raises SelectedIndexChanged and fills the list from the template
 * store. Confirming by button or double-click copies the selected row's template into BGDM and
 * Title and sets DialogResult.OK, which closes a modal dialog. SQLX then holds the type last
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;

namespace TALSALIA.MID
{
    /// <summary>
    /// 选择表格：列出一种申请类型的申请文件模板，返回所选表格的代码和名称
    /// </summary>
    public partial class frmSelectBGDM : Form
    {
        /// <summary>
        /// Stays empty unless OK succeeds, so after a cancel both BGDM and Title are empty strings.
        /// </summary>
        private string bgdm = "";
        private string title = "";
        private EmSQLX sqlx = EmSQLX.PTSQFM;
        private bool canSelectSQLX = true;

        public frmSelectBGDM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 所选表格代码；未选时为空串
        /// </summary>
        public string BGDM
        {
            get { return bgdm; }
        }

        /// <summary>
        /// 所选表格名称
        /// </summary>
        public string Title
        {
            get { return title; }
        }

        /// <summary>
        /// 申请类型；打开前设置，确定后为所选的申请类型
        /// </summary>
        public EmSQLX SQLX
        {
            get { return sqlx; }
            set { sqlx = value; }
        }

        /// <summary>
        /// 是否允许选择申请类型
        /// </summary>
        public bool CanSelectSQLX
        {
            get { return canSelectSQLX; }
            set { canSelectSQLX = value; }
        }

        private void frmSelectBGDM_Load(object sender, EventArgs e)
        {
            cbSQLX.Enabled = canSelectSQLX;
            // The combo's items follow EmSQLX's values 0-6, so the index is the type. Setting it
            // fills the list through SelectedIndexChanged.
            cbSQLX.SelectedIndex = (int)sqlx;
        }

        private void cbSQLX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the -1 index the combo reports when its selection is cleared, so sqlx is never
            // cast from -1.
            if (cbSQLX.SelectedIndex < 0) return;
            sqlx = (EmSQLX)cbSQLX.SelectedIndex;
            // Cleared before loading, so if reading fails the list stays empty instead of showing
            // the previous type's forms.
            lvBGDM.Items.Clear();
            try
            {
                // Only templates of file type XSQ are listed. Each row shows the form name, then
                // the code, and keeps the whole template in Tag for btnOK_Click to read.
                List<MoBanPZ> list = new DAL.IMoBanPZ().GetMoBanFiles(sqlx, EmWJLX.XSQ);
                lvBGDM.BeginUpdate();
                foreach (MoBanPZ mb in list)
                {
                    ListViewItem lvi = new ListViewItem(mb.BiaoGeMC);
                    lvi.SubItems.Add(mb.BiaoGeDM);
                    lvi.Tag = mb;
                    lvBGDM.Items.Add(lvi);
                }
                lvBGDM.EndUpdate();
            }
            catch (Exception ex)
            {
                // A failure is logged and shown but not rethrown, and the dialog stays open with
                // an empty list.
                Utility.LogHelper.UIError("读取模板失败-----------", ex);
                MessageBox.Show("读取模板失败：" + ex.Message, "出错提示");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvBGDM.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择一个表格", "提示");
                return;
            }
            // Only the first selected row is used.
            MoBanPZ mb = (MoBanPZ)lvBGDM.SelectedItems[0].Tag;
            bgdm = mb.BiaoGeDM;
            title = mb.BiaoGeMC;
            this.DialogResult = DialogResult.OK;
        }

        private void lvBGDM_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Reuses the OK path, so double-clicking a row confirms it exactly as the OK button
            // does.
            btnOK_Click(sender, e);
        }
    }
}
