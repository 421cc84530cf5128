using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using AxEvneTro;
using Xunit;

namespace Tests.EvneTro
{
    public class EditorControlTests
    {
        [Fact]
        public void Form_document_opens_in_the_hosted_editor_its_fields_change_and_it_saves()
        {
            string dir = Path.Combine(Path.GetTempPath(), "evnetro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string xmlPath = Path.Combine(dir, "110101.xml");
            File.WriteAllText(xmlPath, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><发明专利请求书><发明名称>一种装置</发明名称><申请号/>"
                + "<claims><claim/><claim/></claims></发明专利请求书>");
            string savedPath = Path.Combine(dir, "saved.xml");

            // Hosted as frmEditSheet's designer code hosts it, and the form shown.
            using (Form form = new Form())
            {
                AxforApplication ax = new AxforApplication();
                ((ISupportInitialize) ax).BeginInit();
                ax.Dock = DockStyle.Fill;
                ax.OcxState = null;
                int docOpened = 0;
                ax.DocOpened += (s, e) => docOpened++;
                ax.MenuClick += (s, e) => { if (e.sCaption == "导入代理人") e.sCaption = "张三"; };
                form.Controls.Add(ax);
                ((ISupportInitialize) ax).EndInit();
                form.Show();
                ax.Width += 1;

                Assert.True(ax.openDocumentXml(xmlPath, 110101));
                Assert.Equal(1, docOpened);
                Assert.True(ax.Saved);
                string name = "发明名称", number = "申请号", value = "200910012345.6";
                Assert.Equal("一种装置", ax.FormField(ref name));
                Assert.True(ax.setFormField(ref number, ref value));
                Assert.False(ax.Saved);

                short ajlx = 1;
                Assert.True(ax.saveDocumentXml(savedPath, 110101, "", ref ajlx));
                Assert.True(ax.Saved);
                Assert.Equal(2, ax.QuanXiangCount(ref savedPath));

                // A click on the editor's menu reaches the form's handler and takes its answer back.
                Assert.Equal("张三", ((EvneTroStandIn.Editor) ax.GetOcx()).ClickMenu("导入代理人"));

                ax.CloseDocument(ref xmlPath);
                Assert.Equal("", ax.FormField(ref name));
            }

            XmlDocument saved = new XmlDocument();
            saved.Load(savedPath);
            Assert.Equal("200910012345.6", saved.DocumentElement["申请号"].InnerText);
            Assert.Equal("一种装置", saved.DocumentElement["发明名称"].InnerText);
            Directory.Delete(dir, true);
        }
    }
}
