/*
 * Lets the user edit and save the storage folder and the server, database, user name and password
 * of the data exchange area, all kept in ServerConfig.xml under the batch config root. On
 * construction, ShowOptions loads the first Server node whose status is "true" into the text
 * boxes. If the folder, the file or the expected nodes are missing, it clears the boxes through
 * SetUpTxt instead. On OK, every text box must be filled; then the folder is created if needed,
 * and the file is either built by CreateXMLConfig or edited in place by UpdateXMLConfig, which
 * falls back to CreateXMLConfig when it finds no usable Server node. The password is written
 * through EnCode and read back through DeCode, so the two must stay exact inverses.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Model;
using BLL;
using TALSALIA.COMMON;

namespace TALSALIA.BATCH
{
    /// <summary>
    /// 接口配置
    /// </summary>
    public partial class frmInterfaceOptions : Form
    {
        /// <summary>
        /// Reading and writing both use this one path. The file name is appended directly, so
        /// Program.BATCH_CONFIG_ROOT_PATH must already end with a path separator.
        /// </summary>
        private string xmlPath = Program.BATCH_CONFIG_ROOT_PATH + @"ServerConfig.xml";
        /// <summary>
        /// CreateXMLConfig passes this to BLL.Common.CreateXML and then selects it again, while the
        /// XPath queries hard-code "config/Server", so the two must agree.
        /// </summary>
        private string root = "config";//根节点

        public frmInterfaceOptions()
        {
            // The controls must exist before ShowOptions writes into them.
            InitializeComponent();

            //载入配置
            ShowOptions();
        }

        //选择目录
        private void btnStorePath_Click(object sender, EventArgs e)
        {
            // Only an OK result replaces the path; cancelling the folder dialog leaves the box
            // text unchanged.
            if (this.fbdStorePath.ShowDialog() == DialogResult.OK)
            {
                this.txtStorePath.Text = fbdStorePath.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // Only TextBox children are checked, so the store path box and all four connection
            // boxes are required, and the first empty one stops the save with nothing written. The
            // test is against "" exactly, so a value of only spaces passes.
            foreach (Control ctl in this.groupBoxGWTB.Controls)
            {
                
                if (ctl is TextBox)
                {
                    TextBox tb = (TextBox)ctl;
                    if (tb.Text == "")
                    {
                        MessageBox.Show("请先填写完整，再进行提交！");
                        return;
                    }
                }
            }
            foreach (Control ctl in this.groupBoxSJJHQ.Controls)
            {

                if (ctl is TextBox)
                {
                    TextBox tb = (TextBox)ctl;
                    if (tb.Text == "")
                    {
                        MessageBox.Show("请先填写完整，再进行提交！");
                        return;
                    }
                }
            }

            // Errors from creating the folder, or from UpdateXMLConfig, are shown as their message
            // and the form stays open.
            try
            {
                if (!Directory.Exists(Program.BATCH_CONFIG_ROOT_PATH))
                {
                    //创建配置目录
                    Directory.CreateDirectory(Program.BATCH_CONFIG_ROOT_PATH);
                }

                // A missing file gets built fresh from the inputs; an existing file has its active
                // Server node updated instead.
                if (!File.Exists(xmlPath))
                {
                    CreateXMLConfig();
                }
                else
                {
                    //如果存在配置文件，则修改相应节点的值
                    if (File.Exists(xmlPath))
                    {
                        UpdateXMLConfig();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 生成xml配置文件
        /// </summary>
        private void CreateXMLConfig()
        {


            // Errors here are caught and shown locally, so the caller's catch never sees them and
            // the form stays open.
            try
            {
                //生成xml文件
                BLL.Common.CreateXML(xmlPath, root);

                // The file is reloaded after CreateXML so the new nodes are appended under
                // whatever root that call wrote.
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(xmlPath);
                XmlNode appNode = xmldoc.SelectSingleNode(root);//根节点

                //<Server status="true">
                XmlElement server_el = xmldoc.CreateElement("Server");
                // Status "true" marks this Server as the active one; ShowOptions and
                // UpdateXMLConfig act only on a Server with this value.
                server_el.SetAttribute("status", "true");

                //<DataBase type="mysql">
                XmlElement database_el = xmldoc.CreateElement("DataBase");
                database_el.SetAttribute("type", "mysql");
                XmlElement datasource_el = xmldoc.CreateElement("datasource");
                datasource_el.InnerText = txtServerAddress.Text;
                XmlElement initialcatalog_el = xmldoc.CreateElement("initialcatalog");
                initialcatalog_el.InnerText = txtDBName.Text;
                XmlElement userid_el = xmldoc.CreateElement("userid");
                userid_el.InnerText = txtUserName.Text;
                XmlElement password_el = xmldoc.CreateElement("password");
                // Stored shifted by EnCode; ShowOptions reverses it with DeCode.
                password_el.InnerText = EnCode(txtPWD.Text);
                XmlElement port_el = xmldoc.CreateElement("port");
                // The port is always written as 3306, since the form has no field for it.
                port_el.InnerText = "3306";
                database_el.AppendChild(datasource_el);
                database_el.AppendChild(initialcatalog_el);
                database_el.AppendChild(userid_el);
                database_el.AppendChild(password_el);
                database_el.AppendChild(port_el);
                server_el.AppendChild(database_el);

                //<FileServer>
                XmlElement fileserver_el = xmldoc.CreateElement("FileServer");
                XmlElement fileroot_el = xmldoc.CreateElement("FileRoot");
                fileroot_el.InnerText = txtStorePath.Text;
                fileserver_el.AppendChild(fileroot_el);
                server_el.AppendChild(fileserver_el);

                // The finished Server subtree is attached under the root only after all its
                // children are in place.
                appNode.AppendChild(server_el);

                //保存为xml文档
                xmldoc.Save(xmlPath);

                xmldoc = null;

                MessageBox.Show("设置成功！");

                this.Close();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// 更新xml配置文件指定的节点值
        /// </summary>
        private void UpdateXMLConfig()
        {
            // This code is not wrapped in a try, so load or parse errors propagate to the catch in
            // btnOK_Click.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlPath);

            XmlNodeList nodes = xmldoc.SelectNodes("config/Server");
            if (nodes == null)
            {
                //创建Server节点并自动赋默认值
                CreateXMLConfig();
            }
            else
            {
                // Counts updated Server nodes; because of the break after an update, it can only
                // reach 0 or 1.
                int count = 0;
                foreach (XmlNode node in nodes)
                {
                    // A Server with no status attribute is skipped, as is one whose status is not
                    // "true" after trimming and lowercasing; for example, " True " matches.
                    if (node.Attributes["status"] != null)
                    {
                        if ("true" == node.Attributes["status"].Value.Trim().ToLower())
                        {
                            XmlNode fileserver = node.SelectSingleNode("FileServer");
                            // An active Server lacking FileServer or DataBase is not patched.
                            // CreateXMLConfig is called instead, and later Server nodes are never
                            // examined.
                            if (fileserver == null)
                            {
                                CreateXMLConfig();
                                return;
                            }
                            XmlNode database = node.SelectSingleNode("DataBase");
                            if (database == null)
                            {
                                CreateXMLConfig();
                                return;
                            }
                            //设置节点值
                            fileserver.SelectSingleNode("FileRoot").InnerText = txtStorePath.Text;

                            // The child elements are assumed present. If one such as datasource is
                            // missing, SelectSingleNode returns null and the assignment throws,
                            // which btnOK_Click catches and shows.
                            database.SelectSingleNode("datasource").InnerText = txtServerAddress.Text;
                            database.SelectSingleNode("initialcatalog").InnerText = txtDBName.Text;
                            database.SelectSingleNode("userid").InnerText = txtUserName.Text;
                            database.SelectSingleNode("password").InnerText = EnCode(txtPWD.Text);
                            database.SelectSingleNode("port").InnerText = "3306";

                            //保存内容
                            xmldoc.Save(xmlPath);

                            count++;

                            break;
                        }
                    }
                }
                // When no active Server was found, CreateXMLConfig writes the settings and shows
                // its own success message and close.
                if (count <= 0)
                {
                    //直接创建新服务器地址配置
                    CreateXMLConfig();
                }
                else
                {
                    MessageBox.Show("设置成功！");

                    this.Close();
                }
            }
        }

        //读取配置
        private void ShowOptions()
        {

            // Each missing piece leaves every box empty rather than raising an error.
            if (!Directory.Exists(Program.BATCH_CONFIG_ROOT_PATH))
            {

                SetUpTxt();
                return;
            }
            if (!File.Exists(xmlPath))
            {
                SetUpTxt();
                return;
            }

            XmlDocument xmldoc = new XmlDocument();
            // The load is outside the per-node try below, so a malformed file throws out of the
            // constructor.
            xmldoc.Load(xmlPath);

            XmlNodeList nodes = xmldoc.SelectNodes("config/Server");
            if (nodes == null)
            {
                SetUpTxt();
            }
            else
            {
                foreach (XmlNode node in nodes)
                {
                    // The try covers one Server node at a time. A missing status attribute or
                    // child element clears the boxes and moves on, so a later valid Server can
                    // still fill them.
                    try
                    {
                        if ("true" == node.Attributes["status"].Value.Trim().ToLower())
                        {
                            // An active Server without FileServer or DataBase clears the boxes and
                            // stops, ignoring any later nodes.
                            XmlNode fileserver = node.SelectSingleNode("FileServer");
                            if (fileserver == null)
                            {
                                SetUpTxt();
                                return;
                            }
                            XmlNode database = node.SelectSingleNode("DataBase");
                            if (database == null)
                            {
                                SetUpTxt();
                                return;
                            }
                            //设置节点值
                            txtStorePath.Text = fileserver.SelectSingleNode("FileRoot").InnerText;

                            // Only the first active Server is shown, because the break skips the
                            // rest; the port is never read back.
                            txtServerAddress.Text = database.SelectSingleNode("datasource").InnerText;
                            txtDBName.Text = database.SelectSingleNode("initialcatalog").InnerText;
                            txtUserName.Text = database.SelectSingleNode("userid").InnerText;
                            txtPWD.Text = DeCode(database.SelectSingleNode("password").InnerText);
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        SetUpTxt();
                    }
                }
            }
        }

        //密码加密
        private string EnCode(string password)
        {
            // Adds 3 to each character code, so "abc" becomes "def"; empty input returns an empty
            // string.
            string str1 = "";
            int length = password.Length;
            for (int loop = 0; loop <= length - 1; loop++)
            {
                char ch = password[loop];
                ch = (char)(((int)ch) + 3);
                str1 = str1 + ch;
            }
            return str1;
        }

        //密码解密
        private string DeCode(string password)
        {
            // Subtracts 3 from each character code, undoing EnCode, so "def" becomes "abc".
            string str1 = "";
            int length = password.Length;
            for (int loop = 0; loop <= length - 1; loop++)
            {
                char ch = password[loop];
                ch = (char)(((int)ch) - 3);
                str1 = str1 + ch;
            }
            return str1;
        }

        //复位
        private void SetUpTxt()
        {
            // Clears every TextBox in both groups, which is the same set that btnOK_Click requires
            // to be filled.
            foreach (Control ctl in this.groupBoxGWTB.Controls)
            {

                if (ctl is TextBox)
                {
                    TextBox tb = (TextBox)ctl;
                    tb.Text = "";
                }
            }
            foreach (Control ctl in this.groupBoxSJJHQ.Controls)
            {

                if (ctl is TextBox)
                {
                    TextBox tb = (TextBox)ctl;
                    tb.Text = "";
                }
            }
         }

    }

}
