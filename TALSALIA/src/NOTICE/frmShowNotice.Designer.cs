namespace TALSALIA.NOTICE
{
    partial class frmShowNotice
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowNotice));
            this.scFrame = new System.Windows.Forms.SplitContainer();
            this.lblNoticeName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.scImageContainer = new System.Windows.Forms.SplitContainer();
            this.scImageList = new System.Windows.Forms.SplitContainer();
            this.lblCurImgNo = new System.Windows.Forms.Label();
            this.pbLastImage = new System.Windows.Forms.PictureBox();
            this.pbNextImage = new System.Windows.Forms.PictureBox();
            this.pbPreviousImage = new System.Windows.Forms.PictureBox();
            this.pbFirstImage = new System.Windows.Forms.PictureBox();
            this.lvImgList = new System.Windows.Forms.ListView();
            this.ilPreview = new System.Windows.Forms.ImageList(this.components);
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbSuitest = new System.Windows.Forms.ToolStripButton();
            this.tsbRealSize = new System.Windows.Forms.ToolStripButton();
            this.tsbSuitWidth = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMagnify = new System.Windows.Forms.ToolStripButton();
            this.tsbReduce = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClockwiseRotate = new System.Windows.Forms.ToolStripButton();
            this.tsbInhourRotate = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.tsbPageSettings = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.scAttachment = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSQH = new System.Windows.Forms.Panel();
            this.lblSQH = new System.Windows.Forms.Label();
            this.txtSQH = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblFMMC = new System.Windows.Forms.Label();
            this.txtFMMC = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblFWR = new System.Windows.Forms.Label();
            this.txtFWR = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblTZSMC = new System.Windows.Forms.Label();
            this.txtTZSMC = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblSQR = new System.Windows.Forms.Label();
            this.txtSQR = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblTZSDM = new System.Windows.Forms.Label();
            this.txtTZSDM = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblFWXH = new System.Windows.Forms.Label();
            this.txtFWXH = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblDLJGJH = new System.Windows.Forms.Label();
            this.txtDLJGJH = new System.Windows.Forms.TextBox();
            this.panelGJSQH = new System.Windows.Forms.Panel();
            this.lblGJSQH = new System.Windows.Forms.Label();
            this.txtGJSQH = new System.Windows.Forms.TextBox();
            this.panelGBR = new System.Windows.Forms.Panel();
            this.lblGBR = new System.Windows.Forms.Label();
            this.txtGBR = new System.Windows.Forms.TextBox();
            this.panelJRSSR = new System.Windows.Forms.Panel();
            this.lblJRSSR = new System.Windows.Forms.Label();
            this.txtJRSSR = new System.Windows.Forms.TextBox();
            this.panelGBH = new System.Windows.Forms.Panel();
            this.txtGBH = new System.Windows.Forms.TextBox();
            this.lblGBH = new System.Windows.Forms.Label();
            this.panelSCNFND = new System.Windows.Forms.Panel();
            this.txtSCNFND = new System.Windows.Forms.TextBox();
            this.lblSCNFND = new System.Windows.Forms.Label();
            this.panelWGFLH = new System.Windows.Forms.Panel();
            this.lblWGFLH = new System.Windows.Forms.Label();
            this.txtWGFLH = new System.Windows.Forms.TextBox();
            this.panelSQGGH = new System.Windows.Forms.Panel();
            this.lblSQGGH = new System.Windows.Forms.Label();
            this.txtSQGGH = new System.Windows.Forms.TextBox();
            this.panelSQGGR = new System.Windows.Forms.Panel();
            this.txtSQGGR = new System.Windows.Forms.TextBox();
            this.lblSQGGR = new System.Windows.Forms.Label();
            this.scListAttachments = new System.Windows.Forms.SplitContainer();
            this.lbAttachment = new System.Windows.Forms.ListBox();
            this.lvExtraFiles = new System.Windows.Forms.ListView();
            this.ilAttachment = new System.Windows.Forms.ImageList(this.components);
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.scFrame.Panel1.SuspendLayout();
            this.scFrame.Panel2.SuspendLayout();
            this.scFrame.SuspendLayout();
            this.scImageContainer.Panel1.SuspendLayout();
            this.scImageContainer.Panel2.SuspendLayout();
            this.scImageContainer.SuspendLayout();
            this.scImageList.Panel1.SuspendLayout();
            this.scImageList.Panel2.SuspendLayout();
            this.scImageList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLastImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNextImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreviousImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirstImage)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.tsMain.SuspendLayout();
            this.scAttachment.Panel1.SuspendLayout();
            this.scAttachment.Panel2.SuspendLayout();
            this.scAttachment.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelSQH.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panelGJSQH.SuspendLayout();
            this.panelGBR.SuspendLayout();
            this.panelJRSSR.SuspendLayout();
            this.panelGBH.SuspendLayout();
            this.panelSCNFND.SuspendLayout();
            this.panelWGFLH.SuspendLayout();
            this.panelSQGGH.SuspendLayout();
            this.panelSQGGR.SuspendLayout();
            this.scListAttachments.Panel1.SuspendLayout();
            this.scListAttachments.Panel2.SuspendLayout();
            this.scListAttachments.SuspendLayout();
            this.SuspendLayout();
            // 
            // scFrame
            // 
            this.scFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(219)))), ((int)(((byte)(238)))));
            this.scFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFrame.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scFrame.Location = new System.Drawing.Point(0, 0);
            this.scFrame.Name = "scFrame";
            this.scFrame.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scFrame.Panel1
            // 
            this.scFrame.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.scFrame.Panel1.Controls.Add(this.lblNoticeName);
            this.scFrame.Panel1.Controls.Add(this.btnClose);
            this.scFrame.Panel1.Controls.Add(this.btnNext);
            this.scFrame.Panel1.Controls.Add(this.btnPrevious);
            // 
            // scFrame.Panel2
            // 
            this.scFrame.Panel2.BackColor = System.Drawing.Color.White;
            this.scFrame.Panel2.Controls.Add(this.scImageContainer);
            this.scFrame.Size = new System.Drawing.Size(792, 566);
            this.scFrame.SplitterDistance = 42;
            this.scFrame.TabIndex = 0;
            this.scFrame.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitterContainer_SplitterMoved);
            // 
            // lblNoticeName
            // 
            this.lblNoticeName.AutoSize = true;
            this.lblNoticeName.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNoticeName.Location = new System.Drawing.Point(351, 16);
            this.lblNoticeName.Name = "lblNoticeName";
            this.lblNoticeName.Size = new System.Drawing.Size(0, 15);
            this.lblNoticeName.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSize = true;
            this.btnClose.Image = global::TALSALIA.Properties.Resources.ShowTZS_BTN_CLOSE;
            this.btnClose.Location = new System.Drawing.Point(683, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 28);
            this.btnClose.TabIndex = 0;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.Enabled = false;
            this.btnNext.Image = global::TALSALIA.Properties.Resources.ShowTZS_BTN_NEXT;
            this.btnNext.Location = new System.Drawing.Point(125, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(78, 28);
            this.btnNext.TabIndex = 0;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.NavigateTZS_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.AutoSize = true;
            this.btnPrevious.Enabled = false;
            this.btnPrevious.Image = global::TALSALIA.Properties.Resources.ShowTZS_BTN_LAST;
            this.btnPrevious.Location = new System.Drawing.Point(20, 8);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(78, 28);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.NavigateTZS_Click);
            // 
            // scImageContainer
            // 
            this.scImageContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(219)))), ((int)(((byte)(238)))));
            this.scImageContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scImageContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scImageContainer.Location = new System.Drawing.Point(0, 0);
            this.scImageContainer.Name = "scImageContainer";
            // 
            // scImageContainer.Panel1
            // 
            this.scImageContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.scImageContainer.Panel1.Controls.Add(this.scImageList);
            // 
            // scImageContainer.Panel2
            // 
            this.scImageContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.scImageContainer.Panel2.Controls.Add(this.scMain);
            this.scImageContainer.Size = new System.Drawing.Size(788, 516);
            this.scImageContainer.SplitterDistance = 192;
            this.scImageContainer.TabIndex = 0;
            this.scImageContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitterContainer_SplitterMoved);
            // 
            // scImageList
            // 
            this.scImageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scImageList.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scImageList.IsSplitterFixed = true;
            this.scImageList.Location = new System.Drawing.Point(0, 0);
            this.scImageList.Name = "scImageList";
            this.scImageList.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scImageList.Panel1
            // 
            this.scImageList.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.scImageList.Panel1.Controls.Add(this.lblCurImgNo);
            this.scImageList.Panel1.Controls.Add(this.pbLastImage);
            this.scImageList.Panel1.Controls.Add(this.pbNextImage);
            this.scImageList.Panel1.Controls.Add(this.pbPreviousImage);
            this.scImageList.Panel1.Controls.Add(this.pbFirstImage);
            // 
            // scImageList.Panel2
            // 
            this.scImageList.Panel2.Controls.Add(this.lvImgList);
            this.scImageList.Size = new System.Drawing.Size(192, 516);
            this.scImageList.SplitterDistance = 25;
            this.scImageList.SplitterWidth = 1;
            this.scImageList.TabIndex = 0;
            // 
            // lblCurImgNo
            // 
            this.lblCurImgNo.AutoSize = true;
            this.lblCurImgNo.Location = new System.Drawing.Point(75, 5);
            this.lblCurImgNo.Name = "lblCurImgNo";
            this.lblCurImgNo.Size = new System.Drawing.Size(23, 12);
            this.lblCurImgNo.TabIndex = 1;
            this.lblCurImgNo.Text = "0/0";
            // 
            // pbLastImage
            // 
            this.pbLastImage.Image = global::TALSALIA.Properties.Resources.ShowTZS_BTN_LASTIMG;
            this.pbLastImage.Location = new System.Drawing.Point(137, 3);
            this.pbLastImage.Name = "pbLastImage";
            this.pbLastImage.Size = new System.Drawing.Size(16, 16);
            this.pbLastImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLastImage.TabIndex = 0;
            this.pbLastImage.TabStop = false;
            this.ttMain.SetToolTip(this.pbLastImage, "末页");
            this.pbLastImage.Click += new System.EventHandler(this.NavigateBar_Click);
            this.pbLastImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.pbLastImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // pbNextImage
            // 
            this.pbNextImage.Image = global::TALSALIA.Properties.Resources.ShowTZS_BTN_NEXTIMG;
            this.pbNextImage.Location = new System.Drawing.Point(112, 3);
            this.pbNextImage.Name = "pbNextImage";
            this.pbNextImage.Size = new System.Drawing.Size(16, 16);
            this.pbNextImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbNextImage.TabIndex = 0;
            this.pbNextImage.TabStop = false;
            this.ttMain.SetToolTip(this.pbNextImage, "下页");
            this.pbNextImage.Click += new System.EventHandler(this.NavigateBar_Click);
            this.pbNextImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.pbNextImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // pbPreviousImage
            // 
            this.pbPreviousImage.Image = global::TALSALIA.Properties.Resources.ShowTZS_BTN_PREVIOUSIMG;
            this.pbPreviousImage.Location = new System.Drawing.Point(49, 3);
            this.pbPreviousImage.Name = "pbPreviousImage";
            this.pbPreviousImage.Size = new System.Drawing.Size(16, 16);
            this.pbPreviousImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPreviousImage.TabIndex = 0;
            this.pbPreviousImage.TabStop = false;
            this.ttMain.SetToolTip(this.pbPreviousImage, "上页");
            this.pbPreviousImage.Click += new System.EventHandler(this.NavigateBar_Click);
            this.pbPreviousImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.pbPreviousImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // pbFirstImage
            // 
            this.pbFirstImage.Image = global::TALSALIA.Properties.Resources.ShowTZS_BTN_FIRSTIMG;
            this.pbFirstImage.Location = new System.Drawing.Point(24, 3);
            this.pbFirstImage.Name = "pbFirstImage";
            this.pbFirstImage.Size = new System.Drawing.Size(16, 16);
            this.pbFirstImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbFirstImage.TabIndex = 0;
            this.pbFirstImage.TabStop = false;
            this.ttMain.SetToolTip(this.pbFirstImage, "首页");
            this.pbFirstImage.Click += new System.EventHandler(this.NavigateBar_Click);
            this.pbFirstImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.pbFirstImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // lvImgList
            // 
            this.lvImgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvImgList.HideSelection = false;
            this.lvImgList.LargeImageList = this.ilPreview;
            this.lvImgList.Location = new System.Drawing.Point(0, 0);
            this.lvImgList.MultiSelect = false;
            this.lvImgList.Name = "lvImgList";
            this.lvImgList.Size = new System.Drawing.Size(192, 490);
            this.lvImgList.TabIndex = 1;
            this.lvImgList.UseCompatibleStateImageBehavior = false;
            this.lvImgList.SelectedIndexChanged += new System.EventHandler(this.lvImgList_SelectedIndexChanged);
            // 
            // ilPreview
            // 
            this.ilPreview.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilPreview.ImageSize = new System.Drawing.Size(96, 96);
            this.ilPreview.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.pnlImage);
            this.scMain.Panel1.Controls.Add(this.tsMain);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.scMain.Panel2.Controls.Add(this.scAttachment);
            this.scMain.Size = new System.Drawing.Size(592, 516);
            this.scMain.SplitterDistance = 360;
            this.scMain.SplitterWidth = 1;
            this.scMain.TabIndex = 0;
            this.scMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitterContainer_SplitterMoved);
            // 
            // pnlImage
            // 
            this.pnlImage.AutoScroll = true;
            this.pnlImage.Controls.Add(this.pbImage);
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImage.Location = new System.Drawing.Point(0, 25);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(592, 335);
            this.pnlImage.TabIndex = 1;
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(31, 34);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(223, 149);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            // 
            // tsMain
            // 
            this.tsMain.AllowItemReorder = true;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSuitest,
            this.tsbRealSize,
            this.tsbSuitWidth,
            this.tsSeparator1,
            this.tsbMagnify,
            this.tsbReduce,
            this.tsSeparator2,
            this.tsbClockwiseRotate,
            this.tsbInhourRotate,
            this.tsSeparator3,
            this.tsbFullScreen,
            this.tsbPageSettings,
            this.tsbPrintPreview,
            this.tsbPrint});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(592, 25);
            this.tsMain.TabIndex = 0;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbSuitest
            // 
            this.tsbSuitest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSuitest.Image = global::TALSALIA.Properties.Resources.ShowTZS_Suitest;
            this.tsbSuitest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSuitest.Name = "tsbSuitest";
            this.tsbSuitest.Size = new System.Drawing.Size(23, 22);
            this.tsbSuitest.Text = "最适合";
            this.tsbSuitest.Click += new System.EventHandler(this.ShowBtn_Click);
            // 
            // tsbRealSize
            // 
            this.tsbRealSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRealSize.Image = global::TALSALIA.Properties.Resources.ShowTZS_RealSize;
            this.tsbRealSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRealSize.Name = "tsbRealSize";
            this.tsbRealSize.Size = new System.Drawing.Size(23, 22);
            this.tsbRealSize.Text = "实际大小";
            this.tsbRealSize.Click += new System.EventHandler(this.ShowBtn_Click);
            // 
            // tsbSuitWidth
            // 
            this.tsbSuitWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSuitWidth.Image = global::TALSALIA.Properties.Resources.ShowTZS_SuitWidth;
            this.tsbSuitWidth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSuitWidth.Name = "tsbSuitWidth";
            this.tsbSuitWidth.Size = new System.Drawing.Size(23, 22);
            this.tsbSuitWidth.Text = "适合宽度";
            this.tsbSuitWidth.Click += new System.EventHandler(this.ShowBtn_Click);
            // 
            // tsSeparator1
            // 
            this.tsSeparator1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tsSeparator1.Name = "tsSeparator1";
            this.tsSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMagnify
            // 
            this.tsbMagnify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMagnify.Image = global::TALSALIA.Properties.Resources.ShowTZS_Magnify;
            this.tsbMagnify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMagnify.Name = "tsbMagnify";
            this.tsbMagnify.Size = new System.Drawing.Size(23, 22);
            this.tsbMagnify.Text = "放大";
            this.tsbMagnify.Click += new System.EventHandler(this.ScaleBtn_Click);
            // 
            // tsbReduce
            // 
            this.tsbReduce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbReduce.Image = global::TALSALIA.Properties.Resources.ShowTZS_Reduce;
            this.tsbReduce.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReduce.Name = "tsbReduce";
            this.tsbReduce.Size = new System.Drawing.Size(23, 22);
            this.tsbReduce.Text = "缩小";
            this.tsbReduce.Click += new System.EventHandler(this.ScaleBtn_Click);
            // 
            // tsSeparator2
            // 
            this.tsSeparator2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tsSeparator2.Name = "tsSeparator2";
            this.tsSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClockwiseRotate
            // 
            this.tsbClockwiseRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClockwiseRotate.Image = global::TALSALIA.Properties.Resources.ShowTZS_ClockwiseRotate;
            this.tsbClockwiseRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClockwiseRotate.Name = "tsbClockwiseRotate";
            this.tsbClockwiseRotate.Size = new System.Drawing.Size(23, 22);
            this.tsbClockwiseRotate.Text = "顺时针旋转";
            this.tsbClockwiseRotate.Click += new System.EventHandler(this.RotateBtn_Click);
            // 
            // tsbInhourRotate
            // 
            this.tsbInhourRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInhourRotate.Image = global::TALSALIA.Properties.Resources.ShowTZS_InhourRotate;
            this.tsbInhourRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInhourRotate.Name = "tsbInhourRotate";
            this.tsbInhourRotate.Size = new System.Drawing.Size(23, 22);
            this.tsbInhourRotate.Text = "逆时针旋转";
            this.tsbInhourRotate.Click += new System.EventHandler(this.RotateBtn_Click);
            // 
            // tsSeparator3
            // 
            this.tsSeparator3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tsSeparator3.Name = "tsSeparator3";
            this.tsSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbFullScreen.CheckOnClick = true;
            this.tsbFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFullScreen.Image = global::TALSALIA.Properties.Resources.ShowTZS_FullScreen;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(23, 22);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.CheckedChanged += new System.EventHandler(this.tsbFullScreen_CheckedChanged);
            // 
            // tsbPageSettings
            // 
            this.tsbPageSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPageSettings.Image = global::TALSALIA.Properties.Resources.页面设置;
            this.tsbPageSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPageSettings.Name = "tsbPageSettings";
            this.tsbPageSettings.Size = new System.Drawing.Size(23, 22);
            this.tsbPageSettings.Text = "页面设置";
            this.tsbPageSettings.Click += new System.EventHandler(this.tsbPageSettings_Click);
            // 
            // tsbPrintPreview
            // 
            this.tsbPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintPreview.Image = global::TALSALIA.Properties.Resources.预览;
            this.tsbPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintPreview.Name = "tsbPrintPreview";
            this.tsbPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintPreview.Text = "打印预览";
            this.tsbPrintPreview.Click += new System.EventHandler(this.tsbPrintPreview_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = global::TALSALIA.Properties.Resources.ShowTZS_Print;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(23, 22);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // scAttachment
            // 
            this.scAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scAttachment.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scAttachment.Location = new System.Drawing.Point(0, 0);
            this.scAttachment.Name = "scAttachment";
            // 
            // scAttachment.Panel1
            // 
            this.scAttachment.Panel1.Controls.Add(this.flowLayoutPanel1);
            // 
            // scAttachment.Panel2
            // 
            this.scAttachment.Panel2.Controls.Add(this.scListAttachments);
            this.scAttachment.Size = new System.Drawing.Size(592, 155);
            this.scAttachment.SplitterDistance = 450;
            this.scAttachment.SplitterWidth = 1;
            this.scAttachment.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panelSQH);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.panel7);
            this.flowLayoutPanel1.Controls.Add(this.panel8);
            this.flowLayoutPanel1.Controls.Add(this.panelGJSQH);
            this.flowLayoutPanel1.Controls.Add(this.panelGBR);
            this.flowLayoutPanel1.Controls.Add(this.panelJRSSR);
            this.flowLayoutPanel1.Controls.Add(this.panelGBH);
            this.flowLayoutPanel1.Controls.Add(this.panelSCNFND);
            this.flowLayoutPanel1.Controls.Add(this.panelWGFLH);
            this.flowLayoutPanel1.Controls.Add(this.panelSQGGH);
            this.flowLayoutPanel1.Controls.Add(this.panelSQGGR);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(443, 149);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panelSQH
            // 
            this.panelSQH.Controls.Add(this.lblSQH);
            this.panelSQH.Controls.Add(this.txtSQH);
            this.panelSQH.Location = new System.Drawing.Point(3, 3);
            this.panelSQH.Name = "panelSQH";
            this.panelSQH.Size = new System.Drawing.Size(216, 33);
            this.panelSQH.TabIndex = 0;
            // 
            // lblSQH
            // 
            this.lblSQH.AutoSize = true;
            this.lblSQH.Location = new System.Drawing.Point(34, 10);
            this.lblSQH.Name = "lblSQH";
            this.lblSQH.Size = new System.Drawing.Size(47, 12);
            this.lblSQH.TabIndex = 78;
            this.lblSQH.Text = "申请号:";
            // 
            // txtSQH
            // 
            this.txtSQH.BackColor = System.Drawing.Color.White;
            this.txtSQH.Location = new System.Drawing.Point(87, 7);
            this.txtSQH.Name = "txtSQH";
            this.txtSQH.ReadOnly = true;
            this.txtSQH.Size = new System.Drawing.Size(124, 21);
            this.txtSQH.TabIndex = 89;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblFMMC);
            this.panel2.Controls.Add(this.txtFMMC);
            this.panel2.Location = new System.Drawing.Point(225, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(212, 33);
            this.panel2.TabIndex = 1;
            // 
            // lblFMMC
            // 
            this.lblFMMC.AutoSize = true;
            this.lblFMMC.Location = new System.Drawing.Point(16, 10);
            this.lblFMMC.Name = "lblFMMC";
            this.lblFMMC.Size = new System.Drawing.Size(59, 12);
            this.lblFMMC.TabIndex = 73;
            this.lblFMMC.Text = "发明名称:";
            // 
            // txtFMMC
            // 
            this.txtFMMC.BackColor = System.Drawing.Color.White;
            this.txtFMMC.Location = new System.Drawing.Point(86, 9);
            this.txtFMMC.Name = "txtFMMC";
            this.txtFMMC.ReadOnly = true;
            this.txtFMMC.Size = new System.Drawing.Size(124, 21);
            this.txtFMMC.TabIndex = 82;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblFWR);
            this.panel3.Controls.Add(this.txtFWR);
            this.panel3.Location = new System.Drawing.Point(3, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(216, 27);
            this.panel3.TabIndex = 2;
            // 
            // lblFWR
            // 
            this.lblFWR.AutoSize = true;
            this.lblFWR.Location = new System.Drawing.Point(34, 7);
            this.lblFWR.Name = "lblFWR";
            this.lblFWR.Size = new System.Drawing.Size(47, 12);
            this.lblFWR.TabIndex = 74;
            this.lblFWR.Text = "发文日:";
            // 
            // txtFWR
            // 
            this.txtFWR.BackColor = System.Drawing.Color.White;
            this.txtFWR.Location = new System.Drawing.Point(87, 4);
            this.txtFWR.Name = "txtFWR";
            this.txtFWR.ReadOnly = true;
            this.txtFWR.Size = new System.Drawing.Size(124, 21);
            this.txtFWR.TabIndex = 88;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblTZSMC);
            this.panel4.Controls.Add(this.txtTZSMC);
            this.panel4.Location = new System.Drawing.Point(225, 42);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(212, 27);
            this.panel4.TabIndex = 2;
            // 
            // lblTZSMC
            // 
            this.lblTZSMC.AutoSize = true;
            this.lblTZSMC.Location = new System.Drawing.Point(10, 7);
            this.lblTZSMC.Name = "lblTZSMC";
            this.lblTZSMC.Size = new System.Drawing.Size(71, 12);
            this.lblTZSMC.TabIndex = 71;
            this.lblTZSMC.Text = "通知书名称:";
            // 
            // txtTZSMC
            // 
            this.txtTZSMC.BackColor = System.Drawing.Color.White;
            this.txtTZSMC.Location = new System.Drawing.Point(86, 0);
            this.txtTZSMC.Name = "txtTZSMC";
            this.txtTZSMC.ReadOnly = true;
            this.txtTZSMC.Size = new System.Drawing.Size(124, 21);
            this.txtTZSMC.TabIndex = 81;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblSQR);
            this.panel5.Controls.Add(this.txtSQR);
            this.panel5.Location = new System.Drawing.Point(3, 75);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(216, 30);
            this.panel5.TabIndex = 3;
            // 
            // lblSQR
            // 
            this.lblSQR.AutoSize = true;
            this.lblSQR.Location = new System.Drawing.Point(34, 9);
            this.lblSQR.Name = "lblSQR";
            this.lblSQR.Size = new System.Drawing.Size(47, 12);
            this.lblSQR.TabIndex = 77;
            this.lblSQR.Text = "申请日:";
            // 
            // txtSQR
            // 
            this.txtSQR.BackColor = System.Drawing.Color.White;
            this.txtSQR.Location = new System.Drawing.Point(87, 6);
            this.txtSQR.Name = "txtSQR";
            this.txtSQR.ReadOnly = true;
            this.txtSQR.Size = new System.Drawing.Size(124, 21);
            this.txtSQR.TabIndex = 87;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblTZSDM);
            this.panel6.Controls.Add(this.txtTZSDM);
            this.panel6.Location = new System.Drawing.Point(225, 75);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(214, 30);
            this.panel6.TabIndex = 3;
            // 
            // lblTZSDM
            // 
            this.lblTZSDM.AutoSize = true;
            this.lblTZSDM.Location = new System.Drawing.Point(10, 9);
            this.lblTZSDM.Name = "lblTZSDM";
            this.lblTZSDM.Size = new System.Drawing.Size(71, 12);
            this.lblTZSDM.TabIndex = 72;
            this.lblTZSDM.Text = "通知书代码:";
            // 
            // txtTZSDM
            // 
            this.txtTZSDM.BackColor = System.Drawing.Color.White;
            this.txtTZSDM.Location = new System.Drawing.Point(86, 0);
            this.txtTZSDM.Name = "txtTZSDM";
            this.txtTZSDM.ReadOnly = true;
            this.txtTZSDM.Size = new System.Drawing.Size(124, 21);
            this.txtTZSDM.TabIndex = 80;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblFWXH);
            this.panel7.Controls.Add(this.txtFWXH);
            this.panel7.Location = new System.Drawing.Point(3, 111);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(215, 23);
            this.panel7.TabIndex = 4;
            // 
            // lblFWXH
            // 
            this.lblFWXH.AutoSize = true;
            this.lblFWXH.Location = new System.Drawing.Point(22, 5);
            this.lblFWXH.Name = "lblFWXH";
            this.lblFWXH.Size = new System.Drawing.Size(59, 12);
            this.lblFWXH.TabIndex = 76;
            this.lblFWXH.Text = "发文序号:";
            // 
            // txtFWXH
            // 
            this.txtFWXH.BackColor = System.Drawing.Color.White;
            this.txtFWXH.Location = new System.Drawing.Point(87, 1);
            this.txtFWXH.Name = "txtFWXH";
            this.txtFWXH.ReadOnly = true;
            this.txtFWXH.Size = new System.Drawing.Size(124, 21);
            this.txtFWXH.TabIndex = 84;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblDLJGJH);
            this.panel8.Controls.Add(this.txtDLJGJH);
            this.panel8.Location = new System.Drawing.Point(224, 111);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(215, 23);
            this.panel8.TabIndex = 4;
            // 
            // lblDLJGJH
            // 
            this.lblDLJGJH.AutoSize = true;
            this.lblDLJGJH.Location = new System.Drawing.Point(-1, 5);
            this.lblDLJGJH.Name = "lblDLJGJH";
            this.lblDLJGJH.Size = new System.Drawing.Size(83, 12);
            this.lblDLJGJH.TabIndex = 90;
            this.lblDLJGJH.Text = "代理机构卷号:";
            // 
            // txtDLJGJH
            // 
            this.txtDLJGJH.BackColor = System.Drawing.Color.White;
            this.txtDLJGJH.Location = new System.Drawing.Point(87, 0);
            this.txtDLJGJH.Name = "txtDLJGJH";
            this.txtDLJGJH.ReadOnly = true;
            this.txtDLJGJH.Size = new System.Drawing.Size(124, 21);
            this.txtDLJGJH.TabIndex = 91;
            // 
            // panelGJSQH
            // 
            this.panelGJSQH.Controls.Add(this.lblGJSQH);
            this.panelGJSQH.Controls.Add(this.txtGJSQH);
            this.panelGJSQH.Location = new System.Drawing.Point(3, 140);
            this.panelGJSQH.Name = "panelGJSQH";
            this.panelGJSQH.Size = new System.Drawing.Size(215, 24);
            this.panelGJSQH.TabIndex = 5;
            // 
            // lblGJSQH
            // 
            this.lblGJSQH.AutoSize = true;
            this.lblGJSQH.Location = new System.Drawing.Point(11, 3);
            this.lblGJSQH.Name = "lblGJSQH";
            this.lblGJSQH.Size = new System.Drawing.Size(71, 12);
            this.lblGJSQH.TabIndex = 70;
            this.lblGJSQH.Text = "国际申请号:";
            // 
            // txtGJSQH
            // 
            this.txtGJSQH.BackColor = System.Drawing.Color.White;
            this.txtGJSQH.Location = new System.Drawing.Point(87, 3);
            this.txtGJSQH.Name = "txtGJSQH";
            this.txtGJSQH.ReadOnly = true;
            this.txtGJSQH.Size = new System.Drawing.Size(124, 21);
            this.txtGJSQH.TabIndex = 79;
            // 
            // panelGBR
            // 
            this.panelGBR.Controls.Add(this.lblGBR);
            this.panelGBR.Controls.Add(this.txtGBR);
            this.panelGBR.Location = new System.Drawing.Point(224, 140);
            this.panelGBR.Name = "panelGBR";
            this.panelGBR.Size = new System.Drawing.Size(215, 24);
            this.panelGBR.TabIndex = 6;
            // 
            // lblGBR
            // 
            this.lblGBR.AutoSize = true;
            this.lblGBR.Location = new System.Drawing.Point(35, 6);
            this.lblGBR.Name = "lblGBR";
            this.lblGBR.Size = new System.Drawing.Size(47, 12);
            this.lblGBR.TabIndex = 92;
            this.lblGBR.Text = "公布日:";
            // 
            // txtGBR
            // 
            this.txtGBR.BackColor = System.Drawing.Color.White;
            this.txtGBR.Location = new System.Drawing.Point(87, -2);
            this.txtGBR.Name = "txtGBR";
            this.txtGBR.ReadOnly = true;
            this.txtGBR.Size = new System.Drawing.Size(124, 21);
            this.txtGBR.TabIndex = 85;
            // 
            // panelJRSSR
            // 
            this.panelJRSSR.Controls.Add(this.lblJRSSR);
            this.panelJRSSR.Controls.Add(this.txtJRSSR);
            this.panelJRSSR.Location = new System.Drawing.Point(3, 170);
            this.panelJRSSR.Name = "panelJRSSR";
            this.panelJRSSR.Size = new System.Drawing.Size(215, 26);
            this.panelJRSSR.TabIndex = 7;
            // 
            // lblJRSSR
            // 
            this.lblJRSSR.AutoSize = true;
            this.lblJRSSR.Location = new System.Drawing.Point(11, 6);
            this.lblJRSSR.Name = "lblJRSSR";
            this.lblJRSSR.Size = new System.Drawing.Size(71, 12);
            this.lblJRSSR.TabIndex = 93;
            this.lblJRSSR.Text = "进入实审日:";
            // 
            // txtJRSSR
            // 
            this.txtJRSSR.BackColor = System.Drawing.Color.White;
            this.txtJRSSR.Location = new System.Drawing.Point(87, 2);
            this.txtJRSSR.Name = "txtJRSSR";
            this.txtJRSSR.ReadOnly = true;
            this.txtJRSSR.Size = new System.Drawing.Size(124, 21);
            this.txtJRSSR.TabIndex = 83;
            // 
            // panelGBH
            // 
            this.panelGBH.Controls.Add(this.txtGBH);
            this.panelGBH.Controls.Add(this.lblGBH);
            this.panelGBH.Location = new System.Drawing.Point(224, 170);
            this.panelGBH.Name = "panelGBH";
            this.panelGBH.Size = new System.Drawing.Size(215, 26);
            this.panelGBH.TabIndex = 8;
            // 
            // txtGBH
            // 
            this.txtGBH.BackColor = System.Drawing.Color.White;
            this.txtGBH.Location = new System.Drawing.Point(87, 3);
            this.txtGBH.Name = "txtGBH";
            this.txtGBH.ReadOnly = true;
            this.txtGBH.Size = new System.Drawing.Size(124, 21);
            this.txtGBH.TabIndex = 86;
            // 
            // lblGBH
            // 
            this.lblGBH.AutoSize = true;
            this.lblGBH.Location = new System.Drawing.Point(35, 6);
            this.lblGBH.Name = "lblGBH";
            this.lblGBH.Size = new System.Drawing.Size(47, 12);
            this.lblGBH.TabIndex = 75;
            this.lblGBH.Text = "公布号:";
            // 
            // panelSCNFND
            // 
            this.panelSCNFND.Controls.Add(this.txtSCNFND);
            this.panelSCNFND.Controls.Add(this.lblSCNFND);
            this.panelSCNFND.Location = new System.Drawing.Point(3, 202);
            this.panelSCNFND.Name = "panelSCNFND";
            this.panelSCNFND.Size = new System.Drawing.Size(215, 34);
            this.panelSCNFND.TabIndex = 9;
            // 
            // txtSCNFND
            // 
            this.txtSCNFND.BackColor = System.Drawing.Color.White;
            this.txtSCNFND.Location = new System.Drawing.Point(87, 5);
            this.txtSCNFND.Name = "txtSCNFND";
            this.txtSCNFND.ReadOnly = true;
            this.txtSCNFND.Size = new System.Drawing.Size(124, 21);
            this.txtSCNFND.TabIndex = 83;
            // 
            // lblSCNFND
            // 
            this.lblSCNFND.AutoSize = true;
            this.lblSCNFND.Location = new System.Drawing.Point(-1, 10);
            this.lblSCNFND.Name = "lblSCNFND";
            this.lblSCNFND.Size = new System.Drawing.Size(83, 12);
            this.lblSCNFND.TabIndex = 0;
            this.lblSCNFND.Text = "首次年费年度:";
            // 
            // panelWGFLH
            // 
            this.panelWGFLH.Controls.Add(this.lblWGFLH);
            this.panelWGFLH.Controls.Add(this.txtWGFLH);
            this.panelWGFLH.Location = new System.Drawing.Point(224, 202);
            this.panelWGFLH.Name = "panelWGFLH";
            this.panelWGFLH.Size = new System.Drawing.Size(214, 34);
            this.panelWGFLH.TabIndex = 9;
            // 
            // lblWGFLH
            // 
            this.lblWGFLH.AutoSize = true;
            this.lblWGFLH.Location = new System.Drawing.Point(11, 10);
            this.lblWGFLH.Name = "lblWGFLH";
            this.lblWGFLH.Size = new System.Drawing.Size(71, 12);
            this.lblWGFLH.TabIndex = 0;
            this.lblWGFLH.Text = "外观分类号:";
            // 
            // txtWGFLH
            // 
            this.txtWGFLH.BackColor = System.Drawing.Color.White;
            this.txtWGFLH.Location = new System.Drawing.Point(87, 4);
            this.txtWGFLH.Name = "txtWGFLH";
            this.txtWGFLH.ReadOnly = true;
            this.txtWGFLH.Size = new System.Drawing.Size(124, 21);
            this.txtWGFLH.TabIndex = 83;
            // 
            // panelSQGGH
            // 
            this.panelSQGGH.Controls.Add(this.lblSQGGH);
            this.panelSQGGH.Controls.Add(this.txtSQGGH);
            this.panelSQGGH.Location = new System.Drawing.Point(3, 242);
            this.panelSQGGH.Name = "panelSQGGH";
            this.panelSQGGH.Size = new System.Drawing.Size(215, 28);
            this.panelSQGGH.TabIndex = 10;
            // 
            // lblSQGGH
            // 
            this.lblSQGGH.AutoSize = true;
            this.lblSQGGH.Location = new System.Drawing.Point(11, 4);
            this.lblSQGGH.Name = "lblSQGGH";
            this.lblSQGGH.Size = new System.Drawing.Size(71, 12);
            this.lblSQGGH.TabIndex = 0;
            this.lblSQGGH.Text = "授权公告号:";
            // 
            // txtSQGGH
            // 
            this.txtSQGGH.BackColor = System.Drawing.Color.White;
            this.txtSQGGH.Location = new System.Drawing.Point(87, 1);
            this.txtSQGGH.Name = "txtSQGGH";
            this.txtSQGGH.ReadOnly = true;
            this.txtSQGGH.Size = new System.Drawing.Size(124, 21);
            this.txtSQGGH.TabIndex = 83;
            // 
            // panelSQGGR
            // 
            this.panelSQGGR.Controls.Add(this.txtSQGGR);
            this.panelSQGGR.Controls.Add(this.lblSQGGR);
            this.panelSQGGR.Location = new System.Drawing.Point(224, 242);
            this.panelSQGGR.Name = "panelSQGGR";
            this.panelSQGGR.Size = new System.Drawing.Size(214, 28);
            this.panelSQGGR.TabIndex = 10;
            // 
            // txtSQGGR
            // 
            this.txtSQGGR.BackColor = System.Drawing.Color.White;
            this.txtSQGGR.Location = new System.Drawing.Point(87, 1);
            this.txtSQGGR.Name = "txtSQGGR";
            this.txtSQGGR.ReadOnly = true;
            this.txtSQGGR.Size = new System.Drawing.Size(124, 21);
            this.txtSQGGR.TabIndex = 83;
            // 
            // lblSQGGR
            // 
            this.lblSQGGR.AutoSize = true;
            this.lblSQGGR.Location = new System.Drawing.Point(11, 4);
            this.lblSQGGR.Name = "lblSQGGR";
            this.lblSQGGR.Size = new System.Drawing.Size(71, 12);
            this.lblSQGGR.TabIndex = 0;
            this.lblSQGGR.Text = "授权公告日:";
            // 
            // scListAttachments
            // 
            this.scListAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scListAttachments.Location = new System.Drawing.Point(0, 0);
            this.scListAttachments.Name = "scListAttachments";
            // 
            // scListAttachments.Panel1
            // 
            this.scListAttachments.Panel1.Controls.Add(this.lbAttachment);
            // 
            // scListAttachments.Panel2
            // 
            this.scListAttachments.Panel2.Controls.Add(this.lvExtraFiles);
            this.scListAttachments.Size = new System.Drawing.Size(141, 155);
            this.scListAttachments.SplitterDistance = 45;
            this.scListAttachments.SplitterWidth = 1;
            this.scListAttachments.TabIndex = 0;
            // 
            // lbAttachment
            // 
            this.lbAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAttachment.FormattingEnabled = true;
            this.lbAttachment.IntegralHeight = false;
            this.lbAttachment.ItemHeight = 12;
            this.lbAttachment.Location = new System.Drawing.Point(0, 0);
            this.lbAttachment.Name = "lbAttachment";
            this.lbAttachment.Size = new System.Drawing.Size(45, 155);
            this.lbAttachment.TabIndex = 0;
            this.lbAttachment.SelectedIndexChanged += new System.EventHandler(this.lbAttachment_SelectedIndexChanged);
            // 
            // lvExtraFiles
            // 
            this.lvExtraFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvExtraFiles.FullRowSelect = true;
            this.lvExtraFiles.HideSelection = false;
            this.lvExtraFiles.LargeImageList = this.ilAttachment;
            this.lvExtraFiles.Location = new System.Drawing.Point(0, 0);
            this.lvExtraFiles.MultiSelect = false;
            this.lvExtraFiles.Name = "lvExtraFiles";
            this.lvExtraFiles.Size = new System.Drawing.Size(95, 155);
            this.lvExtraFiles.TabIndex = 3;
            this.lvExtraFiles.UseCompatibleStateImageBehavior = false;
            this.lvExtraFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvExtraFiles_MouseDoubleClick);
            // 
            // ilAttachment
            // 
            this.ilAttachment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAttachment.ImageStream")));
            this.ilAttachment.TransparentColor = System.Drawing.Color.Transparent;
            this.ilAttachment.Images.SetKeyName(0, "ShowTZS_Attachment.gif");
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // frmShowNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.scFrame);
            this.Name = "frmShowNotice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TIFF图片查看器";
            this.Load += new System.EventHandler(this.frmShowNotice_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShowNotice_FormClosing);
            this.Resize += new System.EventHandler(this.frmShowNotice_Resize);
            this.scFrame.Panel1.ResumeLayout(false);
            this.scFrame.Panel1.PerformLayout();
            this.scFrame.Panel2.ResumeLayout(false);
            this.scFrame.ResumeLayout(false);
            this.scImageContainer.Panel1.ResumeLayout(false);
            this.scImageContainer.Panel2.ResumeLayout(false);
            this.scImageContainer.ResumeLayout(false);
            this.scImageList.Panel1.ResumeLayout(false);
            this.scImageList.Panel1.PerformLayout();
            this.scImageList.Panel2.ResumeLayout(false);
            this.scImageList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLastImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNextImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreviousImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirstImage)).EndInit();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel1.PerformLayout();
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.pnlImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.scAttachment.Panel1.ResumeLayout(false);
            this.scAttachment.Panel2.ResumeLayout(false);
            this.scAttachment.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelSQH.ResumeLayout(false);
            this.panelSQH.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panelGJSQH.ResumeLayout(false);
            this.panelGJSQH.PerformLayout();
            this.panelGBR.ResumeLayout(false);
            this.panelGBR.PerformLayout();
            this.panelJRSSR.ResumeLayout(false);
            this.panelJRSSR.PerformLayout();
            this.panelGBH.ResumeLayout(false);
            this.panelGBH.PerformLayout();
            this.panelSCNFND.ResumeLayout(false);
            this.panelSCNFND.PerformLayout();
            this.panelWGFLH.ResumeLayout(false);
            this.panelWGFLH.PerformLayout();
            this.panelSQGGH.ResumeLayout(false);
            this.panelSQGGH.PerformLayout();
            this.panelSQGGR.ResumeLayout(false);
            this.panelSQGGR.PerformLayout();
            this.scListAttachments.Panel1.ResumeLayout(false);
            this.scListAttachments.Panel2.ResumeLayout(false);
            this.scListAttachments.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer scFrame;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Label lblNoticeName;
        private System.Windows.Forms.SplitContainer scImageContainer;
        private System.Windows.Forms.SplitContainer scImageList;
        private System.Windows.Forms.PictureBox pbFirstImage;
        private System.Windows.Forms.PictureBox pbLastImage;
        private System.Windows.Forms.PictureBox pbNextImage;
        private System.Windows.Forms.PictureBox pbPreviousImage;
        private System.Windows.Forms.Label lblCurImgNo;
        private System.Windows.Forms.ListView lvImgList;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.SplitContainer scAttachment;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbSuitest;
        private System.Windows.Forms.ToolStripButton tsbRealSize;
        private System.Windows.Forms.ToolStripButton tsbSuitWidth;
        private System.Windows.Forms.ToolStripSeparator tsSeparator1;
        private System.Windows.Forms.ToolStripButton tsbMagnify;
        private System.Windows.Forms.ToolStripButton tsbReduce;
        private System.Windows.Forms.ToolStripSeparator tsSeparator2;
        private System.Windows.Forms.ToolStripButton tsbClockwiseRotate;
        private System.Windows.Forms.ToolStripButton tsbInhourRotate;
        private System.Windows.Forms.ToolStripSeparator tsSeparator3;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.Panel pnlImage;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.ImageList ilPreview;
        private System.Windows.Forms.ToolTip ttMain;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ImageList ilAttachment;
        private System.Windows.Forms.SplitContainer scListAttachments;
        private System.Windows.Forms.ListView lvExtraFiles;
        private System.Windows.Forms.ListBox lbAttachment;
        private System.Windows.Forms.ToolStripButton tsbPrintPreview;
        private System.Windows.Forms.ToolStripButton tsbPageSettings;
        private System.Windows.Forms.Label lblJRSSR;
        private System.Windows.Forms.Label lblGBR;
        private System.Windows.Forms.TextBox txtDLJGJH;
        private System.Windows.Forms.Label lblDLJGJH;
        private System.Windows.Forms.TextBox txtGJSQH;
        private System.Windows.Forms.TextBox txtTZSDM;
        private System.Windows.Forms.TextBox txtTZSMC;
        private System.Windows.Forms.TextBox txtSQH;
        private System.Windows.Forms.TextBox txtFWR;
        private System.Windows.Forms.Label lblGBH;
        private System.Windows.Forms.Label lblFWXH;
        private System.Windows.Forms.Label lblSQR;
        private System.Windows.Forms.TextBox txtFMMC;
        private System.Windows.Forms.Label lblGJSQH;
        private System.Windows.Forms.TextBox txtGBH;
        private System.Windows.Forms.TextBox txtJRSSR;
        private System.Windows.Forms.TextBox txtGBR;
        private System.Windows.Forms.TextBox txtFWXH;
        private System.Windows.Forms.TextBox txtSQR;
        private System.Windows.Forms.Label lblTZSDM;
        private System.Windows.Forms.Label lblTZSMC;
        private System.Windows.Forms.Label lblFWR;
        private System.Windows.Forms.Label lblFMMC;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelSQH;
        private System.Windows.Forms.Label lblSQH;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panelGJSQH;
        private System.Windows.Forms.Panel panelGBR;
        private System.Windows.Forms.Panel panelJRSSR;
        private System.Windows.Forms.Panel panelGBH;
        private System.Windows.Forms.Panel panelWGFLH;
        private System.Windows.Forms.Panel panelSCNFND;
        private System.Windows.Forms.Label lblWGFLH;
        private System.Windows.Forms.TextBox txtWGFLH;
        private System.Windows.Forms.TextBox txtSCNFND;
        private System.Windows.Forms.Label lblSCNFND;
        private System.Windows.Forms.Panel panelSQGGH;
        private System.Windows.Forms.Panel panelSQGGR;
        private System.Windows.Forms.Label lblSQGGH;
        private System.Windows.Forms.TextBox txtSQGGH;
        private System.Windows.Forms.TextBox txtSQGGR;
        private System.Windows.Forms.Label lblSQGGR;
    }
}
