using System;
using System.Windows.Forms;

namespace TALSALIA.BATCH
{
    /// <summary>
    /// 批量生成案卷的错误或警告详细信息
    /// </summary>
    public partial class frmBatchDescription : Form
    {
        /// <summary>
        /// Shows the full error text of one batch item, read only.
        /// </summary>
        public frmBatchDescription(string description)
        {
            InitializeComponent();
            txtDescription.Text = description;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
