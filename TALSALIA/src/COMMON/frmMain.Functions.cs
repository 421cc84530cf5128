/*
 * Sets which main-form bar and menu items are visible for the chosen setup mode, and handles
 * several menu clicks that each open a modal dialog. FunctionLoad always shows the system-settings
 * and help menus, then switches on setupMode to one role routine that sets each of its listed
 * items to Always or Never. IsResetMenu compares a registry marker with a fixed value and deletes
 * the saved bar layout file when they differ. Dispose releases the designer components before the
 * base form is disposed.
 */
#region using

using System.Windows.Forms;
using DevExpress.XtraBars;
using Microsoft.Office.Interop.Word;
using System.Drawing.Printing;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using System.Data.OleDb;
using System.IO;
using TALSALIA.COMMON;
using TALSALIA.BATCH;
using System.Management;
using BLL;
using Utility;
using Model;
using System.Security.Cryptography;
using Microsoft.Win32;




#endregion

namespace TALSALIA.COMMON
{
    public partial class frmMain : Form
    {
        #region "编辑员功能权限函数"

        /// <summary>
        /// Editor-plus-send role: shows the create, case, notice and certificate menus, signing,
        /// cancel-signing, package send and receive, import and export, and hides the
        /// case-management item, case send and case search. Every item here is set explicitly to
        /// Always or Never, so calling it overrides whatever visibility those items had before.
        /// </summary>
        private void EditorSendFunction()
        {
            //创建申请
            bsiCreateNewApply.Visibility = BarItemVisibility.Always;
            //创建证据
            bsiCreateZJWJ.Visibility = BarItemVisibility.Always;
            //案件管理
            bsiCaseManager.Visibility = BarItemVisibility.Always;
            //通知书管理
            bsiTZSManager.Visibility = BarItemVisibility.Always;
            //办理凭证
            bsiCertificateManager.Visibility = BarItemVisibility.Always;

            // These six items have no label comment; they are shown together here and in
            // EditorAcceptFunction, and hidden together in AcceptSendFunction.
            blbiPTSQ.Visibility = BarItemVisibility.Always; ;
            blbiPCT.Visibility = BarItemVisibility.Always;
            blbiFSWX.Visibility = BarItemVisibility.Always;
            blbiDFBZ.Visibility = BarItemVisibility.Always;
            blbiZDTJ.Visibility = BarItemVisibility.Always;
            blbiKJSW.Visibility = BarItemVisibility.Always;
            //申请签章
            blbiSign.Visibility = BarItemVisibility.Always;
            //取消签章
            blbiCancelSign.Visibility = BarItemVisibility.Always;
            //案件管理
            blbiAJManager.Visibility = BarItemVisibility.Never;
            //发包
            blbiSEND.Visibility = BarItemVisibility.Always;
            //收包
            blbiRECV.Visibility = BarItemVisibility.Always;

            //签章
            bbiSign.Visibility = BarItemVisibility.Always;
            //取消签章
            bbiCancelSign.Visibility = BarItemVisibility.Always;
            //发送
            bbiCaseSend.Visibility = BarItemVisibility.Never;
            //导入
            bbiCaseImport.Visibility = BarItemVisibility.Always;
            //导出
            bbiCaseExport.Visibility = BarItemVisibility.Always;
            //查询
            bbiCaseSeek.Visibility = BarItemVisibility.Never; ;
        }

        #endregion

        #region "审理员功能权限函数"

        /// <summary>
        /// Differs from EditorSendFunction only in hiding sign and cancel-sign in both bars and
        /// hiding package send; package receive stays visible.
        /// </summary>
        private void EditorAcceptFunction()
        {
            //创建申请
            bsiCreateNewApply.Visibility = BarItemVisibility.Always;
            //创建证据
            bsiCreateZJWJ.Visibility = BarItemVisibility.Always;
            //案件管理
            bsiCaseManager.Visibility = BarItemVisibility.Always;
            //通知书管理
            bsiTZSManager.Visibility = BarItemVisibility.Always;
            //办理凭证
            bsiCertificateManager.Visibility = BarItemVisibility.Always;

            // Same six unlabelled items as in EditorSendFunction, all shown.
            blbiPTSQ.Visibility = BarItemVisibility.Always; ;
            blbiPCT.Visibility = BarItemVisibility.Always;
            blbiFSWX.Visibility = BarItemVisibility.Always;
            blbiDFBZ.Visibility = BarItemVisibility.Always;
            blbiZDTJ.Visibility = BarItemVisibility.Always;
            blbiKJSW.Visibility = BarItemVisibility.Always;
            //申请签章
            blbiSign.Visibility = BarItemVisibility.Never;
            //取消签章
            blbiCancelSign.Visibility = BarItemVisibility.Never;
            //案件管理
            blbiAJManager.Visibility = BarItemVisibility.Never;
            //发包
            blbiSEND.Visibility = BarItemVisibility.Never;
            //收包
            blbiRECV.Visibility = BarItemVisibility.Always;

            //申请签章
            bbiSign.Visibility = BarItemVisibility.Never;
            //取消签章
            bbiCancelSign.Visibility = BarItemVisibility.Never;
            //发送
            bbiCaseSend.Visibility = BarItemVisibility.Never;
            //导入
            bbiCaseImport.Visibility = BarItemVisibility.Always;
            //导出
            bbiCaseExport.Visibility = BarItemVisibility.Always;
            //查询
            bbiCaseSeek.Visibility = BarItemVisibility.Never;
        }

        #endregion

        #region "递解员功能权限函数"

        /// <summary>
        /// Accept-plus-send role: hides application and evidence creation, the six unlabelled items
        /// and case import. Of the three role routines here, it is the only one that shows case
        /// send.
        /// </summary>
        private void AcceptSendFunction()
        {
            //创建申请
            bsiCreateNewApply.Visibility = BarItemVisibility.Never;
            //创建证据
            bsiCreateZJWJ.Visibility = BarItemVisibility.Never;
            //案件管理
            bsiCaseManager.Visibility = BarItemVisibility.Always;
            //通知书管理
            bsiTZSManager.Visibility = BarItemVisibility.Always;
            //办理凭证
            bsiCertificateManager.Visibility = BarItemVisibility.Always;

            // All six unlabelled items are hidden for this role, matching the hidden creation
            // menus above.
            blbiPTSQ.Visibility = BarItemVisibility.Never;
            blbiPCT.Visibility = BarItemVisibility.Never;
            blbiFSWX.Visibility = BarItemVisibility.Never;
            blbiDFBZ.Visibility = BarItemVisibility.Never;
            blbiZDTJ.Visibility = BarItemVisibility.Never;
            blbiKJSW.Visibility = BarItemVisibility.Never;
            //申请签章
            blbiSign.Visibility = BarItemVisibility.Always;
            //取消签章
            blbiCancelSign.Visibility = BarItemVisibility.Always;
            //案件管理
            blbiAJManager.Visibility = BarItemVisibility.Never;
            //发包
            blbiSEND.Visibility = BarItemVisibility.Always;
            //收包
            blbiRECV.Visibility = BarItemVisibility.Always;

            //申请签章
            bbiSign.Visibility = BarItemVisibility.Always;
            //取消签章
            bbiCancelSign.Visibility = BarItemVisibility.Always;
            //发送
            bbiCaseSend.Visibility = BarItemVisibility.Always;
            //导入
            bbiCaseImport.Visibility = BarItemVisibility.Never;
            //导出
            bbiCaseExport.Visibility = BarItemVisibility.Always;
            //查询
            bbiCaseSeek.Visibility = BarItemVisibility.Never;
        }

        #endregion

        #region "判断启动选择的功能权限"

        /// <summary>
        /// Picks the visible feature set from setupMode. For example, "6" calls
        /// EditorAcceptFunction. Any other value, including null or "8", matches no case, so only
        /// the system-settings and help menus are made visible by this method.
        /// </summary>
        private void FunctionLoad()
        {
            // Set before the switch so these two menus appear in every mode.
            bsiSystemSet.Visibility = BarItemVisibility.Always;
            bsiHelp.Visibility = BarItemVisibility.Always;

            // The modes are compared as strings, so a value such as " 1" with a leading space
            // matches no case.
            switch (setupMode)
            {
                case "1":
                    AllFunctions();
                    break;
                case "2":
                    EditorFunction();
                    break;
                case "3":
                    SendFunction();
                    break;
                case "4":
                    AcceptFunction();
                    break;
                case "5":
                    EditorSendFunction();
                    break;
                case "6":
                    EditorAcceptFunction();
                    break;
                case "7":
                    AcceptSendFunction();
                    break;
            }
        }
        #endregion

        #region "程序业务各项功能菜单事件"

        /// <summary>
        /// Opens the frmSJSM dialog modally; ShowDialog blocks until the user closes it.
        /// </summary>
        private void bbiSJSM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmSJSM SJSM = new frmSJSM();
            SJSM.ShowDialog();
        }

        #region 标新菜单控制

        /// <summary>
        /// Resets the saved bar layout once whenever the built-in menu marker differs from the one
        /// stored in the registry.
        /// </summary>
        private void IsResetMenu()
        {
            // The fixed marker. Changing this value makes each machine discard its saved layout
            // once on the next run.
            string barMode = "2";//本系统菜单标记

            RegisterHelper rh = new RegisterHelper("LOCAL_MACHINE");
            rh.CreateRegKey(@"gwssi\TALSALIA");
            string modeVal = rh.GetRegVal(@"gwssi\TALSALIA", "BarMode", "null");

            // Example: the registry holds "1", so frmMain.xml is deleted and "2" is stored; on the
            // next run "2" equals barMode and nothing happens.
            if (modeVal != barMode)
            {
                // The delete runs before the registry write, so if it throws (for instance when
                // the folder does not exist) the marker is not updated and the next run tries
                // again. File.Delete does not throw when only the file itself is absent.
                File.Delete(Program.CONFIG_BAR_ROOT_PATH + "\\frmMain.xml");
                rh.SetRegVal(@"gwssi\TALSALIA", "BarMode", barMode);
            }
        }
        #endregion

        #endregion

        #region "数据交流功能模块菜单事件"

        /// <summary>
        /// Opens the interface options dialog modally.
        /// </summary>
        private void bbiJKPZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TALSALIA.BATCH.frmInterfaceOptions InterfaceOptions = new TALSALIA.BATCH.frmInterfaceOptions();
            InterfaceOptions.ShowDialog();
        }

        /// <summary>
        /// 通知书数据导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiTZSJK_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the notice data import dialog modally; the main form waits until it closes.
            frmGWTBImport frm = new frmGWTBImport();
            frm.ShowDialog();
        }

        #endregion

        #region "系统工具模块菜单事件"

        private void bbiJSLBGDR_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TALSALIA.BATCH.frmBatchToXML bt = new TALSALIA.BATCH.frmBatchToXML();
            // Passes the main form to the batch dialog through Tag; whatever the dialog does with
            // it happens while this form waits on ShowDialog.
            bt.Tag = this;
            bt.ShowDialog();
        }

        #endregion

        #region Disposal

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created by the designer only when needed, so it can be null; it is
            // disposed only on an explicit Dispose call, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, whether or not components existed, so the base form releases its own
            // resources.
            base.Dispose(disposing);
        }
        #endregion
    }
}
