/*
 * Collects search criteria in a dialog into a SeneriorSeekOptionItem, which the caller reads back
 * through SSOI after an OK result. The caller sets the Show* flags before the form loads. Load
 * hides the panel of each flag left false and removes the second tab, so only the general search
 * page remains. The date checkbox enables the two pickers, and OK checks the date range before
 * copying every field into the option item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Model;

namespace TALSALIA.COMMON
{
    public partial class frmSeniorSeekForm : Form
    {
        /// <summary>
        /// Replaces the caption of the date-filter checkbox, for callers whose date field is not a
        /// creation date.
        /// </summary>
        public void SetFilterDateCaption(string text)
        {
            cbUseFilterDate.Text = text;
        }

        private SeneriorSeekOptionItem m_ssoi = new SeneriorSeekOptionItem();

        #region 属性
        /// <summary>
        /// 用户设置的高级搜索项
        /// </summary>
        public SeneriorSeekOptionItem SSOI
        {
            get { return m_ssoi; }
            set { m_ssoi = value; }
        }
        #region 显示各个参数

        private bool m_showSQH = false;
        public bool ShowSQH
        {
            get { return m_showSQH; }
            set { m_showSQH = value; }
        }

        private bool m_showAJH = false;
        public bool ShowAJH
        {
            get { return m_showAJH; }
            set { m_showAJH = value; }
        }

        private bool m_showAJMC = false;
        public bool ShowAJMC
        {
            get { return m_showAJMC; }
            set { m_showAJMC = value; }
        }

        private bool m_showTZSMC = false;
        public bool ShowTZSMC
        {
            get { return m_showTZSMC; }
            set { m_showTZSMC = value; }
        }

        private bool m_showZCDM = false;
        public bool ShowZCDM
        {
            get { return m_showZCDM; }
            set { m_showZCDM = value; }
        }

        private bool m_showPCTSQH = false;
        public bool ShowPCTSQH
        {
            get { return m_showPCTSQH; }
            set { m_showPCTSQH = value; }
        }
        #endregion
        #endregion

        public frmSeniorSeekForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning without setting DialogResult keeps the dialog open after the error message, so
        /// the user can correct the dates. Only the date parts are compared, so a start and end on
        /// the same day pass whatever their times.
        /// </summary>
        private void btnGeneralOK_Click(object sender, EventArgs e)
        {
            m_ssoi.UseFilterDate = cbUseFilterDate.Checked;
            if (m_ssoi.UseFilterDate)
            {
                m_ssoi.StartDate = this.dtpStartDate.Value.Date;
                m_ssoi.EndDate = this.dtpEndDate.Value.Date;
                if (m_ssoi.StartDate > m_ssoi.EndDate)
                {
                    MessageBox.Show("日期设置出错:起始日期不能大于结束日期");
                    return;
                }
            }

            // Every text box is copied trimmed, including those whose panels Load hid.
            m_ssoi.Type = EmSeniorSeekType.General;

            m_ssoi.SQLX = Get_SQLX();
            m_ssoi.FMMC = txtFMMC.Text.Trim();
            m_ssoi.SQH = txtSQH.Text.Trim();
            m_ssoi.AJH = txtAJH.Text.Trim();
            m_ssoi.AJMC = txtAJMC.Text.Trim();
            m_ssoi.TZSMC = txtTZSMC.Text.Trim();
            m_ssoi.ZCDM = txtZCDM.Text.Trim();
            m_ssoi.PCTSQH = textPCTSQH.Text.Trim();

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns null for the "--所有--" entry or an empty selection, meaning no type filter. Any
        /// other item text is passed to BLL.ConvertEnumValue.SQLX for conversion.
        /// </summary>
        private EmSQLX? Get_SQLX()
        {
            string txt_sqlx = cmbSQLX.Text.Trim();
            if (txt_sqlx == "--所有--" || txt_sqlx == "")
            {
                return null;
            }
            EmSQLX i_sqlx = BLL.ConvertEnumValue.SQLX(txt_sqlx);
            return i_sqlx;
        }

        /// <summary>
        /// Runs when the form is first shown, so the Show* properties must be set before that. The
        /// top-down flow panel lays out only the rows left visible.
        /// </summary>
        private void frmSeniorSeekForm_Load(object sender, EventArgs e)
        {
            //删除“高级搜索”选项卡
            tabSeek.TabPages.Remove(tabSeniorSeek);

            //不显示指定参数
            if (!m_showSQH)
                pnlSQH.Visible = false;
            if (!m_showAJH)
                pnlAJH.Visible = false;
            if (!m_showAJMC)
                pnlAJMC.Visible = false;
            if (!m_showTZSMC)
                pnlTZSMC.Visible = false;
            if (!m_showZCDM)
                pnlZCDM.Visible = false;
            if (!m_showPCTSQH)
                pnlPCTSQH.Visible = false;

            //默认时间范围为最近一个月
            dtpStartDate.Value = DateTime.Now.AddMonths(-1);
        }

        /// <summary>
        /// The pickers and their labels start disabled in the designer. This handler enables them
        /// only while the checkbox is checked.
        /// </summary>
        private void cbUseFilterDate_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = cbUseFilterDate.Checked;
            this.lblStartDate.Enabled = enabled;
            this.dtpStartDate.Enabled = enabled;
            this.lblEndDate.Enabled = enabled;
            this.dtpEndDate.Enabled = enabled;
        }
    }
}
