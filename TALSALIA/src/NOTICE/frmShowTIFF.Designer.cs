namespace TALSALIA.NOTICE
{
    partial class frmShowTIFF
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowTIFF));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.scTotal = new System.Windows.Forms.SplitContainer();
            this.scLeft = new System.Windows.Forms.SplitContainer();
            this.llSuit = new System.Windows.Forms.LinkLabel();
            this.llOrigin = new System.Windows.Forms.LinkLabel();
            this.llSmaller = new System.Windows.Forms.LinkLabel();
            this.llLarger = new System.Windows.Forms.LinkLabel();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.llNext = new System.Windows.Forms.LinkLabel();
            this.llPrev = new System.Windows.Forms.LinkLabel();
            this.lblPageInfo = new System.Windows.Forms.Label();
            this.lvTiffList = new System.Windows.Forms.ListView();
            this.scRight = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.scExtraInfo = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTZSMC = new System.Windows.Forms.TextBox();
            this.txtSQH = new System.Windows.Forms.TextBox();
            this.txtFWR = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFMMC = new System.Windows.Forms.TextBox();
            this.txtSQR = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSQRen = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lvExtraFiles = new System.Windows.Forms.ListView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.scTotal.Panel1.SuspendLayout();
            this.scTotal.Panel2.SuspendLayout();
            this.scTotal.SuspendLayout();
            this.scLeft.Panel1.SuspendLayout();
            this.scLeft.Panel2.SuspendLayout();
            this.scLeft.SuspendLayout();
            this.scRight.Panel1.SuspendLayout();
            this.scRight.Panel2.SuspendLayout();
            this.scRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.scExtraInfo.Panel1.SuspendLayout();
            this.scExtraInfo.Panel2.SuspendLayout();
            this.scExtraInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(96, 96);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // scTotal
            // 
            this.scTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTotal.Location = new System.Drawing.Point(0, 0);
            this.scTotal.Name = "scTotal";
            // 
            // scTotal.Panel1
            // 
            this.scTotal.Panel1.Controls.Add(this.scLeft);
            // 
            // scTotal.Panel2
            // 
            this.scTotal.Panel2.Controls.Add(this.scRight);
            this.scTotal.Size = new System.Drawing.Size(792, 566);
            this.scTotal.SplitterDistance = 188;
            this.scTotal.SplitterWidth = 2;
            this.scTotal.TabIndex = 1;
            this.scTotal.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scTotal_SplitterMoved);
            // 
            // scLeft
            // 
            this.scLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scLeft.Location = new System.Drawing.Point(0, 0);
            this.scLeft.Name = "scLeft";
            this.scLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scLeft.Panel1
            // 
            this.scLeft.Panel1.AutoScroll = true;
            this.scLeft.Panel1.Controls.Add(this.llSuit);
            this.scLeft.Panel1.Controls.Add(this.llOrigin);
            this.scLeft.Panel1.Controls.Add(this.llSmaller);
            this.scLeft.Panel1.Controls.Add(this.llLarger);
            this.scLeft.Panel1.Controls.Add(this.cmbSize);
            this.scLeft.Panel1.Controls.Add(this.llNext);
            this.scLeft.Panel1.Controls.Add(this.llPrev);
            this.scLeft.Panel1.Controls.Add(this.lblPageInfo);
            // 
            // scLeft.Panel2
            // 
            this.scLeft.Panel2.Controls.Add(this.lvTiffList);
            this.scLeft.Size = new System.Drawing.Size(184, 562);
            this.scLeft.SplitterDistance = 73;
            this.scLeft.TabIndex = 1;
            // 
            // llSuit
            // 
            this.llSuit.AutoSize = true;
            this.llSuit.Location = new System.Drawing.Point(145, 50);
            this.llSuit.Name = "llSuit";
            this.llSuit.Size = new System.Drawing.Size(29, 12);
            this.llSuit.TabIndex = 5;
            this.llSuit.TabStop = true;
            this.llSuit.Text = "适合";
            this.llSuit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSuit_LinkClicked);
            // 
            // llOrigin
            // 
            this.llOrigin.AutoSize = true;
            this.llOrigin.Location = new System.Drawing.Point(99, 50);
            this.llOrigin.Name = "llOrigin";
            this.llOrigin.Size = new System.Drawing.Size(29, 12);
            this.llOrigin.TabIndex = 5;
            this.llOrigin.TabStop = true;
            this.llOrigin.Text = "原图";
            this.llOrigin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llOrigin_LinkClicked);
            // 
            // llSmaller
            // 
            this.llSmaller.AutoSize = true;
            this.llSmaller.Location = new System.Drawing.Point(53, 50);
            this.llSmaller.Name = "llSmaller";
            this.llSmaller.Size = new System.Drawing.Size(29, 12);
            this.llSmaller.TabIndex = 5;
            this.llSmaller.TabStop = true;
            this.llSmaller.Text = "缩小";
            this.llSmaller.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSmaller_LinkClicked);
            // 
            // llLarger
            // 
            this.llLarger.AutoSize = true;
            this.llLarger.Location = new System.Drawing.Point(7, 50);
            this.llLarger.Name = "llLarger";
            this.llLarger.Size = new System.Drawing.Size(29, 12);
            this.llLarger.TabIndex = 5;
            this.llLarger.TabStop = true;
            this.llLarger.Text = "放大";
            this.llLarger.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLarger_LinkClicked);
            // 
            // cmbSize
            // 
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.Items.AddRange(new object[] {
            "16×16",
            "32×32",
            "48×48",
            "64×64",
            "80×80",
            "96×96",
            "112×112",
            "128×128"});
            this.cmbSize.Location = new System.Drawing.Point(121, 16);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(60, 20);
            this.cmbSize.TabIndex = 4;
            this.cmbSize.TabStop = false;
            this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);
            // 
            // llNext
            // 
            this.llNext.AutoSize = true;
            this.llNext.Location = new System.Drawing.Point(80, 20);
            this.llNext.Name = "llNext";
            this.llNext.Size = new System.Drawing.Size(41, 12);
            this.llNext.TabIndex = 3;
            this.llNext.TabStop = true;
            this.llNext.Text = "下一页";
            this.llNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llNext_LinkClicked);
            // 
            // llPrev
            // 
            this.llPrev.AutoSize = true;
            this.llPrev.Location = new System.Drawing.Point(0, 20);
            this.llPrev.Name = "llPrev";
            this.llPrev.Size = new System.Drawing.Size(41, 12);
            this.llPrev.TabIndex = 2;
            this.llPrev.TabStop = true;
            this.llPrev.Text = "上一页";
            this.llPrev.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPrev_LinkClicked);
            // 
            // lblPageInfo
            // 
            this.lblPageInfo.AutoSize = true;
            this.lblPageInfo.Location = new System.Drawing.Point(49, 20);
            this.lblPageInfo.Name = "lblPageInfo";
            this.lblPageInfo.Size = new System.Drawing.Size(23, 12);
            this.lblPageInfo.TabIndex = 1;
            this.lblPageInfo.Text = "0/0";
            // 
            // lvTiffList
            // 
            this.lvTiffList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTiffList.HideSelection = false;
            this.lvTiffList.LargeImageList = this.imageList1;
            this.lvTiffList.Location = new System.Drawing.Point(0, 0);
            this.lvTiffList.MultiSelect = false;
            this.lvTiffList.Name = "lvTiffList";
            this.lvTiffList.Size = new System.Drawing.Size(184, 485);
            this.lvTiffList.TabIndex = 0;
            this.lvTiffList.UseCompatibleStateImageBehavior = false;
            this.lvTiffList.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // scRight
            // 
            this.scRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scRight.Location = new System.Drawing.Point(0, 0);
            this.scRight.Name = "scRight";
            this.scRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scRight.Panel1
            // 
            this.scRight.Panel1.AutoScroll = true;
            this.scRight.Panel1.Controls.Add(this.pictureBox1);
            // 
            // scRight.Panel2
            // 
            this.scRight.Panel2.Controls.Add(this.scExtraInfo);
            this.scRight.Size = new System.Drawing.Size(602, 566);
            this.scRight.SplitterDistance = 428;
            this.scRight.TabIndex = 1;
            this.scRight.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scRight_SplitterMoved);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(13, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(352, 262);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // scExtraInfo
            // 
            this.scExtraInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scExtraInfo.Location = new System.Drawing.Point(0, 0);
            this.scExtraInfo.Name = "scExtraInfo";
            // 
            // scExtraInfo.Panel1
            // 
            this.scExtraInfo.Panel1.Controls.Add(this.label2);
            this.scExtraInfo.Panel1.Controls.Add(this.txtTZSMC);
            this.scExtraInfo.Panel1.Controls.Add(this.txtSQH);
            this.scExtraInfo.Panel1.Controls.Add(this.txtFWR);
            this.scExtraInfo.Panel1.Controls.Add(this.label3);
            this.scExtraInfo.Panel1.Controls.Add(this.txtFMMC);
            this.scExtraInfo.Panel1.Controls.Add(this.txtSQR);
            this.scExtraInfo.Panel1.Controls.Add(this.label7);
            this.scExtraInfo.Panel1.Controls.Add(this.label4);
            this.scExtraInfo.Panel1.Controls.Add(this.label6);
            this.scExtraInfo.Panel1.Controls.Add(this.txtSQRen);
            this.scExtraInfo.Panel1.Controls.Add(this.label5);
            // 
            // scExtraInfo.Panel2
            // 
            this.scExtraInfo.Panel2.Controls.Add(this.lvExtraFiles);
            this.scExtraInfo.Size = new System.Drawing.Size(598, 130);
            this.scExtraInfo.SplitterDistance = 416;
            this.scExtraInfo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "申请号:";
            // 
            // txtTZSMC
            // 
            this.txtTZSMC.Location = new System.Drawing.Point(264, 92);
            this.txtTZSMC.Name = "txtTZSMC";
            this.txtTZSMC.ReadOnly = true;
            this.txtTZSMC.Size = new System.Drawing.Size(147, 21);
            this.txtTZSMC.TabIndex = 8;
            // 
            // txtSQH
            // 
            this.txtSQH.Location = new System.Drawing.Point(69, 18);
            this.txtSQH.Name = "txtSQH";
            this.txtSQH.ReadOnly = true;
            this.txtSQH.Size = new System.Drawing.Size(100, 21);
            this.txtSQH.TabIndex = 13;
            // 
            // txtFWR
            // 
            this.txtFWR.Location = new System.Drawing.Point(69, 55);
            this.txtFWR.Name = "txtFWR";
            this.txtFWR.ReadOnly = true;
            this.txtFWR.Size = new System.Drawing.Size(100, 21);
            this.txtFWR.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "申请日:";
            // 
            // txtFMMC
            // 
            this.txtFMMC.Location = new System.Drawing.Point(264, 55);
            this.txtFMMC.Name = "txtFMMC";
            this.txtFMMC.ReadOnly = true;
            this.txtFMMC.Size = new System.Drawing.Size(147, 21);
            this.txtFMMC.TabIndex = 10;
            // 
            // txtSQR
            // 
            this.txtSQR.Location = new System.Drawing.Point(69, 92);
            this.txtSQR.Name = "txtSQR";
            this.txtSQR.ReadOnly = true;
            this.txtSQR.Size = new System.Drawing.Size(100, 21);
            this.txtSQR.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(185, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "通知书名称:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(209, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "申请人:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "发文日:";
            // 
            // txtSQRen
            // 
            this.txtSQRen.Location = new System.Drawing.Point(264, 18);
            this.txtSQRen.Name = "txtSQRen";
            this.txtSQRen.ReadOnly = true;
            this.txtSQRen.Size = new System.Drawing.Size(147, 21);
            this.txtSQRen.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(197, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "发明名称:";
            // 
            // lvExtraFiles
            // 
            this.lvExtraFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvExtraFiles.FullRowSelect = true;
            this.lvExtraFiles.HideSelection = false;
            this.lvExtraFiles.LargeImageList = this.imageList2;
            this.lvExtraFiles.Location = new System.Drawing.Point(0, 0);
            this.lvExtraFiles.MultiSelect = false;
            this.lvExtraFiles.Name = "lvExtraFiles";
            this.lvExtraFiles.Size = new System.Drawing.Size(178, 130);
            this.lvExtraFiles.TabIndex = 1;
            this.lvExtraFiles.UseCompatibleStateImageBehavior = false;
            this.lvExtraFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvExtraFiles_MouseDoubleClick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "MustFile");
            this.imageList2.Images.SetKeyName(1, "File.gif");
            // 
            // frmShowTIFF
            // 
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.scTotal);
            this.Name = "frmShowTIFF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知书查看器";
            this.Load += new System.EventHandler(this.frmShowTIFF_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShowTIFF_FormClosing);
            this.Resize += new System.EventHandler(this.frmShowTIFF_Resize);
            this.scTotal.Panel1.ResumeLayout(false);
            this.scTotal.Panel2.ResumeLayout(false);
            this.scTotal.ResumeLayout(false);
            this.scLeft.Panel1.ResumeLayout(false);
            this.scLeft.Panel1.PerformLayout();
            this.scLeft.Panel2.ResumeLayout(false);
            this.scLeft.ResumeLayout(false);
            this.scRight.Panel1.ResumeLayout(false);
            this.scRight.Panel2.ResumeLayout(false);
            this.scRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.scExtraInfo.Panel1.ResumeLayout(false);
            this.scExtraInfo.Panel1.PerformLayout();
            this.scExtraInfo.Panel2.ResumeLayout(false);
            this.scExtraInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
