/*
 * Dialog that adds or edits one Model.SPZ entry, which ties a field name and a serial number to a
 * JPEG picture stored under storePath. The first constructor is add mode for fieldName; the second
 * is modify mode for oldSPZ. Picking a file only records the source path and proposes an
 * "uncommon" plus digits target name. OK checks that the serial is unique for the field within
 * lsSPZ, copies the picture, and then publishes the result: XuHao and FileName in add mode, NewSPZ
 * in modify mode, with DialogResult set to OK. lsSPZ itself is only read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TALSALIA.COMMON
{
    public partial class frmSPZModi : Form
    {
        /// <summary>
        /// Folder that receives picture copies; CopyPicture creates it if missing.
        /// </summary>
        private string storePath;
        private string fieldName;
        private List<Model.SPZ> lsSPZ;

        /// <summary>
        /// Full path of the chosen JPEG; stays null until the user picks a file.
        /// </summary>
        private string srcfilepath;
        /// <summary>
        /// Target file name under storePath: Load sets it to oldSPZ.Picname in modify mode, picking
        /// a file replaces it, and CopyPicture may regenerate it to avoid a clash.
        /// </summary>
        private string dstfilename;

        /// <summary>
        /// Fixed by the constructor used and decides every branch below.
        /// </summary>
        private bool isModify = false;

        private Model.SPZ oldSPZ;
        private Model.SPZ newSPZ;

        /// <summary>
        /// Filled only by an add-mode OK; the designer limits the spinner to 1 through 32767.
        /// </summary>
        private string xuhao;
        public string XuHao
        {
            get
            {
                return xuhao;
            }
            set
            {
                xuhao = value;
            }
        }

        private string filename;
        public string FileName
        {
            get
            {
                return filename;
            }
            set
            {
                filename = value;
            }
        }

        /// <summary>
        /// Filled only by a modify-mode OK.
        /// </summary>
        public Model.SPZ NewSPZ
        {
            get { return newSPZ; }
            set { newSPZ = value; }
        }

        public frmSPZModi(string storePath,string fieldName,List<Model.SPZ> lsSPZ)
        {
            InitializeComponent();
            this.storePath = storePath;
            this.fieldName = fieldName;
            this.lsSPZ = lsSPZ;
            this.isModify = false;
        }
        public frmSPZModi(string storePath,Model.SPZ oldSPZ,List<Model.SPZ> lsSPZ)
        {
            InitializeComponent();
            this.storePath = storePath;
            this.oldSPZ = oldSPZ;
            this.lsSPZ = lsSPZ;
            this.isModify = true;
        }

        private void beFileName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Cancelling the file dialog keeps the previous source and target names.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "JPEG文件(*.jpg)|*.jpg";
            if (DialogResult.OK == ofd.ShowDialog())
            {
                srcfilepath = System.IO.Path.GetFullPath(ofd.FileName);
                string filename = System.IO.Path.GetFileName(ofd.FileName);

                // The result has the form "uncommon<digits>.jpg", with the extension taken from
                // the source file; nothing is copied until OK.
                dstfilename = "uncommon" + CreateFileName()+System.IO.Path.GetExtension(srcfilepath);
                
                this.beFileName.Text = dstfilename;
                this.beFileName.ToolTip = dstfilename;

            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here; the serial's range is enforced by the spinner.
            if (this.teXuHao.Text.Trim() == "" || this.beFileName.Text.Trim() == "")
            {
                MessageBox.Show("信息不全，请修改");
            }
            else
            {
                // Serials are compared as strings against teXuHao.Value.ToString(), so a stored Sn
                // of "01" does not match a value of 1.
                foreach (Model.SPZ oSPZ in lsSPZ)
                {
                    if (isModify)
                    {
                        if (oSPZ.Filedname.Equals(oldSPZ.Filedname, StringComparison.CurrentCultureIgnoreCase) && oSPZ.Sn == teXuHao.Value.ToString())
                        {
                            // A match on the unchanged serial is taken as the entry being edited,
                            // so keeping the same serial is allowed.
                            if (teXuHao.Value.ToString() != oldSPZ.Sn)
                            {
                                MessageBox.Show("该序号已存在!");
                                return;
                            } 
                        }
                    }
                    else
                    {
                        if (oSPZ.Filedname.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase) && oSPZ.Sn == teXuHao.Value.ToString())
                        {
                            MessageBox.Show("该序号已存在!");
                            return;
                        }
                    }
                }

                try
                {
                    if (isModify)
                    {
                        // The picture is replaced only when the name changed. The old file is
                        // deleted after the copy, so a failed copy keeps the old picture.
                        if (!this.beFileName.Text.Trim().Equals(oldSPZ.Picname, StringComparison.CurrentCultureIgnoreCase))
                        {
                            CopyPicture();
                            File.Delete(storePath + "\\" + oldSPZ.Picname);
                        }
                    }
                    else
                    {
                        // Add mode always copies; an empty file box was already rejected above.
                        CopyPicture();
                    }
                }
                catch (Exception ex)
                {
                    // A copy or delete error keeps the dialog open and leaves XuHao, FileName and
                    // NewSPZ unchanged.
                    MessageBox.Show(ex.ToString());
                    return;
                }

                if (isModify)
                {
                    // A new object is built rather than changing oldSPZ; Picname uses dstfilename,
                    // which CopyPicture may have renamed and which stays oldSPZ.Picname when the
                    // picture was not replaced.
                    newSPZ = new Model.SPZ();
                    newSPZ.Filedname = oldSPZ.Filedname;
                    newSPZ.Sn = teXuHao.Value.ToString();
                    newSPZ.Picname = dstfilename;

                }
                else
                {
                    this.xuhao = teXuHao.Value.ToString();
                    this.filename = dstfilename;
                }


                // Setting DialogResult closes a modally shown dialog and reports OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 确保文件名不重复，返回日期加时间组成的字符串
        /// </summary>
        /// <returns>文件名</returns>
        private string CreateFileName()
        {
            string filename = "";
            string urlName = "";

            // Uses the current culture's DateTime format at one-second resolution, so two calls
            // within the same second return the same digits.
            urlName = System.DateTime.Now.ToString();

            foreach (char ch in urlName)
            {
                if (System.Char.IsDigit(ch))
                    filename += ch;
            }
            return filename;
        }

        /// <summary>
        /// 复制签章图片到章包目录下
        /// </summary>
        private void CopyPicture()
        {
            if (!Directory.Exists(storePath))
            {
                Directory.CreateDirectory(storePath);
            }
            
            // Regenerates the name while the target exists; since names change only once per
            // second, this can loop until the clock moves on.
            while (File.Exists(storePath + "\\" + dstfilename))
                dstfilename = "uncommon" + CreateFileName() + System.IO.Path.GetExtension(srcfilepath);

            string url = storePath + "\\" + dstfilename;

            // File.Copy without overwrite throws if the target appears in the meantime; the
            // caller's catch reports it.
            File.Copy(srcfilepath, url);
        }

        private void frmSPZModi_Load(object sender, EventArgs e)
        {
            if (isModify)
            {
                this.Text = "修改生僻字 - " + oldSPZ.Filedname;
                // decimal.Parse throws on a non-numeric Sn, and the spinner rejects values outside
                // 1 through 32767.
                this.teXuHao.Value = decimal.Parse(oldSPZ.Sn);
                this.beFileName.Text = oldSPZ.Picname;
                dstfilename = oldSPZ.Picname;
            }
            else
            {
                // Add mode keeps the designer's default serial of 1 and an empty file box.
                this.Text = "新增生僻字 - " + fieldName;
            }

        }
    }
}
