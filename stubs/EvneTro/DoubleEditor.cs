// Stand-in for the two-pane editor ActiveX control (coclass doubleApplication of the EvneTro type
// library), which cannot be had here: two Editor panes, OA1 and OA2. In double-file mode a document
// opened in OA1 with a Word template brings the sheet of that template (its .xml beside it) into
// OA2, where it is edited and saved. The panes stand side by side, and under them the list of the
// earlier text's paragraphs: a double-click on one puts it into the correction (replacePara), in
// place of the paragraph of the line selected in OA2, or of its own number. Members no caller
// uses throw NotSupportedException.
namespace EvneTroStandIn
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using EvneTro;

    public class DoubleEditor : EventSource, doubleApplication
    {
        private readonly Editor oa1 = new Editor();
        private readonly Editor oa2 = new Editor();
        private bool doubleFileMode;
        private readonly SplitContainer panes = new SplitContainer();
        private readonly ListView paras = new ListView();
        private readonly Panel surface = new Panel();

        public DoubleEditor()
        {
            this.panes.Dock = DockStyle.Fill;
            this.panes.Panel1.Controls.Add(this.oa1.Surface);
            this.panes.Panel2.Controls.Add(this.oa2.Surface);
            this.paras.Dock = DockStyle.Bottom;
            this.paras.View = View.Details;
            this.paras.FullRowSelect = true;
            this.paras.Visible = false;
            this.paras.Columns.Add("段号", 60);
            this.paras.Columns.Add("原文段落", 600);
            this.paras.ItemActivate += (s, e) =>
            {
                string reParaNum = this.paras.FocusedItem.Text;
                DataGridViewRow row = ((DataGridView) this.oa2.Surface).CurrentRow;
                XmlNode target = row == null || row.Tag == null ? null : ((XmlElement) row.Tag).SelectSingleNode("ancestor-or-self::*[@num]");
                string paraNum = target == null ? reParaNum : ((XmlElement) target).GetAttribute("num");
                this.replacePara(ref paraNum, ref reParaNum);
            };
            this.surface.Controls.Add(this.panes);
            this.surface.Controls.Add(this.paras);
        }

        internal override Control Surface
        {
            get { return this.surface; }
        }

        public brasatixOA OA1
        {
            get { return this.oa1; }
        }

        public brasatixOA OA2
        {
            get { return this.oa2; }
        }

        public bool isDoubleFileMode
        {
            get { return this.doubleFileMode; }
            set
            {
                this.doubleFileMode = value;
                this.oa1.SecondPane = value ? this.oa2 : null;
            }
        }

        public string ReturnFileName { get; set; }

        public string ReplaceRecodeFileName { get; set; }

        public string historyParas { get; set; }

        /// <summary>
        /// Lists the paragraphs of the earlier text (OA1) under the panes.
        /// </summary>
        public void showParas()
        {
            this.paras.Items.Clear();
            foreach (XmlElement para in this.oa1.Paragraphs())
            {
                this.paras.Items.Add(new ListViewItem(new[] { para.GetAttribute("num"), para.InnerText }));
            }
            this.paras.Visible = true;
        }

        /// <summary>
        /// The correction's (OA2) paragraph numbered paraNum takes the content of the earlier
        /// text's (OA1) paragraph numbered reParaNum.
        /// </summary>
        public void replacePara(ref string paraNum, ref string reParaNum)
        {
            string num = paraNum, reNum = reParaNum;
            XmlElement target = this.oa2.Paragraphs().FirstOrDefault(p => p.GetAttribute("num") == num);
            XmlElement source = this.oa1.Paragraphs().FirstOrDefault(p => p.GetAttribute("num") == reNum);
            if (target == null || source == null)
            {
                return;
            }
            while (target.HasChildNodes)
            {
                target.RemoveChild(target.FirstChild);
            }
            foreach (XmlNode node in source.ChildNodes)
            {
                target.AppendChild(target.OwnerDocument.ImportNode(node, true));
            }
            this.oa2.Changed();
        }

        // Members no caller uses.
        public object CurrentOA { get { throw new NotSupportedException(); } }
        public void setSingleWindow(ref bool flag) { throw new NotSupportedException(); }
        public void compare() { throw new NotSupportedException(); }
        public void compareAll() { throw new NotSupportedException(); }
        public void ReplaceSelection() { throw new NotSupportedException(); }
        public void replaceResource() { throw new NotSupportedException(); }
        public void replaceAll() { throw new NotSupportedException(); }
        public void replaceParaWithForm() { throw new NotSupportedException(); }
        public void CurrentOAopenfileWithMode(ref short useMode, ref string xmlFileName, ref int fileType, ref string commentFileName, ref bool isRealOpen) { throw new NotSupportedException(); }
    }
}
