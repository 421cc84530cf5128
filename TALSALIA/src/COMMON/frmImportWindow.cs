/*
 * A small modal dialog that asks whether to create something new or import a file. Before showing
 * it, the caller may set ImportFormat, which picks the open-file filter, and DisabledNew. After it
 * returns OK, the caller reads NewBuild and ImportPath. OK is reached only when "new" is chosen or
 * the import path names an existing file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 新建或导入文件:调用方读取 NewBuild 和 ImportPath
    /// </summary>
    public partial class frmImportWindow : Form
    {
        /// <summary>
        /// 可导入的文件格式
        /// </summary>
        public enum ImportFileFormat
        {
            TextFile,
            WordPDFFile,
            XmlFile
        }

        /// <summary>
        /// XmlFile is the default. Any value the browse switch does not list also falls back to the
        /// XML filter.
        /// </summary>
        private ImportFileFormat importFormat = ImportFileFormat.XmlFile;
        private bool isNewBuild = true;
        private string importPath = "";

        public frmImportWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 可导入的文件格式
        /// </summary>
        public ImportFileFormat ImportFormat
        {
            get { return importFormat; }
            set { importFormat = value; }
        }

        /// <summary>
        /// 禁止新建,只能导入
        /// </summary>
        public bool DisabledNew
        {
            get { return !rbNew.Enabled; }
            set
            {
                rbNew.Enabled = !value;
                // Checking the import button raises CheckedChanged, which enables the path box and
                // browse button. Setting the property to false enables "new" again but does not
                // select it.
                if (value) rbImport.Checked = true;
            }
        }

        /// <summary>
        /// 是否新建
        /// </summary>
        public bool NewBuild
        {
            get { return isNewBuild; }
        }

        /// <summary>
        /// 导入文件的路径
        /// </summary>
        public string ImportPath
        {
            get { return importPath; }
        }

        private void rbImport_CheckedChanged(object sender, EventArgs e)
        {
            txtPath.Enabled = rbImport.Checked;
            btnBrowse.Enabled = rbImport.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            switch (importFormat)
            {
                case ImportFileFormat.TextFile:
                    ofd.Filter = "文本文件(*.txt)|*.txt";
                    break;
                case ImportFileFormat.WordPDFFile:
                    ofd.Filter = "Word或PDF文件(*.doc;*.docx;*.pdf)|*.doc;*.docx;*.pdf";
                    break;
                default:
                    ofd.Filter = "XML文件(*.xml)|*.xml";
                    break;
            }
            if (DialogResult.OK == ofd.ShowDialog())
                txtPath.Text = ofd.FileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // File.Exists is false for an empty path, so choosing import without a file keeps the
            // dialog open.
            if (rbImport.Checked && !File.Exists(txtPath.Text.Trim()))
            {
                MessageBox.Show("请选择要导入的文件", "提示");
                return;
            }
            isNewBuild = rbNew.Checked;
            // ImportPath is empty whenever "new" was chosen, so callers can test either property.
            importPath = rbImport.Checked ? txtPath.Text.Trim() : "";
            // Assigning DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
