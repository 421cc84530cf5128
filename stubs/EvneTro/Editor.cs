// Stand-in for the editor ActiveX control (coclasses forApplication and brasatixOA of the EvneTro
// type library), a document editor hosting Word, which cannot be had here. It keeps each open form
// document's XML instead of a Word document: it opens the XML, gives and takes the form fields (the
// elements of that name), saves the XML, reports Saved and its Version, and raises the events of
// __forApplication and __brasatixOA to the sinks connected to it. In place of the Word window it
// shows the active document's text-bearing elements as labelled lines to edit, with the
// document's own menu (导入文件清单, 导入代理人, 插入特殊字符) on a right-click, whose answer fills
// the fields it names or goes into the clicked line. Members no caller uses throw NotSupportedException.
namespace EvneTroStandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using EvneTro;

    /// <summary>
    /// The control object's connection point: the sinks the wrappers connect through
    /// AxHost.ConnectionPointCookie.
    /// </summary>
    public abstract class EventSource
    {
        internal readonly List<object> Sinks = new List<object>();

        /// <summary>
        /// What the control shows in its wrapper's place.
        /// </summary>
        internal abstract Control Surface { get; }

        protected List<T> SinksOf<T>()
        {
            return this.Sinks.OfType<T>().ToList();
        }
    }

    public class Editor : EventSource, forApplication, brasatixOA
    {
        private class Document
        {
            public string XmlPath;
            public string DocPath;
            public XmlDocument Xml;
            public bool Saved = true;
        }

        private readonly List<Document> documents = new List<Document>();
        private Document active;
        private readonly DataGridView lines = new DataGridView();
        private bool filling;

        public Editor()
        {
            this.lines.Dock = DockStyle.Fill;
            this.lines.AllowUserToAddRows = false;
            this.lines.AllowUserToDeleteRows = false;
            this.lines.RowHeadersVisible = false;
            this.lines.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.lines.Columns.Add("field", "项目");
            this.lines.Columns.Add("text", "内容");
            this.lines.Columns[0].ReadOnly = true;
            this.lines.Columns[0].FillWeight = 30;
            this.lines.CellValueChanged += this.LineChanged;
            this.lines.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                {
                    this.lines.CurrentCell = this.lines.Rows[e.RowIndex].Cells[1];
                }
            };
            this.lines.ContextMenuStrip = new ContextMenuStrip();
            foreach (string caption in new[] { "导入文件清单", "导入代理人", "插入特殊字符" })
            {
                this.lines.ContextMenuStrip.Items.Add(caption, null, (s, e) => this.MenuItemClicked(((ToolStripItem) s).Text));
            }
        }

        internal override Control Surface
        {
            get { return this.lines; }
        }

        /// <summary>
        /// In double-file mode the pane that opens, beside this one's document, the sheet whose
        /// Word template this one is given (set by DoubleEditor).
        /// </summary>
        internal Editor SecondPane;

        public string ErrorCode { get; private set; } = "";

        public string ErrorDescription { get; private set; } = "";

        /// <summary>
        /// True when no document is open.
        /// </summary>
        public bool Saved
        {
            get { return this.active == null || this.active.Saved && !this.lines.IsCurrentCellDirty; }
        }

        /// <summary>
        /// The version of the type library this control implements.
        /// </summary>
        public string Version
        {
            get { return typeof(forApplication).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// Without Word there is no page layout: an open document counts as one page.
        /// </summary>
        public int getTotalPagenumber
        {
            get { return this.active == null ? 0 : 1; }
        }

        /// <summary>
        /// paraList ("field:value;field:value") pre-fills the form fields it names that the document
        /// has; a filled field leaves the document unsaved.
        /// </summary>
        public bool openDocumentXml(string xmlFileName, int fileType, string paraList = "", string destFileName = "")
        {
            if (!this.Open(xmlFileName, string.IsNullOrEmpty(destFileName) ? Path.ChangeExtension(xmlFileName, ".doc") : destFileName))
            {
                return false;
            }
            foreach (KeyValuePair<string, string> pair in FieldValues(paraList))
            {
                XmlElement field = this.Field(pair.Key);
                if (field != null && field.InnerText != pair.Value)
                {
                    field.InnerText = pair.Value;
                    this.active.Saved = false;
                }
            }
            this.ShowLines();
            return true;
        }

        public bool OpenWordAndXml(string WordName, string XmlName)
        {
            return this.Open(XmlName, WordName);
        }

        public bool OpenWordAndXml(ref string WordName, ref string XmlName)
        {
            return this.Open(XmlName, WordName);
        }

        /// <summary>
        /// Fills the Word document DocTemplateName (a copy of the form's template) from the XML.
        /// </summary>
        public bool AllXmlToDoc(ref string xmlFileName, ref int fileTypeCode, ref string DocTemplateName)
        {
            return this.Open(xmlFileName, DocTemplateName);
        }

        /// <summary>
        /// A Word document alone: there is no XML behind it, so it has no form fields.
        /// </summary>
        public bool OpenDoc(string FileName)
        {
            if (!File.Exists(FileName))
            {
                return this.Fail("53", "File not found: " + FileName);
            }
            return this.Open(null, FileName);
        }

        public bool OpenDoc(ref string FileName)
        {
            return this.OpenDoc(FileName);
        }

        public void openfileWithMode(ref short useMode, ref string xmlFileName, ref int fileType, ref string commentFileName, ref bool isRealOpen, ref string DocTemplateName)
        {
            if (this.Open(xmlFileName, DocTemplateName) && this.SecondPane != null && !string.IsNullOrEmpty(DocTemplateName))
            {
                this.SecondPane.Open(Path.ChangeExtension(DocTemplateName, ".xml"), DocTemplateName);
            }
        }

        public void ActiveOpenedDocument(ref string FileName)
        {
            this.active = this.Find(FileName) ?? this.active;
            this.ShowLines();
        }

        public void CloseDocument(ref string FileName)
        {
            Document document = this.Find(FileName);
            if (document != null)
            {
                this.documents.Remove(document);
                if (this.active == document)
                {
                    this.active = this.documents.LastOrDefault();
                }
                this.ShowLines();
            }
        }

        /// <summary>
        /// The text of the active document's first element named fieldName; "" when there is none.
        /// </summary>
        public string FormField(ref string fieldName)
        {
            this.lines.EndEdit();
            XmlElement field = this.Field(fieldName);
            return field == null ? "" : field.InnerText;
        }

        public bool setFormField(ref string fieldName, ref string sValue)
        {
            XmlElement field = this.Field(fieldName);
            if (field == null)
            {
                return false;
            }
            field.InnerText = sValue;
            this.Changed();
            return true;
        }

        public bool saveDocumentXml(string xmlFileName, int fileType, string dtdfile, ref short addPNumFlag)
        {
            if (this.active == null || this.active.Xml == null)
            {
                return this.Fail("91", "No form document is open.");
            }
            this.lines.EndEdit();
            // The DOCTYPE names the DTD by its file name, as a document beside its DTD does; a form
            // with no DTD is handed the template folder.
            string dtd = (dtdfile ?? "").Substring((dtdfile ?? "").LastIndexOfAny(new[] { '\\', '/' }) + 1);
            XmlDocument xml = this.active.Xml;
            if (Path.GetExtension(dtd).ToLowerInvariant() == ".dtd")
            {
                XmlDocumentType type = xml.CreateDocumentType(xml.DocumentElement.Name, null, dtd, null);
                if (xml.DocumentType != null)
                {
                    xml.ReplaceChild(type, xml.DocumentType);
                }
                else
                {
                    xml.InsertBefore(type, xml.DocumentElement);
                }
            }
            try
            {
                xml.Save(xmlFileName);
            }
            catch (Exception ex)
            {
                return this.Fail(ex.HResult.ToString("X8"), ex.Message);
            }
            this.active.Saved = true;
            return true;
        }

        /// <summary>
        /// The number of claims in the XML file.
        /// </summary>
        public short QuanXiangCount(ref string xmlFileName)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(xmlFileName);
            return (short) xml.GetElementsByTagName("claim").Count;
        }

        /// <summary>
        /// There is no Word window.
        /// </summary>
        public int GetWbhwnd()
        {
            return 0;
        }

        /// <summary>
        /// Asks the host whether the picture's size is right, as the control does before it places
        /// a picture; the host answers through PicSizeCorrect.
        /// </summary>
        public void CheckSizePicName(string picName)
        {
            foreach (__forApplication sink in this.SinksOf<__forApplication>())
            {
                sink.NeedCheckPicSize(ref picName);
            }
        }

        /// <summary>
        /// The stand-in places no pictures, so the answer changes nothing.
        /// </summary>
        public void PicSizeCorrect(bool IfCorrect)
        {
        }

        /// <summary>
        /// A click on one of the control's menu items: the hosts answer through the caption, and
        /// the answer is returned.
        /// </summary>
        public string ClickMenu(string sCaption)
        {
            foreach (__forApplication sink in this.SinksOf<__forApplication>())
            {
                sink.MenuClick(ref sCaption);
            }
            return sCaption;
        }

        /// <summary>
        /// The answer of the host to one of the document's menu items. One in the auto-fill format
        /// ("field:value;", as openDocumentXml takes) fills the fields it names, each looked up first
        /// within the group of the selected line, then in the groups around it; a field is filled
        /// once, so a name given again takes the next field of that name in its group, if there is
        /// one. Any other answer goes into the selected line.
        /// </summary>
        private void MenuItemClicked(string caption)
        {
            XmlElement line = this.lines.CurrentRow == null ? null : this.lines.CurrentRow.Tag as XmlElement;
            string answer = this.ClickMenu(caption);
            if (line == null || string.IsNullOrEmpty(answer) || answer == caption)
            {
                return;
            }
            List<XmlElement> filled = new List<XmlElement>();
            foreach (KeyValuePair<string, string> pair in FieldValues(answer))
            {
                for (XmlElement group = line.ParentNode as XmlElement; group != null; group = group.ParentNode as XmlElement)
                {
                    List<XmlElement> fields = group.GetElementsByTagName("*").Cast<XmlElement>().Where(e => e.LocalName == pair.Key).ToList();
                    if (fields.Count > 0)
                    {
                        XmlElement field = fields.Except(filled).FirstOrDefault();
                        if (field != null)
                        {
                            field.InnerText = pair.Value;
                            filled.Add(field);
                        }
                        break;
                    }
                }
            }
            if (filled.Count == 0)
            {
                line.InnerText = answer;
            }
            this.Changed();
        }

        /// <summary>
        /// The field name and value of each "field:value" pair of an auto-fill list
        /// ("field:value;field:value").
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> FieldValues(string list)
        {
            foreach (string pair in (list ?? "").Split(';'))
            {
                int colon = pair.IndexOf(':');
                if (colon > 0)
                {
                    yield return new KeyValuePair<string, string>(pair.Substring(0, colon), pair.Substring(colon + 1));
                }
            }
        }

        /// <summary>
        /// The paragraphs of the active document: its elements with a number (claims, description
        /// and abstract paragraphs).
        /// </summary>
        internal List<XmlElement> Paragraphs()
        {
            if (this.active == null || this.active.Xml == null)
            {
                return new List<XmlElement>();
            }
            return this.active.Xml.GetElementsByTagName("*").Cast<XmlElement>().Where(e => e.HasAttribute("num")).ToList();
        }

        internal void Changed()
        {
            int row = this.lines.CurrentCell == null ? 0 : this.lines.CurrentCell.RowIndex;
            this.active.Saved = false;
            this.ShowLines();
            if (row < this.lines.Rows.Count)
            {
                this.lines.CurrentCell = this.lines.Rows[row].Cells[1];
            }
        }

        /// <summary>
        /// A line for each element that holds text, or could: one with text of its own or with no
        /// child elements. A document with paragraphs has an empty line at the end for its next
        /// paragraph.
        /// </summary>
        private void ShowLines()
        {
            this.filling = true;
            this.lines.Rows.Clear();
            XmlDocument xml = this.active == null ? null : this.active.Xml;
            foreach (XmlElement line in xml == null ? new XmlElement[0] : xml.GetElementsByTagName("*").Cast<XmlElement>().Where(IsLine))
            {
                if (!(line.ParentNode is XmlElement parent && parent.SelectSingleNode("ancestor-or-self::*[" + LineTest + "]") != null))
                {
                    this.lines.Rows[this.lines.Rows.Add(Label(line), line.InnerText)].Tag = line;
                }
            }
            if (this.Paragraphs().Count > 0)
            {
                this.lines.Rows.Add();
            }
            this.filling = false;
        }

        private const string LineTest = "not(*) or text()[normalize-space()]";

        private static bool IsLine(XmlElement element)
        {
            return (bool) element.CreateNavigator().Evaluate("boolean(" + LineTest + ")");
        }

        private static string Label(XmlElement element)
        {
            string label = element.LocalName + (element.HasAttribute("num") ? "[" + element.GetAttribute("num") + "]" : "");
            return element.ParentNode is XmlElement parent && parent.ParentNode is XmlElement ? Label(parent) + "/" + label : label;
        }

        private void LineChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.filling || e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }
            DataGridViewRow row = this.lines.Rows[e.RowIndex];
            XmlElement line = row.Tag as XmlElement;
            if (line == null)
            {
                // The next paragraph: the last one again, empty down to its first line, with the
                // next number.
                XmlElement last = this.Paragraphs().Last();
                XmlElement next = (XmlElement) last.CloneNode(false);
                line = next;
                for (XmlElement from = last; !IsLine(from); from = from.ChildNodes.OfType<XmlElement>().First())
                {
                    line = (XmlElement) line.AppendChild(from.ChildNodes.OfType<XmlElement>().First().CloneNode(false));
                }
                string num = last.GetAttribute("num");
                next.SetAttribute("num", (int.Parse(num) + 1).ToString(new string('0', num.Length)));
                last.ParentNode.InsertAfter(next, last);
                row.Tag = line;
                this.filling = true;
                row.Cells[0].Value = Label(line);
                this.lines.Rows.Add();
                this.filling = false;
            }
            line.InnerText = Convert.ToString(row.Cells[1].Value);
            this.active.Saved = false;
        }

        internal bool Open(string xmlPath, string docPath)
        {
            XmlDocument xml = null;
            if (xmlPath != null)
            {
                try
                {
                    xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.PreserveWhitespace = true;
                    xml.Load(xmlPath);
                }
                catch (Exception ex)
                {
                    return this.Fail(ex.HResult.ToString("X8"), ex.Message);
                }
            }
            this.documents.RemoveAll(d => Same(d.XmlPath, xmlPath) || Same(d.DocPath, docPath));
            this.active = new Document { XmlPath = xmlPath, DocPath = docPath, Xml = xml };
            this.documents.Add(this.active);
            this.ShowLines();
            this.ErrorCode = "";
            this.ErrorDescription = "";
            foreach (__forApplication sink in this.SinksOf<__forApplication>())
            {
                sink.DocOpened();
            }
            foreach (__brasatixOA sink in this.SinksOf<__brasatixOA>())
            {
                sink.DocumentOpened();
            }
            return true;
        }

        private Document Find(string path)
        {
            return this.documents.FirstOrDefault(d => Same(d.XmlPath, path) || Same(d.DocPath, path));
        }

        private static bool Same(string a, string b)
        {
            return a != null && b != null && string.Equals(a.Replace('\\', '/'), b.Replace('\\', '/'), StringComparison.OrdinalIgnoreCase);
        }

        private XmlElement Field(string name)
        {
            if (this.active == null || this.active.Xml == null)
            {
                return null;
            }
            return this.active.Xml.GetElementsByTagName("*").Cast<XmlElement>().FirstOrDefault(e => e.LocalName == name);
        }

        private bool Fail(string code, string description)
        {
            this.ErrorCode = code;
            this.ErrorDescription = description;
            return false;
        }

        // Members no caller uses.
        public object wordApp { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object DocApp { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public bool added { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string setConfigDataDFileName { set { throw new NotSupportedException(); } }
        public bool saveAll { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string setFuJianPath { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string setDtdFileName { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string getWordHandle { get { throw new NotSupportedException(); } }
        public int getCurrentWordHandle { get { throw new NotSupportedException(); } }
        public string getParaList { get { throw new NotSupportedException(); } }
        public int currentPage { get { throw new NotSupportedException(); } }
        public string FileName { get { throw new NotSupportedException(); } }
        public string getCurrentXmlFileType { get { throw new NotSupportedException(); } }
        public string getCurrentXmlFileName { get { throw new NotSupportedException(); } }
        public string currentUser { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object paraList { get { throw new NotSupportedException(); } }
        public object SaveDoc() { throw new NotSupportedException(); }
        public void createFormXML(string FileName) { throw new NotSupportedException(); }
        public int HideToolBar() { throw new NotSupportedException(); }
        public void method_setConfigDataDFileName(ref string FileName) { throw new NotSupportedException(); }
        public void CloseDoc(ref short CloseMode) { throw new NotSupportedException(); }
        public void Copy() { throw new NotSupportedException(); }
        public void Cut() { throw new NotSupportedException(); }
        public void Paste() { throw new NotSupportedException(); }
        public void ShowPercentage(ref short Percentage) { throw new NotSupportedException(); }
        public void fitPage() { throw new NotSupportedException(); }
        public void addPercentage() { throw new NotSupportedException(); }
        public void downPercentage() { throw new NotSupportedException(); }
        public void ShowDocumentMapBookMarks(ref int tvWidth) { throw new NotSupportedException(); }
        public void SetFocus() { throw new NotSupportedException(); }
        public void setFormFieldValues(ref string FileName, ref string sValue) { throw new NotSupportedException(); }
        public void FormHideOrShow() { throw new NotSupportedException(); }
        public void RefreshTree() { throw new NotSupportedException(); }
        public void GiveMeToDoc() { throw new NotSupportedException(); }
        public object SaveAsDoc(ref string FileName) { throw new NotSupportedException(); }
        public object UpdateField() { throw new NotSupportedException(); }
        public void hideToolBarTab(ref short Index, ref short i) { throw new NotSupportedException(); }
        public void RemoveReadOnly() { throw new NotSupportedException(); }
        public void setReadOnly() { throw new NotSupportedException(); }
        public bool createCommentsFile(ref string strFileName) { throw new NotSupportedException(); }
        public void PrintPreView() { throw new NotSupportedException(); }
        public void loadApplicationFile(string xmlFileName, ref short fileType, ref string commentFileName) { throw new NotSupportedException(); }
        public void AddComment(ref string commentText, ref string userName) { throw new NotSupportedException(); }
        public bool isSinglePagra() { throw new NotSupportedException(); }
        public void selectPara(ref string paraNum, ref bool selectFlag) { throw new NotSupportedException(); }
        public void moveUp() { throw new NotSupportedException(); }
        public void moveDown() { throw new NotSupportedException(); }
        public void ShowComments(ref string users) { throw new NotSupportedException(); }
        public void setActive(ref bool t) { throw new NotSupportedException(); }
    }
}
