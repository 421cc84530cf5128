/*
 * Hosts an embedded ActiveX editor that shows either a form XML, using the table code in the
 * request-file record tsq, or a plain word document, and writes edits back to that record.
 * OpenDocument picks the XML or word route. The Save methods write the XML under
 * Program.STORE_ROOT_PATH, copy named form fields into the related case data, and set page count,
 * item count and status. The close methods prompt before closing, and closing the window itself is
 * handed to the MDI parent. After each document opens, Win32 window enumeration through shared
 * handle lists removes the embedded word command bars; HideToolbarBlank depends on the callbacks
 * DocOpened creates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Model;
using Utility;
using BLL;
using System.Xml;
using DevExpress.XtraEditors;
using DAL;

using DevExpress.Utils;
using TALSALIA.COMMON;

namespace TALSALIA.COMMON
{
    public partial class frmEditSheet : Form,BLL.Interface.ISavable
    {
        /// <summary>
        /// Request-file record for the open document; its table code, paths and file type drive
        /// opening, saving and closing, and most methods dereference it, so it must be set through
        /// Tsq before an XML document is opened or closed.
        /// </summary>
        private ShenQingWJ tsq;
        /// <summary>
        /// 文件名称
        /// </summary>
        private string filename = "";

        /// <summary>
        /// Passed as the autoString argument of openDocumentXml when Load opens the file.
        /// </summary>
        private string auto_str = "";

        #region 隐藏工具
        /// <summary>
        /// Filled by GetChildWnd and GetViewChildWnd during EnumChildWindows; each list is cleared
        /// before an enumeration so handles from a previous pass are not acted on again.
        /// </summary>
        private List<int> lsHWnd = new List<int>();
        private List<int> lsViewHWnd = new List<int>();
        /// <summary>
        /// Created in DocOpened; holding them in fields keeps the delegates reachable for as long
        /// as the form is, while native enumeration calls back into them.
        /// </summary>
        EnumWindow_CallBack myCallBack;
        EnumWindow_CallBack myViewCallBack;
        #endregion

        private string xmlFilePath = "";
        /// <summary>
        /// When non-empty, OpenDocument uses this path instead of deriving the XML path from the
        /// document path.
        /// </summary>
        public string XmlFilePath
        {
            get { return xmlFilePath; }
            set { xmlFilePath = value; }
        }

        private string piccode = "";
        public string PICCODE {
            get { return piccode; }
            set { piccode = value; }
        }

        public ShenQingWJ Tsq
        {
            get { return tsq; }
            set { tsq = value; }
        }

        public frmEditSheet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 用文件名称产生编辑窗体
        /// </summary>
        /// <param name="filename">文件名称</param>
        public frmEditSheet(string filename)
        {
            InitializeComponent();
            // A non-empty filename makes Load open the document; with the parameterless
            // constructor nothing is opened automatically.
            this.filename = filename;
        }

        /// <summary>
        /// 用文件名称产生编辑窗体
        /// </summary>
        /// <param name="filename">文件名称</param>
        public frmEditSheet(string filename, string auto_str)
        {
            InitializeComponent();
            this.filename = filename;
            this.auto_str = auto_str;
        }

        private void frmEditSheet_Load(object sender, EventArgs e)
        {
            // If an XML file sits beside filename, tsq must already be set here, because
            // OpenDocument reads tsq.BIAOGEDM on that route.
            if (filename != "") OpenDocument(filename, auto_str);
        }

        /// <summary>
        /// 打开文件:有 xml 时按表格打开 xml(word 文件为 fullpath),否则打开 word 文件
        /// </summary>
        public void OpenDocument(string fullpath, string autoString)
        {
            // Example: fullpath "C:\a\b.doc" with XmlFilePath empty gives "C:\a\b.xml"; if that
            // file exists it opens as a form with the table code parsed by Convert.ToInt32, which
            // throws for a non-numeric code, and otherwise the word file opens directly.
            string xmlpath = (xmlFilePath != "") ? xmlFilePath : Path.ChangeExtension(fullpath, ".xml");
            if (File.Exists(xmlpath)) axforApplication1.openDocumentXml(xmlpath, Convert.ToInt32(tsq.BIAOGEDM), autoString, fullpath);
            else axforApplication1.OpenDoc(fullpath);
        }

        /// <summary>
        /// EnumChildWindows callback; returning true keeps the enumeration going, so every
        /// descendant handle is collected.
        /// </summary>
        private bool GetChildWnd(int hwnd, int lParam)
        {
            lsHWnd.Add(hwnd);
            return true;
        }

        /// <summary>
        /// 获取工具栏子窗口
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        private bool GetViewChildWnd(int hwnd, int lParam)
        {
            lsViewHWnd.Add(hwnd);
            return true;
        }



        /// <summary>
        /// 影藏标尺
        /// </summary>
        private void HideToolbarBlank()
        {
            // GetWbhwnd gives the handle of the embedded word window; 0 means there is none, and
            // then nothing is changed.
            int wordHwnd = axforApplication1.GetWbhwnd();
            if (wordHwnd != 0)
            {
                IntPtr DockTop;
                // FindWindowEx looks only at direct children of the word window for class
                // MsoCommandBarDock with title MsoDockTop.
                DockTop = User32.FindWindowEx((IntPtr)wordHwnd, IntPtr.Zero, "MsoCommandBarDock", "MsoDockTop");
                if (DockTop != IntPtr.Zero)
                {
                    // Sends WM_CLOSE to the dock and every child of it, so the top command bars
                    // are removed rather than hidden.
                    lsHWnd.Clear();

                    // EnumChildWindows also walks grandchildren, so lsHWnd ends up holding every
                    // descendant of the dock.
                    User32.EnumChildWindows(DockTop.ToInt32(), myCallBack, 0);
                    foreach (int hwnd in lsHWnd)
                    {
                        int hwndMain = hwnd;
                        User32.SendMessage((IntPtr)hwndMain, User32.WM_CLOSE, 0, 0);
                    }

                    // The dock itself is closed after all of its children.
                    User32.SendMessage(DockTop, User32.WM_CLOSE, 0, 0);
                }

                // Cleared again because the dock pass left its handles in the shared list.
                lsHWnd.Clear();
                // Enumerating from the embedded word window walks only its descendants, so only
                // windows of class MsoCommandBar belonging to this control get WM_CLOSE.
                User32.EnumChildWindows(wordHwnd, myCallBack, 0);
                foreach (int hwnd in lsHWnd)
                {
                    //获取类名
                    int hwndMain = hwnd;
                    System.Text.StringBuilder lpClassName = new System.Text.StringBuilder(1024);
                    // GetClassName returns the number of characters copied and 0 on failure, so a
                    // handle whose class cannot be read is skipped.
                    if (User32.GetClassName(hwndMain, lpClassName, 1024) <= 0)
                    {
                        continue;
                    }
                    else
                    {
                        if (lpClassName.ToString().Trim() == "MsoCommandBar")
                        {

                            User32.SendMessage((IntPtr)hwndMain, User32.WM_CLOSE, 0, 0);
                        }
                    }
                }

                //获取文档编辑区的句柄
                IntPtr ShellDocObjHWND = User32.FindWindowEx((IntPtr)wordHwnd, IntPtr.Zero, "Shell DocObject View", null);
                // Walks the chain Shell DocObject View, then _WwU, then _WwV; the view changes
                // below run only when the _WwV window is found.
                IntPtr WW = User32.FindWindowEx(ShellDocObjHWND, IntPtr.Zero, "_WwU", null);
                IntPtr WWW = User32.FindWindowEx(WW, IntPtr.Zero, "_WwV", null);
                if (WWW != IntPtr.Zero)
                {
                    User32.SendMessage(WWW, User32.WM_SYSCOMMAND, 61488, 0);
                    IntPtr PageVHwnd;
                    // The descendants of the _WwB child are collected into lsViewHWnd and searched
                    // for command bars.
                    PageVHwnd = User32.FindWindowEx(WWW, IntPtr.Zero, "_WwB", null);

                    lsViewHWnd.Clear();
                    User32.EnumChildWindows(PageVHwnd.ToInt32(), myViewCallBack, 0);
                    foreach (int hwnd in lsViewHWnd)
                    {
                        //获取类名
                        int hwndMain = hwnd;
                        System.Text.StringBuilder lpClassName = new System.Text.StringBuilder(256);
                        if (User32.GetClassName(hwndMain, lpClassName, 255) <= 0)
                        {
                            continue;
                        }
                        else
                        {
                            if (lpClassName.ToString().Trim() == "MsoCommandBar")
                            {
                                Rectangle pRect = new Rectangle();
                                User32.GetWindowRect(hwndMain, ref pRect);
                                // Command bars in the page view are shrunk to zero width and
                                // height at the X and Y read from GetWindowRect, not closed.
                                User32.MoveWindow(hwndMain, pRect.X, pRect.Y, 0, 0, true);
                                User32.GetWindowRect(hwndMain, ref pRect);
                            }
                        }
                    }
                }
            }
        }

        private void frmEditSheet_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closing is always cancelled here and CloseSingleDoc on the MDI parent decides what
            // happens, so the form must be an MDI child of a frmEditor or the cast or call throws.
            e.Cancel = true;

            System.Windows.Forms.Form frmParent = this.MdiParent;
            frmEditor frmMainEditor = (frmEditor)frmParent;
            frmMainEditor.CloseSingleDoc();

        }



        /// <summary>
        /// When true, CloseDocument skips the unsaved prompt and returns 1; CloseDocument resets it
        /// to false after each call.
        /// </summary>
        public bool isDelete
        {
            get { return _isDelete; }
            set { _isDelete = value; }
        }

        public bool _isDelete = false;
        /// <summary>
        /// 激活打开的文件
        /// </summary>
        /// <param name="fullpath">xml文件的全路径</param>
        public void ActiveDocument(String fullpath)
        {
                string new_sFullFileName = fullpath;//1.必须强制转换成String; 2.用一新变量做中转
                axforApplication1.ActiveOpenedDocument(ref new_sFullFileName); 
        }

        /// <summary>
        /// Returns 0 when the document was saved or unchanged, 1 when the user declined or isDelete
        /// was set, and -1 when the chosen save failed, in which case the document is left open
        /// because the method returns before closing.
        /// </summary>
        public int CloseDocument(String fullpath)
        {
            int result = 0;
            if (!_isDelete)
            {
                if (tsq != null && !axforApplication1.Saved)
                {
                    switch (MessageBox.Show(this, tsq.WENJIANMC + " 还没有保存,保存吗?", "请确定", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        case DialogResult.Yes:
                            {
                                if (Save() != 0)
                                {
                                    return -1;
                                }
                                break;
                            }
                        case DialogResult.No: { result = 1; break; }
                        default: break;
                    }
                }
            }
            else
            {
                result = 1;
            }

            string new_sFullFileName = fullpath;//1.必须强制转换成String; 2.用一新变量做中转
            // tsq is read without a null check here. When DOCOrXml is true the control knows the
            // document by its XML path, so "x.doc" is closed as "x.xml".
            if (tsq.DOCOrXml)
            {
                string newFileName = Path.ChangeExtension(fullpath, ".xml");
                axforApplication1.CloseDocument(ref newFileName);
            }
            else
                axforApplication1.CloseDocument(ref new_sFullFileName); //如果是word文件格式则直接关闭，修改过的内容不用操作xml直接关闭即可。
            // Resetting here means a delete flag covers only one close.
            _isDelete = false;
            return result;
        }

        
        /// <summary>
        /// Uses the same prompt as CloseDocument but never closes the document, and a failed save
        /// still falls through to return -1.
        /// </summary>
        public int CloseDocumentIsSave(String fullpath)
        {
            int result = 0;
            if (tsq != null && !axforApplication1.Saved)
            {
                switch (MessageBox.Show(this, tsq.WENJIANMC + " 还没有保存,保存吗?", "请确定", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        {
                            if (Save() != 0)
                            {
                                result = -1;
                            }
                            break;
                        }
                    case DialogResult.No: { result = 1; break; }
                    default: break;
                }
            }
            return result; //-1表示保存不成功.  1表示没有保存文件
        }


        /// <summary>
        /// Closes without asking and always returns 0, discarding unsaved edits.
        /// </summary>
        public int CloseDocumentAll(String fullpath)
        {
            int result = 0;
            string new_sFullFileName = fullpath;//1.必须强制转换成String; 2.用一新变量做中转
            if (tsq.DOCOrXml)
            {
                string newFileName = Path.ChangeExtension(fullpath, ".xml");
                axforApplication1.CloseDocument(ref newFileName);
            }
            else
                axforApplication1.CloseDocument(ref new_sFullFileName); //如果是word文件格式则直接关闭，修改过的内容不用操作xml直接关闭即可。
            return result;
        }

        /// <summary>
        /// Saves to the paths of the given record rather than the form's own; a null sqwj returns 0
        /// without saving.
        /// </summary>
        public int Save(ShenQingWJ sqwj)
        {
            if (sqwj != null)
            {
                string errorMessage = "";
                using (new WaitDialogForm("正在保存中", "请等待..."))
                {

                    // A case type of 0 is treated as an error; the value is passed by ref into
                    // saveDocumentXml.
                    short b = CommonHelper.Get_AJLX_From_EditForm(this);
                    if (b == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("保存目标出错!!");
                        return -1;
                    }
                    // Paths are plain concatenations of the root path constants with the record's
                    // relative XmlPath and DTDPath; on a false return the control's error code and
                    // description are captured and shown only after the wait dialog is disposed.
                    if (!axforApplication1.saveDocumentXml(Program.STORE_ROOT_PATH + sqwj.XmlPath, Convert.ToInt32(sqwj.BIAOGEDM),Program.TEMPLE_ROOT_PATH + sqwj.DTDPath, ref b))
                    {
                        errorMessage = axforApplication1.ErrorCode + ":" +
                        axforApplication1.ErrorDescription;
                    }
                }
                if (errorMessage != "")
                {
                    MessageBox.Show(errorMessage);
                    return -1;
                }

                // The table-code and file-type test reads tsq while the field values go into sqwj.
                // An empty invention name returns -1 even though the XML has already been written.
                if (ConstClass.GetQQSBGDMList().Contains(tsq.BIAOGEDM) && Convert.ToInt32(tsq.WENJIANLX) == 0)
                {
                    string strFMMC = "发明名称";
                    // FormField takes the field name by ref and returns the text of that form
                    // field.
                    string FMMC = axforApplication1.FormField(ref strFMMC);
                    if (FMMC == "")
                    {
                        MessageBox.Show(Get_FMMC_String(tsq.BIAOGEDM) + "不能为空！", "提示");
                        return -1;
                    }
                    sqwj.RelatedAnJuan.RelatedSQXX.ZhuanLiMC = FMMC;

                    string strGjsqh = "国际申请号";
                    string guojishenqinghao = axforApplication1.FormField(ref strGjsqh);
                    sqwj.RelatedAnJuan.RelatedSQXX.GuoJiSQH = guojishenqinghao;

                    string strShenqinghao = "申请号";
                    string shenqinghao = axforApplication1.FormField(ref strShenqinghao);
                    sqwj.RelatedAnJuan.RelatedSQXX.ShenQingH = shenqinghao;

                    string strNBBH = "内部编号";
                    string NBBH = axforApplication1.FormField(ref strNBBH);
                    sqwj.RelatedAnJuan.NEIBUBH = NBBH;
                    
                }
                // COUNTS is the claim count from the control for "100001", the picture count from
                // the saved XML for "130001" and "100003", and 0 for every other code.
                sqwj.PAGES = axforApplication1.getTotalPagenumber;
                if (sqwj.BIAOGEDM == "100001") sqwj.COUNTS = GetQLItemCount(Program.STORE_ROOT_PATH + sqwj.XmlPath);
                else if ((sqwj.BIAOGEDM == "130001") || (sqwj.BIAOGEDM == "100003")) sqwj.COUNTS = CommonHelper.getPcicureCount(Program.STORE_ROOT_PATH + sqwj.XmlPath);
                else sqwj.COUNTS = 0;
                sqwj.WENJIANZT = Model.EmWJZT.已保存;

                if (sqwj.XSDPath != "")
                {
                    try
                    {
                    }
                    catch (Exception ex)
                    {
                        LogHelper.UIError("操作失败-----------", ex);
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Same flow as Save(ShenQingWJ) for tsq, but HideToolbarBlank runs again after the
        /// control's save, on failure and on success.
        /// </summary>
        public int Save()
        {
            if (tsq != null)
            {
                string errorMessage = "";
                using (new WaitDialogForm("正在保存中", "请等待..."))
                {

                    short b = CommonHelper.Get_AJLX_From_EditForm(this);
                    if (b == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("保存目标出错!!");
                        return -1;
                    }
                    if (!axforApplication1.saveDocumentXml(Program.STORE_ROOT_PATH + tsq.XmlPath, Convert.ToInt32(tsq.BIAOGEDM), Program.TEMPLE_ROOT_PATH + tsq.DTDPath, ref b))
                    {
                        errorMessage = axforApplication1.ErrorCode + ":" +
                        axforApplication1.ErrorDescription;
                    }
                }
                if (errorMessage != "")
                {
                    MessageBox.Show(errorMessage);
                    lsHWnd.Clear();
                    HideToolbarBlank();
                    return -1;
                }
                lsHWnd.Clear();
                HideToolbarBlank();

                //>普通专利声请表、实用新型专利申请表、外观设计专利申请表，
                //>发明专利权无效宣告请求书、实用新型专利权无效宣告请求书、外观设计专利权无效宣告请求书
                //将发明名称 更新到 roperty.XML的专利名称节点；
                if (ConstClass.GetQQSBGDMList().Contains(tsq.BIAOGEDM) && Convert.ToInt32(tsq.WENJIANLX) == 0)
                {
                    string strFMMC = "发明名称";
                    string FMMC = axforApplication1.FormField(ref strFMMC);
                    if (FMMC == "")
                    {
                        MessageBox.Show(Get_FMMC_String(tsq.BIAOGEDM) + "不能为空！", "提示");
                        return -1;
                    }

                    // A null XmlResolver keeps XmlDocument from fetching external resources such
                    // as a DTD while the saved file loads.
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    XmlNode fmNode = null;
                    if (File.Exists(Program.STORE_ROOT_PATH + tsq.XmlPath))
                    {
                        xmlDoc.Load(Program.STORE_ROOT_PATH + tsq.XmlPath);
                        // The root name comes from SQLX, e.g. "100901" gives "复审请求书/专利申请/发明创造名称";
                        // for a code SQLX does not know, the path becomes "/发明名称", which matches
                        // only a root element of that name.
                        switch (tsq.BIAOGEDM)
                        {
                            case "150102":
                                fmNode = xmlDoc.SelectSingleNode(SQLX(tsq.BIAOGEDM) + "/实用新型名称");
                                break;
                            case "100901":
                            case "101001":
                                fmNode = xmlDoc.SelectSingleNode(SQLX(tsq.BIAOGEDM) + "/专利申请/发明创造名称");
                                break;
                            default:
                                fmNode = xmlDoc.SelectSingleNode(SQLX(tsq.BIAOGEDM) + "/发明名称");
                                break;
                        }
                    }

                    // The saved XML text wins over the form field when the two differ: a field "A"
                    // and a node " B " give ZhuanLiMC "B"; a missing node or matching text keeps
                    // the field value.
                    if (fmNode == null || fmNode.InnerText.Trim() == FMMC)
                        tsq.RelatedAnJuan.RelatedSQXX.ZhuanLiMC = FMMC;
                    else
                        tsq.RelatedAnJuan.RelatedSQXX.ZhuanLiMC = fmNode.InnerText.Trim();

                    string strGjsqh = "国际申请号";
                    string guojishenqinghao = axforApplication1.FormField(ref strGjsqh);
                    tsq.RelatedAnJuan.RelatedSQXX.GuoJiSQH = guojishenqinghao;

                    string strShenqinghao = "申请号";
                    string shenqinghao = axforApplication1.FormField(ref strShenqinghao);
                    tsq.RelatedAnJuan.RelatedSQXX.ShenQingH = shenqinghao;

                    string strNBBH = "内部编号";
                    string NBBH = axforApplication1.FormField(ref strNBBH);
                    tsq.RelatedAnJuan.NEIBUBH = NBBH;

                }
                tsq.PAGES = axforApplication1.getTotalPagenumber;
                if (tsq.BIAOGEDM == "100001") tsq.COUNTS = GetQLItemCount(Program.STORE_ROOT_PATH + tsq.XmlPath);
                else if ((tsq.BIAOGEDM == "130001") || (tsq.BIAOGEDM == "100003")) tsq.COUNTS = CommonHelper.getPcicureCount(Program.STORE_ROOT_PATH + tsq.XmlPath);
                else tsq.COUNTS = 0;
                tsq.WENJIANZT = Model.EmWJZT.已保存;

                if (tsq.XSDPath != "")
                {
                    try
                    {
                    }
                    catch (Exception ex)
                    {
                        LogHelper.UIError("操作失败-----------", ex);
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// Returns the same record as the Tsq getter.
        /// </summary>
        public ShenQingWJ GetSQWJ()
        {
            return tsq;
        }

        //菜单事件
        private void axforApplication1_MenuClick(object sender, AxEvneTro.__forApplication_MenuClickEvent e)
        {
            // The control passes the menu caption in e.sCaption and reads the result back from the
            // same field. The file-list branch joins document info and extra info with ";" and
            // uses the extra info alone when the document info is empty.
            if (e.sCaption == "导入文件清单" || e.sCaption == "添加附加文件清单")
            {
                Form frmParent = this.ParentForm;
                if (frmParent !=null)
                {
                    // ParentForm, not MdiParent, is cast here; a parent that is not a frmEditor
                    // makes the cast throw.
                    frmEditor frmMainEditor = (frmEditor)frmParent;
                    string docinfo = frmMainEditor.GetDocumentInfo();
                    string extdocinfo = frmMainEditor.GetExtraDocumentInfo();
                    if (docinfo != "") e.sCaption = docinfo + ";" + extdocinfo;
                    else e.sCaption = extdocinfo;
                }
            }
            if (e.sCaption == "导入代理人")
            {
                frmDelegateInfo fr = new frmDelegateInfo();
                fr.ShowDialog();
                // The dialog's DelegateInfo is written back however the dialog was closed.
                e.sCaption = fr.DelegateInfo;
            }
            if (e.sCaption == "插入特殊字符")
            {
                // Example: root "D:\s\", AnJuanPath "c1\" and code "110101" give
                // "D:\s\c1\110101\SpecialChar", created on first use; the chosen picture's code
                // becomes the caption.
                string path = Program.STORE_ROOT_PATH + tsq.RelatedAnJuan.AnJuanPath + tsq.BIAOGEDM + "\\SpecialChar";
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                GetPicture gep = new GetPicture();
                gep.path = path;
                gep.ShowDialog();
                e.sCaption = gep.code;
            }
        }
        /// <summary>
        /// An empty path gives 0; otherwise a copy of the path goes by ref to the control's
        /// QuanXiangCount.
        /// </summary>
        private int GetQLItemCount(string xmlpath)
        {
            
            if (xmlpath != "")
            {
                string newxmlpath = xmlpath;
                return axforApplication1.QuanXiangCount(ref newxmlpath);
            }
            else return 0;
        }

        private void tmrHideToolBar_Tick(object sender, EventArgs e)
        {
            // Disabling itself first makes each enabled period produce one tick, which maximizes
            // the form.
            tmrHideToolBar.Enabled = false;
            this.WindowState = FormWindowState.Maximized;
        }

        private void axforApplication1_DocOpened(object sender, EventArgs e)
        {
            // Recreated on every DocOpened event, before HideToolbarBlank needs them.
            myCallBack = new EnumWindow_CallBack(this.GetChildWnd);
            myViewCallBack = new EnumWindow_CallBack(this.GetViewChildWnd);
            HideToolbarBlank();
        }

        /// <summary>
        /// Label used in the empty-name message; for a code not listed it returns "", so the
        /// message reads only "不能为空！".
        /// </summary>
        private string Get_FMMC_String(string strBGDM)
        {
            string _result = "";
            switch (strBGDM)
            {
                case "110101":
                case "150101": _result = "发明名称"; break;
                case "120101":
                case "150102": _result = "实用新型名称"; break;
                case "130101": _result = "使用外观设计的产品名称"; break;
                case "100901":
                case "101001": _result = "发明创造名称"; break;
                default: break;
            }
            return _result;
        }

        private void frmEditSheet_Paint(object sender, PaintEventArgs e)
        {

        }

        private void axforApplication1_PaintEvent(object sender, EventArgs e)
        {

        }

        private void frmEditSheet_Resize(object sender, EventArgs e)
        {
            // Leaves the width unchanged while passing the control through two size changes.
            this.axforApplication1.Width += 1;
            this.axforApplication1.Width -= 1;
        }

        private void axforApplication1_NeedCheckPicSize(object sender, AxEvneTro.__forApplication_NeedCheckPicSizeEvent e)
        {
            // The control is told whether the named picture fits the size limits checked by
            // checkImage.
            this.axforApplication1.PicSizeCorrect(checkImage(e.picName));
        }

        /// <summary>
        /// Maps a table code to the XML root element name used in Save's XPath; unlisted codes give
        /// "". "150101" and "150102" share one root name.
        /// </summary>
        public string SQLX(string Code)
        {
            string type = "";
            switch (Code)
            {
                case"110101":
                    type="发明专利请求书";
                    break;
                case "120101":
                    type="实用新型专利请求书";
                    break;
                case "130101":
                    type="外观设计专利请求书";
                    break;
                case "150101":
                    type="国际申请进入中国国家阶段声明";
                    break;
                case "150102":
                    type ="国际申请进入中国国家阶段声明";
                    break;
                case "100901":
                    type="复审请求书";
                    break;
                case "101001":
                    type="专利权无效宣告请求书";
                    break;
            }
            return type;
        }

        /// <summary>
        /// Converts pixels to millimetres as pixels × 25.4 / dpi: 1890 px wide at 300 dpi gives
        /// 160.02 mm, within the 165 mm general limit but over the 150 mm limit for "130001"; the
        /// height limits are 245 mm and 220 mm.
        /// </summary>
        private bool checkImage(string imgPath)
        {
            PictureBox pictureBox = new PictureBox();
            Image image = null;
            double height = 0;
            double width = 0;
            pictureBox.Load(imgPath);
            image = pictureBox.Image;
            width = float.Parse(image.Width.ToString()) * 2.54 * 10 / image.HorizontalResolution;
            height = float.Parse(image.Height.ToString()) * 2.54 * 10 / image.VerticalResolution;
            if (tsq.BIAOGEDM == "130001")
            {
                if ((width > 150) || (height > 220))
                {
                    return false;
                }
            }
            else
            {
                if ((width > 165) || (height > 245))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True only for code "100001" with an existing XML file whose count of claim-text elements
        /// differs from its count of claim elements, e.g. 3 claims holding 4 claim-text elements.
        /// </summary>
        private bool checkQlsNo(string path,string bgdm)
        {
            if (bgdm != "100001")
                return false;
            if (!File.Exists(path))
                return false;

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            if (document.GetElementsByTagName("claim-text").Count != document.GetElementsByTagName("claim").Count)
                return true;
            else return false;
        }

        public string GetPages()
        {
            // Page count from the control, returned as a decimal string.
            string Pages = axforApplication1.getTotalPagenumber.ToString();
            return Pages;
        }





    }
}
