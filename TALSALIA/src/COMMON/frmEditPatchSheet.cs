/*
 * Hosts an ActiveX document editor in an MDI child to open, edit and save an XML document, and
 * exposes saving through ISavable. Before the form loads, the caller sets SrcPath, FileType and
 * Tsq and passes the XML path to the constructor; Load then opens the document in double-file mode
 * and sets canSave. Save writes the XML against a DTD taken from the template folder and marks Tsq
 * as read. On closing, the form offers to save unsaved work, closes both paths in OA1 and OA2,
 * disposes the control and calls SelectExtraBCI on the frmEditor parent. A one-shot timer
 * maximizes the window after loading.
 */
using System;
using System.Windows.Forms;
using BLL.Interface;
using System.Threading;

namespace TALSALIA.COMMON
{
    public partial class frmEditPatchSheet : Form, ISavable
    {
        /// <summary>
        /// Becomes true only after Load opens the document without an exception; while false, Save
        /// returns -2.
        /// </summary>
        private bool canSave = false;
        private Model.ShenQingWJ tsq;
        private string filename = "";
        private string srcPath = "";
        /// <summary>
        /// Passed by reference to openfileWithMode and by value to saveDocumentXml; defaults to 1.
        /// </summary>
        private int fileType = 1;

        public int FileType
        {
            get { return fileType; }
            set { fileType = value; }
        }

        public string SrcPath
        {
            get { return srcPath; }
            set { srcPath = value; }
        }

        public Model.ShenQingWJ Tsq
        {
            get { return tsq; }
            set { tsq = value; }
        }

        /// <summary>
        /// Leaves filename empty, so Load opens nothing and canSave stays false.
        /// </summary>
        public frmEditPatchSheet()
        {
            InitializeComponent();
        }
        public frmEditPatchSheet(string filename)
        {
            InitializeComponent();
            this.filename = filename;
        }

        public void ShowParas()
        {
            axdoubleApplication1.showParas();
        }


        /// <summary>
        /// Returns 0 on success or when Tsq is null, since nothing is written then; -1 after a
        /// failed save, with a message shown; -2 when no document was opened. FormClosing keeps the
        /// form open on any non-zero result.
        /// </summary>
        public int Save()
        {
            if (canSave)
            {
                if (this.tsq != null)
                {
                    short status = 0;
                    // Joins the template DTD folder with the last segment of Tsq.DTDPath,
                    // backslash included: a DTDPath of "a\b\x.dtd" yields TEMPLE_ROOT_PATH +
                    // "\template\DTD\x.dtd". A DTDPath without a backslash makes Substring throw.
                    string DTDPath = Program.TEMPLE_ROOT_PATH + "\\template\\DTD" + this.tsq.DTDPath.Substring(tsq.DTDPath.LastIndexOf("\\"));
                    if (!axdoubleApplication1.OA2.saveDocumentXml(filename, fileType, DTDPath, ref status))
                    {
                        MessageBox.Show("保存失败");
                        return -1;
                    }
                    tsq.WENJIANZT = Model.EmWJZT.YD;    //更新文件状态 已读
                }
                return 0;
            }
            else
                return -2;
        }

        public Model.ShenQingWJ GetSQWJ()
        {
            return tsq;
        }

        private void frmEditPatchSheet_Load(object sender, EventArgs e)
        {
            // The timer ticks from the message loop after Load returns, so the window is maximized
            // once the form is shown.
            tmrMax.Enabled = true;
            // Both the XML path and the source path are required; if either is empty the editor
            // stays blank.
            if (filename != "" && srcPath != "")
            {
                try
                {
                    short status = 6;
                    string pwdstring = "";
                    bool bRent = true;
                    // Replace changes every ".xml" in the full path, not only the extension.
                    string st_filename = filename.Replace(".xml", ".doc");

                    string xmlname = System.IO.Path.GetFileName(filename);
                    // The Ticks value gives a fresh name, and the Replace below swaps it in for
                    // the file name inside the full path.
                    string st_newfilename = DateTime.Now.Ticks + ".xml";    //在原目录下再次另存一个新的xml

                    axdoubleApplication1.isDoubleFileMode = true;
                    axdoubleApplication1.ReturnFileName = filename.Replace(xmlname, st_newfilename);

                    // All arguments go by reference, so the control may overwrite status, srcPath,
                    // fileType and the other locals.
                    axdoubleApplication1.OA1.openfileWithMode(ref status, ref srcPath, ref fileType, ref pwdstring, ref bRent, ref st_filename);
                    axdoubleApplication1.showParas();
                    canSave = true;

                    string attachmentpath;
                    if (this.tsq != null)
                    {
                        attachmentpath = Program.STORE_ROOT_PATH + tsq.RelatedAnJuan.AnJuanPath + "Attachments\\";
                    }
                }
                catch(Exception ex) 
                {
                    // Any failure while opening is logged and shown in full, and canSave is
                    // cleared so later Save calls return -2.
                    Utility.LogHelper.UIError("操作失败-----------", ex);
                    MessageBox.Show(ex.ToString()); 
                    canSave = false;
                }
            }
        }

        private void frmEditPatchSheet_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bClose = true;
            // The prompt appears only when Tsq is set and OA2 reports unsaved changes; Cancel is
            // the default button.
            if (this.tsq != null && !axdoubleApplication1.OA2.Saved)
            {
                DialogResult dy = MessageBox.Show(this, tsq.WENJIANMC + " 还没有保存,保存吗?", "请确定",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                switch (dy)
                {
                    case DialogResult.Yes:
                        // A Save result other than 0 cancels the close, including -2 when the
                        // document never opened.
                        if (this.Save() != 0)
                        {
                            bClose = false;
                            e.Cancel = true;
                        }
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        bClose = false;
                        e.Cancel = true;
                        break;
                }
            }

            if (bClose)
            {
                // Both paths are closed in both OA2 and OA1, followed by a 300 ms pause, before
                // the control is disposed.
                axdoubleApplication1.OA2.CloseDocument(ref filename);
                axdoubleApplication1.OA2.CloseDocument(ref srcPath);
                axdoubleApplication1.OA1.CloseDocument(ref filename);
                axdoubleApplication1.OA1.CloseDocument(ref srcPath);
                Thread.Sleep(300);

                axdoubleApplication1.Dispose();

                // Requires the MDI parent to be a frmEditor; any other parent, or none, throws
                // here.
                frmEditor f = (frmEditor)this.MdiParent;
                f.SelectExtraBCI();

                this.Dispose();
            }
        }

        private void tmrMax_Tick(object sender, EventArgs e)
        {
            // Disabling the timer on its first tick makes the maximize happen once.
            tmrMax.Enabled = false;
            WindowState = FormWindowState.Maximized;
        }

        private void frmEditPatchSheet_Resize(object sender, EventArgs e)
        {
            // Growing and shrinking Width by one leaves the size unchanged but puts the hosted
            // control through two size changes.
            axdoubleApplication1.Width++;
            axdoubleApplication1.Width--;
        }

        private void frmEditPatchSheet_Activated(object sender, EventArgs e)
        {
            // Double-file mode is set again on every activation, as Load does before opening.
            axdoubleApplication1.isDoubleFileMode = true;

            axdoubleApplication1.Width++;
            axdoubleApplication1.Width--;
        }
    }
}
