/*
 * Edits the application's stored options in a tabbed dialog: application mode and certificate
 * issuer, server address, port, download thread count and HTTPS use, an optional HTTP proxy, fee
 * budget parameters, enabled function modules, and display and password preferences.
 * frmOptions_Load copies Settings.Default values and a setup-mode code read from the registry into
 * the controls. btnOK_Click writes back only the values that changed and saves once. It then turns
 * the four function checkboxes into a setup-mode code and stores that code in the registry. Leave
 * handlers on the address and port boxes put the saved value back when input is empty or invalid.
 * The caller supplies the fee budget list and a flag that can lock the budget tab before the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using TALSALIA.Properties;
using BLL;

namespace TALSALIA.COMMON
{
    public partial class frmOptions : Form
    {
        #region 变量定义

        /// <summary>
        /// Budget rows shown on the budget tab. They must be assigned through LsPreCompute before
        /// the form loads, because RefreshPreComputeList enumerates this list with foreach.
        /// </summary>
        private List<clsPreCompute> lsPreCompute = null;
        /// <summary>
        /// When false, tcMain_Selecting refuses the budget tab and reports that its configuration
        /// failed to load.
        /// </summary>
        private bool canSetPreCompute = true;
        /// <summary>
        /// Setup-mode code. "1" means all modules; "2", "3" and "4" mean editor, send or accept
        /// alone; "5", "6" and "7" mean a pair; "0" means none. SelectSetupMode and FunctionLoad
        /// map between this code and the checkboxes in opposite directions.
        /// </summary>
        private string setupMode = "1";

        public bool CanSetPreCompute
        {
            set { canSetPreCompute = value; }
            get { return canSetPreCompute; }
        }

        public List<clsPreCompute> LsPreCompute
        {
            set { lsPreCompute = value; }
            get { return lsPreCompute; }
        }

        public string SetupMode
        {
            get { return setupMode; }
            set { setupMode = value; }
        }

        #endregion

        public frmOptions()
        {
            InitializeComponent();
        }

        // 窗体加载
        private void frmOptions_Load(object sender, EventArgs e)
        {         
            #region 加载申请模式信息

                // Checking one radio button of the group clears the other, so checking the right
                // one is enough to restore either mode.
                bool isGuideMode = Settings.Default.IsGuideMode;
                if (isGuideMode)
                {
                    rbGuideMode.Checked = true;
                }
                else
                {
                    rbClassicMode.Checked = true;
                }
                
                // Only the test radio is assigned here. When the setting is false, the production
                // radio keeps its default Checked = true, so one of the two stays selected.
                rbTestEnv.Checked = Settings.Default.IsTestIssuerDn;

                //加载服务器信息

                txtServerIP.Text = Settings.Default.ServerIP;
                // Numeric settings are shown as text; btnOK_Click converts them back with
                // Convert.ToInt32.
                txtServerPort.Text = Settings.Default.ServerPort.ToString();
                cmbThreadNumber.Text = Settings.Default.ThreadNumber.ToString();

            #endregion

            #region 加载网络代理信息
                int proxyType = Settings.Default.ProxyType;
                // Assigning the index raises cbType_SelectedIndexChanged, which enables or
                // disables the proxy fields. The stored value must be 0 (no proxy) or 1 (HTTP
                // proxy), the only two entries.
                cbProxyType.SelectedIndex = proxyType;
                tbProxyIP.Text = Settings.Default.ProxyIP;
                tbProxyPort.Text = Settings.Default.ProxyPort.ToString();
                tbProxyDomain.Text = Settings.Default.ProxyDomain;
                tbProxyUsername.Text = Settings.Default.ProxyUsername;
                tbProxyPassword.Text = Settings.Default.ProxyPassword;
            #endregion

            #region 其他

                // Same pattern as the issuer radios: the unfold option is checked by default, so
                // only the fold choice needs to be set.
                rbDPFold.Checked = Settings.Default.IsDPFold;
                cbUseHTTPS.Checked = Settings.Default.UseHttps;
                cbRememberPassword.Checked = Settings.Default.IsRemPassword;

                #endregion


                #region 加载预算参数

                RefreshPreComputeList();

           #endregion

                #region 加载功能配置参数

                // Reads the code that CreateZCB stored; "null" is the fallback passed in for when
                // no value exists.
                setupMode = GetRegisterInfo(); //获取注册表的值

                if (setupMode == "null")
                {
                    // With no stored value, all modules are treated as enabled.
                    setupMode = "1";
                }


                // Must run after setupMode is settled, because it maps that code onto the four
                // function checkboxes.
                FunctionLoad();

            #endregion
        }

        /// <summary>
        /// 确定按钮的响应函数
        /// </summary>
        /// <remarks>保存设置</remarks>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set when any setting differs from its stored value, so Settings.Default.Save runs at
            // most once and only if something changed.
            bool save = false;

            #region 保存网络配置项

            bool isGuideMode = rbGuideMode.Checked;
            if (Settings.Default.IsGuideMode != isGuideMode)
            {
                Settings.Default.IsGuideMode = isGuideMode;
                save = true;
            }

            #region 认证中心目录保存;

            if (Settings.Default.IsTestIssuerDn != rbTestEnv.Checked)
            {
                Settings.Default.IsTestIssuerDn = rbTestEnv.Checked;
                save = true;
            }

            #endregion

            #region 保存服务器IP

            if (Settings.Default.ServerIP != txtServerIP.Text)
            {
                Settings.Default.ServerIP = txtServerIP.Text;
                save = true;
            }

            #endregion

            #region 保存服务器端口

            // Ports and thread count are compared as integers. The Leave handlers on the port
            // boxes put back the saved port when the text is empty, non-numeric or out of range.
            if (Settings.Default.ServerPort != Convert.ToInt32(txtServerPort.Text))
            {
                Settings.Default.ServerPort = Convert.ToInt32(txtServerPort.Text);
                save = true;
            }

            #endregion

            #region 保存线程数

            if (Settings.Default.ThreadNumber != Convert.ToInt32(cmbThreadNumber.Text))
            {
                Settings.Default.ThreadNumber = Convert.ToInt32(cmbThreadNumber.Text);
                save = true;
            }

            #endregion

            #region 保存代理类型

            // Index 0 is "no proxy" and 1 is "HTTP proxy", matching the order of the combo items.
            if (Settings.Default.ProxyType != cbProxyType.SelectedIndex)
            {
                Settings.Default.ProxyType = cbProxyType.SelectedIndex;
                save = true;
            }

            #endregion

            #region 保存代理IP

            if (Settings.Default.ProxyIP != tbProxyIP.Text)
            {
                Settings.Default.ProxyIP = tbProxyIP.Text;
                save = true;
            }

            #endregion

            #region 保存代理端口

            if (Settings.Default.ProxyPort != Convert.ToInt32(tbProxyPort.Text))
            {
                Settings.Default.ProxyPort = Convert.ToInt32(tbProxyPort.Text);
                save = true;
            }

            #endregion

            #region 保存代理用户名

            if (Settings.Default.ProxyUsername != tbProxyUsername.Text)
            {
                Settings.Default.ProxyUsername = tbProxyUsername.Text;
                save = true;
            }

            #endregion

            #region 保存代理密码

            if (Settings.Default.ProxyPassword != tbProxyPassword.Text)
            {
                Settings.Default.ProxyPassword = tbProxyPassword.Text;
                save = true;
            }

            #endregion

            #region 保存代理域名

            if (Settings.Default.ProxyDomain != tbProxyDomain.Text)
            {
                Settings.Default.ProxyDomain = tbProxyDomain.Text;
                save = true;
            }

            #endregion

            if (Settings.Default.IsDPFold != rbDPFold.Checked)
            {
                Settings.Default.IsDPFold = rbDPFold.Checked;
                save = true;
            }

            #region 保存是否使用HTTPS协议
            if (Settings.Default.UseHttps != cbUseHTTPS.Checked)
            {
                Settings.Default.UseHttps = cbUseHTTPS.Checked;
                save = true;
            }
            #endregion

            #region 保存是否记住证书密码
            if (Settings.Default.IsRemPassword != cbRememberPassword.Checked)
            {
                Settings.Default.IsRemPassword = cbRememberPassword.Checked;
                save = true;
            }
            #endregion

#endregion

#region 执行相关操作
            // Settings are saved before the module check below, so they persist even when no
            // module is selected and the dialog stays open.
            if (save)
                Settings.Default.Save();
            // Called whether or not any setting changed.
            CommonHelper.UseProxySetting();

            setupMode = SelectSetupMode();         
            // "0" means no module was checked and SelectSetupMode has already shown a message.
            // DialogResult is not set, so this click does not close the form.
            if(setupMode == "0")
            {
                ;
            }
            else
            {
                // Writes the code to the registry; setting DialogResult to OK then closes the
                // dialog with an accepting result.
                CreateZCB();
                DialogResult = DialogResult.OK;
            } 

            #endregion
        }

        /// <summary>
        /// 设置时检验输入部分的值是否为空，如果空则使用原值
        /// </summary>
        private void SetNotNullValue(TextBox tb, string oldvalue)
        {
            // Whitespace-only input counts as empty, so "  " is replaced by oldvalue.
            if (string.IsNullOrEmpty(tb.Text.Trim()))
            {
                MessageBox.Show("输入不能为空");
                tb.Text = oldvalue;
            }
        }

        /// <summary>
        /// 设置时检验输入端口部分的值是否正确，不正确则使用原值
        /// </summary>
        private void SetPortValue(TextBox tb, int oldport)
        {
            // Checks run in order: empty text, then parsing, then range. Each failure shows a
            // message and puts back oldport, which is the saved setting rather than what the box
            // held before editing. For example, "70000" parses but exceeds 65535, so the box
            // reverts.
            string newvalue = tb.Text.Trim();
            if (string.IsNullOrEmpty(newvalue))
            {
                MessageBox.Show("端口号不能为空");
                tb.Text = oldport.ToString();
                return;
            }

            try
            {
                int port = Convert.ToInt32(newvalue);
                if (port < 0 || port > 65535)
                {
                    MessageBox.Show("端口号必须在0~65535之间");
                    tb.Text = oldport.ToString();
                }
            }
            catch
            {
                // Reached when Convert.ToInt32 throws, for example on "80a" (FormatException) or
                // on "9999999999", which is beyond the int range (OverflowException).
                MessageBox.Show("端口号输入出错");
                tb.Text = oldport.ToString();
            }

        }

        private void Text_MouseHover(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // A PasswordChar of '\0' means the box shows its text normally, so the text becomes
            // the tooltip. A masked box gets a placeholder instead, so the password is not shown.
            if ('\0' == tb.PasswordChar)
                ttTip.SetToolTip(tb, tb.Text);
            else
                ttTip.SetToolTip(tb, "(私密值)");
        }

        //代理测试
        private void btnProxyTest_Click(object sender, EventArgs e)
        {
            //测试与服务器连接情况
            string strProtocol = "http://";
            if (cbUseHTTPS.Checked)
            {
                strProtocol = "https://";
            }
            string strurl = strProtocol + txtServerIP.Text + ":" + txtServerPort.Text + "/index.jsp";
            WebRequest wReq;
            try
            {
                // Create throws for a malformed URI, such as one built from an empty server
                // address. Failure is then reported before any request exists.
                wReq = WebRequest.Create(strurl);
            }
            catch
            {
                MessageBox.Show("连接失败！");
                return;
            }

            try
            {
                // Milliseconds.
                wReq.Timeout = 5000;//5s

                //设置连接的HTTP代理服务器
                if (cbProxyType.Text == "HTTP代理")
                {
                    // Values come from the boxes, not from Settings, so edits can be tested before
                    // they are saved.
                    string proxypassword = tbProxyPassword.Text;
                    string proxyusername = tbProxyUsername.Text;
                    string domain = tbProxyDomain.Text;
                    string proxyip = tbProxyIP.Text + ":" + tbProxyPort.Text;
                    // With a domain, the credential carries it; otherwise it has only the user
                    // name and password.
                    if (domain != "")
                        wReq.Credentials = new NetworkCredential(proxyusername, proxypassword, domain);
                    else
                        wReq.Credentials = new NetworkCredential(proxyusername, proxypassword);
                    // The proxy address is "ip:port". true bypasses the proxy for local addresses,
                    // the bypass list is empty, and the same credentials authenticate to the
                    // proxy.
                    wReq.Proxy = new WebProxy(proxyip, true, new string[] { }, wReq.Credentials);
                }

                // Any exception here, including a timeout or an HTTP error status raised as a
                // WebException, goes to the catch and is reported as a failure.
                WebResponse wRes = wReq.GetResponse();
                MessageBox.Show("连接成功！");
                wRes.Close();
            }
            catch
            {
                MessageBox.Show("连接失败！");
            }
            finally
            {
                // Runs on both paths. wReq is always assigned at this point, because the first try
                // block returns when Create fails.
                wReq.Abort();
            }
        }

        //选择代理类型
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 ("no proxy") disables the five proxy fields; any other index enables them.
            bool ProxyEnabled = !(cbProxyType.SelectedIndex == 0);

            tbProxyIP.Enabled = ProxyEnabled;
            tbProxyPort.Enabled = ProxyEnabled;
            tbProxyUsername.Enabled = ProxyEnabled;
            tbProxyPassword.Enabled = ProxyEnabled;
            tbProxyDomain.Enabled = ProxyEnabled;
        }

        private void tbProxyPort_Leave(object sender, EventArgs e)
        {
            SetPortValue((TextBox)sender, TALSALIA.Properties.Settings.Default.ProxyPort);
        }

        private void txtServerPort_Leave(object sender, EventArgs e)
        {
            SetPortValue((TextBox)sender, TALSALIA.Properties.Settings.Default.ServerPort);
        }

        private void tbProxyIP_Leave(object sender, EventArgs e)
        {
            // Only the two IP boxes are checked for emptiness; proxy user name, password and
            // domain may stay blank.
            SetNotNullValue((TextBox)sender, TALSALIA.Properties.Settings.Default.ProxyIP);
        }

        private void txtServerIP_Leave(object sender, EventArgs e)
        {
            SetNotNullValue((TextBox)sender, TALSALIA.Properties.Settings.Default.ServerIP);
        }

        #region 费用预算相关
        /// <summary>
        /// 刷新费用预算记录
        /// </summary>
        private void RefreshPreComputeList()
        {
            // Rebuilds all rows from scratch, so calling this again after an edit does not
            // duplicate rows.
            lvPreCompute.Items.Clear();
            foreach (clsPreCompute item in lsPreCompute)
            {
                ListViewItem li = new ListViewItem();
                // Subitem order must match the column headers: enabled, cost type, document,
                // condition, then the invention, utility model and design fees.
                li.Text = ShowBoolValue(item.IsUsed);
                li.SubItems.Add(ShowCostType(item.CostType));
                li.SubItems.Add(ShowCostSQWJ(item.CostType));
                li.SubItems.Add(ShowCostCondition(item.Conditions, item.CostType));
                li.SubItems.Add(item.FMCost.ToString());
                li.SubItems.Add(item.XXCost.ToString());
                li.SubItems.Add(item.WGCost.ToString());
                // Tag keeps the model object so the double-click handler can open the property
                // form on it.
                li.Tag = item;
                lvPreCompute.Items.Add(li);
            }
        }

        /// <summary>
        /// 显示是否 -> "启用"/"未启用"
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public string ShowBoolValue(bool b)
        {
            if (b)
                return "启用";
            else
                return "未启用";
        }

        /// <summary>
        /// 费用类型 -> 申请费用/公布印刷费/附加费/优先权要求费/实质审查费
        /// </summary>
        /// <param name="costType"></param>
        /// <returns></returns>
        public string ShowCostType(EmCostType costType)
        {
            // Cost types not listed fall to default and display as an empty string.
            string sCostType = "";
            switch (costType)
            {
                case EmCostType.申请费用:
                    sCostType = "申请费用";
                    break;
                case EmCostType.公布印刷费:
                    sCostType = "公布印刷费";
                    break;
                // The three extra-fee kinds share one label; ShowCostSQWJ shows which document
                // each one refers to.
                case EmCostType.说明书页附加费:
                case EmCostType.说明书附图附加费:
                case EmCostType.权利要求附加费:
                    sCostType = "附加费";
                    break;
                case EmCostType.优先权要求费:
                    sCostType = "优先权要求费";
                    break;
                case EmCostType.实质审查费:
                    sCostType = "实质审查费";
                    break;
                default:
                    break;
            }
            return sCostType;
        }

        /// <summary>
        /// 申请文件
        /// </summary>
        /// <param name="costType"></param>
        /// <returns></returns>
        public string ShowCostSQWJ(EmCostType costType)
        {
            // Only extra-fee types name a document. Description page and drawing fees both show
            // the description, and claim fees show the claims document.
            string sCostSQWJ = "";
            switch (costType)
            {
                case EmCostType.说明书页附加费:
                case EmCostType.说明书附图附加费:
                    sCostSQWJ = "说明书";
                    break;
                case EmCostType.权利要求附加费:
                    sCostSQWJ = "权利要求书";
                    break;
                default:
                    break;
            }
            return sCostSQWJ;
        }

        /// <summary>
        /// 计算条件 -> 不能反映等于:大于x个单位
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="costType"></param>
        /// <returns></returns>
        public string ShowCostCondition(int condition, EmCostType costType)
        {
            // For example, condition 3 gives "大于3" followed by the unit from GetCostConditionUnit.
            // A condition of 0 or less gives "", and no unit is appended.
            string r = "";
            if (condition > 0)
                r = "大于" + condition.ToString();
            string unit = CommonHelper.GetCostConditionUnit(costType);
            if (r != "")
                r = r + unit;
            return r;
        }

        private void lvPreCompute_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Hit-tests at the mouse position; a double-click on empty space yields null.
            ListViewItem li = lvPreCompute.GetItemAt(e.X, e.Y);
            // Skips rows without a model. The comparison is on the exact type, so subclasses are
            // rejected as well.
            if (li == null
                || li.Tag == null
                || li.Tag.GetType() != typeof(clsPreCompute))
                return;

            clsPreCompute pc = li.Tag as clsPreCompute;
            frmPreComputeProperty frmPCProperty = new frmPreComputeProperty();
            frmPCProperty.PC = pc;
            // The list is redrawn only when the property form returns OK; a cancel leaves the rows
            // as they were.
            if (DialogResult.OK == frmPCProperty.ShowDialog())
            { 
                //重新刷新费用预算参数
                RefreshPreComputeList();
            }
        }

        private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tcMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancelling the event keeps the current tab selected.
            if (tcMain.SelectedTab == tpPreCompute &&
                !canSetPreCompute)
            {
                MessageBox.Show("费用预算配置文件加载失败!");
                e.Cancel = true;
            }
        }

        #endregion


        #region 功能模块设置相关

        private void ckbAllFunctions_CheckedChanged(object sender, EventArgs e)
        {
            // Checking "all" checks and locks the three modules. Unchecking it clears and unlocks
            // them so the user picks individually.
            if (ckbAllFunctions.Checked)
            {
                ckbAccept.Checked = true;
                ckbAccept.Enabled = false;
                ckbSend.Checked = true;
                ckbSend.Enabled = false;
                ckbEditor.Checked = true;
                ckbEditor.Enabled = false;
            }
            else
            {
                ckbAccept.Checked = false;
                ckbAccept.Enabled = true;
                ckbSend.Checked = false;
                ckbSend.Enabled = true;
                ckbEditor.Checked = false;
                ckbEditor.Enabled = true;
            }
        }

        private string SelectSetupMode()
        {

            // The order of tests matters: pairs are tested before single modules, so editor plus
            // send yields "5" rather than "2". Because && binds tighter than ||, the "1" test
            // means "all" is checked or all three modules are checked.
            if (!ckbSend.Checked && !ckbEditor.Checked && !ckbAccept.Checked && !ckbAllFunctions.Checked )
            {
                MessageBox.Show("请至少选择一项功能模式!");
                // Returning "0" makes btnOK_Click keep the dialog open.
                setupMode = "0";
            }
            else
                if (ckbAllFunctions.Checked || ckbSend.Checked && ckbEditor.Checked && ckbAccept.Checked )
                {
                    setupMode = "1";
                }
                else
                    if (ckbEditor.Checked && ckbSend.Checked)
                    {
                        setupMode = "5";
                    }
                    else
                        if (ckbEditor.Checked && ckbAccept.Checked)
                        {
                            setupMode = "6";
                        }
                        else
                            if (ckbAccept.Checked && ckbSend.Checked)
                            {
                                setupMode = "7";
                            }
                            else
                                if (ckbEditor.Checked)
                                {
                                    setupMode = "2";
                                }
                                else
                                    if (ckbSend.Checked)
                                    {
                                        setupMode = "3";
                                    }
                                    else
                                        if (ckbAccept.Checked)
                                        {
                                            setupMode = "4";
                                        }


            return setupMode;
        }

        private void CreateZCB()
        {
            // Uses the local-machine hive and the same key that GetRegisterInfo reads.
            RegisterHelper regHelper = new RegisterHelper("LOCAL_MACHINE");
            // The key is created first so that the value write has a key to go into.
            regHelper.CreateRegKey("gwssi\\TALSALIA");
            regHelper.SetRegVal("gwssi\\TALSALIA", "SetupMode", setupMode);
       }

        private string GetRegisterInfo()
       {
           RegisterHelper regHelper = new RegisterHelper("LOCAL_MACHINE");
           // Updates the field as well as returning the value; Trim drops surrounding whitespace
           // from the stored text.
           setupMode = regHelper.GetRegVal("gwssi\\TALSALIA", "SetupMode", "null").Trim();
           return setupMode;
        }

        private void FunctionLoad()
        {
            // The "all" box must be set before the single boxes. Unchecking it fires
            // ckbAllFunctions_CheckedChanged, which clears and enables all three, and the lines
            // after it then check the wanted ones. Codes outside "1" to "7" match no case and
            // leave the default checkbox states.
            switch (setupMode)
            {
                case "1":                   
                    // This box is already checked by default, so no event fires. Checking the
                    // three modules then leaves them disabled, as their defaults set them.
                    ckbAllFunctions.Checked = true;
                    ckbEditor.Checked = true;
                    ckbSend.Checked = true;
                    ckbAccept.Checked = true;        
                    break;
                case "2":
                    ckbAllFunctions.Checked = false;
                    ckbEditor.Checked = true;
                    ckbSend.Checked = false;
                    ckbAccept.Checked = false;    
                    break;
                case "3": 
                    ckbAllFunctions.Checked = false;
                    ckbEditor.Checked = false;
                    ckbSend.Checked = true;
                    ckbAccept.Checked = false; 
                    break;
                case "4": 
                    ckbAllFunctions.Checked = false;
                    ckbEditor.Checked = false;
                    ckbSend.Checked = false;
                    ckbAccept.Checked = true; 
                    break;
                case "5":
                    ckbAllFunctions.Checked = false;
                    ckbEditor.Checked = true;
                    ckbSend.Checked = true;
                    ckbAccept.Checked = false; 
                    break;
                case "6":
                    ckbAllFunctions.Checked = false;
                    ckbEditor.Checked = true;
                    ckbSend.Checked = false;
                    ckbAccept.Checked = true; 
                    break;
                case "7":
                    ckbAllFunctions.Checked = false;
                    ckbEditor.Checked = false;
                    ckbSend.Checked = true;
                    ckbAccept.Checked = true; 
                    break;
            }

        }

        #endregion

        private void ckbEditor_CheckedChanged(object sender, EventArgs e)
        {
            // Once all three modules are checked, "all" is checked too, and its handler then locks
            // the three. The send and accept handlers run the same test.
            if (ckbAccept.Checked && ckbSend.Checked && ckbEditor.Checked)
            {
                ckbAllFunctions.Checked = true;
            }
           
        }

        private void ckbSend_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbAccept.Checked && ckbSend.Checked && ckbEditor.Checked)
            {
                ckbAllFunctions.Checked = true;
            }

        }

        private void ckbAccept_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbAccept.Checked && ckbSend.Checked && ckbEditor.Checked)
            {
                ckbAllFunctions.Checked = true;
            }

        }




    }
}
