/*
 * Lists the certificates that a SignClass built from the issuer DN exposes, shows the details of
 * the selected one, and stores one name as the default in the application settings.
 * RefreshCertList runs on load, creates the shared sign object and tags each row with its position
 * in the name list. The selection handler later reselects by that position, so it relies on the
 * rows still matching the sign object's order. The default is kept by display name and shown in
 * the third column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 证书管理:列出当前签发者(测试或生产环境)的证书,显示所选证书的信息,
    /// 可设为默认证书(签名、接收时预先选中)
    /// </summary>
    public partial class frmCertificateManager : Form
    {
        /// <summary>
        /// Created in RefreshCertList and reused by the selection handler; each SetCurrentCert call
        /// changes which certificate GetCurCertInfo reads.
        /// </summary>
        private SignClass sign;

        public frmCertificateManager()
        {
            InitializeComponent();
        }

        private void frmCertificateManager_Load(object sender, EventArgs e)
        {
            RefreshCertList();
        }

        private void RefreshCertList()
        {
            lvCert.Items.Clear();
            lvInfo.Items.Clear();
            try
            {
                sign = new SignClass(CommonHelper.GetIssuerDn());
                // With zero certificates the list stays empty and only the status text changes.
                if (sign.GetCertsCount() <= 0)
                {
                    tsslStatus.Text = "没有找到证书";
                    return;
                }
                string defaultCert = TALSALIA.Properties.Settings.Default.defaultCert;
                string[] names = sign.GetCommandNameList();
                for (int i = 0; i < names.Length; i++)
                {
                    // Info is read per row by moving the current certificate to index i, so name i
                    // and the ValidTo shown come from the same entry.
                    sign.SetCurrentCert(i);
                    Dictionary<string, string> info = sign.GetCurCertInfo();
                    ListViewItem li = new ListViewItem(names[i]);
                    li.SubItems.Add(info["ValidTo"]);
                    li.SubItems.Add(names[i] == defaultCert ? "是" : "");
                    // The index, not the name, is what lvCert_SelectedIndexChanged passes back to
                    // SetCurrentCert.
                    li.Tag = i;
                    lvCert.Items.Add(li);
                }
                tsslStatus.Text = "共 " + names.Length.ToString() + " 个证书";
            }
            catch (Exception ex)
            {
                LogHelper.UIError("读取证书失败-----------", ex);
                tsslStatus.Text = ex.Message;
            }
        }

        private void lvCert_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvInfo.Items.Clear();
            // SelectedIndexChanged also fires when the selection is cleared, which leaves the
            // detail list empty.
            if (lvCert.SelectedItems.Count <= 0) return;
            try
            {
                sign.SetCurrentCert((int)lvCert.SelectedItems[0].Tag);
                Dictionary<string, string> info = sign.GetCurCertInfo();
                AddInfo("证书主题中的CN项", info["CommonName"]);
                AddInfo("证书主题", info["Subject"]);
                AddInfo("颁发者", info["Issuer"]);
                AddInfo("序列号", info["SerialNumber"]);
                AddInfo("有效期自", info["ValidFrom"]);
                AddInfo("有效期至", info["ValidTo"]);
            }
            catch (Exception ex)
            {
                LogHelper.UIError("读取证书失败-----------", ex);
                tsslStatus.Text = ex.Message;
            }
        }

        private void AddInfo(string name, string value)
        {
            ListViewItem li = new ListViewItem(name);
            li.SubItems.Add(value);
            lvInfo.Items.Add(li);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (lvCert.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择证书!", "提示");
                return;
            }
            // The stored value is the row text, which RefreshCertList compares with each name on
            // the next load.
            TALSALIA.Properties.Settings.Default.defaultCert = lvCert.SelectedItems[0].Text;
            TALSALIA.Properties.Settings.Default.Save();
            // Only the selected row gets "是"; every other row's third cell is cleared.
            foreach (ListViewItem li in lvCert.Items)
                li.SubItems[2].Text = (li == lvCert.SelectedItems[0]) ? "是" : "";
        }
    }
}
