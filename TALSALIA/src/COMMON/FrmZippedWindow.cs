/*
 * Lets the user sign a list of cases with a chosen certificate and packs each case for upload. The
 * list and the certificate combo are filled on Load, and picking a certificate makes it current in
 * the shared SignClass. The sign button runs a fixed chain for each case in alSign order: remove
 * .doc files that have an .xml twin, check the PDFs, write list.xml, run the signature data check,
 * pack the case folder into an inner zip, sign that zip into a _ca.txt file, pack both into an
 * outer zip, then mark the case as signed. The chain's helpers take no arguments and read the case
 * from the fields SQLF and AJ_Store_Path, so the loop must set those before calling them. IsFirst
 * tells the progress handlers whether the inner or the outer pass is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;

using System.Windows.Forms;

using Utility;
using BLL;
using Model;
using System.Xml;
using DevExpress.Utils;
using BLL.Models;
using ImageHandle;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// Every step runs on the UI thread inside the click handlers. The form stays busy until the
    /// case loop returns, apart from the explicit status box refreshes.
    /// </summary>
    public class frmZippedWindow : Form
    {
        #region 变量定义
        /// <summary>
        /// Holds the case being processed. The loops in btnZipped_Click and DTD_Click assign it,
        /// and creat_listxml, DeleteDoc, ZipMethod_first, ZipMethod_second and Sign read it, so
        /// they always act on the case assigned last.
        /// </summary>
        private ShenQingListFiles SQLF = null;//请求书和案卷的信息
        /// <summary>
        /// Built per case as STORE_ROOT_PATH + the type's base path + ShenQingBH + the case type
        /// subfolder. list.xml is written into this folder and ZipMethod_first packs it.
        /// </summary>
        private string AJ_Store_Path = "";//案卷存储路径
        /// <summary>
        /// Relative folder under TEMP_ROOT_PATH for both archives. It ends in a backslash so
        /// "zip\\" or a file name can be appended directly, and UpdateAJZT stores the same text
        /// with the case.
        /// </summary>
        private String ZippedPath = "Upload\\";//打包路径

        /// <summary>
        /// Set by ZipMethod_first to TEMP_ROOT_PATH + ZippedPath + "zip\\&lt;ANJUANBH&gt;.zip", the
        /// inner archive for the current case.
        /// </summary>
        private string ZippedFilePath = "";//打包文件路径
        /// <summary>
        /// btnCancel_Click and the FormClosing handler abort this thread if it is set and alive,
        /// then clear it.
        /// </summary>
        private Thread zip_thread;//压缩线程

        private DateTime SignDateTime = DateTime.Now;
        /// <summary>
        /// True while the inner archive is built and false while the outer one is built. Each zp_
        /// progress handler branches on it.
        /// </summary>
        private bool IsFirst = true;

        /// <summary>
        /// Shared signing object built with the issuer DN. SetCurrentCert selects a certificate by
        /// combo index, and GetCurCertInfo, GetCurCertName, SignFile and VerifyFile then work with
        /// that selection.
        /// </summary>
        SignClass sign = new SignClass(CommonHelper.GetIssuerDn());
        /// <summary>
        /// Filled from GetCurCertInfo at the start of each sign click. Its CommonName goes into
        /// list.xml as TIJIAORDM and into the case record.
        /// </summary>
        SignInfo cur_signinfo = new SignInfo();//当前证书信息(签名者的证书信息)

        /// <summary>
        /// The cases to handle. Both the list view and the processing loops index it from 0 upward,
        /// so rows and processing follow the same order.
        /// </summary>
        System.Collections.ArrayList alSign = null;
        #endregion

        #region 控件定义
        private GroupBox gbAJList;
        private ListView lvAJPropertyList;
        private Button btnExit;
        private Button btnCancel;
        private Button btnZipped;
        private ProgressBar pbZipTotal;
        private Label label2;
        private ProgressBar pbZipOne;
        private Label label1;
        private ComboBox cbox_sign;
        private Label lab_title_sign;
        private GroupBox groupBox1;
        private ListView list_cert;
        private ColumnHeader cert_property_name;
        private ColumnHeader cert_property_value;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        /// <summary>
        /// A multiline TextBox used for status and error output. The PDF check appends to it, while
        /// most other steps overwrite it.
        /// </summary>
        private TextBox tsslStatus;
        private ColumnHeader columnHeader6;
        /// <summary>
        /// Hidden in the designer. When clicked it runs DTD_Click.
        /// </summary>
        private Button DTD;
        private Button button1;
        private Button button2;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Leaves alSign null.
        /// </summary>
        public frmZippedWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Load handler reads alSign, so the form must be built through this constructor. Every
        /// element must be a ShenQingListFiles, or the casts throw.
        /// </summary>
        public frmZippedWindow(System.Collections.ArrayList alSign)
        {
            this.InitializeComponent();
            this.alSign = alSign;
        }

        #region frmZippedWindow_Load
        /// <summary>
        /// The case list is filled first and the certificates second. Filling the combo sets a
        /// selection, which fires the change handler, so list_cert shows a certificate as soon as
        /// the form appears.
        /// </summary>
        private void frmZippedWindow_Load(object sender, EventArgs e)
        {
            init_AJPropertyList();

            init_cbox_cert();
        }

        /// <summary>
        /// Clearing the list first keeps a repeated call from adding duplicate rows. BeginUpdate
        /// and EndUpdate hold off redrawing until every row is added.
        /// </summary>
        private void init_AJPropertyList()
        {
            lvAJPropertyList.Items.Clear();
            lvAJPropertyList.BeginUpdate();
            for (int i = 0; i < alSign.Count; i++)
            {
                // The subitems must follow the column order set in the designer: name, case name,
                // internal number, fill mode, case type, creation date.
                ShenQingXX sqxx = ((ShenQingListFiles)alSign[i]).SQXX;
                AnJuan aj = ((ShenQingListFiles)alSign[i]).AJ;

                ListViewItem item = new ListViewItem();
                item.Text = sqxx.ZhuanLiMC;
                item.SubItems.Add(aj.ANJUANMC);
                item.SubItems.Add(aj.NEIBUBH);
                item.SubItems.Add(ConvertEnumText.TXMS(aj.TIANXIEMS));
                item.SubItems.Add(ConvertAJLXText(aj.ANJUANLX));
                // The creation date is shown as year, month and day with two-digit month and day,
                // joined by Chinese unit characters.
                item.SubItems.Add(aj.CHUANGJIANRQ.ToString("yyyy年MM月dd日"));

                lvAJPropertyList.Items.Add(item);
            }
            lvAJPropertyList.EndUpdate();
        }

        /// <summary>
        /// If the signing object reports no certificates, the combo stays empty. btnZipped_Click
        /// checks for this case and stops with a "no certificate" message.
        /// </summary>
        private void init_cbox_cert()
        {
            if (sign.GetCertsCount() <= 0)
                return;

            // The change handler passes the combo index to SetCurrentCert, so these names must
            // stay in the order the signing object numbers its certificates.
            string[] AllCertName = sign.GetCommandNameList();

            cbox_sign.Items.AddRange(AllCertName);

            // Setting SelectedIndex or SelectedItem raises SelectedValueChanged, which makes that
            // certificate current. btnZipped_Click relies on this when it reads GetCurCertInfo.
            if (cbox_sign.Items.Count > 0)
            {
                // With no saved default certificate name, the first certificate is picked.
                if (TALSALIA.Properties.Settings.Default.defaultCert == null || TALSALIA.Properties.Settings.Default.defaultCert == "")
                    cbox_sign.SelectedIndex = 0;
                else
                {
                    // Each name that does not match resets the selection to the first entry. A
                    // match overrides that and ends the loop, so the saved default wins when
                    // present and index 0 is used otherwise.
                    foreach (string s in AllCertName)
                    {
                        if (s == TALSALIA.Properties.Settings.Default.defaultCert)
                        {
                            cbox_sign.SelectedItem = s;
                            break;
                        }
                        else
                            cbox_sign.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, and the handler then does nothing. If
        /// either check fails, the status box shows an invalid-certificate message and list_cert
        /// keeps its earlier rows.
        /// </summary>
        private void cbox_sign_SelectValueChanged(object sender, EventArgs e)
        {
            if (cbox_sign.SelectedIndex < 0)
                return;
            //设置当前证书
            if (!sign.SetCurrentCert(cbox_sign.SelectedIndex))
            {
                tsslStatus.Text = "选择的证书无效！";
                return;
            }
            //显示当前证书信息
            Dictionary<string, string> sCertInfo = sign.GetCurCertInfo();
            if (sCertInfo == null)
            {
                tsslStatus.Text = "选择的证书无效！";
                return;
            }
            else
            {
                // The grid is cleared before six rows are added: CN, subject, issuer, serial
                // number, valid-from and valid-to.
                list_cert.Items.Clear();
                list_cert.BeginUpdate();
                ListViewItem item = new ListViewItem();

                item.Text = "证书主题中的CN项";
                item.SubItems.Add(sCertInfo["CommonName"]);
                list_cert.Items.Add(item);

                item = new ListViewItem();
                item.Text = "证书主题";
                item.SubItems.Add(sCertInfo["Subject"]);
                list_cert.Items.Add(item);

                item = new ListViewItem();
                item.Text = "证书颁发者信息";
                item.SubItems.Add(sCertInfo["Issuer"]);
                list_cert.Items.Add(item);

                item = new ListViewItem();
                item.Text = "证书序列号";
                item.SubItems.Add(sCertInfo["SerialNumber"]);
                list_cert.Items.Add(item);

                item = new ListViewItem();
                item.Text = "证书有效期起始日期";
                item.SubItems.Add(sCertInfo["ValidFrom"]);
                list_cert.Items.Add(item);

                item = new ListViewItem();
                item.Text = "证书有效期终止日期";
                item.SubItems.Add(sCertInfo["ValidTo"]);
                list_cert.Items.Add(item);

                list_cert.EndUpdate();
            }

        }
        #endregion

        #region UI辅助方法
        /// <summary>
        /// Example: a new case gives "\new", and another case gives "\others\&lt;anjuanPath&gt;".
        /// Any other type gives an empty string, so the path ends at the application folder.
        /// </summary>
        private string GetAGLXStorePath(EmAJLX ajlx,string anjuanPath,bool addSlash)
        {
            // Both callers pass addSlash false. With true, an "other" case numbered 57 would give
            // "\others\57\".
            string str = "";
            //根据案卷类型获取文件夹路径
            switch (ajlx)
            {
                case EmAJLX.emAJLXNEW:
                    str = "\\new";
                    break;
                case EmAJLX.emAJLXOTHER:
                    str = "\\others\\" + anjuanPath;
                    break;
            }
            if (addSlash)
                str = str + "\\";

            return str;
        }

        /// <summary>
        /// Case types other than the two handled here show an empty text.
        /// </summary>
        private string ConvertAJLXText(EmAJLX ajlx)
        {
            string str = "";
            switch (ajlx)
            {
                case EmAJLX.emAJLXNEW:
                    str = "新申请";
                    break;
                case EmAJLX.emAJLXOTHER:
                    str = "中间文件";
                    break;
            }
            return str;
        }
        #endregion

        #region 签名
        /// <summary>
        /// Handles every case in alSign in turn through the full chain: delete, PDF check,
        /// list.xml, sign check, inner zip, sign, outer zip and state update.
        /// </summary>
        private void btnZipped_Click(object sender, EventArgs e)
        {
            // This checks the combo rather than the signing object. An empty combo means
            // init_cbox_cert found no certificates.
            if (cbox_sign.Items.Count <= 0)
            {
                tsslStatus.Text = "没有找到签名证书！";
                return;
            }

            // Resets both bars before the first case. Each case resets them again at the end of
            // its pass.
            pbZipOne.Value = 0;
            pbZipTotal.Value = 0;
            pbZipTotal.Maximum = 0;

            //获取当前证书信息
            Dictionary<string, string> sCertInfo = sign.GetCurCertInfo();
            // The certificate details are read once and shared by every case in this click.
            cur_signinfo.CommonName = sCertInfo["CommonName"];
            cur_signinfo.Subject = sCertInfo["Subject"];
            cur_signinfo.Issuer = sCertInfo["Issuer"];
            cur_signinfo.SerialNumber = sCertInfo["SerialNumber"];
            cur_signinfo.ValidFrom = sCertInfo["ValidFrom"];
            cur_signinfo.ValidTo = sCertInfo["ValidTo"];

            // Cases are handled one at a time and the first failure returns. Cases already
            // processed stay marked as signed, later ones are untouched, and the parent refresh
            // and success message are skipped.
            for (int i = 0; i < alSign.Count; i++)
            {
                // Assigning SQLF here points every helper called below at this case.
                SQLF = (ShenQingListFiles)alSign[i];

                //打包文件路径
                AJ_Store_Path = Program.STORE_ROOT_PATH + ConstClass.Get_Store_Base_Path(SQLF.SQXX.ShenQingLX) + SQLF.SQXX.ShenQingBH.ToString() + GetAGLXStorePath(SQLF.AJ.ANJUANLX, SQLF.AJ.ANJUANBH.ToString(), false);

                //删除doc文件,保留xml文件
                bool flg = DeleteDoc();
                if (!flg)
                {
                    return;
                }

                //-----------初始检查PDF文件是否可用，不可用返回提示
                if (!Directory.Exists(AJ_Store_Path))
                {
                    tsslStatus.Text = "案卷不存在，可能已被删除!";
                    return;
                }
                DirectoryInfo dir_Info = new DirectoryInfo(AJ_Store_Path);
                // SearchOption.AllDirectories includes PDFs in every subfolder of the case folder.
                FileInfo[] fileArr = dir_Info.GetFiles("*.pdf", SearchOption.AllDirectories);
                bool flg_pdf = false;
                // Every PDF is checked before returning, so all problems are listed at once.
                // Messages are appended to the status box, not replacing it.
                foreach (FileInfo f in fileArr)
                {
                    string path = f.FullName;

                    // A null or empty result means the file passed. Otherwise each entry is one
                    // error text for that file.
                    List<string> ListTest = PDFViewer.CheckPdfFile(path);
                    if (ListTest != null && ListTest.Count > 0)
                    {
                        if (flg_pdf == false)
                        {
                            flg_pdf = true;
                            tsslStatus.Text = tsslStatus.Text + "\r\n--------------PDF检测结果-------------\r\n";
                        }
                        tsslStatus.Text = tsslStatus.Text + path + "\r\n";
                        foreach (string errMsg in ListTest)
                        {
                            tsslStatus.Text = tsslStatus.Text + errMsg + "\r\n";
                            // Refresh repaints the box at once, because the loop keeps the UI
                            // thread busy and would otherwise delay the repaint.
                            tsslStatus.Refresh();
                        }
                        tsslStatus.Text = tsslStatus.Text + "\r\n";
                    }
                }
                if (flg_pdf == true)//pdf可能有问题则返回,不允许后续操作
                    return;

                //----------------生成准备打包的xml
                bool flgxml = creat_listxml();
                if (!flgxml)
                {
                    ///xml文件生成错误返回
                    return;
                }

                //-------DTD and  Schema 校验----BEGIN-----------------------
                string localDn = sign.GetCurCertName();

                clsSignVal1 val = new clsSignVal1();

                // The selected certificate name must contain "_". Only the part before the first
                // underscore is passed on; for example "abc_123" gives "abc". Without an
                // underscore, IndexOf returns -1 and Substring throws.
                string cur_DN = cbox_sign.Text.Substring(0, cbox_sign.Text.IndexOf("_"));

                string signRes = "";
                // The wait dialog is shown for the length of checkSign. The using block disposes
                // it even if checkSign throws.
                using (WaitDialogForm wdfrm = new WaitDialogForm("签名数据验证中", "请等待..."))
                {
                    // The check gets the case, the request template under CONFIG_ROOT_PATH, both
                    // certificate names, the data store path and the case folder.
                    signRes = val.checkSign(SQLF, Program.CONFIG_ROOT_PATH + "/请求书.xml", cur_DN, Program.STORE_DATA_PATH, AJ_Store_Path, localDn);
                }
                // A non-empty result is an error text. It is shown as is and stops this case
                // before anything is packed.
                if (signRes != "")
                {
                    tsslStatus.Text = signRes;
                    return;
                }
                //-------DTD and  Schema 校验----END-------------------------

                //-----------打包准备过程

                string xmlPath = Program.TEMP_ROOT_PATH + ZippedPath + "zip\\";

                // Clearing the folder for each case keeps the previous case's zip and _ca.txt out
                // of this case's outer archive. Sign() opens _ca.txt in append mode, so without
                // this step the file would also collect lines from earlier runs.
                if (Directory.Exists(xmlPath))
                    Directory.Delete(xmlPath, true);

                // The folder is recreated empty, so the inner zip and _ca.txt are the only files
                // the outer pass picks up.
                Directory.CreateDirectory(Program.TEMP_ROOT_PATH + ZippedPath + "zip");

                // Keep this order. The inner zip must be complete before Sign() signs it. Sign()
                // must write _ca.txt into the same folder before ZipMethod_second packs the whole
                // folder, so the outer archive holds exactly these two files.
                bool dateFlage = ZipMethod_first();
                if (!dateFlage)
                {
                    tsslStatus.Text = "第一次打包失败！";
                    return;
                }

                if (!Sign())
                {
                    tsslStatus.Text = "签名失败！";
                    return;
                }

                bool dateFlage2 = ZipMethod_second();

                if (!dateFlage2)
                {
                    tsslStatus.Text = "第二次打包失败！";
                    return;
                }

                // Records the new case state after both archives are built.
                AnJuanS ajs = new AnJuanS();

                // SignDateTime is set once when the form is created, so every case signed in this
                // dialog records the same time. ZippedPath is stored as the relative "Upload\\"
                // folder.
                if (-1 == ajs.UpdateAJZT(EmAJZT.emAJZTYQM, ZippedPath, SignDateTime, cur_signinfo.CommonName, SQLF.AJ.ANJUANBH))
                {
                    // -1 from UpdateAJZT means the state was not stored. The loop still goes on to
                    // the next case.
                    tsslStatus.Text = "存储失败";
                }
                else
                {
                    // After the first case stored, the sign and cancel buttons are disabled so the
                    // dialog cannot start the chain again. Later cases in this loop still run, and
                    // each overwrites this status text.
                    tsslStatus.Text = "存储成功";
                    this.btnZipped.Enabled = false;
                    this.btnCancel.Enabled = false;
                }

                // The bars are reset after each case, so the next case's inner pass sets a new
                // Maximum from its own file count.
                pbZipOne.Value = 0;
                pbZipTotal.Value = 0;
                pbZipTotal.Maximum = 0;
            }

            // GetType must equal frmMain exactly, so a derived form in Tag does not match. Without
            // such a Tag, the parent is not flagged and no success box appears.
            if (this.Tag != null && this.Tag.GetType() == typeof(frmMain))
            {
                frmMain FormParentWindow = this.Tag as frmMain;

                FormParentWindow.NeedRefreshTreeList = true;

                MessageBox.Show("签名成功！");
            }
        }
        #endregion

        #region creat_listxml
        /// <summary>
        /// Writes AJ_Store_Path\list.xml with a data-bus root. Under it go QINGQIUXX for the
        /// request data and WENJIANBYSXX, which holds a BAOTOUXX header and one BAONEIWJXX per case
        /// file. It returns false, with a status text, if the folder is missing, the Office lookup
        /// throws, or a .docx meets office2003.
        /// </summary>
        private bool creat_listxml()
        {
            AnJuan aj = SQLF.AJ;
            tsslStatus.Text = "正在生成列表文件...";

            if (!System.IO.Directory.Exists(AJ_Store_Path))
            {
                tsslStatus.Text = "案卷不存在，可能已被删除!";
                return false;
            }

            string officeModle = "";
            string wordVersion = "";
            try
            {
                // wordVersion is compared with "office2007" and "office2003" below and is also
                // written to WordVersion.
                CommonHelper.GetOfficePath(out officeModle, out wordVersion);
            }
            catch (Exception ex)
            {
                LogHelper.UIError("获取office信息", ex);
                tsslStatus.Text = "无法获取系统Office信息";
                return false;
            }

            string listPath = AJ_Store_Path + "\\list.xml";
            XmlDocument xmlDoc = new XmlDocument();

            // Deleting first means each run starts list.xml from a fresh root instead of adding to
            // an old one.
            if (System.IO.File.Exists(listPath))
            {
                System.IO.File.Delete(listPath);
            }
            // CreateXML writes a file with a data-bus root, and Load then reads it so nodes can be
            // appended in memory.
            BLL.Common.CreateXML(listPath, "data-bus");
            xmlDoc.Load(listPath);

            tsslStatus.Text = "列表文件已生成...";

            // Each parent is looked up again by its XPath, not kept as a reference, before
            // children are added.
            XmlNode xmlRoot = xmlDoc.SelectSingleNode("data-bus");
            XmlElement xmlElement = xmlDoc.CreateElement("QINGQIUXX");
            xmlRoot.AppendChild(xmlElement);

            xmlRoot = xmlDoc.SelectSingleNode("data-bus/QINGQIUXX");
            xmlElement = xmlDoc.CreateElement("DIANZISQAJID");
            xmlElement.InnerText = aj.ANJUANBH.ToString();
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("SHENQINGFS");
            xmlElement.InnerText = "0";
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("YEWULX");
            // Enum values are written as their integer text. For example, an enum member with
            // value 2 gives "2".
            xmlElement.InnerText = Convert.ToInt32(SQLF.SQXX.ShenQingLX).ToString();
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("WENJIANLX");
            xmlElement.InnerText = Convert.ToInt32(aj.ANJUANLX).ToString();
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("TIJIAORDM");
            // This is the CommonName from the last sign click. DTD_Click calls this method without
            // refreshing cur_signinfo.
            xmlElement.InnerText = cur_signinfo.CommonName;
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("FAMINGMC");
            xmlElement.InnerText = SQLF.SQXX.ZhuanLiMC;
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("SHENQINGH");
            xmlElement.InnerText = SQLF.SQXX.ShenQingH;
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("WEINEIBH");
            xmlElement.InnerText = SQLF.SQXX.WeiNeiBH;
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("GUOJISQH");
            xmlElement.InnerText = SQLF.SQXX.GuoJiSQH;
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("NEIBUBH");
            xmlElement.InnerText = SQLF.AJ.NEIBUBH;
            xmlRoot.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("WordVersion");
            xmlElement.InnerText = wordVersion;
            xmlRoot.AppendChild(xmlElement);

            xmlRoot = xmlDoc.SelectSingleNode("data-bus");
            xmlElement = xmlDoc.CreateElement("WENJIANBYSXX");
            xmlRoot.AppendChild(xmlElement);

            xmlRoot = xmlDoc.SelectSingleNode("data-bus/WENJIANBYSXX");
            xmlElement = xmlDoc.CreateElement("BAOTOUXX");
            xmlRoot.AppendChild(xmlElement);

            xmlRoot = xmlDoc.SelectSingleNode("data-bus/WENJIANBYSXX/BAOTOUXX");
            xmlElement = xmlDoc.CreateElement("WENJIANBBZ");
            xmlElement.InnerText = "";
            xmlRoot.AppendChild(xmlElement);

            // This is the same per-case file list DeleteDoc walks. Its order sets the order of the
            // BAONEIWJXX nodes.
            List<ShenQingWJ> li = new ShenQingWJS().GetSQFileList(aj.ANJUANBH);

            // WENJIANGS is the same list's count, so it always equals the number of BAONEIWJXX
            // nodes written below unless a .docx check returns early.
            xmlElement = xmlDoc.CreateElement("WENJIANGS");
            xmlElement.InnerText = li.Count.ToString();
            xmlRoot.AppendChild(xmlElement);

            int index = 0;
            foreach (ShenQingWJ sqwj in li)
            {
                //创建节点
                xmlRoot = xmlDoc.SelectSingleNode("data-bus/WENJIANBYSXX");
                xmlElement = xmlDoc.CreateElement("BAONEIWJXX");
                xmlRoot.AppendChild(xmlElement);

                //根据创建类型判断文档类型及文件名
                string FullPath = Program.STORE_ROOT_PATH + sqwj.CUNCHULJ;
                EmCJLX chuangjianLX = sqwj.CHUANGJIANLX;
                string fileName = "";
                string geShiLX = "";
                //判断文档的格式
                if (chuangjianLX == EmCJLX.POINT)
                {
                    fileName = Path.GetFileNameWithoutExtension(FullPath) + ".xml";
                    geShiLX = ".XML";
                }
                else
                {
                    // Other entries keep their stored name, and the extension is upper-cased. For
                    // example, "a\b.pdf" gives "b.pdf" and ".PDF".
                    fileName = Path.GetFileName(FullPath);
                    geShiLX = Path.GetExtension(FullPath).ToUpper();

                    // A .doc file with office2007 only sets a notice and goes on. The "saved" text
                    // written at the end then replaces that notice.
                    if (geShiLX == ".DOC" && wordVersion == "office2007")
                    {
                        tsslStatus.Text="导入的word文件低于系统word版本，已经按照word2007版本提交！";
                    }
                    else if (geShiLX == ".DOCX" && wordVersion == "office2003")
                    {
                        // Returning here skips the Save at the end, so list.xml keeps only what
                        // CreateXML wrote.
                        tsslStatus.Text = "当前系统的Word版本低于导入文件" + sqwj.WENJIANMC+"的Word版本，请编辑后再签名！";

                        return false;
                    }
                }
                // The n-th BAONEIWJXX node belongs to the n-th file, because nodes are appended in
                // list order and index counts them.
                xmlRoot = xmlDoc.SelectNodes("data-bus/WENJIANBYSXX/BAONEIWJXX")[index++];
                xmlElement = xmlDoc.CreateElement("WENJIANBZ");
                xmlElement.InnerText = fileName;
                xmlRoot.AppendChild(xmlElement);

                //格式类型
                xmlElement = xmlDoc.CreateElement("GESHILX");
                xmlElement.InnerText = geShiLX;
                xmlRoot.AppendChild(xmlElement);



                //标戳代码
                xmlElement = xmlDoc.CreateElement("BIAOGEDM");
                xmlElement.InnerText = sqwj.BIAOGEDM;
                xmlRoot.AppendChild(xmlElement);

                //相对路径
                xmlElement = xmlDoc.CreateElement("XIANGDUILJ");
                // The relative path is BIAOGEDM, then a backslash, then the listed name, for
                // example "X\abc.xml".
                xmlElement.InnerText = sqwj.BIAOGEDM + @"\" + fileName;
                xmlRoot.AppendChild(xmlElement);

                //DTD版本
                xmlElement = xmlDoc.CreateElement("DTDVersion");
                // DTDVersion is always the fixed text "1.0".
                xmlElement.InnerText = "1.0";
                xmlRoot.AppendChild(xmlElement);

                //页数
                xmlElement = xmlDoc.CreateElement("PAGES");
                xmlElement.InnerText = sqwj.PAGES.ToString();
                xmlRoot.AppendChild(xmlElement);

                //份数
                xmlElement = xmlDoc.CreateElement("COUNTS");
                xmlElement.InnerText = sqwj.COUNTS.ToString();
                xmlRoot.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("SHIFOUBZ");
                xmlElement.InnerText = Convert.ToInt32(sqwj.WENJIANLX).ToString();
                xmlRoot.AppendChild(xmlElement);
            }

            // The file is saved only after every entry passed the Word version check.
            xmlDoc.Save(listPath);
            tsslStatus.Text = "列表文件已保存...";
            return true;
        }
        #endregion

        #region 开始第一次打包
        /// <summary>
        /// Packs the whole case folder, list.xml included, into the inner archive and leaves out
        /// entries that match the ten filters. Any exception sets the status text and gives false.
        /// </summary>
        private bool ZipMethod_first()
        {
            // The progress handlers treat events raised from here as the inner pass.
            IsFirst = true;

            // 开始<普通按钮>压缩文件
            AnJuan aj = SQLF.AJ;

            // Sign() rebuilds this same path to find the archive it signs, so both must keep the
            // same folder and name.
            ZippedFilePath = Program.TEMP_ROOT_PATH + ZippedPath + "zip\\" + aj.ANJUANBH.ToString() + ".zip";
            
            // The progress handlers are attached to this ZipClass instance. The archive itself is
            // written by DotNetZipEx below.
            ZipClass zipClass = new ZipClass();
            zipClass.FileZipProcess += new ZipClass.FileZipProcessEvent(this.zp_FileZipProcess);
            zipClass.ZipCompletedProcess += new ZipClass.ZipCompletedProcessEvent(this.zp_ZipCompletedProcess);
            zipClass.ZipCanceledProcess += new ZipClass.ZipCanceledProcessEvent(this.zp_ZipCanceledProcess);
            zipClass.ZipBeforeProcess += new ZipClass.ZipBeforeProcessEvent(this.zp_ZipBeforeProcess);
            zipClass.FileCompleteProcess += new ZipClass.FileCompleteProcessEvent(this.zp_FileCompleteProcess);
            try
            {
                string uploadPath = AJ_Store_Path;
                string zipFile = ZippedFilePath;
                // Removes an earlier archive at the same path so the new archive starts empty.
                if (System.IO.File.Exists(zipFile)) System.IO.File.Delete(zipFile);
                DotNetZipEx z = new DotNetZipEx(zipFile);
                z.TrimVolumeFromFullyQualifiedPaths = false;
                // DotNetZipEx uses the system temp folder as its working folder while saving.
                z.TempFileFolder = System.IO.Path.GetTempPath();

                DotNetZipEx.FilterClass filter1 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Right, ".tmp");
                DotNetZipEx.FilterClass filter2 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Left, "~");
                DotNetZipEx.FilterClass filter3 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Right, ".htm");
                DotNetZipEx.FilterClass filter4 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Middle, ".files");
                DotNetZipEx.FilterClass filter5 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Middle, "html");
                DotNetZipEx.FilterClass filter6 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Right, ".db");
                DotNetZipEx.FilterClass filter7 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Right, ".exe");
                DotNetZipEx.FilterClass filter8 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Left, "Temp");
                DotNetZipEx.FilterClass filter9 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Left, "filelist.txt");
                DotNetZipEx.FilterClass filter10 = new DotNetZipEx.FilterClass(DotNetZipEx.FilterType.Middle, "tmp");

                // list.xml was written into AJ_Store_Path beforehand, so it is packed together
                // with the case files.
                z.Add_Dir_Filter_Text(uploadPath, new List<DotNetZipEx.FilterClass>(){ 
                filter1,filter2,filter3,filter4,filter5,filter6,filter7,filter8,filter9,filter10 });
                z.Save();
                z.Dispose();

                return true;
            }
            catch
            {
                tsslStatus.Text = "打包失败...";
                return false;
            }
        }
        #endregion

        #region 开始第二次打包(将第一次打包的压缩包和签名文件压缩)

        /// <summary>
        /// 第二次打包
        /// 源文件目录：TEMP_ROOT_PATH ZippedPath zip
        /// 目标文件：TEMP_ROOT_PATH ZippedPath aj.ANJUANBH.zip
        /// 操作前先删除已存在的目标zip文件
        /// </summary>
        /// <returns></returns>
        private bool ZipMethod_second()
        {
            //外层压缩
            IsFirst = false;
            // The case is read only for its ANJUANBH, which names the outer archive.
            AnJuan aj = SQLF.AJ;

            ZipClass zipClass = new ZipClass();
            zipClass.FileZipProcess += new ZipClass.FileZipProcessEvent(this.zp_FileZipProcess);
            zipClass.ZipCompletedProcess += new ZipClass.ZipCompletedProcessEvent(this.zp_ZipCompletedProcess);
            zipClass.ZipCanceledProcess += new ZipClass.ZipCanceledProcessEvent(this.zp_ZipCanceledProcess);
            zipClass.ZipBeforeProcess += new ZipClass.ZipBeforeProcessEvent(this.zp_ZipBeforeProcess);
            zipClass.FileCompleteProcess += new ZipClass.FileCompleteProcessEvent(this.zp_FileCompleteProcess);
            try
            {
                // By the time this runs, the folder holds only the inner zip and the _ca.txt that
                // Sign wrote.
                string uploadPath = Program.TEMP_ROOT_PATH + ZippedPath + "zip\\";
                // The outer zip is written one level above the "zip" folder it packs, so it is
                // never part of its own input. It shares the name <ANJUANBH>.zip with the inner
                // archive and differs only by folder.
                string zipFile = Program.TEMP_ROOT_PATH + ZippedPath + aj.ANJUANBH.ToString() + ".zip";

                if (System.IO.File.Exists(zipFile)) System.IO.File.Delete(zipFile);
                DotNetZipEx z = new DotNetZipEx(zipFile);

                z.TrimVolumeFromFullyQualifiedPaths = false;
                z.TempFileFolder = System.IO.Path.GetTempPath();

                z.AddDirectory(uploadPath, "");

                z.Save();
                z.Dispose();
                return true;
            }
            catch
            {
                tsslStatus.Text = "打包失败...";
                return false;
            }
        }

        /// <summary>
        /// pbZipOne is hidden in the designer. e.Process must lie between 0 and the bar's Maximum,
        /// which defaults to 100, or setting Value throws.
        /// </summary>
        private void zp_FileZipProcess(ZipFileEvent e)
        {
            tsslStatus.Text = e.Filename + " 打包中...";
            // Only the first pass drives the per-file bar.
            if (IsFirst)
                pbZipOne.Value = e.Process;
        }

        /// <summary>
        /// Example: an inner pass over 5 files sets Maximum 10, and each file adds 1. In the outer
        /// pass each file adds 10 / 4 = 2 with integer division, and the completion handler then
        /// sets the bar to the full 10.
        /// </summary>
        private void zp_FileCompleteProcess(ZipFileEvent e)
        {
            tsslStatus.Text = e.Filename + " 打包完成";
            if (IsFirst)
                pbZipTotal.Value += 1;
            else
                pbZipTotal.Value += pbZipTotal.Maximum / 4;
        }

        /// <summary>
        /// Maximum is twice the inner file count, so the inner pass fills half the bar and the
        /// outer pass the rest. The outer pass reuses this Maximum.
        /// </summary>
        private void zp_ZipBeforeProcess(BeforeZipEvent e)
        {
            tsslStatus.Text = "开始打包";

            if (IsFirst)
                pbZipTotal.Maximum = e.Filecount * 2;
        }

        /// <summary>
        /// On completion the bar jumps to its halfway point or to full, depending on the pass,
        /// whatever the per-file steps added.
        /// </summary>
        private void zp_ZipCompletedProcess(EventArgs e)
        {
            tsslStatus.Text = "打包完成...";
            if (IsFirst)
                pbZipTotal.Value = pbZipTotal.Maximum / 2;
            else
                pbZipTotal.Value = pbZipTotal.Maximum;
        }

        /// <summary>
        /// Clears the status bars so a later run starts from zero.
        /// </summary>
        private void zp_ZipCanceledProcess(EventArgs e)
        {
            tsslStatus.Text = "取消打包";
            pbZipOne.Value = 0;
            pbZipTotal.Value = 0;
            pbZipTotal.Maximum = 0;
        }
        #endregion

        #region 签名文件部分（附加数字签名）
        /// <summary>
        /// Signs the inner archive with the current certificate. The IsRemPassword setting chooses
        /// between SignFile on the path alone and SignFile with an external tool and the issuer DN.
        /// Any failed step gives false, and the caller then sets the status text.
        /// </summary>
        private bool Sign()
        {
            AnJuan aj = SQLF.AJ;

            // This rebuilds the same path that ZipMethod_first stored in ZippedFilePath.
            string signFile = Program.TEMP_ROOT_PATH + ZippedPath + "zip\\" + aj.ANJUANBH.ToString() + ".zip";

            // Both branches write the signature to <ANJUANBH>_ca.txt in the zip folder and then
            // verify it against the inner zip. A failed verify leaves _ca.txt in place, but the
            // outer zip is not built.
            if (TALSALIA.Properties.Settings.Default.IsRemPassword)
            {
                //签名.
                string base64 = sign.SignFile(signFile);
                if (string.IsNullOrEmpty(base64))
                    return false;

                // The signature is written as one line to <ANJUANBH>_ca.txt next to the inner zip.
                string caWrite = Program.TEMP_ROOT_PATH + ZippedPath + "zip\\" + aj.ANJUANBH.ToString() + "_ca.txt";
                StreamWriter writer = new StreamWriter(caWrite, true);
                writer.WriteLine(base64);
                writer.Close();

                //check       
                if (!sign.VerifyFile(signFile, base64))
                    return false;
            }
            else
            {
                //签名.
                string cert = Program.TOOLS_ROOT_PATH + "testsign.exe";
                SignFileReturnClass result = sign.SignFile(signFile, cert, CommonHelper.GetIssuerDn());

                // Only return code "00" counts as success; any other code ends signing for this
                // case.
                if (result.ReturnCode != "00")
                    return false;

                string caWrite = Program.TEMP_ROOT_PATH + ZippedPath + "zip\\" + aj.ANJUANBH.ToString() + "_ca.txt";
                StreamWriter writer = new StreamWriter(caWrite, true);
                // ReturnString is the signature that is both written and verified.
                writer.WriteLine(result.ReturnString);
                writer.Close();

                //check       
                if (!sign.VerifyFile(signFile, result.ReturnString))
                    return false;
            }
            return true;
        }
        #endregion

        #region 打包之前删除doc资料文件和临时文档xml                   
        /// <summary>
        /// 打包之前删除doc资料文件和临时文档xml               
        /// </summary>
        /// <returns></returns>
        private bool DeleteDoc()
        {
            AnJuan aj = SQLF.AJ;

            List<ShenQingWJ> li = new ShenQingWJS().GetSQFileList(aj.ANJUANBH);

            foreach (ShenQingWJ row in li)
            {
                //请求材料doc
                string path = row.CUNCHULJ;
                // The type is the last three characters in upper case, so ".doc" and ".DOC" both
                // give "DOC" while ".docx" gives "OCX" and is left alone. The path must be at
                // least three characters long, or Substring throws.
                string type = path.Substring(path.Length - 3, 3).ToUpper();
                string path2 = "";
                if (type == "DOC")
                    path2 = path.Replace(".doc", ".xml").Replace(".DOC", ".xml");

                try
                {
                    // For non-DOC files path2 stays empty, and the length test skips them. The
                    // .doc is deleted only when its .xml twin exists.
                    if (System.IO.File.Exists(Program.STORE_ROOT_PATH + path) && System.IO.File.Exists(Program.STORE_ROOT_PATH + path2) && path != path2 && path2.Length != 0)
                    {
                        //删除请求材料doc
                        System.IO.File.Delete(Program.STORE_ROOT_PATH + path);
                    }
                }
                catch (Exception er)
                {
                    tsslStatus.Text = "删除临时文件失败,请关闭案卷的申请文件后再签名...";
                    return false;
                }

                //临时文档doc
                string path3 = "";
                if (type == "DOC")
                    path3 = path.Replace(".doc", ".xml").Replace(".DOC", ".xml") + ".doc";
                try
                {
                    // The .xml.doc file is deleted only while the .xml it sits beside exists.
                    if (System.IO.File.Exists(Program.STORE_ROOT_PATH + path2) && System.IO.File.Exists(Program.STORE_ROOT_PATH + path3) && path2 != path3 && path3.Length != 0)
                    {
                        //删除临时文档doc
                        System.IO.File.Delete(Program.STORE_ROOT_PATH + path3);
                    }
                }
                catch (Exception er)
                {
                    tsslStatus.Text = "删除临时文件失败,请关闭案卷的申请文件后再签名...";
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// The parent is flagged for a tree refresh even if nothing was signed, and then the dialog
        /// closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            //刷新主界面带来的消息
            if (this.Tag != null && this.Tag.GetType() == typeof(frmMain))
            {
                frmMain FormParentWindow = this.Tag as frmMain;

                FormParentWindow.NeedRefreshTreeList = true;
            }

            this.Close();
        }

        /// <summary>
        /// btnCancel is hidden in the designer, and a successful sign also disables it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (zip_thread != null && zip_thread.IsAlive)
            {
                zip_thread.Abort();
                zip_thread = null;
            }
        }

        /// <summary>
        /// Closing the form stops the thread the same way the cancel button does.
        /// </summary>
        private void frmZippedWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (zip_thread != null && zip_thread.IsAlive)
            {
                zip_thread.Abort();
                zip_thread = null;
            }
        }

        /// <summary>
        /// Runs list.xml generation and the DTD and schema check for each case in order, and stops
        /// at the first failure with its text in the status box.
        /// </summary>
        private void DTD_Click(object sender, EventArgs e)
        {
            // The case and its folder are set exactly as in the sign loop, because creat_listxml
            // reads SQLF and AJ_Store_Path.
            for (int i = 0; i < alSign.Count; i++)
            {
                SQLF = (ShenQingListFiles)alSign[i];
                //打包文件路径
                AJ_Store_Path = Program.STORE_ROOT_PATH + ConstClass.Get_Store_Base_Path(SQLF.SQXX.ShenQingLX) + SQLF.SQXX.ShenQingBH.ToString() + GetAGLXStorePath(SQLF.AJ.ANJUANLX, SQLF.AJ.ANJUANBH.ToString(), false);


                //----------------生成准备打包的xml
                bool flgxml = creat_listxml();
                if (!flgxml)
                {
                    ///xml文件生成错误返回
                    return;
                }

                //-------DTD and  Schema 校验----BEGIN-----------------------
                clsValDtdandSchema valDtdandSchema = new clsValDtdandSchema(Program.CONFIG_ROOT_PATH + "ValDtdOrSchema.xml", Program.TEMPLE_ROOT_PATH + @"\template\");
                string cur_DN = cbox_sign.Text.Substring(0, cbox_sign.Text.IndexOf("_"));
                string signRes = "";
                using (WaitDialogForm wdfrm = new WaitDialogForm("签名数据验证中", "请等待..."))
                {
                    // This runs only the DTD and schema check for each case. It does not delete,
                    // pack, sign or change case state.
                    signRes = valDtdandSchema.checkXml(SQLF, Program.STORE_ROOT_PATH);
                }
                if (signRes != "")
                {
                    tsslStatus.Text = signRes;
                    return;
                }
                //-------DTD and  Schema 校验----END-------------------------
                pbZipOne.Value = 0;
                pbZipTotal.Value = 0;
                pbZipTotal.Maximum = 0;
            }
        }

        /// <summary>
        /// Hidden and disabled in the designer. It signs a fixed archive path, appends the
        /// signature to a _ca.txt beside it, and then verifies it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string FilePath = @"D:\专利离线客户端\配置管理\离线客户端\talsalia\090518SRC\TALSALIA\TALSALIA\bin\Debug\Temp\download\GA000006747705.zip";
            string base1 = sign.SignFile(FilePath);
            if (string.IsNullOrEmpty(base1))
                return;

            string caWrite = @"D:\专利离线客户端\配置管理\离线客户端\talsalia\090518SRC\TALSALIA\TALSALIA\bin\Debug\Temp\download\GA000006747705._ca.txt";
            StreamWriter writer = new StreamWriter(caWrite, true);
            writer.WriteLine(base1);
            writer.Close();

            //check       
            if (!sign.VerifyFile(FilePath, base1))
                return;

        }

        /// <summary>
        /// Hidden and disabled in the designer. It runs the same sign, write and verify steps as
        /// button1_Click on another fixed archive.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string FilePath = @"D:\专利离线客户端\配置管理\离线客户端\talsalia\090518SRC\TALSALIA\TALSALIA\bin\Debug\Temp\download\091126Export.zip";
            string base1 = sign.SignFile(FilePath);
            if (string.IsNullOrEmpty(base1))
                return;

            string caWrite = @"D:\专利离线客户端\配置管理\离线客户端\talsalia\090518SRC\TALSALIA\TALSALIA\bin\Debug\Temp\download\091126Export._ca.txt";
            StreamWriter writer = new StreamWriter(caWrite, true);
            writer.WriteLine(base1);
            writer.Close();

            //check       
            if (!sign.VerifyFile(FilePath, base1))
                return;
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires Load, FormClosing, the combo's SelectedValueChanged and
        /// each button's Click. pbZipOne, label1, btnCancel, DTD, button1 and button2 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAJList = new System.Windows.Forms.GroupBox();
            this.lvAJPropertyList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnZipped = new System.Windows.Forms.Button();
            this.pbZipTotal = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.pbZipOne = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.cbox_sign = new System.Windows.Forms.ComboBox();
            this.lab_title_sign = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.list_cert = new System.Windows.Forms.ListView();
            this.cert_property_name = new System.Windows.Forms.ColumnHeader();
            this.cert_property_value = new System.Windows.Forms.ColumnHeader();
            this.tsslStatus = new System.Windows.Forms.TextBox();
            this.DTD = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.gbAJList.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAJList
            // 
            this.gbAJList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAJList.Controls.Add(this.lvAJPropertyList);
            this.gbAJList.Location = new System.Drawing.Point(1, 9);
            this.gbAJList.Name = "gbAJList";
            this.gbAJList.Size = new System.Drawing.Size(768, 125);
            this.gbAJList.TabIndex = 1;
            this.gbAJList.TabStop = false;
            this.gbAJList.Text = "案卷信息";
            // 
            // lvAJPropertyList
            // 
            this.lvAJPropertyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvAJPropertyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAJPropertyList.FullRowSelect = true;
            this.lvAJPropertyList.Location = new System.Drawing.Point(3, 17);
            this.lvAJPropertyList.Name = "lvAJPropertyList";
            this.lvAJPropertyList.ShowItemToolTips = true;
            this.lvAJPropertyList.Size = new System.Drawing.Size(762, 105);
            this.lvAJPropertyList.TabIndex = 0;
            this.lvAJPropertyList.UseCompatibleStateImageBehavior = false;
            this.lvAJPropertyList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "发明名称";
            this.columnHeader1.Width = 216;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "案卷名称";
            this.columnHeader2.Width = 130;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "内部编号";
            this.columnHeader6.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "填写模式";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "案卷类型";
            this.columnHeader4.Width = 76;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "创建日期";
            this.columnHeader5.Width = 108;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(691, 380);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "退  出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(507, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnZipped
            // 
            this.btnZipped.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZipped.Location = new System.Drawing.Point(599, 380);
            this.btnZipped.Name = "btnZipped";
            this.btnZipped.Size = new System.Drawing.Size(75, 23);
            this.btnZipped.TabIndex = 10;
            this.btnZipped.Text = "签名";
            this.btnZipped.UseVisualStyleBackColor = true;
            this.btnZipped.Click += new System.EventHandler(this.btnZipped_Click);
            // 
            // pbZipTotal
            // 
            this.pbZipTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbZipTotal.Location = new System.Drawing.Point(69, 341);
            this.pbZipTotal.Name = "pbZipTotal";
            this.pbZipTotal.Size = new System.Drawing.Size(697, 23);
            this.pbZipTotal.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 346);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "总体进度:";
            // 
            // pbZipOne
            // 
            this.pbZipOne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbZipOne.Location = new System.Drawing.Point(69, 318);
            this.pbZipOne.Name = "pbZipOne";
            this.pbZipOne.Size = new System.Drawing.Size(697, 23);
            this.pbZipOne.TabIndex = 14;
            this.pbZipOne.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 323);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "当前进度:";
            this.label1.Visible = false;
            // 
            // cbox_sign
            // 
            this.cbox_sign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_sign.FormattingEnabled = true;
            this.cbox_sign.Location = new System.Drawing.Point(97, 147);
            this.cbox_sign.Name = "cbox_sign";
            this.cbox_sign.Size = new System.Drawing.Size(238, 20);
            this.cbox_sign.TabIndex = 15;
            this.cbox_sign.SelectedValueChanged += new System.EventHandler(this.cbox_sign_SelectValueChanged);
            // 
            // lab_title_sign
            // 
            this.lab_title_sign.AutoSize = true;
            this.lab_title_sign.Location = new System.Drawing.Point(5, 151);
            this.lab_title_sign.Name = "lab_title_sign";
            this.lab_title_sign.Size = new System.Drawing.Size(89, 12);
            this.lab_title_sign.TabIndex = 16;
            this.lab_title_sign.Text = "请选择签名证书";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.list_cert);
            this.groupBox1.Location = new System.Drawing.Point(4, 179);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(762, 125);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数字证书信息";
            // 
            // list_cert
            // 
            this.list_cert.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cert_property_name,
            this.cert_property_value});
            this.list_cert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list_cert.FullRowSelect = true;
            this.list_cert.HideSelection = false;
            this.list_cert.Location = new System.Drawing.Point(3, 17);
            this.list_cert.MultiSelect = false;
            this.list_cert.Name = "list_cert";
            this.list_cert.Size = new System.Drawing.Size(756, 105);
            this.list_cert.TabIndex = 0;
            this.list_cert.UseCompatibleStateImageBehavior = false;
            this.list_cert.View = System.Windows.Forms.View.Details;
            // 
            // cert_property_name
            // 
            this.cert_property_name.Text = "属性名称";
            this.cert_property_name.Width = 150;
            // 
            // cert_property_value
            // 
            this.cert_property_value.Text = "属性值";
            this.cert_property_value.Width = 500;
            // 
            // tsslStatus
            // 
            this.tsslStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tsslStatus.Location = new System.Drawing.Point(0, 429);
            this.tsslStatus.Multiline = true;
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tsslStatus.Size = new System.Drawing.Size(781, 96);
            this.tsslStatus.TabIndex = 18;
            // 
            // DTD
            // 
            this.DTD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DTD.Location = new System.Drawing.Point(423, 145);
            this.DTD.Name = "DTD";
            this.DTD.Size = new System.Drawing.Size(75, 23);
            this.DTD.TabIndex = 19;
            this.DTD.Text = "DTD";
            this.DTD.UseVisualStyleBackColor = true;
            this.DTD.Visible = false;
            this.DTD.Click += new System.EventHandler(this.DTD_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(532, 146);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 20;
            this.button1.Text = "download";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(629, 146);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 21;
            this.button2.Text = "notice";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmZippedWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 525);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.DTD);
            this.Controls.Add(this.tsslStatus);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lab_title_sign);
            this.Controls.Add(this.cbox_sign);
            this.Controls.Add(this.pbZipOne);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnZipped);
            this.Controls.Add(this.pbZipTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gbAJList);
            this.MinimumSize = new System.Drawing.Size(787, 507);
            this.Name = "frmZippedWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "签名";
            this.Load += new System.EventHandler(this.frmZippedWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmZippedWindow_FormClosing);
            this.gbAJList.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
