/*
 * Shows format-check results, one row per check result of each file. The caller fills
 * VerifyObjList, and may set ANJUANLX, before showing the form. Load then flattens the list into
 * rows and reports the row count in the status bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;
using BLL;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 格式校验结果:每个文件的每条校验结果一行
    /// </summary>
    public partial class frmVerify : Form
    {
        private List<VerifyObject> verifyObjList = new List<VerifyObject>();
        /// <summary>
        /// Nullable so Load can tell whether the case type was ever set; only then is a suffix
        /// added to the title.
        /// </summary>
        private EmAJLX? anjuanlx = null;

        public frmVerify()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 校验的文件及其结果
        /// </summary>
        public List<VerifyObject> VerifyObjList
        {
            get { return verifyObjList; }
            set { verifyObjList = value; }
        }

        /// <summary>
        /// 案卷类型,设置后显示在标题中
        /// </summary>
        public EmAJLX ANJUANLX
        {
            // Reads as XSQ while unset, but Load still leaves the title unchanged in that case.
            get { return anjuanlx ?? EmAJLX.XSQ; }
            set { anjuanlx = value; }
        }

        private void frmVerify_Load(object sender, EventArgs e)
        {
            // Any set type other than XSQ gets the 中间文件 suffix.
            if (anjuanlx != null)
                this.Text += (anjuanlx == EmAJLX.XSQ) ? " - 新申请" : " - 中间文件";
            lvResult.BeginUpdate();
            lvResult.Items.Clear();
            foreach (VerifyObject vo in verifyObjList)
            {
                // Files without a result list add no rows, so the status count covers only the
                // rows actually shown.
                if (vo.RCSList == null) continue;
                foreach (ReturnCheckString rcs in vo.RCSList)
                {
                    ListViewItem li = new ListViewItem(vo.SqxxName);
                    li.SubItems.Add(vo.SqwjName);
                    li.SubItems.Add(ShowCheckType(rcs.Type));
                    li.SubItems.Add(rcs.ReturnString);
                    li.SubItems.Add(rcs.CheckString);
                    // The file path has no column of its own, so it is shown as the row's tooltip.
                    li.ToolTipText = vo.FilePath;
                    li.Tag = rcs;
                    lvResult.Items.Add(li);
                }
            }
            lvResult.EndUpdate();
            tsslStatus.Text = "共 " + lvResult.Items.Count.ToString() + " 条校验结果";
        }

        private string ShowCheckType(ReturnCheckType type)
        {
            switch (type)
            {
                case ReturnCheckType.PreDealError: return "预处理错误";
                case ReturnCheckType.SyntaxError: return "规则错误";
                case ReturnCheckType.XMLError: return "格式错误";
                case ReturnCheckType.Success: return "通过";
                // Any other type leaves the type column empty.
                default: return "";
            }
        }
    }
}
