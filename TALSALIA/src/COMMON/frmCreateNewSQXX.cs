/*
 * Dialog that collects a type, an invention name and one kind of number, validates them, and
 * inserts a record through BLL.Models.ShenQingXXS. Choosing a type rebuilds the list of number
 * kinds, and choosing a kind clears txtSQH and turns its input mask on only for 国际申请号. On OK, the
 * number is upper-cased and placed into exactly one of sqh, gjsqh or wnbh. When
 * BLL.Common.GetWSQLX reports PuTongShenQing, it is also checked by CheckSQH and by a type digit.
 * Only a successful insert sets DialogResult to OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Model;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace TALSALIA.COMMON
{
    public partial class frmCreateNewSQXX : Form
    {
        /// <summary>
        /// At insert time only one of these three is non-empty; the other two go to Insert as empty
        /// strings.
        /// </summary>
        private string sqh = "";
        private string wnbh = "";
        private string gjsqh = "";

        /// <summary>
        /// These are assigned before the later checks in btnOK_Click, so they can hold values even
        /// when the dialog does not close with OK.
        /// </summary>
        public string return_sqh = "";
        public string return_fmmc = "";
        public EmSQLX? return_sqlx = null;

        public frmCreateNewSQXX()
        {
            InitializeComponent();
        }

        private void frmCreateNewSQXX_Load(object sender, EventArgs e)
        {
            // Selecting index 0 raises cmbSQLX_SelectedIndexChanged, which rebuilds cmbSQH through
            // GetSQH before the next line runs.
            if (this.cmbSQLX.Items.Count > 0) this.cmbSQLX.SelectedIndex = 0;
            if (this.cmbSQH.Items.Count > 0) this.cmbSQH.SelectedIndex = 0;
        }


        private void cmbSQLX_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetSQH();
        }

        /// <summary>
        /// 设置选项
        /// </summary>
        private void GetSQH()
        {
            this.cmbSQH.Items.Clear();

            // The combo index is cast straight to EmSQLX, so the item order in cmbSQLX must match
            // the enum order. Any type not listed leaves cmbSQH empty.
            switch ((EmSQLX)this.cmbSQLX.SelectedIndex)
            {
                case EmSQLX.PuTongFaMing:
                case EmSQLX.PuTongShiYongXinXing:
                case EmSQLX.PuTongWaiGuanSheJi:

                    this.cmbSQH.Items.Add("申请号");
                    break;
                case EmSQLX.PCTFaMing:
                case EmSQLX.PCTShiYongXinXing:

                    this.cmbSQH.Items.Add("申请号");
                    this.cmbSQH.Items.Add("国际申请号");
                    break;
                case EmSQLX.PuTongWaiGuanSheJige_DuoFangFanLi:
                case EmSQLX.PuTongWaiGuanSheJige_WaiGuanTU_DuoFangFanLi:

                    this.cmbSQH.Items.Add("委内编号");
                    break;
            }

            // Selecting the first kind raises cmbSQH_SelectedIndexChanged, which resets the mask
            // and clears txtSQH.
            if (this.cmbSQH.Items.Count > 0) this.cmbSQH.SelectedIndex=0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            EmSQLX sqlx=(EmSQLX)this.cmbSQLX.SelectedIndex;
            String fmmc = this.txtFMMC.Text.Trim();

            if (String.IsNullOrEmpty(fmmc) || String.IsNullOrEmpty(this.txtSQH.Text.Trim()))
            {
                MessageBox.Show("申请号和发明名称不能为空!");
                return;
            }

            this.return_sqlx=(EmSQLX)this.cmbSQLX.SelectedIndex;
            this.return_fmmc=this.txtFMMC.Text.Trim();
            this.return_sqh = this.txtSQH.Text.Trim();
            this.return_sqh = this.return_sqh.ToUpper();

            // An international number must be non-empty and contain no underscore.
            if (this.cmbSQH.Text == "国际申请号")
            {
                if (String.IsNullOrEmpty(this.return_sqh) || this.return_sqh.Contains("_"))
                {
                    MessageBox.Show("国际申请号填写格式不正确");
                    return;
                }
            }

            sqh = wnbh = gjsqh = "";
            if (this.cmbSQH.Text == "申请号")
                sqh = this.return_sqh;
            else if (this.cmbSQH.Text == "国际申请号")
                gjsqh = this.return_sqh;
            else if (this.cmbSQH.Text == "委内编号")
                wnbh = this.return_sqh;

            EmWSQLX wsqlx = BLL.Common.GetWSQLX(sqlx);
            if (wsqlx == EmWSQLX.PuTongShenQing)
            {
                if (!CheckSQH(this.return_sqh))
                {
                    MessageBox.Show("申请号验证失败!");
                    return;
                }


                // A 13-character number must carry the type in its fifth character: 1 for 普通申请发明,
                // 2 for 普通申请新型, 3 for 普通申请外观. Nine-character numbers skip this check.
                if (this.return_sqh.Length == 13)
                {

                    Boolean flag = false;

                    char v = return_sqh[4];
                    if (sqlx == EmSQLX.PuTongFaMing && v == '1') flag = true;
                    if (sqlx == EmSQLX.PuTongShiYongXinXing && v == '2') flag = true;
                    if (sqlx == EmSQLX.PuTongWaiGuanSheJi && v == '3') flag = true;

                    if (!flag)
                    {
                        MessageBox.Show("申请号验证失败!\n验证位:5\n普通申请发明:1 普通申请新型:2 普通申请外观:3");
                        return;
                    }
                }
            }

            // If Insert returns -1, the dialog simply stays open.
            if (-1 != new BLL.Models.ShenQingXXS().Insert(sqlx, fmmc, sqh, wnbh, gjsqh))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// 检查申请号(普通申请)
        /// </summary>
        /// <param name="sqh"></param>
        /// <returns></returns>
        private Boolean CheckSQH(String sqh)
        {
            // The number must be 9 or 13 characters, all digits except the last. Digit i is
            // weighted i % 8 + 2, so the weights run 2 to 9 and then repeat. The weighted sum mod
            // 11 must equal the last character, with X meaning 10. For example, 12345678 sums to
            // 240, and 240 % 11 = 9, so "123456789" passes.
            sqh = sqh.Trim();
            if (String.IsNullOrEmpty(sqh)) return false;

            int le = sqh.Length;
            if (le != 9 && le != 13) return false;
            int s = 0;
            for (int i = 0; i < le - 1; i++)
            {
                char c = sqh[i];
                if (!"0123456789".Contains(c.ToString())) return false;
                int m = int.Parse(c.ToString());
                s += (i % 8 + 2) * m;
            }
            int s2 = s % 11;


            char cc = sqh[le - 1];

            if (!"0123456789X".Contains(cc.ToString())) return false;

            int s3;
            if (cc == 'X') s3 = 10;
            else s3 = int.Parse(cc.ToString());

            return s2 == s3;

        }

        private void cmbSQH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking 国际申请号 also shows a prompt before the mask is applied.
            if (this.cmbSQH.Text == "国际申请号")
            {
                MessageBox.Show("未获得国家申请号时填写");
                this.txtSQH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
                this.txtSQH.Properties.Mask.BeepOnError = true;
                this.txtSQH.Properties.Mask.IgnoreMaskBlank = false;
                this.txtSQH.Properties.Mask.EditMask = @"P\CT\/LLCCCC\/CCCCCC";
                this.txtSQH.Text = "";
            }
            else
            {
                // Every other kind drops the mask entirely, so any text can be typed and is
                // checked only on OK.
                this.txtSQH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
                this.txtSQH.Text = "";
            }
        }

        
    }
}
