/*
 * Shows the pictures in the path folder as 48-pixel thumbnails and lets the user pick one, or copy
 * a new file into that folder. path must be set before the form is shown, since the Load handler
 * fills the list once and btnAdd_Click refills it after each copy. Each item keeps its full file
 * path in Tag. btnOK_Click, which double-clicking the list also runs, copies that path into code.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Utility;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 插入特殊字符:从 path 目录中选择图片(可添加新图片到该目录),
    /// 确定后 code 为所选图片的全路径,取消时为空串
    /// </summary>
    public partial class GetPicture : Form
    {
        private string _path = "";
        /// <summary>
        /// Only btnOK_Click writes this, so it stays empty unless a selection is confirmed.
        /// </summary>
        private string _code = "";

        public GetPicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 特殊字符图片所在目录
        /// </summary>
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// 所选图片
        /// </summary>
        public string code
        {
            get { return _code; }
        }

        private void GetPicture_Load(object sender, EventArgs e)
        {
            LoadPictures();
        }

        /// <summary>
        /// Checks only the lower-cased extension, so "A.PNG" counts. A file that cannot actually be
        /// read is caught later in LoadPictures.
        /// </summary>
        private static bool IsPicture(string file)
        {
            switch (Path.GetExtension(file).ToLower())
            {
                case ".jpg":
                case ".jpeg":
                case ".gif":
                case ".bmp":
                case ".png":
                case ".tif":
                    return true;
                default:
                    return false;
            }
        }

        private void LoadPictures()
        {
            lvPicture.BeginUpdate();
            // Both lists are cleared together so that image indexes taken from the image count
            // start again at 0.
            lvPicture.Items.Clear();
            ilPicture.Images.Clear();
            if (Directory.Exists(_path))
            {
                foreach (string file in Directory.GetFiles(_path))
                {
                    if (!IsPicture(file)) continue;
                    try
                    {
                        // The picture is copied so the file is not kept open; read through a stream, as
                        // the image library does not take the file paths the program builds.
                        using (FileStream fs = File.OpenRead(file))
                        using (Image img = Image.FromStream(fs))
                            ilPicture.Images.Add(new Bitmap(img));
                    }
                    catch (Exception ex)
                    {
                        LogHelper.UIError("读取图片失败-----------", ex);
                        continue;
                    }
                    // Count - 1 is the image just added, because a failed read skips the item as
                    // well as the image. With a.png read, b.png failing and c.png read, c gets
                    // index 1.
                    ListViewItem li = new ListViewItem(Path.GetFileName(file), ilPicture.Images.Count - 1);
                    li.Tag = file;
                    lvPicture.Items.Add(li);
                }
            }
            lvPicture.EndUpdate();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "图片文件(*.jpg;*.gif;*.bmp;*.png;*.tif)|*.jpg;*.jpeg;*.gif;*.bmp;*.png;*.tif";
            if (DialogResult.OK != ofd.ShowDialog()) return;
            try
            {
                // The folder is created on the first add, so a missing folder just shows an empty
                // list until then.
                if (!Directory.Exists(_path)) Directory.CreateDirectory(_path);
                string dst = Path.Combine(_path, Path.GetFileName(ofd.FileName));
                // A name clash adds a yyyyMMddHHmmss stamp before the extension, so a.png becomes
                // a, then 14 digits, then .png. A second clash within the same second makes
                // File.Copy throw, and that is logged and shown.
                if (File.Exists(dst))
                    dst = Path.Combine(_path, Path.GetFileNameWithoutExtension(ofd.FileName) + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(ofd.FileName));
                File.Copy(ofd.FileName, dst);
            }
            catch (Exception ex)
            {
                LogHelper.UIError("添加图片失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
            // The list is reloaded even after a failed copy, which drops any selection.
            LoadPictures();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvPicture.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择图片!", "提示");
                return;
            }
            // Setting DialogResult closes the modal dialog with OK.
            _code = (string)lvPicture.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
        }
    }
}
