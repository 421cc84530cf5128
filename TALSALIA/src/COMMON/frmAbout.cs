/*
 * Fills the about dialog when it loads, taking the main program's version, publish time and
 * revision from fixed fields here, and the editor version from the hidden ActiveX control afa.
 */
using System;
using System.Windows.Forms;

namespace TALSALIA.COMMON
{
    public partial class frmAbout : Form
    {
        private string strMainVersion = "1.3.10.14";
        private string strMainPubTime = "2010.10.14";
        private string strMainModNo = "2010101403";
        public frmAbout()
        {
            InitializeComponent();
        }
        private void frmAbout_Load(object sender, EventArgs e)
        {
            // Each label's whole text is rewritten, so the designer's caption is replaced by the
            // same prefix plus the value.
            lblMainVersion.Text = "程序版本:" + strMainVersion;
            lblMainPubTime.Text = "发布时间:" + strMainPubTime;
            lblMainModNo.Text = "修订号:" + strMainModNo;
            lblEditorVersion.Text = "程序版本:" + afa.Version;
        }

        private void frmAbout_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes afa as the form closes.
            afa.Dispose();
        }

    }
}
