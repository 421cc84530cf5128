/*
 * Lists the files of one case in a list view, one row per file, then shows the case state and the
 * file count in the status bar when the form loads.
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
    /// 显示一个案卷中的文件
    /// </summary>
    public partial class frmShowSQFileList : Form
    {
        /// <summary>
        /// The case whose files are listed; the constructor requires it, and Load reads its name,
        /// number and state.
        /// </summary>
        private AnJuan aj;

        public frmShowSQFileList(AnJuan aj)
        {
            InitializeComponent();
            this.aj = aj;
        }

        private void frmShowSQFileList_Load(object sender, EventArgs e)
        {
            this.Text = "案卷文件 - " + aj.ANJUANMC;
            lvFiles.BeginUpdate();
            lvFiles.Items.Clear();
            try
            {
                List<ShenQingWJ> files = new ShenQingWJS().GetSQFileList(aj.ANJUANBH);
                // A null list leaves the view empty, and the status bar then reports zero files.
                if (files != null)
                {
                    foreach (ShenQingWJ sqwj in files)
                    {
                        ListViewItem li = new ListViewItem(sqwj.WENJIANMC);
                        li.SubItems.Add(sqwj.BIAOGEDM);
                        li.SubItems.Add(sqwj.PAGES.ToString());
                        li.SubItems.Add(ConvertEnumText.WJZT(sqwj.WENJIANZT));
                        li.SubItems.Add(sqwj.CHUANGJIANRQ.ToString("yyyy-MM-dd HH:mm"));
                        li.SubItems.Add(sqwj.CUNCHULJ);
                        // The Tag keeps the whole file object behind the row, not just the shown
                        // columns.
                        li.Tag = sqwj;
                        lvFiles.Items.Add(li);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.UIError("读取案卷文件失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
            // This runs after the catch too, so a failed read still redraws the view, and the
            // count then covers only the rows added before the failure.
            lvFiles.EndUpdate();
            tsslStatus.Text = "案卷状态:" + ConvertEnumText.AJZT(aj.ANJUANZT) + "    文件数:" + lvFiles.Items.Count.ToString();
        }
    }
}
