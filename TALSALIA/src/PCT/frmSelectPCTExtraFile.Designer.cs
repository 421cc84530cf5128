using System.Windows.Forms;

namespace TALSALIA.PCT
{
    public class frmSelectPCTExtraFile : System.Windows.Forms.Form
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectPCTExtraFile));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lvMain = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.llMore = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(256, 334);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(162, 334);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(56, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lvMain
            // 
            this.lvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvMain.FullRowSelect = true;
            this.lvMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvMain.HideSelection = false;
            this.lvMain.LargeImageList = this.imageList1;
            this.lvMain.Location = new System.Drawing.Point(0, 0);
            this.lvMain.MultiSelect = false;
            this.lvMain.Name = "lvMain";
            this.lvMain.Size = new System.Drawing.Size(528, 310);
            this.lvMain.SmallImageList = this.imageList1;
            this.lvMain.TabIndex = 9;
            this.lvMain.UseCompatibleStateImageBehavior = false;
            this.lvMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvMain_MouseDoubleClick);
            this.lvMain.SelectedIndexChanged += new System.EventHandler(this.lvMain_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "文件名称";
            this.columnHeader1.Width = 400;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "png-0062.png");
            this.imageList1.Images.SetKeyName(1, "png-0004.png");
            this.imageList1.Images.SetKeyName(2, "png-0005.png");
            this.imageList1.Images.SetKeyName(3, "png-0007.png");
            this.imageList1.Images.SetKeyName(4, "png-0008.png");
            this.imageList1.Images.SetKeyName(5, "png-0009.png");
            this.imageList1.Images.SetKeyName(6, "png-0010.png");
            this.imageList1.Images.SetKeyName(7, "png-0011.png");
            this.imageList1.Images.SetKeyName(8, "png-0012.png");
            this.imageList1.Images.SetKeyName(9, "png-0014.png");
            this.imageList1.Images.SetKeyName(10, "png-0020.png");
            this.imageList1.Images.SetKeyName(11, "png-0023.png");
            this.imageList1.Images.SetKeyName(12, "png-0024.png");
            this.imageList1.Images.SetKeyName(13, "png-0025.png");
            this.imageList1.Images.SetKeyName(14, "png-0026.png");
            this.imageList1.Images.SetKeyName(15, "png-0037.png");
            this.imageList1.Images.SetKeyName(16, "png-0046.png");
            this.imageList1.Images.SetKeyName(17, "png-0047.png");
            this.imageList1.Images.SetKeyName(18, "png-0057.png");
            this.imageList1.Images.SetKeyName(19, "png-0058.png");
            // 
            // llMore
            // 
            this.llMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.llMore.AutoSize = true;
            this.llMore.Location = new System.Drawing.Point(470, 315);
            this.llMore.Name = "llMore";
            this.llMore.Size = new System.Drawing.Size(47, 12);
            this.llMore.TabIndex = 12;
            this.llMore.TabStop = true;
            this.llMore.Text = "更多...";
            this.llMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMore_LinkClicked);
            // 
            // frmSelectPCTExtraFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 363);
            this.Controls.Add(this.llMore);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvMain);
            this.Name = "frmSelectPCTExtraFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择附加文件";
            this.Load += new System.EventHandler(this.frmSelectPCTFMExtraFile_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectPCTFMExtraFile_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListView lvMain;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.LinkLabel llMore;
        private System.Windows.Forms.ImageList imageList1;
        private Model.EmSQLX m_sqlx;

        private string s_text = "";
        private string s_bgdm = "";

        public TALSALIA.COMMON.frmImportWindow.ImportFileFormat ImportFormat
        {
            get { return importFormat; }
            set { importFormat = value; }
        }
        private bool containZJWJ = false;
        public bool ContainZJWJ
        {
            get { return containZJWJ; }
            set { containZJWJ = value; }
        }
        private System.Collections.Generic.List<Model.MoBanPZ> m_MbList = null;
        private BLL.ShowItem m_SI = null;
        private string m_StrSQLX = "";
        private string m_StrItemType = "ExtraFiles";

        private string PX_fullpath = Program.CONFIG_ROOT_PATH + "" + "Position.xml";  //窗体大小控制文件
        private BLL.PositionXML PX_px = null;
        private string PX_form_name = "";

        public string ImportPath
        {
            get { return importPath; }
            set { importPath = value; }
        }
        private bool isNewBuild = false;

        public bool NewBuild
        {
            get { return isNewBuild; }
            set { isNewBuild = value; }
        }

        public string BGMC
        {
            get { return s_text; }
            set { s_text = value; }
        }

        public string BGDM
        {
            get { return s_bgdm; }
            set { s_bgdm = value; }
        }
        private string importPath = "";

        private TALSALIA.COMMON.frmImportWindow.ImportFileFormat importFormat = TALSALIA.COMMON.frmImportWindow.ImportFileFormat.TextFile;

        public frmSelectPCTExtraFile(Model.EmSQLX sqlx)
        {
            InitializeComponent();
            m_sqlx = sqlx;
        }

        private void lvMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.lvMain.SelectedItems.Count > 0)
            {
                Model.MoBanPZ mb = this.lvMain.SelectedItems[0].Tag as Model.MoBanPZ;
                s_text = mb.BiaoGeMC;
                s_bgdm = mb.BiaoGeDM;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Confirm();
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void Confirm()
        {
            if (s_bgdm != "")
            {
                TALSALIA.COMMON.frmImportWindow f;
                if (BLL.ConstClass.GetNeedImportTextBGDMList().Contains(s_bgdm))
                {
                    f = new TALSALIA.COMMON.frmImportWindow();
                    f.DisabledNew = true;
                    f.ImportFormat = TALSALIA.COMMON.frmImportWindow.ImportFileFormat.TextFile;
                    if (System.Windows.Forms.DialogResult.OK == f.ShowDialog())
                    {
                        this.isNewBuild = f.NewBuild;
                        this.importPath = f.ImportPath;
                        this.importFormat = f.ImportFormat;
                        System.IO.FileInfo fri = new System.IO.FileInfo(this.importPath);
                        byte[] byteArr = System.Text.Encoding.Default.GetBytes(fri.Name);
                        if (byteArr.Length > fri.Name.Length)
                        {
                            MessageBox.Show("导入文件名称不能含有中文", "提示");
                            this.DialogResult = DialogResult.No;
                            return;
                        }
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if (BLL.ConstClass.GetNeedImportPDFWordBGDMList().Contains(s_bgdm))
                {
                    f = new TALSALIA.COMMON.frmImportWindow();
                    f.DisabledNew = true;
                    f.ImportFormat = TALSALIA.COMMON.frmImportWindow.ImportFileFormat.WordPDFFile;
                    if (System.Windows.Forms.DialogResult.OK == f.ShowDialog())
                    {
                        this.isNewBuild = f.NewBuild;
                        this.importPath = f.ImportPath;
                        this.importFormat = f.ImportFormat;
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if ("100121" == s_bgdm)
                {
                    f = new TALSALIA.COMMON.frmImportWindow();
                    f.DisabledNew = false;
                    f.ImportFormat = TALSALIA.COMMON.frmImportWindow.ImportFileFormat.WordPDFFile;
                    if (System.Windows.Forms.DialogResult.OK == f.ShowDialog())
                    {
                        this.isNewBuild = f.NewBuild;
                        this.importPath = f.ImportPath;
                        this.importFormat = f.ImportFormat;
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    this.isNewBuild = true;
                    this.importPath = "";
                    this.ImportFormat = TALSALIA.COMMON.frmImportWindow.ImportFileFormat.XmlFile;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void frmSelectPCTFMExtraFile_Load(object sender, System.EventArgs e)
        {
            m_StrSQLX = BLL.ConvertEnumText.SQLX(m_sqlx, false);
            try
            {
                m_SI = new BLL.ShowItem(Program.CONFIG_ROOT_PATH + "ShowItem.xml");
                if (null != m_SI)
                    m_MbList = m_SI.GetShowItems(m_StrSQLX, m_StrItemType);
                AddToListView(m_MbList);
            }
            catch (System.Exception ex)
            {
                Utility.LogHelper.UIError("加载失败-----------", ex);
                throw ex;
            }

            if (this.lvMain.Items.Count > 0)
                this.lvMain.Items[0].Selected = true;

            //窗体大小设置
            PX_form_name = ""+this.Name;
            PX_px = new BLL.PositionXML(PX_fullpath);
            PX_px.LoadSize(this, PX_form_name);
        }

        private void AddToListView(System.Collections.Generic.List<Model.MoBanPZ> mbList)
        {
            if (null == mbList)
                return;
            this.lvMain.Items.Clear();
            this.lvMain.BeginUpdate();
            foreach (Model.MoBanPZ mb in mbList)
            {
                System.Windows.Forms.ListViewItem li = new System.Windows.Forms.ListViewItem();
                li.Text = mb.BiaoGeMC;
                if (BLL.ConstClass.GetNeedImportTextBGDMList().Contains(mb.BiaoGeDM))
                    li.ImageIndex = 9;
                else if (BLL.ConstClass.GetNeedImportPDFWordBGDMList().Contains(mb.BiaoGeDM))
                    li.ImageIndex = 5;
                else
                    li.ImageIndex = 1;
                li.Tag = mb;
                this.lvMain.Items.Add(li);
            }
            this.lvMain.EndUpdate();
        }

        private void llMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Collections.Generic.List<Model.MoBanPZ> totalMB = null;
            if (!containZJWJ)
                totalMB = new BLL.Models.TemplateService().GetMoBanFiles(m_sqlx, Model.EmWJLX.DuMiao);
            else
                totalMB = new BLL.Models.TemplateService().GetMoBanFiles(m_sqlx, Model.EmWJLX.DuMiao, Model.EmWJLX.ZhouJiWenJian);
            TALSALIA.COMMON.frmSelShowItem f = new TALSALIA.COMMON.frmSelShowItem();
            f.TotalMBList = totalMB;
            if (null == m_MbList)
                m_MbList = new System.Collections.Generic.List<Model.MoBanPZ>();
            f.SelMBList = m_MbList;
            if (DialogResult.OK == f.ShowDialog())
            {
                if (null != m_SI)
                {
                    m_SI.Clear(m_StrSQLX, m_StrItemType);
                    foreach (Model.MoBanPZ mb in m_MbList)
                    {
                        m_SI.Append(m_StrSQLX, m_StrItemType, mb.BiaoGeDM, mb.BiaoGeMC);
                    }
                    m_SI.Save();
                }
                AddToListView(m_MbList);
            }
        }

        private void frmSelectPCTFMExtraFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (null != m_SI)
                m_SI.Close();
            //保存窗体大小控制
            System.Xml.XmlNode node = PX_px.GetSuitNode(PX_form_name);//查询节点是否存在
            if (null != node)//节点已经存在
            {
                PX_px.SaveNewPosition(node, this);
            }
        }

        private void lvMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Confirm();
        }
    }
}
