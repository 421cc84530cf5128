/*
 * Edits one clsPreCompute item in a modal dialog. The caller sets PC before showing the form. Load
 * copies its fields into the controls. OK writes them back into the same object, so the caller
 * sees the changes in place. Cancel leaves PC untouched.
 */
using System;
using System.Windows.Forms;
using BLL;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 费用预算项目的属性:确定后改写 PC 的启用、条件和各类申请的金额
    /// </summary>
    public partial class frmPreComputeProperty : Form
    {
        private clsPreCompute pc;

        public frmPreComputeProperty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 编辑的费用预算项目
        /// </summary>
        public clsPreCompute PC
        {
            get { return pc; }
            set { pc = value; }
        }

        private void frmPreComputeProperty_Load(object sender, EventArgs e)
        {
            // With no PC, the controls keep their designer defaults and OK writes nothing back.
            if (pc == null) return;
            string costType = CommonHelper.ShowCostType(pc.CostType);
            // Falls back to the raw CostType value when ShowCostType returns an empty string.
            txtCostType.Text = (costType != "") ? costType : pc.CostType.ToString();
            lblUnit.Text = CommonHelper.GetCostConditionUnit(pc.CostType);
            cbIsUsed.Checked = pc.IsUsed;
            // Each spinner accepts 0 to 1000000, and assigning a value outside that range throws,
            // so stored values must fit it.
            nudConditions.Value = pc.Conditions;
            nudFMCost.Value = pc.FMCost;
            nudXXCost.Value = pc.XXCost;
            nudWGCost.Value = pc.WGCost;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (pc != null)
            {
                pc.IsUsed = cbIsUsed.Checked;
                // The (int) cast truncates any fraction. The 0 to 1000000 range keeps every value
                // inside int.
                pc.Conditions = (int)nudConditions.Value;
                pc.FMCost = (int)nudFMCost.Value;
                pc.XXCost = (int)nudXXCost.Value;
                pc.WGCost = (int)nudWGCost.Value;
            }
            // btnOK has no DialogResult of its own, so setting it here is what closes the dialog
            // with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
