/*
 * Collects a patent request form across tab pages: name fields, applicants, inventors and agents.
 * Selecting the preview page checks the required fields, writes them to XML at the file's XmlPath
 * and opens the Word file together with that XML in the editor control. Save then reads the page
 * count and some form fields back from the editor into the case objects and checks the XML against
 * its schema. Load fills the combo boxes and, for a saved file, refills the fields from its XML.
 * Derived forms change behaviour only through the protected fields their constructors set and the
 * virtual WriteXml, ReadXml and Check.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BLL;
using BLL.Models;
using Model;
using Utility;

namespace TALSALIA.INV
{
    /// <summary>
    /// 发明专利请求书（引导模式）。实用新型、外观设计、进入中国国家阶段声明和复审请求书的向导都由它
    /// 派生，只在构造函数里设定与它不同之处（窗体名、标题、节点名、显示哪些页和栏）。
    /// </summary>
    public partial class frmPatentApplicationsWizard : Form, BLL.Interface.ISavable
    {
        /// <summary>
        /// XML的根节点
        /// </summary>
        protected string rootName = "发明专利请求书";

        /// <summary>
        /// 名称（tbFmName）的节点；保存时按此名从编辑器读专利名称
        /// </summary>
        protected string nameField = "发明名称";

        /// <summary>
        /// 发明人页的节点名：发明人或设计人
        /// </summary>
        protected string inventor = "发明人";

        /// <summary>
        /// 进入中国国家阶段声明：另有国际申请号、国际申请日，代表人写在“特别声明为代表人”下
        /// </summary>
        protected bool international = false;

        /// <summary>
        /// 案卷中该请求书的Word文件，预览时与XML一同打开
        /// </summary>
        private string filename = "";
        /// <summary>
        /// Path of the XML currently open in the editor. It is empty until the first preview and is
        /// passed to CloseDocument before each reopen and on closing.
        /// </summary>
        private string xmlfilename = string.Empty;
        private ShenQingWJ tsq;
        /// <summary>
        /// Set by Save once the preview page is showing and never reset; FormClosing asks about
        /// saving only while it is false.
        /// </summary>
        private bool saveFlag = false;
        /// <summary>
        /// Top of every control on the first page, captured on the first ShowFields call so later
        /// calls still place rows by the original layout.
        /// </summary>
        private int[] rowTops;

        /// <summary>
        /// Tsq must be assigned before the form loads.
        /// </summary>
        public frmPatentApplicationsWizard(string filename)
        {
            InitializeComponent();
            this.filename = filename;
            // The base form shows name, internal number and representative. A derived constructor
            // calls ShowFields again with its own set, which works from the stored tops.
            ShowFields(tbFmName, tbNbbh, tbDbr);
        }

        /// <summary>
        /// Shows only the given fields of the first page, each with the label the designer adds just
        /// before it; the page's other fields are hidden. The designer lays the label/field pairs out
        /// one row each: the shown fields take those rows (their places as first laid out and scaled)
        /// in the order given.
        /// </summary>
        protected void ShowFields(params Control[] fields)
        {
            Control.ControlCollection c = tabPage1.Controls;
            // Capture only once: after a call has moved controls, their Top no longer reflects the
            // designer's rows.
            if (rowTops == null)
            {
                rowTops = new int[c.Count];
                for (int i = 0; i < c.Count; i++) rowTops[i] = c[i].Top;
            }
            // Controls are taken in pairs, a label at i and its field at i + 1; a trailing
            // unpaired control is left untouched.
            for (int i = 0; i + 1 < c.Count; i += 2)
            {
                int row = Array.IndexOf(fields, c[i + 1]);
                c[i].Visible = c[i + 1].Visible = row >= 0;
                if (row < 0) continue;
                // The field's position in the argument list picks the row. In ShowFields(tbFmName,
                // tbNbbh, tbDbr), tbDbr is index 2, so its label takes rowTops[4] and tbDbr takes
                // rowTops[5], the third pair's tops.
                c[i].Top = rowTops[2 * row];
                c[i + 1].Top = rowTops[2 * row + 1];
            }
        }

        /// <summary>
        /// 请求书文件对象
        /// </summary>
        public ShenQingWJ Tsq
        {
            get { return tsq; }
            set { tsq = value; }
        }

        private void frmPatentApplicationsWizard_Load(object sender, EventArgs e)
        {
            clsGuideModel guideModel = new clsGuideModel();
            // Each data set's first table must have at least two columns, since Bind uses column 0
            // for display and column 1 for value.
            Bind(claimerType, guideModel.selectLx());
            Bind(claimerArea, guideModel.selectCountry());
            Bind(inventorArea, guideModel.selectCountry());
            Bind(agentName, new DelegateCompanyS().selectPersonCb());
            // These agency defaults stay unless the saved XML holds at least one agent; see
            // ReadAgency.
            DelegateCompany dlgy = new DelegateCompanyS().select();
            if (dlgy != null)
            {
                tbDelegateName.Text = dlgy.DAILIJGMC;
                tbDelegateCode.Text = dlgy.DAILIJGDM;
            }

            // The fields are filled back from the XML only when it exists and the file is saved.
            string xml = Program.STORE_ROOT_PATH + tsq.XmlPath;
            // Tsq is dereferenced here, so it must be set before the form is shown.
            if (File.Exists(xml) && tsq.IsSaved)
                xmlToUI(xml);
        }

        private static void Bind(ComboBox cb, DataSet ds)
        {
            // The members are set before the source, so SelectedValue is the code from the start.
            cb.DisplayMember = ds.Tables[0].Columns[0].ToString();
            cb.ValueMember = ds.Tables[0].Columns[1].ToString();
            // Binds the table's default view, so each combo shows the first column and yields the
            // second as SelectedValue.
            cb.DataSource = ds.Tables[0].DefaultView;
        }

        #region 申请人

        private clsApplicant GetApplicant()
        {
            // Convert.ToString turns a null SelectedValue into an empty string, so a combo with no
            // selection fails this check like a blank name.
            if (claimerName.Text.Trim() == "" || Convert.ToString(claimerType.SelectedValue) == "" || Convert.ToString(claimerArea.SelectedValue) == "")
            {
                MessageBox.Show("申请人的姓名或名称、申请人类型、国籍不能为空！", "提示");
                // Callers treat null as "not added": the message has already been shown.
                return null;
            }
            clsApplicant a = new clsApplicant();
            a.APPLICANTCNAME = claimerName.Text.Trim();
            a.APPLICANTCLASSID = Convert.ToString(claimerType.SelectedValue);
            a.APPLICANTCLASS = claimerType.Text;
            // Both the code and the shown name are kept: the XML stores the code, and the list
            // shows the name.
            a.COUNTRYID = Convert.ToString(claimerArea.SelectedValue);
            a.COUNTRY = claimerArea.Text;
            a.INNO = claimerId.Text.Trim();
            a.CONTACTADDRESS = claimerAddr.Text.Trim();
            a.CONTACTPOSTCODE = claimerPostCode.Text.Trim();
            a.CONTACTTEL = claimerPhone.Text.Trim();
            return a;
        }

        private static void SetApplicantItem(ListViewItem lvi, clsApplicant a)
        {
            // Clearing first lets the same item be refilled; the columns are then added in the
            // list's column order.
            lvi.SubItems.Clear();
            lvi.Text = a.APPLICANTCNAME;
            lvi.SubItems.Add(a.APPLICANTCLASS);
            lvi.SubItems.Add(a.COUNTRY);
            lvi.SubItems.Add(a.INNO);
            lvi.SubItems.Add(a.CONTACTADDRESS);
            // Postcode and phone have no column; WriteApplicants reads them from this Tag.
            lvi.Tag = a;
        }

        private void btAddApplicant_Click(object sender, EventArgs e)
        {
            clsApplicant a = GetApplicant();
            if (a == null) return;
            ListViewItem lvi = new ListViewItem();
            SetApplicantItem(lvi, a);
            lvApplicant.Items.Add(lvi);
        }

        private void btDelApplicant_Click(object sender, EventArgs e)
        {
            // Only the first selected row is removed.
            if (lvApplicant.SelectedItems.Count > 0) lvApplicant.SelectedItems[0].Remove();
        }

        #endregion

        #region 发明人（设计人）及代理人

        private void AddInventorItem(clsInventPeople p)
        {
            ListViewItem lvi = new ListViewItem(p.INVENTCNAME);
            lvi.SubItems.Add(p.COUNTRY);
            // WriteXml reads the inventor back from this Tag when it writes the XML.
            lvi.Tag = p;
            lvInventor.Items.Add(lvi);
        }

        private void btAddInventor_Click(object sender, EventArgs e)
        {
            if (inventorName.Text.Trim() == "")
            {
                MessageBox.Show(inventor + "姓名不能为空！", "提示");
                return;
            }
            clsInventPeople p = new clsInventPeople();
            p.INVENTCNAME = inventorName.Text.Trim();
            p.COUNTRYID = Convert.ToString(inventorArea.SelectedValue);
            p.COUNTRY = inventorArea.Text;
            AddInventorItem(p);
            // Only the name is cleared, so the chosen nationality carries over to the next entry.
            inventorName.Text = "";
        }

        private void btDelInventor_Click(object sender, EventArgs e)
        {
            if (lvInventor.SelectedItems.Count > 0) lvInventor.SelectedItems[0].Remove();
        }

        private void AddAgentItem(clsDelegatePerson p)
        {
            ListViewItem lvi = new ListViewItem(p.XINGMING);
            lvi.SubItems.Add(p.GONGZUOZH);
            lvi.SubItems.Add(p.DIANHUA);
            lvi.Tag = p;
            lvAgent.Items.Add(lvi);
        }

        private void btAddAgent_Click(object sender, EventArgs e)
        {
            // The value of an agent is its phone and licence number joined by '/'.
            string id = Convert.ToString(agentName.SelectedValue);
            if (id == "")
            {
                MessageBox.Show("请选择代理人！", "提示");
                return;
            }
            // For a value of "123/456" this gives phone "123" and licence "456"; a value without
            // '/' leaves the licence empty.
            string[] ids = id.Split('/');
            clsDelegatePerson p = new clsDelegatePerson();
            p.XINGMING = agentName.Text;
            p.DIANHUA = ids[0];
            p.GONGZUOZH = ids.Length > 1 ? ids[1] : "";
            AddAgentItem(p);
        }

        private void btDelAgent_Click(object sender, EventArgs e)
        {
            if (lvAgent.SelectedItems.Count > 0) lvAgent.SelectedItems[0].Remove();
        }

        #endregion

        #region 记忆性方法

        protected static XmlElement AddNode(XmlNode parent, string name, string text)
        {
            XmlElement el = parent.OwnerDocument.CreateElement(name);
            // Null or empty text leaves the element without content, so passing null creates a
            // container for child nodes.
            if (!string.IsNullOrEmpty(text)) el.InnerText = text;
            parent.AppendChild(el);
            // Returning the element lets calls nest, as in AddNode(AddNode(root, ...), ...).
            return el;
        }

        protected static string NodeText(XmlNode parent, string xpath)
        {
            XmlNode node = parent.SelectSingleNode(xpath);
            // A missing node reads as "", so callers treat missing and empty alike.
            return node == null ? "" : node.InnerText;
        }

        /// <summary>
        /// Writes the request form's XML from the wizard's fields.
        /// </summary>
        private void GeneratorXml()
        {
            XmlDocument doc = new XmlDocument();
            // A new document each time, so every preview rewrites the whole file at xmlfilename,
            // which must be set first.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement(rootName);
            doc.AppendChild(root);
            WriteXml(root);
            doc.Save(xmlfilename);
        }

        /// <summary>
        /// Writes the fields under the root element.
        /// </summary>
        protected virtual void WriteXml(XmlElement root)
        {
            AddNode(root, nameField, tbFmName.Text.Trim());
            // The application number comes from the case's related record, not from a field on
            // these pages.
            AddNode(root, "申请号", tsq.RelatedAnJuan.RelatedSQXX.ShenQingH);
            if (international)
            {
                AddNode(root, "国际申请号", tbGjsqh.Text.Trim());
                AddNode(root, "国际申请日", tbGjsqr.Text.Trim());
            }
            AddNode(root, "内部编号", tbNbbh.Text.Trim());
            WriteApplicants(AddNode(root, "申请人", null));
            // The nesting differs by form type; ReadXml reads the representative from the matching
            // path.
            if (international)
                AddNode(AddNode(root, "代表人", null), "特别声明为代表人", tbDbr.Text.Trim());
            else
                AddNode(root, "代表人", tbDbr.Text.Trim());

            XmlElement fmr = AddNode(root, inventor, null);
            for (int i = 0; i < lvInventor.Items.Count; i++)
            {
                clsInventPeople p = (clsInventPeople)lvInventor.Items[i].Tag;
                // With three inventors this writes 第一发明人 without an attribute, then 其他发明人 with 顺序
                // 2 and 3, so the number counts the first person too.
                XmlElement el = AddNode(fmr, (i == 0 ? "第一" : "其他") + inventor, null);
                if (i > 0) el.SetAttribute("顺序", (i + 1).ToString());
                AddNode(el, "姓名", p.INVENTCNAME);
                // The nationality is stored as its code; ReadXml looks the name up again.
                AddNode(el, "国籍", p.COUNTRYID);
            }
            WriteAgency(root);
        }

        protected void WriteApplicants(XmlElement sqr)
        {
            for (int i = 0; i < lvApplicant.Items.Count; i++)
            {
                clsApplicant a = (clsApplicant)lvApplicant.Items[i].Tag;
                // Same numbering as the inventors: the first applicant has no 顺序, the others start
                // at 2.
                XmlElement el = AddNode(sqr, i == 0 ? "第一申请人" : "其他申请人", null);
                if (i > 0) el.SetAttribute("顺序", (i + 1).ToString());
                AddNode(el, "姓名或名称", a.APPLICANTCNAME);
                AddNode(el, "申请人类型", a.APPLICANTCLASSID);
                AddNode(el, "国籍或总部所在地", a.COUNTRYID);
                AddNode(el, "个人身份证号或组织机构代码", a.INNO);
                AddNode(el, "地址", a.CONTACTADDRESS);
                AddNode(el, "邮政编码", a.CONTACTPOSTCODE);
                AddNode(el, "电话", a.CONTACTTEL);
            }
        }

        protected void WriteAgency(XmlElement root)
        {
            XmlElement dljg = AddNode(root, "专利代理机构", null);
            AddNode(dljg, "名称", tbDelegateName.Text.Trim());
            AddNode(dljg, "代码", tbDelegateCode.Text.Trim());
            for (int i = 0; i < lvAgent.Items.Count; i++)
            {
                clsDelegatePerson p = (clsDelegatePerson)lvAgent.Items[i].Tag;
                XmlElement el = AddNode(dljg, "代理人", null);
                // Unlike applicants and inventors, every agent carries 顺序, starting at 1.
                el.SetAttribute("顺序", (i + 1).ToString());
                AddNode(el, "姓名", p.XINGMING);
                AddNode(el, "工作证号", p.GONGZUOZH);
                AddNode(el, "电话", p.DIANHUA);
            }
        }

        /// <summary>
        /// Fills the wizard's fields back from the saved XML; nodes it lacks stay empty.
        /// </summary>
        private void xmlToUI(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, references in the file to external resources are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(fileName);
            ReadXml(doc.DocumentElement);
        }

        protected virtual void ReadXml(XmlNode root)
        {
            tbFmName.Text = NodeText(root, nameField);
            if (international)
            {
                tbGjsqh.Text = NodeText(root, "国际申请号");
                tbGjsqr.Text = NodeText(root, "国际申请日");
            }
            tbNbbh.Text = NodeText(root, "内部编号");
            // Must match the nesting WriteXml used for the representative.
            tbDbr.Text = NodeText(root, international ? "代表人/特别声明为代表人" : "代表人");
            // Rows are appended to the lists, not replacing what is already there.
            ReadApplicants(root, "申请人");
            clsGuideModel guideModel = new clsGuideModel();
            // The union returns the first and other inventors together in document order, so the
            // list keeps the saved sequence.
            foreach (XmlNode n in root.SelectNodes(inventor + "/第一" + inventor + " | " + inventor + "/其他" + inventor))
            {
                clsInventPeople p = new clsInventPeople();
                p.INVENTCNAME = NodeText(n, "姓名");
                // Entries with a blank name are dropped, as in applicants and agents.
                if (p.INVENTCNAME.Trim() == "") continue;
                p.COUNTRYID = NodeText(n, "国籍");
                p.COUNTRY = guideModel.selectCountry(p.COUNTRYID);
                AddInventorItem(p);
            }
            ReadAgency(root);
        }

        /// <summary>
        /// The applicants under the element at path (第一申请人, 其他申请人).
        /// </summary>
        protected void ReadApplicants(XmlNode root, string path)
        {
            clsGuideModel guideModel = new clsGuideModel();
            foreach (XmlNode n in root.SelectNodes(path + "/第一申请人 | " + path + "/其他申请人"))
            {
                clsApplicant a = new clsApplicant();
                a.APPLICANTCNAME = NodeText(n, "姓名或名称");
                if (a.APPLICANTCNAME.Trim() == "") continue;
                // Codes are stored; the names are looked up for the list.
                a.APPLICANTCLASSID = NodeText(n, "申请人类型");
                a.APPLICANTCLASS = guideModel.selectLx(a.APPLICANTCLASSID);
                a.COUNTRYID = NodeText(n, "国籍或总部所在地");
                a.COUNTRY = guideModel.selectCountry(a.COUNTRYID);
                a.INNO = NodeText(n, "个人身份证号或组织机构代码");
                a.CONTACTADDRESS = NodeText(n, "地址");
                a.CONTACTPOSTCODE = NodeText(n, "邮政编码");
                a.CONTACTTEL = NodeText(n, "电话");
                ListViewItem lvi = new ListViewItem();
                SetApplicantItem(lvi, a);
                lvApplicant.Items.Add(lvi);
            }
        }

        protected void ReadAgency(XmlNode root)
        {
            XmlNodeList agents = root.SelectNodes("专利代理机构/代理人");
            foreach (XmlNode n in agents)
            {
                clsDelegatePerson p = new clsDelegatePerson();
                p.XINGMING = NodeText(n, "姓名");
                if (p.XINGMING.Trim() == "") continue;
                p.GONGZUOZH = NodeText(n, "工作证号");
                p.DIANHUA = NodeText(n, "电话");
                AddAgentItem(p);
            }
            // The count includes agent nodes skipped for a blank name, so one such node still
            // replaces the agency defaults from Load.
            if (agents.Count > 0)
            {
                tbDelegateName.Text = NodeText(root, "专利代理机构/名称");
                tbDelegateCode.Text = NodeText(root, "专利代理机构/代码");
            }
        }

        #endregion

        #region 文件处理操作

        /// <summary>
        /// 生成预览文件
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when the preview page is entered. If Check fails it switches to another
            // page, which raises this event again and returns here.
            if (tabControl1.SelectedTab != tabPage5 || !Check()) return;
            try
            {
                using (new DevExpress.Utils.WaitDialogForm("预览生成中", "请等待..."))
                {
                    // Closes whatever the previous preview opened; the first time the path is
                    // still empty.
                    axforApplication1.CloseDocument(ref this.xmlfilename);
                    // The XML must be written before the document is opened with it.
                    this.xmlfilename = Program.STORE_ROOT_PATH + tsq.XmlPath;
                    GeneratorXml();
                    axforApplication1.OpenWordAndXml(filename, xmlfilename);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the preview page then shows without a refreshed
                // document.
                LogHelper.UIError("生成预览失败-----------", ex);
            }
        }

        /// <summary>
        /// 预览前检查必填项：缺时提示，转到该页并返回false
        /// </summary>
        protected virtual bool Check()
        {
            if (tbFmName.Text.Trim() == "")
            {
                // label1's text is used so the message names the field as the current form labels
                // it.
                MessageBox.Show(label1.Text + "不能为空！", "提示");
                tabControl1.SelectedTab = tabPage1;
                tbFmName.Focus();
                return false;
            }
            if (lvApplicant.Items.Count == 0)
            {
                // The page's own title names what is missing, such as applicants.
                MessageBox.Show("请至少添加一个" + tabPage2.Text + "！", "提示");
                tabControl1.SelectedTab = tabPage2;
                return false;
            }
            return true;
        }

        public int Save()
        {
            // Page count and the form fields are read from the editor, so saving needs the preview.
            if (tabControl1.SelectedTab != tabPage5)
            {
                MessageBox.Show("请切换到预览模式再保存，谢谢", "提示");
                // Returns 1 without saving; FormClosing keeps the form open on a nonzero result.
                return 1;
            }
            if (tsq != null)
            {
                saveFlag = true;
                // Only forms whose code is in this list copy the editor's fields back into the
                // case and its record.
                if (ConstClass.GetQQSBGDMList().Contains(tsq.BIAOGEDM))
                {
                    // A local copy is needed because FormField takes its argument by ref;
                    // nameField keeps the lookup in step with derived forms.
                    string fmmc = nameField;
                    tsq.RelatedAnJuan.RelatedSQXX.ZhuanLiMC = axforApplication1.FormField(ref fmmc);
                    string sqh = "申请号";
                    tsq.RelatedAnJuan.RelatedSQXX.ShenQingH = axforApplication1.FormField(ref sqh);
                    if (international)
                    {
                        string gjsqh = "国际申请号";
                        tsq.RelatedAnJuan.RelatedSQXX.GuoJiSQH = axforApplication1.FormField(ref gjsqh);
                    }
                    string nbbh = "内部编号";
                    tsq.RelatedAnJuan.NEIBUBH = axforApplication1.FormField(ref nbbh);
                }
                // The page count comes from the open document, which exists only after a preview.
                tsq.PAGES = axforApplication1.getTotalPagenumber;
                tsq.COUNTS = 0;
                tsq.WENJIANZT = EmWJZT.已保存;

                //校验XML文件
                if (!string.IsNullOrEmpty(tsq.XSDPath))
                {
                    string information = "";
                    SchemaClass sc = new SchemaClass();
                    // The XML is at the store root and the schema at the template root, both
                    // joined with the file's relative paths.
                    if (!sc.CheckArchXMLContent(Program.STORE_ROOT_PATH + tsq.XmlPath,
                        Program.TEMPLE_ROOT_PATH + tsq.XSDPath, out information))
                    {
                        // A failed schema check only shows the details: the file stays marked
                        // saved and Save still returns 0.
                        MessageBox.Show("Schema校验失败;\r\n\r\n" + information);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 返回当前文件
        /// </summary>
        public ShenQingWJ GetSQWJ()
        {
            return this.tsq;
        }

        private void frmPatentApplicationsWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (tsq != null && !saveFlag)
            {
                // No is the default button. Choosing Yes saves, and if Save refuses because the
                // preview isn't showing, the close is cancelled.
                if (MessageBox.Show(tsq.WENJIANMC + "已修改,还没有执行保存操作,保存吗?", "请确定", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes && this.Save() != 0)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Reached on every close that isn't cancelled, including when the user chose not to
            // save.
            axforApplication1.CloseDocument(ref this.xmlfilename);
        }

        #endregion

        private void btPre_Click(object sender, EventArgs e)
        {
            // Does nothing on the first page.
            if (tabControl1.SelectedIndex > 0)
                tabControl1.SelectedIndex = tabControl1.SelectedIndex - 1;
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            // Does nothing on the last page; moving onto the preview page triggers the preview
            // through SelectedIndexChanged.
            if (tabControl1.SelectedIndex < tabControl1.TabCount - 1)
                tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
        }
    }
}
