/*
 * Exports selected notices into the directory configured for official-document sync. Load reads
 * FileRoot from ServerConfig.xml and lists every notice, newest download first, with the
 * not-yet-imported ones checked. Import handles each checked notice in its own try. It copies the
 * stored notice folder under FileRoot, or creates an empty one, writes a serialized GuanWenTB
 * record into it, and only then sets the export state to "1" in the database. One failing notice
 * does not stop the others, and the final count covers only notices that finished every step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Model;
using BLL;
using BLL.Models;
using Utility;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 通知书接口(官文同步):把选中的通知书复制到接口配置的存放目录 FileRoot 下的
    /// 通知书编号目录,目录中另存该通知书的官文同步记录 GuanWenTB.xml,
    /// 并把通知书的导出状态置为 "1"(已导入)
    /// </summary>
    public partial class frmGWTBImport : Form
    {
        /// <summary>
        /// This is the only value treated as imported. Any other export state, including empty,
        /// lists the notice as not imported and checks it by default.
        /// </summary>
        private const string DAOCHUZT_YDR = "1";
        /// <summary>
        /// Stays empty until Load reads the configuration. An empty value blocks importing.
        /// </summary>
        private string fileRoot = "";

        public frmGWTBImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接口配置(ServerConfig.xml)中启用的服务器的存放目录,没有配置时为空串
        /// </summary>
        private static string GetFileRoot()
        {
            string xmlPath = Program.BATCH_CONFIG_ROOT_PATH + "ServerConfig.xml";
            if (!File.Exists(xmlPath)) return "";
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlPath);
            // SelectSingleNode returns the first Server whose status attribute is exactly 'true'.
            // With several enabled servers only the first one's FileRoot is used, and 'True' in
            // another case would not match.
            XmlNode node = xmldoc.SelectSingleNode("config/Server[@status='true']/FileServer/FileRoot");
            return (node == null) ? "" : node.InnerText.Trim();
        }

        private void frmGWTBImport_Load(object sender, EventArgs e)
        {
            try
            {
                // Reading the configuration inside the try means missing or malformed XML is
                // logged and shown, leaving fileRoot empty so import refuses to run.
                fileRoot = GetFileRoot();
                txtFileRoot.Text = fileRoot;
                RefreshList();
            }
            catch (Exception ex)
            {
                LogHelper.UIError("读取通知书失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
        }

        private void RefreshList()
        {
            lvTZS.BeginUpdate();
            lvTZS.Items.Clear();
            // This list carries the application number and the export state of each notice.
            foreach (TongZhiShu tzs in new TongZhiShuS().GetTongZhiShuList(" order by B.XIAZAIRQ desc"))
            {
                ListViewItem li = new ListViewItem(tzs.TONGZHISMC);
                li.SubItems.Add(tzs.FAMINGMC);
                li.SubItems.Add(tzs.FAWENXLH);
                li.SubItems.Add(tzs.FAWENRQ.ToString("yyyy-MM-dd"));
                li.SubItems.Add(tzs.DaoChuZT == DAOCHUZT_YDR ? "已导入" : "未导入");
                // Unimported notices start checked, so pressing import without changing anything
                // exports only the new ones.
                li.Checked = (tzs.DaoChuZT != DAOCHUZT_YDR);
                // The Tag holds the TongZhiShu, so the import loop reads its number and fields
                // without another query.
                li.Tag = tzs;
                lvTZS.Items.Add(li);
            }
            lvTZS.EndUpdate();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (fileRoot == "")
            {
                MessageBox.Show("请先在接口配置中设置官文同步的存放目录!", "提示");
                return;
            }
            if (lvTZS.CheckedItems.Count <= 0)
            {
                MessageBox.Show("请选择要导入的通知书!", "提示");
                return;
            }
            int count = 0;
            foreach (ListViewItem li in lvTZS.CheckedItems)
            {
                TongZhiShu tzs = (TongZhiShu)li.Tag;
                try
                {
                    string src = Program.STORE_ROOT_PATH + ConstClass.Get_Notice_Base_Path() + tzs.TONGZHISBH;
                    // TrimEnd drops trailing separators before one backslash is added. A FileRoot
                    // of D:\gw\ and one of D:\gw both give D:\gw\ followed by the notice number.
                    string dst = fileRoot.TrimEnd('\\', '/') + "\\" + tzs.TONGZHISBH;
                    // When the notice has no stored folder, an empty target folder is still
                    // created so the XML record can be written either way.
                    if (Directory.Exists(src))
                        clsBackUp.Copy(src, dst, true, true);
                    else
                        Directory.CreateDirectory(dst);
                    // A StreamWriter opened on a path creates or overwrites the file, so importing
                    // a notice again replaces its earlier record. The using block closes the file
                    // before the database update.
                    using (StreamWriter sw = new StreamWriter(dst + "\\GuanWenTB.xml"))
                        new XmlSerializer(typeof(GuanWenTB)).Serialize(sw, CreateGuanWenTB(tzs, dst));
                    // The stored state changes only after the files were written. If copying or
                    // serializing throws, the notice stays unimported and is checked again after
                    // the refresh.
                    new TongZhiShuS().UpdateTongZhiShuDaoChuZT(DAOCHUZT_YDR, tzs.TONGZHISBH);
                    tzs.DaoChuZT = DAOCHUZT_YDR;
                    count++;
                }
                catch (Exception ex)
                {
                    LogHelper.UIError("导入通知书失败-----------", ex);
                    MessageBox.Show(tzs.TONGZHISMC + "导入失败:" + ex.Message, "提示");
                }
            }
            // The list is rebuilt from the database, so check marks and state texts reflect the
            // stored export states rather than the local objects.
            RefreshList();
            MessageBox.Show("共导入 " + count.ToString() + " 件通知书", "提示");
        }

        /// <summary>
        /// 通知书的官文同步记录
        /// </summary>
        private static GuanWenTB CreateGuanWenTB(TongZhiShu tzs, string cunchulj)
        {
            GuanWenTB gw = new GuanWenTB();
            gw.SHENQINGH = tzs.ShenQingH;
            gw.TONGZHISBH = tzs.TONGZHISBH;
            gw.TONGZHISDM = tzs.TONGZHISDM;
            gw.FAMINGMC = tzs.FAMINGMC;
            gw.FAWENXLH = tzs.FAWENXLH;
            gw.TONGZHISMC = tzs.TONGZHISMC;
            gw.FAWENRQ = tzs.FAWENRQ;
            gw.DAFURQ = tzs.DAFURQ;
            gw.QIANMINGXX = tzs.QIANMINGXX;
            gw.ZHUCEDM = tzs.ZHUCEDM;
            gw.XIAZAIRQ = tzs.XIAZAIRQ;
            gw.NEIBUBH = tzs.NEIBUBH;
            gw.GONGBUH = tzs.GongBuH;
            gw.GONGBUR = tzs.GongBuR;
            gw.JINRUSSR = tzs.JinRuSSR;
            gw.SHOUCINFND = tzs.ShouCiNFND;
            gw.WAIGUANFLH = tzs.WaiGuanFLH;
            gw.SHOUQUANGGH = tzs.ShouQuanGGH;
            gw.SHOUQUANGGR = tzs.ShouQuanGGR;
            // The record stores the target folder path. It is marked imported before the database
            // state is updated.
            gw.CUNCHULJ = cunchulj;
            // CREATEUSER is the Windows account name of the current process.
            gw.CREATEUSER = Environment.UserName;
            gw.CREATETIME = DateTime.Now;
            gw.DAOCHUZT = DAOCHUZT_YDR;
            return gw;
        }
    }
}
