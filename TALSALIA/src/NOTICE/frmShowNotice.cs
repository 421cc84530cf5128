/*
 * Shows the TIFF pages of one notice in a viewer form, together with its read-only details and its
 * attachments. LoadImages reads each top-level .tif file of a folder into a thumbnail list.
 * Selecting a thumbnail shows that page in pbImage through SetCurImage, and ResizeImage lays it
 * out according to the display mode and scale step held in ShowClass. LoadTZSInfo and TzsKZ fill
 * the detail boxes, and LoadFJInfo lists attachments whose files are read only when one is picked.
 * When a caller supplies a list through SetTZSList, NavigateTZS_Click moves to another notice,
 * rebuilds the folder path and reruns the whole load. On close, the display mode and scale go back
 * into application settings and the window geometry into Position.xml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Xml;

using TALSALIA.COMMON;

using BLL.Models;
using Model;
using BLL;


namespace TALSALIA.NOTICE
{
    public partial class frmShowNotice : Form
    {
        /// <summary>
        /// Set by the caller before the form loads. When true, the Load handler hides the two
        /// notice navigation buttons, so any enabling done later by SetTZSList has no visible
        /// effect.
        /// </summary>
        public bool isAnjuanLoad = false;
        /// <summary>
        /// The constructor overwrites this default. The value is also prefixed directly to a file
        /// name to form m_cur_filename, so it is expected to end with a backslash.
        /// </summary>
        private string m_strPath = Program.STORE_ROOT_PATH + @"\images\";
        /// <summary>
        /// Counts only pages that loaded without error, so it matches the number of items in
        /// lvImgList and is the denominator shown in lblCurImgNo.
        /// </summary>
        private int m_picCount = 0;
        /// <summary>
        /// This is the 1-based position of the page on screen, so the third item gives 3. A value
        /// of 0 means no page has been shown, and NavigateBar_Click then does nothing.
        /// </summary>
        private int m_cur_img_index = 0;
        /// <summary>
        /// Holds the bitmap now in pbImage. After a rotation this is the new rotated bitmap, while
        /// the list item's Tag still holds the unrotated page.
        /// </summary>
        private Image m_cur_img = null;
        /// <summary>
        /// Once set, later load failures are only logged. It is never reset, so at most one failure
        /// message box appears during the form's lifetime, even across notice navigation.
        /// </summary>
        private bool m_show_errorimage_info = false;
        /// <summary>
        /// Built from saved settings each time InitShowTZSInfo runs, changed by the toolbar
        /// buttons, and written back to settings in FormClosing.
        /// </summary>
        private ShowClass m_sc = null;
        private string m_cur_filename = "";
        private TongZhiShu m_tzs = null;
        /// <summary>
        /// Stays null until SetTZSList adds at least one notice. NavigateTZS_Click returns at once
        /// while it is null or empty.
        /// </summary>
        private List<TongZhiShu> m_tzs_list = null;

        /// <summary>
        /// Window geometry is stored in this XML file under the form's Name. It is loaded in the
        /// Load handler and saved again in FormClosing.
        /// </summary>
        string PX_fullpath = Program.CONFIG_ROOT_PATH + "Position.xml";
        PositionXML PX_px = null;
        string PX_form_name = "";

        /// <summary>
        /// strPath is the folder holding the notice's .tif pages, and tzs is the notice whose
        /// fields fill the detail boxes. Nothing is read from either until the Load event fires.
        /// </summary>
        public frmShowNotice(string strPath, TongZhiShu tzs)
        {
            InitializeComponent();

            m_strPath = strPath;
            m_tzs = tzs;
        }

        #region 窗体事件处理函数

        /// <summary>
        /// 窗体载入事件
        /// </summary>
        private void frmShowNotice_Load(object sender, EventArgs e)
        {
            // Images, notice fields and attachments are loaded first. After that, the size saved
            // for this form's name is applied.
            InitShowTZSInfo();

            PX_form_name = this.Name;
            PX_px = new PositionXML(PX_fullpath);
            PX_px.LoadSize(this, PX_form_name);

            if(isAnjuanLoad)
            {
                btnNext.Visible = false;
                btnPrevious.Visible = false;
            }
        }
        /// <summary>
        /// m_sc must be created before LoadImages runs. Selecting the first page raises
        /// SelectedIndexChanged, which calls ResizeImage, and that returns early while m_sc is
        /// null. Because NavigateTZS_Click calls this method again, each move to another notice
        /// resets the display mode and scale to the last saved settings.
        /// </summary>
        private void InitShowTZSInfo()
        {
            m_sc = GetShowClass();
            LoadImages(m_strPath);
            LoadTZSInfo();
            LoadFJInfo();
        }
        /// <summary>
        /// 关闭按钮按下事件
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //释放资源;
            this.Close();
        }
        /// <summary>
        /// ShowTZS_Type is cast to the enum by its integer value (0 Suitest, 1 RealSize, 2
        /// SuitWidth, 3 Scale). ShowTZS_ScaleNum passes through the clamping Num setter, so a
        /// stored 15 becomes 10.
        /// </summary>
        private ShowClass GetShowClass()
        {
            ShowClass sc = new ShowClass();
            sc.DisplayType = (EmTZSDisplayType)TALSALIA.Properties.Settings.Default.ShowTZS_Type;
            sc.Num = TALSALIA.Properties.Settings.Default.ShowTZS_ScaleNum;
            return sc;
        }
        /// <summary>
        /// 加载显示文件夹中的图像
        /// </summary>
        public void LoadImages(string strPath)
        {
            // The list and the thumbnails of notices shown earlier are cleared.
            m_picCount = 0;
            // Both lists are cleared because this method reruns on notice navigation. The
            // thumbnail keys are file names, so keeping stale entries would mix pages from
            // different notices.
            lvImgList.Items.Clear();
            ilPreview.Images.Clear();

            DirectoryInfo dirInfo = new DirectoryInfo(strPath);
            // When the folder is missing, only a message is shown. The list stays empty, and
            // pbImage keeps whatever page it showed before.
            if (!dirInfo.Exists)
            {
                MessageBox.Show("找不到目录!");
            }
            else
            {
                lvImgList.BeginUpdate();

                foreach (System.IO.FileInfo tempFile in dirInfo.GetFiles("*.tif", SearchOption.TopDirectoryOnly))
                {
                    try
                    {
                        ListViewItem item = new ListViewItem(tempFile.Name);
                        // The full bitmap is kept in the item's Tag so that the main view shows it
                        // at full resolution. ilPreview only holds a 96 by 96 thumbnail of it,
                        // linked to the item through the file-name key.
                        Image img = new Bitmap(tempFile.FullName, true);                             
                        ilPreview.Images.Add(tempFile.Name,img);
                        item.ImageKey=tempFile.Name;
                        item.Tag = img;
                        lvImgList.Items.Add(item);
                        m_picCount++;
                    }
                    catch (ArgumentException e)
                    {
                        Utility.LogHelper.UIError("操作失败-----------", e);
                        if (!m_show_errorimage_info)
                        {
                            MessageBox.Show(this, tempFile.Name + "加载失败!" + e.Message);
                            m_show_errorimage_info = true;
                        }
                    }
                }
                
                lvImgList.EndUpdate();
                lvImgList.Refresh();

                // The list was cleared above, so the first page is the one chosen. Setting it as
                // selected raises SelectedIndexChanged, which runs SetCurImage again and then
                // ResizeImage.
                if (lvImgList.Items.Count > 0)
                {
                    if (lvImgList.SelectedItems.Count <= 0)
                    {
                        SetCurImage(lvImgList.Items[0]);
                    }
                    else
                    {
                        SetCurImage(lvImgList.SelectedItems[0]);
                    }
                } 
            }            
        }
        /// <summary>
        /// The application record is taken from m_tzs.Tag when the caller attached one, and is
        /// otherwise fetched by SHENQINGBH. If neither yields a record, the method returns and the
        /// text boxes keep the values of any notice shown before.
        /// </summary>
        private void LoadTZSInfo()
        {
            if (m_tzs == null) return;

            Model.ShenQingXX sqxx = null;
            if (m_tzs.Tag != null)
                sqxx = (ShenQingXX)m_tzs.Tag;
            else
            {
                ShenQingXXS sqxx_s = new ShenQingXXS();
                sqxx = sqxx_s.GetShenQingXX(m_tzs.SHENQINGBH);
            }
            if (sqxx == null) return;

            // An application date in the year 1970 is not written, so txtSQR then keeps its
            // previous text.
            if (sqxx.ShenQingR.ToString("yyyy-MM-dd").Substring(0, 4) != "1970")
            {
                txtSQR.Text = sqxx.ShenQingR.ToString("yyyy-MM-dd");
            }
            string sqh = SQWJClass.GetCommonSQH_FOR_PCTGetSqh(sqxx);
            txtSQH.Text = sqh;

            txtFWR.Text = m_tzs.FAWENRQ.ToString("yyyy-MM-dd");
            txtFMMC.Text = m_tzs.FAMINGMC;
            txtTZSMC.Text = m_tzs.TONGZHISMC;
            // Both branches run TzsKZ. The only difference is whether the international
            // application number panel is shown and filled for the two PCT application types.
            if (sqxx.ShenQingLX == EmSQLX.PCT_GUOJI || sqxx.ShenQingLX == EmSQLX.PCT_XIUGAI)
            {
                TzsKZ(m_tzs.TONGZHISDM);
                panelGJSQH.Visible = true;
                txtGJSQH.Text = sqxx.GuoJiSQH;
            }
            else
            {
                TzsKZ(m_tzs.TONGZHISDM);
                panelGJSQH.Visible = false;
            }
        }
        /// <summary>
        /// Each attachment record becomes a WJFJItem in lbAttachment. Its files are listed only
        /// when that item is selected, by lbAttachment_SelectedIndexChanged. When m_tzs is null or
        /// the query returns null, both lists are left empty.
        /// </summary>
        private void LoadFJInfo()
        {
            lbAttachment.Items.Clear();
            lvExtraFiles.Items.Clear();

            if (m_tzs == null) return;
            string tzsbh = m_tzs.TONGZHISBH;

            List<WenJianFJ> wjfj_list = (new WenJianFJS()).GetFuJianList(tzsbh);
            if (wjfj_list == null) return;
            lvExtraFiles.BeginUpdate();
            
            foreach (WenJianFJ wjfj in wjfj_list)
            {
                // Linking the record to the current notice lets the folder path below be built
                // from that notice's number.
                wjfj.TZS = m_tzs;
               
                string fjmc = wjfj.FUJIANMC;
                
                WJFJItem item = new WJFJItem();
                item.Wjfj = wjfj;

                string _super_dir_path = Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Base_Path() +
             wjfj.TZS.TONGZHISBH + @"\";

                // The notice number appears twice in the path. For notice number B and attachment
                // name A, the folder is STORE_ROOT_PATH + base path + "B\B\A\".
                _super_dir_path = _super_dir_path + wjfj.TZS.TONGZHISBH + @"\" + fjmc + @"\";

                item.FjPath = _super_dir_path;

                lbAttachment.Items.Add(item);
            }
            lvExtraFiles.EndUpdate();

        }
        /// <summary>
        /// 设置当前显示的图片
        /// </summary>
        /// <param name="cur_lvi">当前图像列表中的对象</param>
        private void SetCurImage(ListViewItem cur_lvi)
        {
            // Setting Selected raises lvImgList_SelectedIndexChanged, which calls this method
            // again with the same item. The label is 1-based, so the second of five pages shows
            // "2/5".
            cur_lvi.Selected = true;
            m_cur_img_index = cur_lvi.Index + 1;
            m_cur_img = (Image)cur_lvi.Tag;
            lblCurImgNo.Text = m_cur_img_index.ToString() + "/" + m_picCount.ToString();
            pbImage.Image = m_cur_img;
        }
        /// <summary>
        /// 重定义图像大小
        /// </summary>
        /// <param name="pb">PictureBox对象</param>
        private void ResizeImage(PictureBox pb)
        {
            // ResizeImage returns before any layout when no ShowClass exists yet or no image is
            // shown. It also refreshes the title label, centring it in its panel after the
            // AutoSize label has taken the width of its new text.
            if (m_sc == null) return;
            if (pb.Image == null) return;

            if (m_tzs != null)
            {
                lblNoticeName.Text = m_tzs.TONGZHISMC;
                lblNoticeName.Left = (lblNoticeName.Parent.Width - lblNoticeName.Width) / 2;
                lblNoticeName.Refresh();
            }
            int p_w = pb.Parent.Width;
            int p_h = pb.Parent.Height;
            int Img_w = pb.Image.Width;
            int Img_h = pb.Image.Height;

            // RealSize places the image at its own pixel size, centred when it is smaller than the
            // panel. For example, a 600x400 panel and a 300x500 image give Left 150 and Top 0, and
            // the AutoScroll panel scrolls the overflow.
            if (m_sc.DisplayType == EmTZSDisplayType.RealSize)
            {
                if (p_w > Img_w) pb.Left = (p_w - Img_w) / 2; else pb.Left = 0;
                if (p_h > Img_h) pb.Top = (p_h - Img_h) / 2; else pb.Top = 0;
                pb.Width = Img_w;
                pb.Height = Img_h;
                pb.SizeMode = PictureBoxSizeMode.Normal;
            }
            else if (m_sc.DisplayType == EmTZSDisplayType.Suitest)
            {
                // Suitest fills the whole parent, and Zoom mode keeps the aspect ratio inside it.
                pb.Left = 0;
                pb.Top = 0;
                pb.Width = p_w;
                pb.Height = p_h;
                pb.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else if (m_sc.DisplayType == EmTZSDisplayType.SuitWidth)
            {
                // SuitWidth fits the image into the panel width minus 20 pixels. An image narrower
                // than that is shown at real size, centred in the reduced width.
                int temp = p_w - 20;
                if (temp > Img_w)
                {
                    pb.Left =  (temp - Img_w) / 2;
                    if (p_h > Img_h) pb.Top =  (p_h - Img_h) / 2; else  pb.Top =0;
                    pb.Width = Img_w;
                    pb.Height = Img_h;
                    pb.SizeMode = PictureBoxSizeMode.Normal;
                }
                else
                {
                    pb.Left =0;
                    // Otherwise the height is scaled by the same factor as the width. For example,
                    // a 620 wide panel gives temp 600, and a 1200x1600 image gives Kc 0.5, so the
                    // box is 600x800 at Top 0.
                    double Kc = temp * 1.0 / (Img_w * 1.0);
                    double Hc = Img_h * Kc;
                    int picHeight = (int)Hc;
                    if (p_h > picHeight) pb.Top = (p_h - picHeight) / 2; else pb.Top = 0;
                    pb.Width = temp;
                    pb.Height = picHeight;
                    pb.SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
            else if (m_sc.DisplayType == EmTZSDisplayType.Scale)
            {
                // Each step of Num away from OriginValue (5) changes the size by 20% of the
                // original. Num 7 turns a 1000 pixel width into 1400, and Num 10 doubles it.
                double wc = Img_w * (m_sc.Num - m_sc.OriginValue) * 0.2;
                int scale_w = Img_w + (int)wc;
                // At Num 0 the factor is -100%, so the computed size is 0. The minimum of 5 pixels
                // keeps the box from collapsing to nothing.
                if (scale_w <= 5) scale_w = 5;

                double hc = Img_h * (m_sc.Num - m_sc.OriginValue) * 0.2;
                int scale_h = Img_h + (int)hc;
                if (scale_h <= 5) scale_h = 5;

                if (p_w > scale_w) pb.Left = (p_w - scale_w) / 2; else pb.Left = 0;
                if (p_h > scale_h) pb.Top = (p_h - scale_h) / 2; else pb.Top = 0;
                pb.Width = scale_w;
                pb.Height = scale_h;
                pb.SizeMode = PictureBoxSizeMode.Zoom;
            }
        }
        /// <summary>
        /// 旋转图片
        /// </summary>
        /// <param name="b"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public Image RotateImg(Image b, int angle)
        {
            // Returns a new bitmap large enough to hold the source rotated about its centre. The
            // source image is only read.
            angle = angle % 360;

            //弧度转换
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);

            //原图的宽和高
            int w = b.Width;
            int h = b.Height;
            // W and H form the bounding box of the rotated rectangle. For a 100x50 image and 90
            // degrees, cos is close to 0 and sin is 1, so W is 50 and H is 100.
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));

            //目标位图
            Bitmap img = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(img);
            g.InterpolationMode = InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;
            //计算偏移量
            Point Offset = new Point((W - w) / 2, (H - h) / 2);

            //构造图像显示区域：让图像的中心与窗口的中心点一致
            Rectangle rect = new Rectangle(Offset.X, Offset.Y, w, h); ;
            Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            g.TranslateTransform(center.X, center.Y);
            // GDI+ rotates clockwise for positive angles on this y-down surface. Rotating by 360
            // minus angle therefore turns the image counter-clockwise by angle: 90 gives a quarter
            // turn to the left, and 270 a quarter turn to the right.
            g.RotateTransform(360 - angle);

            //恢复图像在水平和垂直方向的平移
            g.TranslateTransform(-center.X, -center.Y);
            g.DrawImage(b, rect);

            //重至绘图的所有变换
            g.ResetTransform();

            g.Save();
            g.Dispose();

            return img;
        }
        /// <summary>
        /// 更新导航按钮的状态
        /// </summary>
        /// <param name="tzs_list"></param>
        /// <param name="tzs"></param>
        private void UpdateNavigateButtonStatus(List<TongZhiShu> tzs_list, TongZhiShu tzs)
        {
            // With no list, or only one notice, both notice navigation buttons are disabled.
            if (tzs_list == null || tzs_list.Count <= 1)
            {
                btnPrevious.Enabled = false;
                btnNext.Enabled = false;
            }
            else
            {
                int index = -1;
                // The current notice is found by TONGZHISBH. In a list of three, index 0 disables
                // Previous and enables Next. If the notice is not in the list, both buttons keep
                // their earlier state.
                for (int i = 0; i < tzs_list.Count; i++)
                {
                    if (tzs_list[i].TONGZHISBH == tzs.TONGZHISBH)
                    {
                        index = i;
                        break;
                    }
                }
                if (index != -1)
                {
                    btnPrevious.Enabled = !(index <= 0);
                    btnNext.Enabled = !(index >= tzs_list.Count - 1);
                }
            }
        }
        #endregion

        #region 导航工具条

        /// <summary>
        /// 定位图像工具条上的PictureBox点击时触发的事件
        /// </summary>
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Shifting by one pixel gives a pressed look. MouseUp moves the box back by the same
            // amount, so each press and release pair leaves the position unchanged.
            PictureBox pb = (PictureBox)sender;
            pb.Left += 1;
            pb.Top += 1;
        }
        /// <summary>
        /// 定位图像工具条上的PictureBox松开时触发的事件
        /// </summary>
        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Left -= 1;
            pb.Top -= 1;
        }
        /// <summary>
        /// 导航图像条上的PictureBox点击时触发的事件
        /// </summary>
        private void NavigateBar_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            // The target page is chosen by comparing control Name strings, so renaming these
            // PictureBoxes in the designer silently disables them. The first and previous actions
            // stop at page 1, and the next and last actions stop at m_picCount.
            if (m_cur_img_index == 0 || m_picCount == 0) return;
            if (pb.Name == "pbFirstImage")
            {
                if (m_cur_img_index == 1) return;
                m_cur_img_index = 1;
            }
            else if (pb.Name == "pbPreviousImage")
            {
                if (m_cur_img_index == 1) return;
                m_cur_img_index--;
            }
            else if (pb.Name == "pbNextImage")
            {
                if (m_cur_img_index == m_picCount) return;
                m_cur_img_index++;
            }
            else if (pb.Name == "pbLastImage")
            {
                if (m_cur_img_index == m_picCount) return;
                m_cur_img_index = m_picCount;
            }
            // Selecting the item displays it through lvImgList_SelectedIndexChanged. The list is
            // single-select, so the previous selection is dropped.
            lvImgList.Items[m_cur_img_index - 1].Selected = true;
            lvImgList.EnsureVisible(lvImgList.SelectedIndices[0]);
        }
        /// <summary>
        /// 列表视图选择的项目改变时触发的事件,主要功能更改显示的图像.
        /// </summary>
        private void lvImgList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This event also fires when the old item is deselected and nothing is selected yet.
            // That intermediate call is ignored.
            if (lvImgList.SelectedItems.Count <= 0) return;

            ListViewItem item = lvImgList.SelectedItems[0];
            string fileName = item.Text;
            m_cur_filename = m_strPath + fileName;

            SetCurImage(item);
            ResizeImage(pbImage);
        }

        #endregion

        #region 大小控制工具条

        /// <summary>
        /// 缩放按钮点击时触发的事件
        /// </summary>
        private void ScaleBtn_Click(object sender, EventArgs e)
        {
            // Each click moves Num one step, clamped to 0..10, and switches the view to Scale
            // mode. After a mode button has reset Num to 5, the first magnify gives 6, which is
            // 120% of the original size.
            ToolStripButton tsb = (ToolStripButton)sender;
            
            if (m_sc == null) return;
            if (tsb.Name == "tsbMagnify")//放大
                m_sc.Num++;
            else
                m_sc.Num--;
            m_sc.DisplayType = EmTZSDisplayType.Scale;
            ResizeImage(pbImage);
        }
        /// <summary>
        /// 切换图像显示模式工具条按钮点击时触发的事件
        /// </summary>
        private void ShowBtn_Click(object sender, EventArgs e)
        {
            // Picking a display mode also resets the scale step to OriginValue, so a later magnify
            // or reduce starts from the original size.
            ToolStripButton tsb = (ToolStripButton)sender;
         
            if (m_sc == null) return;
            if (tsb.Name == "tsbSuitest")
            {
                m_sc.DisplayType = EmTZSDisplayType.Suitest;
            }
            else if (tsb.Name == "tsbRealSize")
            {
                m_sc.DisplayType = EmTZSDisplayType.RealSize;
            }
            else if (tsb.Name == "tsbSuitWidth")
            {
                m_sc.DisplayType = EmTZSDisplayType.SuitWidth;
            }
            m_sc.Num = m_sc.OriginValue;
            ResizeImage(pbImage);
        }

        #endregion

        #region 界面类
        /// <summary>
        /// 通知书界面显示类
        /// </summary>
        private class ShowClass
        {
            /// <summary>
            /// The step count is clamped to the range MINNUM..MAXNUM (0..10), and originValue 5 is
            /// the step at which Scale mode shows the image at its original size.
            /// </summary>
            private EmTZSDisplayType displaytype = EmTZSDisplayType.Suitest;
            private const int MAXNUM = 10;
            private const int MINNUM = 0;
            private const int originValue = 5;
            private int num = originValue;

            public EmTZSDisplayType DisplayType
            {
                get { return displaytype; }
                set { displaytype = value; }
            }
            public int OriginValue { get { return originValue; } }
            public int Num
            {
                get { return num; }
                set
                {
                    int temp = value;
                    // Any value at or below 0 becomes 0, and any value at or above 10 becomes 10.
                    // For example, 11 is stored as 10 and -3 is stored as 0.
                    if (value <= 0) temp = MINNUM;
                    else if (value >= MAXNUM) temp = MAXNUM;
                    num = temp;
                }
            }
        }
        #endregion

        #region 附件类

        /// <summary>
        /// Pairs an attachment record with the folder that holds its files. ToString supplies the
        /// text the ListBox displays, which is the attachment name, or an empty string when no
        /// record is set.
        /// </summary>
        private class WJFJItem
        {
            private Model.WenJianFJ wjfj;
            private string fjpath;

            public Model.WenJianFJ Wjfj
            {
                get { return wjfj; }
                set { wjfj = value; }
            }

            public string FjPath
            {
                get
                {
                    return fjpath;
                }
                set
                {
                    fjpath = value;
                }
            }

            public override string ToString()
            {
                if (wjfj != null)
                    return wjfj.FUJIANMC;
                else return "";
            }
        }

        #endregion

        /// <summary>
        /// 通知书图像显示方式
        /// </summary>
        private enum EmTZSDisplayType { Suitest, RealSize, SuitWidth, Scale };

        #region 右下显示类功能
        /// <summary>
        /// 关闭窗体执行的方法
        /// </summary>
        private void frmShowNotice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Geometry is saved only when Position.xml already has a node for this form's name.
            XmlNode psLX_node = PX_px.GetSuitNode(PX_form_name);
            if (psLX_node != null)
            {
                PX_px.SaveNewPosition(psLX_node, this);
            }
            /*记录状态**/
            if (m_sc != null)
            {
                // The enum is stored by its integer value, so reordering EmTZSDisplayType would
                // change the meaning of saved settings. Settings are saved only when a value
                // differs from the stored one.
                int max_num = Convert.ToInt32(m_sc.DisplayType);
                if (TALSALIA.Properties.Settings.Default.ShowTZS_Type != max_num)
                {
                    TALSALIA.Properties.Settings.Default.ShowTZS_Type = max_num;
                    TALSALIA.Properties.Settings.Default.Save();
                }
                if (TALSALIA.Properties.Settings.Default.ShowTZS_ScaleNum != m_sc.Num)
                {
                    TALSALIA.Properties.Settings.Default.ShowTZS_ScaleNum = m_sc.Num;
                    TALSALIA.Properties.Settings.Default.Save();
                }
            }

            /*清理垃圾**/
            try
            {
                // The cleanup runs in a single try block. If any image is already null, the
                // exception ends the remaining steps and is discarded.
                pbFirstImage.Image.Dispose();
                pbFirstImage.Image = null;
                pbFirstImage.Dispose();
               

                pbImage.Image.Dispose();
                pbImage.Image = null;
                pbImage.Dispose();

                pbLastImage.Image.Dispose();
                pbLastImage.Image = null;
                pbLastImage.Dispose();

                pbPreviousImage.Image.Dispose();
                pbPreviousImage.Image = null;
                pbPreviousImage.Dispose();

                lvImgList.Items.Clear();
                lvImgList.Dispose();
            }
            catch
            {
            }
            Dispose();
            GC.Collect();

            // When the opener put its frmMain into Tag, that main form is told to refresh its tree
            // list after this viewer closes.
            if (Tag != null)
            {                
               if (Tag.GetType() == typeof(TALSALIA.COMMON.frmMain))
                {
                    TALSALIA.COMMON.frmMain mainform = Tag as TALSALIA.COMMON.frmMain;
                    mainform.NeedRefreshTreeList = true;
                }                
            }
        }
        /// <summary>
        /// 窗体重定义大小
        /// </summary>
        private void frmShowNotice_Resize(object sender, EventArgs e)
        {
            // The image is laid out again whenever the window is resized.
            ResizeImage(pbImage);
        }
        /// <summary>
        /// 分割条移动时执行的方法
        /// </summary>
        private void SplitterContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            
            // This handler is attached to the SplitterMoved events of scFrame, scImageContainer
            // and scMain, because moving any of those splitters changes the size of the image
            // panel.
            ResizeImage(pbImage);
        }
        #endregion

        #region 图像快捷栏功能
        /// <summary>
        /// 全屏显示图像
        /// </summary>
        private void tsbFullScreen_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the button collapses the top button bar, the thumbnail column and the
            // detail strip, leaving only the toolbar and the image. Unchecking it restores all
            // three.
            scFrame.Panel1Collapsed = tsbFullScreen.Checked;
            scImageContainer.Panel1Collapsed = tsbFullScreen.Checked;
            scMain.Panel2Collapsed = tsbFullScreen.Checked;
            ResizeImage(pbImage);
        }
        #endregion

        #region 图像打印
        /// <summary>
        /// 打印图像
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {            
            // The print button returns when no page is shown. In the print dialog, a print failure
            // is logged, and the controller's OnEndPrint is then called with fresh event
            // arguments.
            if (m_cur_img == null) return;
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = this.printDocument;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    printDocument.Print();
                }
                catch (Exception ex)
                {
                    Utility.LogHelper.UIError("操作失败-----------", ex);
                    printDocument.PrintController.OnEndPrint(printDocument, new PrintEventArgs());
                }
            }
        }
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Image image = pbImage.Image;          
            if (image != null)
            {
                // The image, including any rotation, is drawn at the page's top-left margin into a
                // fixed 662 by 936 box, whatever its aspect ratio. HasMorePages is never set, so
                // every job prints one page.
                e.Graphics.DrawImage(image, e.PageSettings.Margins.Left, e.PageSettings.Margins.Top, 662, 936);
            } 
        }
        #endregion

        #region 图像旋转
        private void RotateBtn_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            if (pbImage.Image == null) return;
            // tsbInhourRotate passes 90, which turns the image a quarter turn counter-clockwise.
            // The other rotate button passes 270, a quarter turn clockwise. Only pbImage changes,
            // so selecting the page again in the list shows it unrotated.
            if (tsb.Name == "tsbInhourRotate")
                m_cur_img = RotateImg(pbImage.Image, 90);
            else
                m_cur_img = RotateImg(pbImage.Image, 270);
            pbImage.Image = m_cur_img;
            
            ResizeImage(pbImage);
            
            
        }
        #endregion

        #region 导航通知书
        /// <summary>
        /// 通知书导航启按钮事件
        /// </summary>
        private void NavigateTZS_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (m_tzs_list == null || (m_tzs_list.Count <= 0)) return;
            int index = -1;
            for (int i = 0; i < m_tzs_list.Count; i++)
            {
                // The current notice is located by TONGZHISBH. At either end of the list, m_tzs
                // stays the same, but the same notice is still reloaded.
                if (m_tzs_list[i].TONGZHISBH == m_tzs.TONGZHISBH)
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                if (btn.Name == "btnNext")
                {
                    if (index < m_tzs_list.Count - 1)
                        m_tzs = m_tzs_list[index + 1];
                }
                else if (btn.Name == "btnPrevious")
                {
                    if (index > 0)
                        m_tzs = m_tzs_list[index - 1];
                }

                // The folder three levels deep under the notice number, B\B\B\, is used when it
                // exists. Otherwise the two-level folder B\B\ is used. Either path ends with a
                // backslash, as LoadImages and m_cur_filename expect.
                if (System.IO.Directory.Exists(Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Base_Path() +
                m_tzs.TONGZHISBH + @"\" + m_tzs.TONGZHISBH + @"\" + m_tzs.TONGZHISBH + @"\"))
                    m_strPath = Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Base_Path() +
                m_tzs.TONGZHISBH + @"\" + m_tzs.TONGZHISBH + @"\" + m_tzs.TONGZHISBH + @"\";
                else
                    m_strPath = Program.STORE_ROOT_PATH + BLL.ConstClass.Get_Notice_Base_Path() +
                m_tzs.TONGZHISBH + @"\" + m_tzs.TONGZHISBH + @"\";
                InitShowTZSInfo();
            }
            // This runs even when the current notice was not found, so the button state always
            // reflects the list.
            UpdateNavigateButtonStatus(m_tzs_list, m_tzs);
        }
        /// <summary>
        /// 设置通知书列表
        /// </summary>
        /// <param name="tzslist"></param>
        public void SetTZSList(List<TongZhiShu> tzslist)
        {
            if (tzslist == null) return;
            foreach (TongZhiShu tzs in tzslist)
            {
                // Notices with these two codes are never added to the navigation list. The list is
                // created lazily and only appended to, so calling this method twice adds the
                // notices twice. m_tzs must be set whenever two or more notices are added, because
                // the button update reads its TONGZHISBH.
                if (tzs.TONGZHISDM == "200105" || tzs.TONGZHISDM == "200109") continue;
                if (m_tzs_list == null) m_tzs_list = new List<TongZhiShu>();                
                m_tzs_list.Add(tzs);
            }
            UpdateNavigateButtonStatus(m_tzs_list, m_tzs);
        }
        #endregion

        #region 附件部分

        /// <summary>
        /// 附件列表选中项发生改变时执行的方法
        /// </summary> 
        private void lbAttachment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbAttachment.SelectedItem == null) return;

            lvExtraFiles.Items.Clear();
            WJFJItem item = (WJFJItem)lbAttachment.SelectedItem;
            string path = item.FjPath;
            // When the attachment folder does not exist, the file list stays empty.
            if (Directory.Exists(path))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(path);                
                string txtName = "";
                lvExtraFiles.BeginUpdate();                
                foreach (FileInfo tempFile in dirInfo.GetFiles("*.*", SearchOption.TopDirectoryOnly))
                {
                    try
                    {
                        string ext = tempFile.Extension.ToLower();
                        // The extension is lower-cased before the test, so only .txt, .xml, .tif
                        // and .tiff files are listed, in any letter case.
                        if (ext != ".txt" && ext != ".xml" && ext != ".tif" && ext != ".tiff") continue;

                        // When the file code is longer than five characters as text, the name
                        // CommonHelper looks up for it is appended in brackets to the file name.
                        if (item.Wjfj.WENJIANBH.ToString().Length > 5)
                           txtName = tempFile.Name + "(" + TALSALIA.COMMON.CommonHelper.getNamebyCode(item.Wjfj.WENJIANBH) + ")";
                        else
                            txtName=tempFile.Name;
                        ListViewItem lvitem = new ListViewItem(txtName);
                        lvitem.ImageIndex = 0;
                        lvitem.Tag = path + tempFile.Name;
                        lvExtraFiles.Items.Add(lvitem);
                    }
                    catch (Exception ex)
                    {
                        Utility.LogHelper.UIError("操作失败-----------", ex);
                        MessageBox.Show(this, item.Wjfj.FUJIANMC + "加载失败!" + ex.Message);
                    }
                }                
                lvExtraFiles.EndUpdate();             
                lvExtraFiles.Refresh();
            }
        }

        private void lvExtraFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvExtraFiles.SelectedItems.Count <= 0) return;

            ListViewItem item = lvExtraFiles.SelectedItems[0];
            string path = (string)item.Tag;
            // The test matches ".xml" anywhere after the first character of the path, not only at
            // its end. Such files open in frmShowNoticeFj as a modal dialog, with the attachment's
            // WENJIANBH passed along. Every other file goes to CommonHelper.OpenOutsideDocument.
            if (path.IndexOf(".xml") > 0)
            {
                WJFJItem wjfj = (WJFJItem)lbAttachment.SelectedItem;
                string strWjfj = wjfj.Wjfj.WENJIANBH.ToString();
                frmShowNoticeFj sFj = new frmShowNoticeFj(path, strWjfj, true);               

              sFj.ShowDialog();           
            }
            else
                TALSALIA.COMMON.CommonHelper.OpenOutsideDocument(path);
        }

        #endregion

        #region 预览、打印
        /// <summary>
        /// 打印之前预览效果
        /// </summary>
        private void tsbPrintPreview_Click(object sender, EventArgs e)
        {
            // Unlike printing, the preview does not check for an image. With no page shown,
            // PrintPage draws nothing and the preview is blank. The same OnEndPrint call is made
            // if the dialog throws.
            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            printPreviewDialog.Document = this.printDocument;
            try
            {
                printPreviewDialog.ShowDialog();
            }
            catch
            {
                printDocument.PrintController.OnEndPrint(printDocument, new PrintEventArgs());
            }

        }
        /// <summary>
        /// 页面设置
        /// </summary>
        private void tsbPageSettings_Click(object sender, EventArgs e)
        {
            PageSetupDialog pageSetupPreview = new PageSetupDialog();
            pageSetupPreview.Document = this.printDocument;    
            try
            {
                pageSetupPreview.ShowDialog();
            }
            catch
            {
                printDocument.PrintController.OnEndPrint(printDocument, new PrintEventArgs());
            }
        }
        #endregion

        #region 通知书快捷栏控制
        private void TzsKZ(string tzsDM)
        {
            //公共部分
            txtFWXH.Text = m_tzs.FAWENXLH;           
            txtTZSDM.Text = m_tzs.TONGZHISDM;
            txtDLJGJH.Text = m_tzs.NEIBUBH;
            panelGBH.Visible = true;
            panelGBR.Visible = true;
            panelJRSSR.Visible = true;
            panelSCNFND.Visible = true;
            panelSQGGH.Visible = true;
            panelSQGGR.Visible = true;
            panelWGFLH.Visible = true;
            // The panels sit in a FlowLayoutPanel, so hidden ones take no space and the visible
            // ones move up. Text boxes in hidden panels keep any text written for an earlier
            // notice.
            switch (tzsDM)
            {
                // Code 210305 shows only the publication number and date.
                case "210305":
                    txtGBR.Text = m_tzs.GongBuR.ToString("yyyy-MM-dd");
                    txtGBH.Text = m_tzs.GongBuH;
                    panelGBH.Visible = true;
                    panelGBR.Visible = true;
                    panelJRSSR.Visible = false;
                    panelSCNFND.Visible = false;
                    panelSQGGH.Visible = false;
                    panelSQGGR.Visible = false;
                    panelWGFLH.Visible = false;
                    break;
                // Code 210308 adds the entry date of substantive examination to the publication
                // fields.
                case "210308":
                    txtGBR.Text = m_tzs.GongBuR.ToString("yyyy-MM-dd");
                    txtGBH.Text = m_tzs.GongBuH;
                    txtJRSSR.Text = m_tzs.JinRuSSR.ToString("yyyy-MM-dd");
                    panelGBH.Visible = true;
                    panelGBR.Visible = true;
                    panelJRSSR.Visible = true;
                    panelSCNFND.Visible = false;
                    panelSQGGH.Visible = false;
                    panelSQGGR.Visible = false;
                    panelWGFLH.Visible = false;
                    break;
                // Code 210307 shows only the entry date of substantive examination.
                case "210307":
                    txtJRSSR.Text = m_tzs.JinRuSSR.ToString("yyyy-MM-dd");                   
                    panelGBH.Visible = false;
                    panelGBR.Visible = false;
                    panelJRSSR.Visible = true;
                    panelSCNFND.Visible = false;
                    panelSQGGH.Visible = false;
                    panelSQGGR.Visible = false;
                    panelWGFLH.Visible = false;
                    break;
                // Code 200602 shows the first annual fee year and the design classification
                // number.
                case "200602":
                    txtSCNFND.Text = m_tzs.ShouCiNFND;
                    txtWGFLH.Text = m_tzs.WaiGuanFLH;
                    panelGBH.Visible = false;
                    panelGBR.Visible = false;
                    panelJRSSR.Visible = false;
                    panelSCNFND.Visible = true;
                    panelSQGGH.Visible = false;
                    panelSQGGR.Visible = false;
                    panelWGFLH.Visible = true;
                    break;
                // Code 200603 shows the grant announcement number and date.
                case "200603":
                    txtSQGGH.Text = m_tzs.ShouQuanGGH;
                    txtSQGGR.Text = m_tzs.ShouQuanGGR.ToString("yyyy-MM-dd");
                    panelGBH.Visible = false;
                    panelGBR.Visible = false;
                    panelJRSSR.Visible = false;
                    panelSCNFND.Visible = false;
                    panelSQGGH.Visible = true;
                    panelSQGGR.Visible = true;
                    panelWGFLH.Visible = false;
                    break;
                // These two codes hide every optional panel, the same as any code not listed.
                case "250302":
                case "200101":
                    panelGBH.Visible = false;
                    panelGBR.Visible = false;
                    panelJRSSR.Visible = false;
                    panelSCNFND.Visible = false;
                    panelSQGGH.Visible = false;
                    panelSQGGR.Visible = false;
                    panelWGFLH.Visible = false;
                    break;
                default:
                    panelGBH.Visible = false;
                    panelGBR.Visible = false;
                    panelJRSSR.Visible = false;
                    panelSCNFND.Visible = false;
                    panelSQGGH.Visible = false;
                    panelSQGGR.Visible = false;
                    panelWGFLH.Visible = false;
                    break;

            }
        }
        #endregion 
    }
}
