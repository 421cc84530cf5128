/*
 * Shows a folder's TIFF files as a thumbnail list beside a viewer, plus read-only details and
 * attachments of a notice (tzs). Form Load selects the thumbnail size, fills the list through
 * LoadImages, fills the detail boxes and attachment list from tzs, and restores the saved window
 * size. Selecting a thumbnail loads it into pictureBox1; SetImageShowStyle sets the box size and
 * ResizeImage places it inside its scrolling panel. Paging, fit, original size and zoom links all
 * act on the state in cur_img_index, picCount, cur_showstyle and cur_filename. Closing saves the
 * window position and can flag the main form to refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TALSALIA.COMMON;
using Utility;
using BLL;
using Model;
using BLL.Models;

namespace TALSALIA.NOTICE
{
    public partial class frmShowTIFF : Form
    {
        /// <summary>
        /// Folder of the images; file paths are built as strPath + file name, so a path passed to a
        /// constructor must end with a backslash.
        /// </summary>
        private string strPath = Program.STORE_ROOT_PATH + "\\images\\";
        private ImageList imageList1;
        private SplitContainer scTotal;
        private SplitContainer scLeft;
        private ListView lvTiffList;
        /// <summary>
        /// Count of TIFFs that loaded without error in the last LoadImages call; the page label's
        /// total and the upper bound for llNext.
        /// </summary>
        private int picCount = 0;
        private PictureBox pictureBox1;
        /// <summary>
        /// One-based position of the shown thumbnail; 0 means nothing has been selected yet, which
        /// the link handlers check before acting.
        /// </summary>
        private int cur_img_index = 0;
        /// <summary>
        /// Once set, later load failures are only logged, so at most one error box appears per form
        /// instance.
        /// </summary>
        bool show_errorimage_info = false;
        /// <summary>
        /// 1 fits the image to the panel, 0 shows it at original size; zooming leaves this
        /// unchanged.
        /// </summary>
        int cur_showstyle = 1;
        /// <summary>
        /// Full path of the shown image, reloaded by the zoom links.
        /// </summary>
        string cur_filename = "";
        LinkLabel llSuit;
        private LinkLabel llOrigin;
        private LinkLabel llSmaller;
        private LinkLabel llLarger;
        private ComboBox cmbSize;
        private LinkLabel llNext;
        private LinkLabel llPrev;
        private Label lblPageInfo;
        private SplitContainer scRight;
        private SplitContainer scExtraInfo;
        private Label label2;
        private TextBox txtTZSMC;
        private TextBox txtSQH;
        private TextBox txtFWR;
        private Label label3;
        private TextBox txtFMMC;
        private TextBox txtSQR;
        private Label label7;
        private Label label4;
        private Label label6;
        private TextBox txtSQRen;
        private Label label5;
        private ListView lvExtraFiles;
        private Model.TongZhiShu tzs = null;//用于辅助点开通知书，显示更多信息
        private string PX_fullpath = Program.CONFIG_ROOT_PATH + "Position.xml";
        private BLL.PositionXML PX_px = null;
        private string PX_form_name = "";
        private ImageList imageList2;
        public frmShowTIFF()
        {
            InitializeComponent();
        }
        public frmShowTIFF(string strPath)
        {
            InitializeComponent();
            this.strPath = strPath;

        }
        public frmShowTIFF(string strPath, Model.TongZhiShu tzs)
        {
            InitializeComponent();
            this.strPath = strPath;
            this.tzs = tzs;
        }
        /// <summary>
        /// Index 5 is the "96×96" entry, the same size imageList1 is built with.
        /// </summary>
        private void frmShowTIFF_Load(object sender, EventArgs e)
        {
            cmbSize.SelectedIndex = 5;
            LoadImages(strPath, cmbSize.SelectedIndex);
            LoadTZSInfo();//加载通知书详细信息
            LoadFJInfo();//加载附件信息
            //加载位置信息
            PX_form_name = this.Name;
            PX_px = new PositionXML(PX_fullpath);
            // PX_px must exist before closing, since FormClosing uses it without a null check.
            PX_px.LoadSize(this, PX_form_name);

        }

        /// <summary>
        /// Fills the attachment list from tzs; with no tzs, or no list returned, it stays empty.
        /// </summary>
        private void LoadFJInfo()
        {
            lvExtraFiles.Items.Clear();
            if (tzs == null) return;
            string tzsbh = tzs.TONGZHISBH;
            List<Model.WenJianFJ> list = new WenJianFJS().GetFuJianList(tzsbh);
            if (list == null) return;
            lvExtraFiles.BeginUpdate();
            foreach (Model.WenJianFJ s in list)
            {
                // Each attachment gets a link back to its notice, and the item's Tag holds the
                // attachment itself.
                s.TZS = tzs;
                ListViewItem lvi = new ListViewItem();
                lvi.Text = s.FUJIANMC;
                // Index 1 is the image keyed "File.gif" in imageList2.
                lvi.ImageIndex = 1;
                lvi.Tag = s;
                lvExtraFiles.Items.Add(lvi);
            }
            lvExtraFiles.EndUpdate();
        }

        /// <summary>
        /// Fills the read-only boxes from tzs; when tzs.Tag is set it must be a ShenQingXX, which
        /// supplies the application date and replaces the number in txtSQH.
        /// </summary>
        private void LoadTZSInfo()
        {
            if (tzs == null) return;
            txtSQH.Text = tzs.SHENQINGBH.ToString();
            txtFWR.Text = tzs.FAWENRQ.ToString("yyyy-MM-dd");
            txtSQRen.Text = "";
            txtFMMC.Text = tzs.FAMINGMC;//唯一一次赋值点
            txtTZSMC.Text = tzs.TONGZHISMC;
            if(tzs.Tag!=null)
            {
                ShenQingXX sqd = (ShenQingXX)tzs.Tag;
                this.txtSQR.Text = sqd.ShenQingR.ToString("yyyy-MM-dd");
                string ss = SQWJClass.GetCommonSQH(sqd);
                this.txtSQH.Text =ss;
            }
        }

        /// <summary>
        /// Rebuilds the thumbnail list from the top-level *.tif files of path and stores path in
        /// strPath for later loads.
        /// </summary>
        public void LoadImages(string path, int sizeIndex)
        {
            strPath = path;
            picCount = 0;
            lvTiffList.Items.Clear();
            DirectoryInfo di = new DirectoryInfo(strPath);
            lvTiffList.BeginUpdate();
            
            FileInfo[] fs=di.GetFiles("*.tif", SearchOption.TopDirectoryOnly);

			foreach (FileInfo fi in fs)
			{
                try
                {
                    // Each image is stored in imageList1 under its file name, and the item refers
                    // to it by that key.
                    ListViewItem lvi = new ListViewItem(fi.Name);
                    Bitmap bm = new Bitmap(fi.FullName, true);                    
                    imageList1.Images.Add(fi.Name, bm);
                    lvi.ImageKey = fi.Name;
                    lvTiffList.Items.Add(lvi);
                    picCount++;
				}
				catch(ArgumentException ex) 
				{
					LogHelper.UIError("操作失败-----------", ex);
					if(!show_errorimage_info)
					{
						MessageBox.Show(this,fi.Name+"加载失败!" + ex.Message);
						show_errorimage_info = true;
					}
				}
			}
            lvTiffList.EndUpdate();
            // After Items.Clear nothing is selected, so the first item is selected and the page
            // becomes 1; with no files the label keeps the old page number over a total of 0.
            if (lvTiffList.Items.Count > 0 && lvTiffList.SelectedItems.Count <= 0)
            {
                lvTiffList.Items[0].Selected = true;
                cur_img_index = lvTiffList.SelectedIndices[0] + 1;
            }
            lvTiffList.Select();
            lblPageInfo.Text = cur_img_index.ToString() + "/" + picCount.ToString();
        }
        /// <summary>
        /// Loads the selected file into the viewer, reapplies the current display mode and updates
        /// the "page/total" label.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvTiffList.SelectedItems.Count <= 0) return;
            ListViewItem lvi = lvTiffList.SelectedItems[0];
            string imgId = lvi.Text;
            pictureBox1.Image = new Bitmap(strPath + imgId);
            cur_filename = strPath + imgId;
            SetImageShowStyle(cur_showstyle);
            //统一调整位置
            ResizeImage();
            cur_img_index = lvTiffList.SelectedIndices[0] + 1;
            lblPageInfo.Text = cur_img_index.ToString() + "/" + picCount.ToString();
        }
        /// <summary>
        /// For p == 1, an image smaller than the panel in both directions falls back to original
        /// size; otherwise the box keeps the image's aspect ratio with a 5-pixel margin on the
        /// limiting side.
        /// </summary>
        private void SetImageShowStyle(int p)//0 1  ==》原始大小 还是 含撑占满窗口
        {
            if (picCount <= 0) return;
            if (p == 1)//适合窗口大小
            {
                if (pictureBox1.Parent.Width > pictureBox1.Image.Width
                    && pictureBox1.Parent.Height > pictureBox1.Image.Height)//说明大图比小图大，就要原始大小
                {
                    p = 0;
                }
                else//否则
                {
                    // Panel aspect ratio; e.g. a 600×400 panel gives 1.5.
                    double bl = Convert.ToDouble(pictureBox1.Parent.Width) / Convert.ToDouble(pictureBox1.Parent.Height);
                    // True when the image is relatively wider than the panel: a 1200×600 image
                    // gives 600 × 1.5 = 900 ≤ 1200, so the width is fitted to 595 and the height
                    // becomes 595 × 600 / 1200 = 297.
                    if (pictureBox1.Image.Height * bl <= pictureBox1.Image.Width)
                    {
                        int iwidth = pictureBox1.Image.Width;
                        pictureBox1.Width = pictureBox1.Parent.Width - 5;
                        pictureBox1.Height = pictureBox1.Width * pictureBox1.Image.Height / iwidth;
                    }
                    else
                    {
                        int iHeight = pictureBox1.Image.Height;
                        pictureBox1.Height = pictureBox1.Parent.Height - 5;
                        pictureBox1.Width = pictureBox1.Height * pictureBox1.Image.Width / iHeight;
                    }
                    pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                }
            }
            // Also reached from the fit branch above, so the box is sized to the image and the
            // picture is centred unscaled.
            if (p == 0)//原始大小
            {
                pictureBox1.Width = pictureBox1.Image.Width;
                pictureBox1.Height = pictureBox1.Image.Height;
                pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            ResizeImage();//p改变pictureBox1的wh，ResizeImage改变位置
        }

        /// <summary>
        /// Resizing the form, or moving either splitter below, changes the panel size, so the box
        /// is sized and placed again.
        /// </summary>
        private void frmShowTIFF_Resize(object sender, EventArgs e)
        {
            SetImageShowStyle(cur_showstyle);//窗口大小改变，也要作用
            ResizeImage();
        }
        private void scTotal_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SetImageShowStyle(cur_showstyle);//窗口大小改变，也要作用
            ResizeImage();
        }
        /// <summary>
        ///  统一调整位置，而SetImageShowStyle改变外观
        /// </summary>
        private void ResizeImage()
        {
            if (pictureBox1.Image == null) return;
            if (cur_showstyle == 0)
            {
                if (pictureBox1.Parent.Width > pictureBox1.Image.Width)
                    pictureBox1.Left = (pictureBox1.Parent.Width - pictureBox1.Image.Width) / 2;
                else
                    pictureBox1.Left = 0;
                if (pictureBox1.Parent.Height > pictureBox1.Image.Height)
                    pictureBox1.Top = (pictureBox1.Parent.Height - pictureBox1.Image.Height) / 2;
                else
                    pictureBox1.Top = 0;
            }
            else
            {
                pictureBox1.Left = (pictureBox1.Parent.Width - pictureBox1.Width) / 2;
                pictureBox1.Top = (pictureBox1.Parent.Height - pictureBox1.Height) / 2;
            }

        }

        /// <summary>
        /// Moves one page back; the item's selection change raises listView1_SelectedIndexChanged,
        /// which shows the image and updates the label.
        /// </summary>
        private void llPrev_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (cur_img_index == 0 || picCount == 0) return;
            if (cur_img_index == 1) return;
            cur_img_index--;
            lvTiffList.Items[cur_img_index - 1].Selected = true;
            lvTiffList.Select();
            lvTiffList.EnsureVisible(lvTiffList.SelectedIndices[0]);
        }

        private void llNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (cur_img_index == 0 || picCount == 0) return;
            // Stops at the last loaded image, since picCount equals the item count.
            if (cur_img_index == picCount) return;
            cur_img_index++;
            lvTiffList.Items[cur_img_index - 1].Selected = true;
            lvTiffList.Select();
            lvTiffList.EnsureVisible(lvTiffList.SelectedIndices[0]);
        }

        /// <summary>
        /// Reloads the list from the same folder whenever the size choice changes, including when
        /// Load sets it.
        /// </summary>
        private void cmbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadImages(strPath, cmbSize.SelectedIndex);
        }

        /// <summary>
        /// Switches to fit mode and returns focus to the thumbnail list.
        /// </summary>
        private void llSuit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (cur_img_index == 0 || picCount == 0) return;
            cur_showstyle = 1;
            SetImageShowStyle(cur_showstyle);
            lvTiffList.Select();
        }

        private void llOrigin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (cur_img_index == 0 || picCount == 0) return;
            cur_showstyle = 0;
            SetImageShowStyle(cur_showstyle);
            lvTiffList.Select();
        }

        /// <summary>
        /// Doubles the box size in both directions and reloads the file from disk; the display mode
        /// is left as it was.
        /// </summary>
        private void llLarger_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (cur_img_index == 0 || picCount == 0) return;
            pictureBox1.Image = null;
            pictureBox1.Width *= 2;
            pictureBox1.Height *= 2;
            // StretchImage draws the picture scaled to fill the doubled box.
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.Load(cur_filename);
            ResizeImage();
        }

        private void llSmaller_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (cur_img_index == 0 || picCount == 0) return;
            // Halving stops once either side is 1 pixel; Convert.ToInt32 rounds halves to even, so
            // a width of 5 becomes 2.
            if (pictureBox1.Width <= 1 || pictureBox1.Height <= 1) return;
            pictureBox1.Image = null;
            pictureBox1.Width = Convert.ToInt32(0.5 * pictureBox1.Width);
            pictureBox1.Height = Convert.ToInt32(0.5 * pictureBox1.Height);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;//防止有大，无小的问题
            pictureBox1.Load(cur_filename);
            ResizeImage();
        }

        private void notice_attach_click(object sender, EventArgs e)
        {

            frmMfileEdit frm = new frmMfileEdit();
            frm.Show();
        }

        /// <summary>
        /// Writes the window position only when Position.xml has a node for this form's name.
        /// </summary>
        private void frmShowTIFF_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Xml.XmlNode xn = PX_px.GetSuitNode(PX_form_name);
            if (xn != null)
            {
                PX_px.SaveNewPosition(xn, this);
            }
            if (this.Tag == null) return;
            // The exact type is compared, so only a Tag that is a frmMain itself sets
            // NeedRefreshTreeList.
            if (this.Tag.GetType() != typeof(frmMain)) return;
            frmMain mf = this.Tag as frmMain;
            mf.NeedRefreshTreeList = true;
        }

        private void scRight_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SetImageShowStyle(cur_showstyle);
            ResizeImage();
        }

        /// <summary>
        /// Double-clicking an attachment opens a new frmMfileEdit as a modal dialog.
        /// </summary>
        private void lvExtraFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            frmMfileEdit frm = new frmMfileEdit();
            frm.ShowDialog();
        }

    }
}
