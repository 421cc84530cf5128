/*
 * Lists the caller's archive volumes as checkable rows and cancels the electronic signature of
 * each checked row through BLL.Models.AnJuanS.CancelSignAnJuan. Each row keeps its status only as
 * display text in its first column, with the volume name in the second column, a remark in the
 * third, and the source ShenQingListFiles in Tag. ConvertCXZTText and ConvertCXZTEnum translate
 * between that text and EmCXZT. Clicking the cancel button resets CancelFiles and starts
 * CancelSign, which walks CheckedItems by that shared index, records each outcome in the row, and
 * moves on until every checked row has been visited. RefreshCancelSignStatus enables the button
 * only while some checked row is not yet cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 数据采集中软件产生的电子签名撤销,为了避免重复签名造成的问题
    /// </summary>
    public partial class frmCancelSign : Form
    {
        /// <summary>
        /// Row status; the row's Text holds its display string, so ConvertCXZTEnum must read back
        /// exactly what ConvertCXZTText wrote.
        /// </summary>
        private enum EmCXZT
        {
            /// <summary>
            /// 未撤销
            /// </summary>
            WCX = 0,

            /// <summary>
            /// 已撤销
            /// </summary>
            YCX = 1,

            /// <summary>
            /// 撤销错误
            /// </summary>
            CXCX = 2
        }

        /// <summary>
        /// Supplied by the caller; Load turns each entry into one row whose Tag points back to it.
        /// </summary>
        private List<ShenQingListFiles> lsSQLF;
        /// <summary>
        /// Index into CheckedItems of the next row CancelSign handles; the button click resets it
        /// to 0.
        /// </summary>
        private int CancelFiles;
        private System.Windows.Forms.ListViewItem cur_lvi;

        public frmCancelSign(List<ShenQingListFiles> lsSQLF)
        {
            InitializeComponent();

            this.lsSQLF = lsSQLF;
        }

        private void frmCancelSign_Load(object sender, EventArgs e)
        {
            // Every row starts checked, marked not cancelled, with an empty remark column.
            this.lvAJList.Items.Clear();
            this.lvAJList.BeginUpdate();
            foreach (ShenQingListFiles sqlf in lsSQLF)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = ConvertCXZTText(EmCXZT.WCX);
                lvi.Checked = true;
                lvi.SubItems.Add(sqlf.AJ.ANJUANMC);
                lvi.SubItems.Add("");
                lvi.Tag = sqlf;
                this.lvAJList.Items.Add(lvi);
            }
            this.lvAJList.EndUpdate();
        }

        /// <summary>
        /// An enum value outside the three cases yields an empty string.
        /// </summary>
        private string ConvertCXZTText(EmCXZT cxzt)
        {
            string rlst = "";
            switch (cxzt)
            {
                case EmCXZT.WCX:
                    rlst = "未撤销";
                    break;
                case EmCXZT.YCX:
                    rlst = "已撤销";
                    break;
                case EmCXZT.CXCX:
                    rlst = "撤销出错";
                    break;
            }
            return rlst;
        }

        /// <summary>
        /// Any text other than the three status strings falls back to WCX, so a row counts as
        /// cancellable unless its text reads exactly as YCX's.
        /// </summary>
        private EmCXZT ConvertCXZTEnum(string strCXZT)
        {
            EmCXZT rlst = EmCXZT.WCX;
            if (strCXZT == "未撤销")
            {
                rlst = EmCXZT.WCX;
            }
            else if (strCXZT == "已撤销")
            {
                rlst = EmCXZT.YCX;
            }
            else if (strCXZT == "撤销出错")
            {
                rlst = EmCXZT.CXCX;
            }
            return rlst;
        }

        private void RefreshCancelSignStatus()
        {
            // The first checked row not in YCX, including rows left in the error state, enables
            // the button and ends the scan; no checked rows, or all already cancelled, disables
            // it.
            foreach (System.Windows.Forms.ListViewItem lvi in this.lvAJList.CheckedItems)
            {
                if (ConvertCXZTEnum(lvi.Text) == EmCXZT.YCX)
                    continue;

                this.tsslStatus.Text = "请点击撤销按钮撤销案卷!!";
                this.btnCancelSign.Enabled = true;

                return;
            }

            this.tsslStatus.Text = "当前没有可撤销的文件!!";
            this.btnCancelSign.Enabled = false;
        }


        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancelSign_Click(object sender, EventArgs e)
        {
            // With nothing checked the click changes nothing.
            int Totol_Count = this.lvAJList.CheckedItems.Count;
            if (Totol_Count <= 0)
                return;

            this.tsslStatus.Text = "准备撤销";
            // The button stays disabled while CancelSign runs; the whole batch finishes
            // synchronously before the next line.
            CancelFiles = 0;
            this.btnCancelSign.Enabled = false;

            CancelSign();

            // Only when Tag's exact type is frmMain is the main form told to refresh and the
            // button state recomputed; otherwise the button stays as CancelSign left it.
            if (this.Tag == null || this.Tag.GetType() != typeof(frmMain))
                return;
            (this.Tag as frmMain).NeedRefreshTreeList = true;

            RefreshCancelSignStatus();
        }

        /// <summary>
        /// Handles CheckedItems[CancelFiles], increments the index and calls itself, so recursion
        /// depth grows with the number of checked rows. With three checked rows where the second is
        /// already cancelled: call 1 cancels row 0, call 2 skips row 1, call 3 cancels row 2, call
        /// 4 reports completion.
        /// </summary>
        private void CancelSign()
        {
            int Totol_Count = this.lvAJList.CheckedItems.Count;
            if (CancelFiles >= Totol_Count)
            {
                this.tsslStatus.Text = "撤销操作完成!";
                this.btnCancelSign.Enabled = true;
                return;
            }

            System.Windows.Forms.ListViewItem lvi = this.lvAJList.CheckedItems[CancelFiles];
            cur_lvi = lvi;

            // Rows already cancelled are not sent to the business layer again.
            if (ConvertCXZTEnum(lvi.Text) == EmCXZT.YCX)
            {
                CancelFiles++;
                CancelSign();
                return;
            }

            ShenQingListFiles sqlf = (ShenQingListFiles)cur_lvi.Tag;
            AnJuan aj = sqlf.AJ;
            try
            {
                BLL.Models.AnJuanS ajbll = new BLL.Models.AnJuanS();
                // -1 is treated as failure; any other return value counts as success.
                if (-1 == ajbll.CancelSignAnJuan(aj.ANJUANBH))
                {
                    this.tsslStatus.Text = "撤销签名失败";
                    this.cur_lvi.SubItems[2].Text = "撤销签名失败";
                    this.cur_lvi.Text = ConvertCXZTText(EmCXZT.CXCX);
                }
                else
                {
                    this.tsslStatus.Text = "撤销签名成功";
                    this.cur_lvi.Text = ConvertCXZTText(EmCXZT.YCX);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and its message shown both in the status bar and the
                // row's remark column.
                Utility.LogHelper.UIError("操作失败-----------", ex);
                this.tsslStatus.Text = ex.Message;
                this.cur_lvi.SubItems[2].Text = ex.Message;
                this.cur_lvi.Text = ConvertCXZTText(EmCXZT.CXCX);
            }

            // The index advances after success, failure or exception alike, so one failing row
            // does not stop the rest.
            CancelFiles++;
            CancelSign();
        }


        private void lvAJList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Every check or uncheck re-evaluates whether the button should be enabled.
            RefreshCancelSignStatus();
        }
    }
}
