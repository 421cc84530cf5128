/*
 * Builds one request document for an application, optionally answering a notice, and keeps it only
 * if the user saves it. The caller sets SQXX, TZS and SQWJ_Text before showing the form. Shown
 * checks the application number, creates the case, copies the template chosen by bgdm and opens it
 * in the ActiveX editor. Save writes the editor's XML, records the file through CommonHelper and
 * sets saved. Closing releases the document in the editor and, while saved is still false, deletes
 * the case folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BLL;
using Model;
using TALSALIA.COMMON;
using Utility;

namespace TALSALIA.MID
{
    /// <summary>
    /// 快捷事务：为一个申请（恢复请求还针对一个通知书）制作一份请求书，作为新的中间文件案卷保存
    /// </summary>
    public partial class frmQuickRequest : Form
    {
        /// <summary>
        /// Passed to the editor as an integer in both open and save, so it must parse with
        /// Convert.ToInt32 or those calls throw.
        /// </summary>
        private string bgdm;
        private string sqwjText = "";
        private ShenQingXX sqxx;
        private TongZhiShu tzs;
        /// <summary>
        /// Stays null until the template copy succeeds; save and closing both return early while it
        /// is null, so nothing is written or deleted for a form that never opened a document.
        /// </summary>
        private ShenQingWJ sqwj;
        /// <summary>
        /// Set only after CommonHelper reports a successful save; closing reads it to decide
        /// whether the case folder is removed.
        /// </summary>
        private bool saved = false;

        /// <param name="bgdm">请求书的表格代码</param>
        public frmQuickRequest(string bgdm)
        {
            InitializeComponent();
            this.bgdm = bgdm;
        }

        /// <summary>
        /// 请求书名称，作为窗口标题
        /// </summary>
        public string SQWJ_Text
        {
            get { return sqwjText; }
            set { sqwjText = value; }
        }

        /// <summary>
        /// 请求所针对的申请
        /// </summary>
        public ShenQingXX SQXX
        {
            get { return sqxx; }
            set { sqxx = value; }
        }

        /// <summary>
        /// 请求所针对的通知书，可为null
        /// </summary>
        public TongZhiShu TZS
        {
            get { return tzs; }
            set { tzs = value; }
        }

        /// <summary>
        /// Runs after the caller has set the properties; sqxx must not be null, since its title is
        /// read before any check.
        /// </summary>
        private void frmQuickRequest_Shown(object sender, EventArgs e)
        {
            this.Text = sqwjText;
            lblSQH.Text = "申请号：" + SQWJClass.GetCommonSQH_FOR_PCTGetSqh(sqxx) + "    发明名称：" + sqxx.ZhuanLiMC
                + (tzs != null ? "    通知书：" + tzs.TONGZHISMC : "");

            // A request can only be made for an application that already has its number.
            if (!SQWJClass.CheckExistSQH(sqxx))
            {
                MessageBox.Show("该申请还未获得[受理通知书]，请等待!!", "提示");
                // Closing here raises FormClosing, which returns at once because sqwj is still
                // null.
                this.Close();
                return;
            }

            // A new intermediate-file case (others\<case id>\) of this application holds the one
            // request form, made from its template.
            ShenQingXX tpi = SQWJClass.GetTPIFromSQXX(sqxx);
            tpi.IsSaved = true;
            AnJuan aj = new AnJuan();
            aj.ANJUANBBH = "";
            aj.ANJUANBH = Guid.NewGuid();
            aj.ANJUANBLJ = "";
            aj.ANJUANH = "";
            aj.ANJUANLX = EmAJLX.ZJWJ;
            // The case name is the local time as fourteen digits, year through second.
            aj.ANJUANMC = DateTime.Now.ToString("yyyyMMddHHmmss");
            aj.ANJUANZT = EmAJZT.BJ;
            aj.BEIZHU = "";
            aj.CHUANGJIANRQ = DateTime.Now;
            aj.TIANXIEMS = EmTXMS.KJSW;
            aj.ZHUCEDM = "";
            aj.IsSaved = false;
            SQWJClass.GetTCIFromAnJuan(aj, tpi);
            aj.Files = new List<ShenQingWJ>();

            sqwj = CommonHelper.CopyMobanFile(bgdm, tpi);
            if (sqwj == null)
            {
                // With sqwj null, FormClosing deletes nothing for this form.
                this.Close();
                return;
            }
            sqwj.ReplyTZS = tzs;

            // The editor fills the application number, title and, with a notice, its details from
            // the auto string.
            string autostring = tzs != null ? SQWJClass.CreateAutoString(tzs, sqxx) : SQWJClass.CreateAutoString(sqxx);
            // Stored paths are relative and joined to STORE_ROOT_PATH; a failed open only reports
            // the editor's error, and the form stays open with sqwj set.
            if (!axforApplication1.openDocumentXml(Program.STORE_ROOT_PATH + sqwj.XmlPath, Convert.ToInt32(bgdm), autostring, Program.STORE_ROOT_PATH + sqwj.CUNCHULJ))
            {
                MessageBox.Show(axforApplication1.ErrorCode + ":" + axforApplication1.ErrorDescription, "出错提示");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (sqwj == null) return;
            try
            {
                // Passed by ref to the editor; its value after the call is not read here.
                short flag = 1;
                if (!axforApplication1.saveDocumentXml(Program.STORE_ROOT_PATH + sqwj.XmlPath, Convert.ToInt32(bgdm), Program.TEMPLE_ROOT_PATH + sqwj.DTDPath, ref flag))
                {
                    MessageBox.Show(axforApplication1.ErrorCode + ":" + axforApplication1.ErrorDescription, "出错提示");
                    return;
                }
                // The page count is taken from the editor after the XML has been written.
                sqwj.PAGES = axforApplication1.getTotalPagenumber;
                sqwj.COUNTS = 0;
                sqwj.WENJIANZT = EmWJZT.已保存;
                // Saves the case and the file rows (and marks the notice as replied) in one go.
                if (CommonHelper.GetSaveSQFileInfo(sqwj))
                {
                    // Only a true result marks the request as kept; on false no message shows and
                    // saved stays false, so closing still deletes the folder.
                    saved = true;
                    MessageBox.Show(sqwjText + "保存成功", "提示");
                }
            }
            catch (Exception ex)
            {
                // Errors from the editor or the save, including a bgdm that is not a number, land
                // here and leave saved unchanged.
                LogHelper.UIError("保存失败-----------", ex);
                MessageBox.Show("保存失败：" + ex.Message, "出错提示");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmQuickRequest_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sqwj == null) return;
            string xmlpath = Program.STORE_ROOT_PATH + sqwj.XmlPath;
            // The editor gives up the document before its case folder may be deleted below.
            axforApplication1.CloseDocument(ref xmlpath);
            // A request never saved leaves no case behind: its folder is removed.
            if (!saved)
            {
                try
                {
                    // A failed delete is only logged, so closing always completes.
                    string casePath = Program.STORE_ROOT_PATH + sqwj.RelatedAnJuan.AnJuanPath;
                    if (Directory.Exists(casePath)) Directory.Delete(casePath, true);
                }
                catch (Exception ex)
                {
                    LogHelper.UIError("删除未保存的请求书失败-----------", ex);
                }
            }
        }
    }
}
