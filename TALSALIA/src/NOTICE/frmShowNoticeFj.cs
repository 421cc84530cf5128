/*
 * Shows a notice attachment as a document inside an embedded document control. With flag set, Load
 * copies the XML at the given path to a file named after the report code. It then copies that
 * code's template from the template root to the matching .doc and has the control fill the
 * document from the XML copy. With flag clear, it fills the document at the path from a sibling
 * .xml when one exists, and otherwise just opens the document. On close the copied XML is deleted
 * in flag mode, both tracked paths are closed in the control, and the form disposes itself.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BLL;
using BLL.Models;
using Model;

#endregion

namespace TALSALIA.NOTICE
{
    public class frmShowNoticeFj : Form
    {
        /// <summary>
        /// With flag true this is an XML attachment. With flag false it is the document path that
        /// the template is written to.
        /// </summary>
        private string Xmlpath = "";
        /// <summary>
        /// Report code. It selects the template through GetMoBanPZ and, parsed as an integer, is
        /// passed to AllXmlToDoc.
        /// </summary>
        private string t_bgdm = "";
        /// <summary>
        /// Starts as the given path with an .xml extension. Load replaces it with the copy only in
        /// flag mode when the source exists, and FormClosed closes it in the control.
        /// </summary>
        private string newXmlfile = "";
        private string doc_filename = "";
        //true 判断是否发送过的文件(定稿通知书) false 查看全文
        private bool flag;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private AxEvneTro.AxforApplication axforApplication1;

        public frmShowNoticeFj(string path, string bgdm, bool flag)
        {
            Xmlpath = path;
            t_bgdm = bgdm;
            this.flag = flag;
            InitializeComponent();
            // Default paths: for example D:\n\a.xml gives D:\n\a.doc here, and newXmlfile stays
            // D:\n\a.xml. Load may replace both.
            doc_filename = Path.ChangeExtension(path, ".doc");
            newXmlfile = Path.ChangeExtension(path, ".xml");
        }

        private void frmShowNoticeFj_Load(object sender, EventArgs e)
        {
            // In flag mode a missing Xmlpath leaves the control empty, and nothing is copied or
            // opened.
            if (flag)
            {
                doc_filename = Path.ChangeExtension(Xmlpath, ".doc");
                if (File.Exists(Xmlpath))
                {
                    FileInfo info = new FileInfo(Xmlpath);
                    // The XML is copied next to itself under the report code, for example with
                    // code 150123 it becomes 150123.xml. The .doc of the same name is then filled
                    // from the template.
                    newXmlfile = Xmlpath.Replace(info.Name, t_bgdm + ".xml");
                    File.Copy(Xmlpath, newXmlfile, true);
                    // t_bgdm must be numeric, or int.Parse throws before any rendering.
                    int i = int.Parse(t_bgdm);
                    string newfile_doc = newXmlfile.Replace(".xml", ".doc");

                    MoBanPZ mbpz = new TemplateService().GetMoBanPZ(t_bgdm);
                    // The template must be in place before AllXmlToDoc runs, since the control
                    // fills that file. The path is plain string concatenation, so no separator is
                    // added between the root and BiaoGeLJ.
                    File.Copy(Program.TEMPLE_ROOT_PATH + mbpz.BiaoGeLJ, newfile_doc, true);
                    axforApplication1.AllXmlToDoc(ref newXmlfile, ref i, ref newfile_doc);
                }
            }
            else
            {
                string xmlfile = Path.ChangeExtension(Xmlpath, ".xml");
                if (File.Exists(xmlfile))
                {
                    int i = int.Parse(t_bgdm);
                    MoBanPZ mbpz = new TemplateService().GetMoBanPZ(t_bgdm);
                    // Overwrites the document at Xmlpath with the blank template before filling it
                    // from the sibling .xml.
                    File.Copy(Program.TEMPLE_ROOT_PATH + mbpz.BiaoGeLJ, Xmlpath, true);
                    axforApplication1.AllXmlToDoc(ref xmlfile, ref i, ref Xmlpath);
                }
                else
                {
                    axforApplication1.OpenDoc(Xmlpath);
                }
            }
        }

        private void frmShowNoticeFj_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Deletion is limited to flag mode. Otherwise newXmlfile is the source XML beside the
            // document and must stay.
            if (File.Exists(newXmlfile) && flag)
                File.Delete(newXmlfile);

            axforApplication1.CloseDocument(ref newXmlfile);
            axforApplication1.CloseDocument(ref doc_filename);
            Thread.Sleep(300);
            this.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The document control fills the panel, which fills the form, and its initial state is
        /// loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowNoticeFj));
            this.panel1 = new Panel();
            this.axforApplication1 = new AxEvneTro.AxforApplication();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axforApplication1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.axforApplication1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(862, 573);
            this.panel1.TabIndex = 0;
            // 
            // axforApplication1
            // 
            this.axforApplication1.Dock = DockStyle.Fill;
            this.axforApplication1.Enabled = true;
            this.axforApplication1.Location = new Point(0, 0);
            this.axforApplication1.Name = "axforApplication1";
            this.axforApplication1.OcxState = ((AxHost.State)(resources.GetObject("axforApplication1.OcxState")));
            this.axforApplication1.Size = new Size(862, 573);
            this.axforApplication1.TabIndex = 2;
            // 
            // frmShowNoticeFj
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(862, 573);
            this.Controls.Add(this.panel1);
            this.Name = "frmShowNoticeFj";
            this.Text = "通知书附件查看器";
            this.Load += new EventHandler(this.frmShowNoticeFj_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmShowNoticeFj_FormClosed);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axforApplication1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
