namespace TALSALIA.COMMON
{
    partial class frmOptions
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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.ttTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblThreadNumber = new System.Windows.Forms.Label();
            this.cmbThreadNumber = new System.Windows.Forms.ComboBox();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpSQMS = new System.Windows.Forms.TabPage();
            this.rbTestEnv = new System.Windows.Forms.RadioButton();
            this.rbProductEnv = new System.Windows.Forms.RadioButton();
            this.lblIssuerDn = new System.Windows.Forms.Label();
            this.gbSQMSInfo = new System.Windows.Forms.GroupBox();
            this.lblSQMSInfo1 = new System.Windows.Forms.Label();
            this.lblSQMSInfo2 = new System.Windows.Forms.Label();
            this.lblSQMSInfo4 = new System.Windows.Forms.Label();
            this.lblSQMSInfo3 = new System.Windows.Forms.Label();
            this.gbSQMS = new System.Windows.Forms.GroupBox();
            this.rbGuideMode = new System.Windows.Forms.RadioButton();
            this.rbClassicMode = new System.Windows.Forms.RadioButton();
            this.tpServiceAddress = new System.Windows.Forms.TabPage();
            this.gbThread = new System.Windows.Forms.GroupBox();
            this.cbUseHTTPS = new System.Windows.Forms.CheckBox();
            this.lblUseHTTPSInfo = new System.Windows.Forms.Label();
            this.lblThreadInfo = new System.Windows.Forms.Label();
            this.gbServerInfo = new System.Windows.Forms.GroupBox();
            this.lblServerInfo1 = new System.Windows.Forms.Label();
            this.lblServerInfo2 = new System.Windows.Forms.Label();
            this.lblServerInfo4 = new System.Windows.Forms.Label();
            this.lblServerInfo3 = new System.Windows.Forms.Label();
            this.gbServer = new System.Windows.Forms.GroupBox();
            this.lblServerIP = new System.Windows.Forms.Label();
            this.lblServerPort = new System.Windows.Forms.Label();
            this.txtServerIP = new System.Windows.Forms.TextBox();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.tpProxy = new System.Windows.Forms.TabPage();
            this.btnProxyTest = new System.Windows.Forms.Button();
            this.lblProxyType = new System.Windows.Forms.Label();
            this.cbProxyType = new System.Windows.Forms.ComboBox();
            this.lblProxyInfo1 = new System.Windows.Forms.Label();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.lblProxyIP = new System.Windows.Forms.Label();
            this.lblProxyDomain = new System.Windows.Forms.Label();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.lblProxyUsername = new System.Windows.Forms.Label();
            this.tbProxyDomain = new System.Windows.Forms.TextBox();
            this.tbProxyPassword = new System.Windows.Forms.TextBox();
            this.tbProxyPort = new System.Windows.Forms.TextBox();
            this.tbProxyIP = new System.Windows.Forms.TextBox();
            this.tbProxyUsername = new System.Windows.Forms.TextBox();
            this.tpPreCompute = new System.Windows.Forms.TabPage();
            this.lvPreCompute = new System.Windows.Forms.ListView();
            this.chIsUsed = new System.Windows.Forms.ColumnHeader();
            this.chCostType = new System.Windows.Forms.ColumnHeader();
            this.chSQWJ = new System.Windows.Forms.ColumnHeader();
            this.chConditions = new System.Windows.Forms.ColumnHeader();
            this.chFMCost = new System.Windows.Forms.ColumnHeader();
            this.chXXCost = new System.Windows.Forms.ColumnHeader();
            this.chWGCost = new System.Windows.Forms.ColumnHeader();
            this.tpFunctionOptions = new System.Windows.Forms.TabPage();
            this.gbFunctionOptions = new System.Windows.Forms.GroupBox();
            this.ckbAllFunctions = new System.Windows.Forms.CheckBox();
            this.ckbAccept = new System.Windows.Forms.CheckBox();
            this.ckbSend = new System.Windows.Forms.CheckBox();
            this.ckbEditor = new System.Windows.Forms.CheckBox();
            this.tpOthers = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbRememberPassword = new System.Windows.Forms.CheckBox();
            this.lblRememberPassword = new System.Windows.Forms.Label();
            this.gbDPStyle = new System.Windows.Forms.GroupBox();
            this.rbDPUnfold = new System.Windows.Forms.RadioButton();
            this.rbDPFold = new System.Windows.Forms.RadioButton();
            this.tcMain.SuspendLayout();
            this.tpSQMS.SuspendLayout();
            this.gbSQMSInfo.SuspendLayout();
            this.gbSQMS.SuspendLayout();
            this.tpServiceAddress.SuspendLayout();
            this.gbThread.SuspendLayout();
            this.gbServerInfo.SuspendLayout();
            this.gbServer.SuspendLayout();
            this.tpProxy.SuspendLayout();
            this.tpPreCompute.SuspendLayout();
            this.tpFunctionOptions.SuspendLayout();
            this.gbFunctionOptions.SuspendLayout();
            this.tpOthers.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbDPStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(155, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&Y)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(302, 322);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 23);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "退出(&C)";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // ttTip
            // 
            this.ttTip.AutoPopDelay = 5000;
            this.ttTip.InitialDelay = 0;
            this.ttTip.IsBalloon = true;
            this.ttTip.ReshowDelay = 100;
            this.ttTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttTip.ToolTipTitle = "设置值";
            // 
            // lblThreadNumber
            // 
            this.lblThreadNumber.AutoSize = true;
            this.lblThreadNumber.Location = new System.Drawing.Point(6, 21);
            this.lblThreadNumber.Name = "lblThreadNumber";
            this.lblThreadNumber.Size = new System.Drawing.Size(71, 12);
            this.lblThreadNumber.TabIndex = 13;
            this.lblThreadNumber.Text = "下载线程数:";
            // 
            // cmbThreadNumber
            // 
            this.cmbThreadNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThreadNumber.FormattingEnabled = true;
            this.cmbThreadNumber.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbThreadNumber.Location = new System.Drawing.Point(81, 18);
            this.cmbThreadNumber.Name = "cmbThreadNumber";
            this.cmbThreadNumber.Size = new System.Drawing.Size(35, 20);
            this.cmbThreadNumber.TabIndex = 14;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpSQMS);
            this.tcMain.Controls.Add(this.tpServiceAddress);
            this.tcMain.Controls.Add(this.tpProxy);
            this.tcMain.Controls.Add(this.tpPreCompute);
            this.tcMain.Controls.Add(this.tpFunctionOptions);
            this.tcMain.Controls.Add(this.tpOthers);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(717, 316);
            this.tcMain.TabIndex = 15;
            this.tcMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcMain_Selecting);
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            // 
            // tpSQMS
            // 
            this.tpSQMS.Controls.Add(this.rbTestEnv);
            this.tpSQMS.Controls.Add(this.rbProductEnv);
            this.tpSQMS.Controls.Add(this.lblIssuerDn);
            this.tpSQMS.Controls.Add(this.gbSQMSInfo);
            this.tpSQMS.Controls.Add(this.gbSQMS);
            this.tpSQMS.Location = new System.Drawing.Point(4, 22);
            this.tpSQMS.Name = "tpSQMS";
            this.tpSQMS.Padding = new System.Windows.Forms.Padding(3);
            this.tpSQMS.Size = new System.Drawing.Size(709, 290);
            this.tpSQMS.TabIndex = 0;
            this.tpSQMS.Text = "申请模式";
            this.tpSQMS.UseVisualStyleBackColor = true;
            // 
            // rbTestEnv
            // 
            this.rbTestEnv.AutoSize = true;
            this.rbTestEnv.Location = new System.Drawing.Point(99, 262);
            this.rbTestEnv.Name = "rbTestEnv";
            this.rbTestEnv.Size = new System.Drawing.Size(449, 16);
            this.rbTestEnv.TabIndex = 12;
            this.rbTestEnv.Text = "测试环境[CN=ZLJ CA FOR TEST, OU=ZLJ, O=ZLJ, L=HaiDian, S=BeiJing, C=CN]";
            this.rbTestEnv.UseVisualStyleBackColor = true;
            // 
            // rbProductEnv
            // 
            this.rbProductEnv.AutoSize = true;
            this.rbProductEnv.Checked = true;
            this.rbProductEnv.Location = new System.Drawing.Point(99, 239);
            this.rbProductEnv.Name = "rbProductEnv";
            this.rbProductEnv.Size = new System.Drawing.Size(611, 16);
            this.rbProductEnv.TabIndex = 11;
            this.rbProductEnv.TabStop = true;
            this.rbProductEnv.Text = "生产环境[CN=国家知识产权局CA证书, OU=国家知识产权局, O=国家知识产权局, L=BeiJing, S=BeiJing, C=CN]";
            this.rbProductEnv.UseVisualStyleBackColor = true;
            // 
            // lblIssuerDn
            // 
            this.lblIssuerDn.AutoSize = true;
            this.lblIssuerDn.Location = new System.Drawing.Point(29, 239);
            this.lblIssuerDn.Name = "lblIssuerDn";
            this.lblIssuerDn.Size = new System.Drawing.Size(59, 12);
            this.lblIssuerDn.TabIndex = 10;
            this.lblIssuerDn.Text = "证书目录:";
            // 
            // gbSQMSInfo
            // 
            this.gbSQMSInfo.Controls.Add(this.lblSQMSInfo1);
            this.gbSQMSInfo.Controls.Add(this.lblSQMSInfo2);
            this.gbSQMSInfo.Controls.Add(this.lblSQMSInfo4);
            this.gbSQMSInfo.Controls.Add(this.lblSQMSInfo3);
            this.gbSQMSInfo.Location = new System.Drawing.Point(23, 71);
            this.gbSQMSInfo.Name = "gbSQMSInfo";
            this.gbSQMSInfo.Size = new System.Drawing.Size(470, 157);
            this.gbSQMSInfo.TabIndex = 9;
            this.gbSQMSInfo.TabStop = false;
            // 
            // lblSQMSInfo1
            // 
            this.lblSQMSInfo1.AutoSize = true;
            this.lblSQMSInfo1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSQMSInfo1.Location = new System.Drawing.Point(23, 17);
            this.lblSQMSInfo1.Name = "lblSQMSInfo1";
            this.lblSQMSInfo1.Size = new System.Drawing.Size(80, 15);
            this.lblSQMSInfo1.TabIndex = 4;
            this.lblSQMSInfo1.Text = "向导模式:";
            // 
            // lblSQMSInfo2
            // 
            this.lblSQMSInfo2.AutoSize = true;
            this.lblSQMSInfo2.Location = new System.Drawing.Point(42, 45);
            this.lblSQMSInfo2.Name = "lblSQMSInfo2";
            this.lblSQMSInfo2.Size = new System.Drawing.Size(389, 24);
            this.lblSQMSInfo2.TabIndex = 5;
            this.lblSQMSInfo2.Text = "在填写发明专利申请书时，显示向导界面，以直观的方式指导用户填写。\r\n适用于普通申请人";
            // 
            // lblSQMSInfo4
            // 
            this.lblSQMSInfo4.AutoSize = true;
            this.lblSQMSInfo4.Location = new System.Drawing.Point(42, 126);
            this.lblSQMSInfo4.Name = "lblSQMSInfo4";
            this.lblSQMSInfo4.Size = new System.Drawing.Size(221, 12);
            this.lblSQMSInfo4.TabIndex = 7;
            this.lblSQMSInfo4.Text = "直接显示表格填写界面，适合于代理机构";
            // 
            // lblSQMSInfo3
            // 
            this.lblSQMSInfo3.AutoSize = true;
            this.lblSQMSInfo3.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSQMSInfo3.Location = new System.Drawing.Point(23, 94);
            this.lblSQMSInfo3.Name = "lblSQMSInfo3";
            this.lblSQMSInfo3.Size = new System.Drawing.Size(80, 15);
            this.lblSQMSInfo3.TabIndex = 6;
            this.lblSQMSInfo3.Text = "经典模式:";
            // 
            // gbSQMS
            // 
            this.gbSQMS.Controls.Add(this.rbGuideMode);
            this.gbSQMS.Controls.Add(this.rbClassicMode);
            this.gbSQMS.Location = new System.Drawing.Point(23, 3);
            this.gbSQMS.Name = "gbSQMS";
            this.gbSQMS.Size = new System.Drawing.Size(470, 52);
            this.gbSQMS.TabIndex = 8;
            this.gbSQMS.TabStop = false;
            // 
            // rbGuideMode
            // 
            this.rbGuideMode.AutoSize = true;
            this.rbGuideMode.Location = new System.Drawing.Point(30, 21);
            this.rbGuideMode.Name = "rbGuideMode";
            this.rbGuideMode.Size = new System.Drawing.Size(71, 16);
            this.rbGuideMode.TabIndex = 0;
            this.rbGuideMode.Text = "向导模式";
            this.rbGuideMode.UseVisualStyleBackColor = true;
            // 
            // rbClassicMode
            // 
            this.rbClassicMode.AutoSize = true;
            this.rbClassicMode.Checked = true;
            this.rbClassicMode.Location = new System.Drawing.Point(217, 21);
            this.rbClassicMode.Name = "rbClassicMode";
            this.rbClassicMode.Size = new System.Drawing.Size(71, 16);
            this.rbClassicMode.TabIndex = 1;
            this.rbClassicMode.TabStop = true;
            this.rbClassicMode.Text = "经典模式";
            this.rbClassicMode.UseVisualStyleBackColor = true;
            // 
            // tpServiceAddress
            // 
            this.tpServiceAddress.Controls.Add(this.gbThread);
            this.tpServiceAddress.Controls.Add(this.gbServerInfo);
            this.tpServiceAddress.Controls.Add(this.gbServer);
            this.tpServiceAddress.Location = new System.Drawing.Point(4, 22);
            this.tpServiceAddress.Name = "tpServiceAddress";
            this.tpServiceAddress.Padding = new System.Windows.Forms.Padding(3);
            this.tpServiceAddress.Size = new System.Drawing.Size(709, 290);
            this.tpServiceAddress.TabIndex = 1;
            this.tpServiceAddress.Text = "服务地址";
            this.tpServiceAddress.UseVisualStyleBackColor = true;
            // 
            // gbThread
            // 
            this.gbThread.Controls.Add(this.cbUseHTTPS);
            this.gbThread.Controls.Add(this.lblUseHTTPSInfo);
            this.gbThread.Controls.Add(this.lblThreadInfo);
            this.gbThread.Controls.Add(this.lblThreadNumber);
            this.gbThread.Controls.Add(this.cmbThreadNumber);
            this.gbThread.Location = new System.Drawing.Point(8, 195);
            this.gbThread.Name = "gbThread";
            this.gbThread.Size = new System.Drawing.Size(520, 90);
            this.gbThread.TabIndex = 17;
            this.gbThread.TabStop = false;
            // 
            // cbUseHTTPS
            // 
            this.cbUseHTTPS.AutoSize = true;
            this.cbUseHTTPS.Location = new System.Drawing.Point(6, 57);
            this.cbUseHTTPS.Name = "cbUseHTTPS";
            this.cbUseHTTPS.Size = new System.Drawing.Size(78, 16);
            this.cbUseHTTPS.TabIndex = 16;
            this.cbUseHTTPS.Text = "使用Https";
            this.cbUseHTTPS.UseVisualStyleBackColor = true;
            // 
            // lblUseHTTPSInfo
            // 
            this.lblUseHTTPSInfo.AutoSize = true;
            this.lblUseHTTPSInfo.Location = new System.Drawing.Point(141, 59);
            this.lblUseHTTPSInfo.Name = "lblUseHTTPSInfo";
            this.lblUseHTTPSInfo.Size = new System.Drawing.Size(221, 12);
            this.lblUseHTTPSInfo.TabIndex = 15;
            this.lblUseHTTPSInfo.Text = "是否启用安全连接的方式来上传下载文件";
            // 
            // lblThreadInfo
            // 
            this.lblThreadInfo.AutoSize = true;
            this.lblThreadInfo.Location = new System.Drawing.Point(141, 26);
            this.lblThreadInfo.Name = "lblThreadInfo";
            this.lblThreadInfo.Size = new System.Drawing.Size(149, 12);
            this.lblThreadInfo.TabIndex = 15;
            this.lblThreadInfo.Text = "下载通知书时的启用线程数";
            // 
            // gbServerInfo
            // 
            this.gbServerInfo.Controls.Add(this.lblServerInfo1);
            this.gbServerInfo.Controls.Add(this.lblServerInfo2);
            this.gbServerInfo.Controls.Add(this.lblServerInfo4);
            this.gbServerInfo.Controls.Add(this.lblServerInfo3);
            this.gbServerInfo.Location = new System.Drawing.Point(8, 64);
            this.gbServerInfo.Name = "gbServerInfo";
            this.gbServerInfo.Size = new System.Drawing.Size(520, 125);
            this.gbServerInfo.TabIndex = 16;
            this.gbServerInfo.TabStop = false;
            // 
            // lblServerInfo1
            // 
            this.lblServerInfo1.AutoSize = true;
            this.lblServerInfo1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblServerInfo1.Location = new System.Drawing.Point(23, 17);
            this.lblServerInfo1.Name = "lblServerInfo1";
            this.lblServerInfo1.Size = new System.Drawing.Size(96, 15);
            this.lblServerInfo1.TabIndex = 4;
            this.lblServerInfo1.Text = "服务器地址:";
            // 
            // lblServerInfo2
            // 
            this.lblServerInfo2.AutoSize = true;
            this.lblServerInfo2.Location = new System.Drawing.Point(45, 45);
            this.lblServerInfo2.Name = "lblServerInfo2";
            this.lblServerInfo2.Size = new System.Drawing.Size(173, 12);
            this.lblServerInfo2.TabIndex = 5;
            this.lblServerInfo2.Text = "填写专利局提供的服务器IP地址";
            // 
            // lblServerInfo4
            // 
            this.lblServerInfo4.AutoSize = true;
            this.lblServerInfo4.Location = new System.Drawing.Point(45, 101);
            this.lblServerInfo4.Name = "lblServerInfo4";
            this.lblServerInfo4.Size = new System.Drawing.Size(173, 12);
            this.lblServerInfo4.TabIndex = 7;
            this.lblServerInfo4.Text = "填写专利局提供的服务器端口号";
            // 
            // lblServerInfo3
            // 
            this.lblServerInfo3.AutoSize = true;
            this.lblServerInfo3.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblServerInfo3.Location = new System.Drawing.Point(23, 73);
            this.lblServerInfo3.Name = "lblServerInfo3";
            this.lblServerInfo3.Size = new System.Drawing.Size(112, 15);
            this.lblServerInfo3.TabIndex = 6;
            this.lblServerInfo3.Text = "服务器端口号:";
            // 
            // gbServer
            // 
            this.gbServer.Controls.Add(this.lblServerIP);
            this.gbServer.Controls.Add(this.lblServerPort);
            this.gbServer.Controls.Add(this.txtServerIP);
            this.gbServer.Controls.Add(this.txtServerPort);
            this.gbServer.Location = new System.Drawing.Point(8, 6);
            this.gbServer.Name = "gbServer";
            this.gbServer.Size = new System.Drawing.Size(520, 52);
            this.gbServer.TabIndex = 15;
            this.gbServer.TabStop = false;
            // 
            // lblServerIP
            // 
            this.lblServerIP.AutoSize = true;
            this.lblServerIP.Location = new System.Drawing.Point(6, 20);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.Size = new System.Drawing.Size(71, 12);
            this.lblServerIP.TabIndex = 3;
            this.lblServerIP.Text = "服务器地址:";
            // 
            // lblServerPort
            // 
            this.lblServerPort.AutoSize = true;
            this.lblServerPort.Location = new System.Drawing.Point(376, 20);
            this.lblServerPort.Name = "lblServerPort";
            this.lblServerPort.Size = new System.Drawing.Size(47, 12);
            this.lblServerPort.TabIndex = 3;
            this.lblServerPort.Text = "端口号:";
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(83, 16);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(270, 21);
            this.txtServerIP.TabIndex = 4;
            this.txtServerIP.Leave += new System.EventHandler(this.txtServerIP_Leave);
            this.txtServerIP.MouseHover += new System.EventHandler(this.Text_MouseHover);
            // 
            // txtServerPort
            // 
            this.txtServerPort.Location = new System.Drawing.Point(428, 16);
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(68, 21);
            this.txtServerPort.TabIndex = 4;
            this.txtServerPort.Leave += new System.EventHandler(this.txtServerPort_Leave);
            this.txtServerPort.MouseHover += new System.EventHandler(this.Text_MouseHover);
            // 
            // tpProxy
            // 
            this.tpProxy.Controls.Add(this.btnProxyTest);
            this.tpProxy.Controls.Add(this.lblProxyType);
            this.tpProxy.Controls.Add(this.cbProxyType);
            this.tpProxy.Controls.Add(this.lblProxyInfo1);
            this.tpProxy.Controls.Add(this.lblProxyPort);
            this.tpProxy.Controls.Add(this.lblProxyIP);
            this.tpProxy.Controls.Add(this.lblProxyDomain);
            this.tpProxy.Controls.Add(this.lblProxyPassword);
            this.tpProxy.Controls.Add(this.lblProxyUsername);
            this.tpProxy.Controls.Add(this.tbProxyDomain);
            this.tpProxy.Controls.Add(this.tbProxyPassword);
            this.tpProxy.Controls.Add(this.tbProxyPort);
            this.tpProxy.Controls.Add(this.tbProxyIP);
            this.tpProxy.Controls.Add(this.tbProxyUsername);
            this.tpProxy.Location = new System.Drawing.Point(4, 22);
            this.tpProxy.Name = "tpProxy";
            this.tpProxy.Padding = new System.Windows.Forms.Padding(3);
            this.tpProxy.Size = new System.Drawing.Size(709, 290);
            this.tpProxy.TabIndex = 2;
            this.tpProxy.Text = "网络代理设置";
            this.tpProxy.UseVisualStyleBackColor = true;
            // 
            // btnProxyTest
            // 
            this.btnProxyTest.BackColor = System.Drawing.SystemColors.Control;
            this.btnProxyTest.Location = new System.Drawing.Point(289, 23);
            this.btnProxyTest.Name = "btnProxyTest";
            this.btnProxyTest.Size = new System.Drawing.Size(87, 23);
            this.btnProxyTest.TabIndex = 26;
            this.btnProxyTest.Text = "测试(&T)";
            this.btnProxyTest.UseVisualStyleBackColor = false;
            this.btnProxyTest.Click += new System.EventHandler(this.btnProxyTest_Click);
            // 
            // lblProxyType
            // 
            this.lblProxyType.AutoSize = true;
            this.lblProxyType.Location = new System.Drawing.Point(23, 27);
            this.lblProxyType.Name = "lblProxyType";
            this.lblProxyType.Size = new System.Drawing.Size(65, 12);
            this.lblProxyType.TabIndex = 33;
            this.lblProxyType.Text = "代理类型：";
            // 
            // cbProxyType
            // 
            this.cbProxyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProxyType.FormattingEnabled = true;
            this.cbProxyType.Items.AddRange(new object[] {
            "不使用代理",
            "HTTP代理"});
            this.cbProxyType.Location = new System.Drawing.Point(89, 24);
            this.cbProxyType.Name = "cbProxyType";
            this.cbProxyType.Size = new System.Drawing.Size(196, 20);
            this.cbProxyType.TabIndex = 20;
            this.cbProxyType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // lblProxyInfo1
            // 
            this.lblProxyInfo1.AutoSize = true;
            this.lblProxyInfo1.Location = new System.Drawing.Point(287, 183);
            this.lblProxyInfo1.Name = "lblProxyInfo1";
            this.lblProxyInfo1.Size = new System.Drawing.Size(101, 12);
            this.lblProxyInfo1.TabIndex = 32;
            this.lblProxyInfo1.Text = "(没有则不用填写)";
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.Location = new System.Drawing.Point(287, 68);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(41, 12);
            this.lblProxyPort.TabIndex = 30;
            this.lblProxyPort.Text = "端口：";
            // 
            // lblProxyIP
            // 
            this.lblProxyIP.AutoSize = true;
            this.lblProxyIP.Location = new System.Drawing.Point(35, 70);
            this.lblProxyIP.Name = "lblProxyIP";
            this.lblProxyIP.Size = new System.Drawing.Size(53, 12);
            this.lblProxyIP.TabIndex = 31;
            this.lblProxyIP.Text = "代理IP：";
            // 
            // lblProxyDomain
            // 
            this.lblProxyDomain.AutoSize = true;
            this.lblProxyDomain.Location = new System.Drawing.Point(47, 185);
            this.lblProxyDomain.Name = "lblProxyDomain";
            this.lblProxyDomain.Size = new System.Drawing.Size(41, 12);
            this.lblProxyDomain.TabIndex = 27;
            this.lblProxyDomain.Text = "域名：";
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.Location = new System.Drawing.Point(47, 145);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(41, 12);
            this.lblProxyPassword.TabIndex = 28;
            this.lblProxyPassword.Text = "密码：";
            // 
            // lblProxyUsername
            // 
            this.lblProxyUsername.AutoSize = true;
            this.lblProxyUsername.Location = new System.Drawing.Point(35, 107);
            this.lblProxyUsername.Name = "lblProxyUsername";
            this.lblProxyUsername.Size = new System.Drawing.Size(53, 12);
            this.lblProxyUsername.TabIndex = 29;
            this.lblProxyUsername.Text = "用户名：";
            // 
            // tbProxyDomain
            // 
            this.tbProxyDomain.Location = new System.Drawing.Point(89, 179);
            this.tbProxyDomain.Name = "tbProxyDomain";
            this.tbProxyDomain.Size = new System.Drawing.Size(196, 21);
            this.tbProxyDomain.TabIndex = 25;
            this.tbProxyDomain.MouseHover += new System.EventHandler(this.Text_MouseHover);
            // 
            // tbProxyPassword
            // 
            this.tbProxyPassword.Location = new System.Drawing.Point(89, 141);
            this.tbProxyPassword.Name = "tbProxyPassword";
            this.tbProxyPassword.PasswordChar = '*';
            this.tbProxyPassword.Size = new System.Drawing.Size(196, 21);
            this.tbProxyPassword.TabIndex = 24;
            this.tbProxyPassword.MouseHover += new System.EventHandler(this.Text_MouseHover);
            // 
            // tbProxyPort
            // 
            this.tbProxyPort.Location = new System.Drawing.Point(329, 65);
            this.tbProxyPort.Name = "tbProxyPort";
            this.tbProxyPort.Size = new System.Drawing.Size(44, 21);
            this.tbProxyPort.TabIndex = 22;
            this.tbProxyPort.Leave += new System.EventHandler(this.tbProxyPort_Leave);
            this.tbProxyPort.MouseHover += new System.EventHandler(this.Text_MouseHover);
            // 
            // tbProxyIP
            // 
            this.tbProxyIP.Location = new System.Drawing.Point(89, 65);
            this.tbProxyIP.Name = "tbProxyIP";
            this.tbProxyIP.Size = new System.Drawing.Size(196, 21);
            this.tbProxyIP.TabIndex = 21;
            this.tbProxyIP.Leave += new System.EventHandler(this.tbProxyIP_Leave);
            this.tbProxyIP.MouseHover += new System.EventHandler(this.Text_MouseHover);
            // 
            // tbProxyUsername
            // 
            this.tbProxyUsername.Location = new System.Drawing.Point(89, 103);
            this.tbProxyUsername.Name = "tbProxyUsername";
            this.tbProxyUsername.Size = new System.Drawing.Size(196, 21);
            this.tbProxyUsername.TabIndex = 23;
            this.tbProxyUsername.MouseHover += new System.EventHandler(this.Text_MouseHover);
            // 
            // tpPreCompute
            // 
            this.tpPreCompute.Controls.Add(this.lvPreCompute);
            this.tpPreCompute.Location = new System.Drawing.Point(4, 22);
            this.tpPreCompute.Name = "tpPreCompute";
            this.tpPreCompute.Size = new System.Drawing.Size(709, 290);
            this.tpPreCompute.TabIndex = 4;
            this.tpPreCompute.Text = "费用预算";
            this.tpPreCompute.UseVisualStyleBackColor = true;
            // 
            // lvPreCompute
            // 
            this.lvPreCompute.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chIsUsed,
            this.chCostType,
            this.chSQWJ,
            this.chConditions,
            this.chFMCost,
            this.chXXCost,
            this.chWGCost});
            this.lvPreCompute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPreCompute.FullRowSelect = true;
            this.lvPreCompute.HideSelection = false;
            this.lvPreCompute.Location = new System.Drawing.Point(0, 0);
            this.lvPreCompute.MultiSelect = false;
            this.lvPreCompute.Name = "lvPreCompute";
            this.lvPreCompute.Size = new System.Drawing.Size(709, 290);
            this.lvPreCompute.TabIndex = 0;
            this.lvPreCompute.UseCompatibleStateImageBehavior = false;
            this.lvPreCompute.View = System.Windows.Forms.View.Details;
            this.lvPreCompute.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPreCompute_MouseDoubleClick);
            // 
            // chIsUsed
            // 
            this.chIsUsed.Tag = "";
            this.chIsUsed.Text = "是否启用";
            this.chIsUsed.Width = 63;
            // 
            // chCostType
            // 
            this.chCostType.Text = "费用类型";
            this.chCostType.Width = 85;
            // 
            // chSQWJ
            // 
            this.chSQWJ.Text = "申请文件";
            this.chSQWJ.Width = 75;
            // 
            // chConditions
            // 
            this.chConditions.Text = "计算条件";
            this.chConditions.Width = 68;
            // 
            // chFMCost
            // 
            this.chFMCost.Text = "发明费用";
            this.chFMCost.Width = 70;
            // 
            // chXXCost
            // 
            this.chXXCost.Text = "新型费用";
            this.chXXCost.Width = 70;
            // 
            // chWGCost
            // 
            this.chWGCost.Text = "外观费用";
            this.chWGCost.Width = 70;
            // 
            // tpFunctionOptions
            // 
            this.tpFunctionOptions.Controls.Add(this.gbFunctionOptions);
            this.tpFunctionOptions.Location = new System.Drawing.Point(4, 22);
            this.tpFunctionOptions.Name = "tpFunctionOptions";
            this.tpFunctionOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpFunctionOptions.Size = new System.Drawing.Size(709, 290);
            this.tpFunctionOptions.TabIndex = 5;
            this.tpFunctionOptions.Text = "功能配置";
            this.tpFunctionOptions.UseVisualStyleBackColor = true;
            // 
            // gbFunctionOptions
            // 
            this.gbFunctionOptions.Controls.Add(this.ckbAllFunctions);
            this.gbFunctionOptions.Controls.Add(this.ckbAccept);
            this.gbFunctionOptions.Controls.Add(this.ckbSend);
            this.gbFunctionOptions.Controls.Add(this.ckbEditor);
            this.gbFunctionOptions.Location = new System.Drawing.Point(6, 17);
            this.gbFunctionOptions.Name = "gbFunctionOptions";
            this.gbFunctionOptions.Size = new System.Drawing.Size(693, 270);
            this.gbFunctionOptions.TabIndex = 0;
            this.gbFunctionOptions.TabStop = false;
            this.gbFunctionOptions.Text = "功能选择";
            // 
            // ckbAllFunctions
            // 
            this.ckbAllFunctions.AutoSize = true;
            this.ckbAllFunctions.Checked = true;
            this.ckbAllFunctions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAllFunctions.Location = new System.Drawing.Point(17, 33);
            this.ckbAllFunctions.Name = "ckbAllFunctions";
            this.ckbAllFunctions.Size = new System.Drawing.Size(48, 16);
            this.ckbAllFunctions.TabIndex = 3;
            this.ckbAllFunctions.Text = "全部";
            this.ckbAllFunctions.UseVisualStyleBackColor = true;
            this.ckbAllFunctions.CheckedChanged += new System.EventHandler(this.ckbAllFunctions_CheckedChanged);
            // 
            // ckbAccept
            // 
            this.ckbAccept.AutoSize = true;
            this.ckbAccept.Enabled = false;
            this.ckbAccept.Location = new System.Drawing.Point(17, 202);
            this.ckbAccept.Name = "ckbAccept";
            this.ckbAccept.Size = new System.Drawing.Size(48, 16);
            this.ckbAccept.TabIndex = 2;
            this.ckbAccept.Text = "接收";
            this.ckbAccept.UseVisualStyleBackColor = true;
            this.ckbAccept.CheckedChanged += new System.EventHandler(this.ckbAccept_CheckedChanged);
            // 
            // ckbSend
            // 
            this.ckbSend.AutoSize = true;
            this.ckbSend.Enabled = false;
            this.ckbSend.Location = new System.Drawing.Point(17, 146);
            this.ckbSend.Name = "ckbSend";
            this.ckbSend.Size = new System.Drawing.Size(48, 16);
            this.ckbSend.TabIndex = 1;
            this.ckbSend.Text = "发送";
            this.ckbSend.UseVisualStyleBackColor = true;
            this.ckbSend.CheckedChanged += new System.EventHandler(this.ckbSend_CheckedChanged);
            // 
            // ckbEditor
            // 
            this.ckbEditor.AutoSize = true;
            this.ckbEditor.Enabled = false;
            this.ckbEditor.Location = new System.Drawing.Point(17, 92);
            this.ckbEditor.Name = "ckbEditor";
            this.ckbEditor.Size = new System.Drawing.Size(48, 16);
            this.ckbEditor.TabIndex = 0;
            this.ckbEditor.Text = "编辑";
            this.ckbEditor.UseVisualStyleBackColor = true;
            this.ckbEditor.CheckedChanged += new System.EventHandler(this.ckbEditor_CheckedChanged);
            // 
            // tpOthers
            // 
            this.tpOthers.Controls.Add(this.groupBox1);
            this.tpOthers.Controls.Add(this.gbDPStyle);
            this.tpOthers.Location = new System.Drawing.Point(4, 22);
            this.tpOthers.Name = "tpOthers";
            this.tpOthers.Size = new System.Drawing.Size(709, 290);
            this.tpOthers.TabIndex = 6;
            this.tpOthers.Text = "其他";
            this.tpOthers.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbRememberPassword);
            this.groupBox1.Controls.Add(this.lblRememberPassword);
            this.groupBox1.Location = new System.Drawing.Point(17, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 65);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "证书密码输入";
            // 
            // cbRememberPassword
            // 
            this.cbRememberPassword.AutoSize = true;
            this.cbRememberPassword.Checked = true;
            this.cbRememberPassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRememberPassword.Location = new System.Drawing.Point(24, 28);
            this.cbRememberPassword.Name = "cbRememberPassword";
            this.cbRememberPassword.Size = new System.Drawing.Size(72, 16);
            this.cbRememberPassword.TabIndex = 16;
            this.cbRememberPassword.Text = "记住密码";
            this.cbRememberPassword.UseVisualStyleBackColor = true;
            // 
            // lblRememberPassword
            // 
            this.lblRememberPassword.AutoSize = true;
            this.lblRememberPassword.Location = new System.Drawing.Point(125, 30);
            this.lblRememberPassword.Name = "lblRememberPassword";
            this.lblRememberPassword.Size = new System.Drawing.Size(245, 12);
            this.lblRememberPassword.TabIndex = 15;
            this.lblRememberPassword.Text = "如果取消选中，每次使用证书时必须输入密码";
            // 
            // gbDPStyle
            // 
            this.gbDPStyle.Controls.Add(this.rbDPUnfold);
            this.gbDPStyle.Controls.Add(this.rbDPFold);
            this.gbDPStyle.Location = new System.Drawing.Point(17, 12);
            this.gbDPStyle.Name = "gbDPStyle";
            this.gbDPStyle.Size = new System.Drawing.Size(470, 65);
            this.gbDPStyle.TabIndex = 9;
            this.gbDPStyle.TabStop = false;
            this.gbDPStyle.Text = "DockPanel样式";
            // 
            // rbDPUnfold
            // 
            this.rbDPUnfold.AutoSize = true;
            this.rbDPUnfold.Checked = true;
            this.rbDPUnfold.Location = new System.Drawing.Point(24, 25);
            this.rbDPUnfold.Name = "rbDPUnfold";
            this.rbDPUnfold.Size = new System.Drawing.Size(47, 16);
            this.rbDPUnfold.TabIndex = 0;
            this.rbDPUnfold.TabStop = true;
            this.rbDPUnfold.Text = "展开";
            this.rbDPUnfold.UseVisualStyleBackColor = true;
            // 
            // rbDPFold
            // 
            this.rbDPFold.AutoSize = true;
            this.rbDPFold.Location = new System.Drawing.Point(202, 25);
            this.rbDPFold.Name = "rbDPFold";
            this.rbDPFold.Size = new System.Drawing.Size(47, 16);
            this.rbDPFold.TabIndex = 1;
            this.rbDPFold.Text = "折叠";
            this.rbDPFold.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 355);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tcMain);
            this.MaximizeBox = false;
            this.Name = "frmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.tcMain.ResumeLayout(false);
            this.tpSQMS.ResumeLayout(false);
            this.tpSQMS.PerformLayout();
            this.gbSQMSInfo.ResumeLayout(false);
            this.gbSQMSInfo.PerformLayout();
            this.gbSQMS.ResumeLayout(false);
            this.gbSQMS.PerformLayout();
            this.tpServiceAddress.ResumeLayout(false);
            this.gbThread.ResumeLayout(false);
            this.gbThread.PerformLayout();
            this.gbServerInfo.ResumeLayout(false);
            this.gbServerInfo.PerformLayout();
            this.gbServer.ResumeLayout(false);
            this.gbServer.PerformLayout();
            this.tpProxy.ResumeLayout(false);
            this.tpProxy.PerformLayout();
            this.tpPreCompute.ResumeLayout(false);
            this.tpFunctionOptions.ResumeLayout(false);
            this.gbFunctionOptions.ResumeLayout(false);
            this.gbFunctionOptions.PerformLayout();
            this.tpOthers.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbDPStyle.ResumeLayout(false);
            this.gbDPStyle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolTip ttTip;
        private System.Windows.Forms.Label lblThreadNumber;
        private System.Windows.Forms.ComboBox cmbThreadNumber;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpSQMS;
        private System.Windows.Forms.TabPage tpServiceAddress;
        private System.Windows.Forms.TabPage tpProxy;
        private System.Windows.Forms.Button btnProxyTest;
        private System.Windows.Forms.Label lblProxyType;
        private System.Windows.Forms.ComboBox cbProxyType;
        private System.Windows.Forms.Label lblProxyInfo1;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.Label lblProxyIP;
        private System.Windows.Forms.Label lblProxyDomain;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.Label lblProxyUsername;
        private System.Windows.Forms.TextBox tbProxyDomain;
        private System.Windows.Forms.TextBox tbProxyPassword;
        private System.Windows.Forms.TextBox tbProxyPort;
        private System.Windows.Forms.TextBox tbProxyIP;
        private System.Windows.Forms.TextBox tbProxyUsername;
        private System.Windows.Forms.Label lblServerPort;
        private System.Windows.Forms.Label lblServerIP;
        private System.Windows.Forms.TextBox txtServerPort;
        private System.Windows.Forms.TextBox txtServerIP;
        private System.Windows.Forms.GroupBox gbSQMSInfo;
        private System.Windows.Forms.GroupBox gbSQMS;
        private System.Windows.Forms.RadioButton rbGuideMode;
        private System.Windows.Forms.RadioButton rbClassicMode;
        private System.Windows.Forms.Label lblSQMSInfo4;
        private System.Windows.Forms.Label lblSQMSInfo3;
        private System.Windows.Forms.Label lblSQMSInfo2;
        private System.Windows.Forms.Label lblSQMSInfo1;
        private System.Windows.Forms.GroupBox gbServer;
        private System.Windows.Forms.GroupBox gbServerInfo;
        private System.Windows.Forms.Label lblServerInfo1;
        private System.Windows.Forms.Label lblServerInfo2;
        private System.Windows.Forms.Label lblServerInfo4;
        private System.Windows.Forms.Label lblServerInfo3;
        private System.Windows.Forms.GroupBox gbThread;
        private System.Windows.Forms.Label lblThreadInfo;
        private System.Windows.Forms.Label lblIssuerDn;
        private System.Windows.Forms.RadioButton rbTestEnv;
        private System.Windows.Forms.RadioButton rbProductEnv;
        private System.Windows.Forms.TabPage tpPreCompute;
        private System.Windows.Forms.ListView lvPreCompute;
        private System.Windows.Forms.ColumnHeader chIsUsed;
        private System.Windows.Forms.ColumnHeader chCostType;
        private System.Windows.Forms.ColumnHeader chSQWJ;
        private System.Windows.Forms.ColumnHeader chConditions;
        private System.Windows.Forms.ColumnHeader chFMCost;
        private System.Windows.Forms.ColumnHeader chXXCost;
        private System.Windows.Forms.ColumnHeader chWGCost;
        private System.Windows.Forms.CheckBox cbUseHTTPS;
        private System.Windows.Forms.Label lblUseHTTPSInfo;
        private System.Windows.Forms.TabPage tpFunctionOptions;
        private System.Windows.Forms.TabPage tpOthers;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbRememberPassword;
        private System.Windows.Forms.Label lblRememberPassword;
        private System.Windows.Forms.GroupBox gbDPStyle;
        private System.Windows.Forms.RadioButton rbDPUnfold;
        private System.Windows.Forms.RadioButton rbDPFold;
        private System.Windows.Forms.GroupBox gbFunctionOptions;
        private System.Windows.Forms.CheckBox ckbAllFunctions;
        private System.Windows.Forms.CheckBox ckbAccept;
        private System.Windows.Forms.CheckBox ckbSend;
        private System.Windows.Forms.CheckBox ckbEditor;
    }
}
