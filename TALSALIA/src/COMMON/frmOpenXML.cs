/*
 * Wraps a hosted editor control whose only use here is to load a file and report its page count.
 * Set tsq before calling OpenDocument, because the xml branch reads its BIAOGEDM. Call GetPages
 * after OpenDocument.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Model;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 不显示的编辑器窗体:打开一个文件以取得其页数
    /// </summary>
    public partial class frmOpenXML : Form
    {
        private ShenQingWJ _tsq;

        public frmOpenXML()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文件信息(取其表格代码)
        /// </summary>
        public ShenQingWJ tsq
        {
            get { return _tsq; }
            set { _tsq = value; }
        }

        /// <summary>
        /// 打开文件:有同名 xml 时按表格打开 xml,否则打开 word 文件
        /// </summary>
        /// <param name="fullpath">文件全路径</param>
        /// <param name="autoString">自动填充的字符串</param>
        public void OpenDocument(string fullpath, string autoString)
        {
            // For example, C:\a\b.doc maps to C:\a\b.xml. The xml branch also passes C:\a\b.doc to
            // the control.
            string xmlpath = Path.ChangeExtension(fullpath, ".xml");
            // _tsq is dereferenced only in this branch, so it must be set whenever an xml file
            // with the same name exists.
            if (File.Exists(xmlpath))
                axforApplication1.openDocumentXml(xmlpath, Convert.ToInt32(_tsq.BIAOGEDM), autoString, Path.ChangeExtension(fullpath, ".doc"));
            else
                axforApplication1.OpenDoc(fullpath);
        }

        /// <summary>
        /// 当前文件的页数
        /// </summary>
        public string GetPages()
        {
            // Returns the control's total page number as text, for the document that OpenDocument
            // loaded.
            return axforApplication1.getTotalPagenumber.ToString();
        }
    }
}
