/*
 * Dialog that picks a PCT amendment report to build and whether to start it empty or import a
 * file. The three article radio buttons set postion, which FillListView turns into list items
 * carrying report codes in their Tag. Selecting an item stores its text and code, enables import
 * and resets the choice to new. On OK, btnOK_Click packs the choice into an ImportedFile,
 * converting a ticked .doc to XML through Word2Xml, and sets DialogResult to close the dialog. The
 * caller must assign ExistPathList before showing it; Load attaches amendment codes to each base
 * document, and SelectItem and CheckExist use those lists to find a base file.
 */
#region
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BLL;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
#endregion


namespace TALSALIA.PCT
{
    /// <summary>
    /// PCT修改译文
    /// </summary>
    public class frmPCTModifyText : Form
    {
        #region <<border text >>
        /// <summary>
        /// Read by callers after the dialog closes. SelectItem writes the backing field: true for
        /// an empty document, false when an existing file is reused.
        /// </summary>
        public bool NEW
        {
            get { return newbuild; }
            set { newbuild = value; }
        }
        /// <summary>
        /// Text of the selected list item, written by listView_SelectedIndexChanged and copied into
        /// ImportedFile.FileType on OK.
        /// </summary>
        public string ReportName
        {
            get { return s_text; }
            set { s_text = value; }
        }
        /// <summary>
        /// Report code of the selected list item. Any later selection overwrites it.
        /// </summary>
        public string ReportCode
        {
            get { return s_bgdm; }
            set { s_bgdm = value; }
        }
        /// <summary>
        /// Set only by CheckExist, to the path of the first existing file whose required codes
        /// include the selected report code.
        /// </summary>
        public string PATH
        {
            get { return s_path; }
            set { s_path = value; }
        }
        private string s_text = "";
        private string s_bgdm = "";
        private string s_path = "";
        /// <summary>
        /// Defaults to true, so NEW reads true if SelectItem never ran.
        /// </summary>
        private bool newbuild = true;
        #endregion

        /// <summary>
        /// 当前修改类型，确定显示的listview项
        /// </summary>
        public Position postion = Position.AT19;
        /// <summary>
        /// Treaty article whose amendment report codes FillListView shows. AT19 is the default and
        /// matches the radio button checked at design time.
        /// </summary>
        public enum Position
        {
            AT19,
            AT34,
            AT2841
        }

        /// <summary>
        /// An already built base document. The amendment report codes that depend on it are added
        /// to requiredReportCodes in frmPCTModifyText_Load.
        /// </summary>
        public class ExistFilePath
        {
            public string reportCode;
            public string reportName;
            public string path;

            /// <summary>
            /// Starts empty for each instance and is filled only by frmPCTModifyText_Load.
            /// </summary>
            public System.Collections.Generic.List<string> requiredReportCodes = new System.Collections.Generic.List<string>();

            public ExistFilePath(string bgdm, string bgmc, string path)
            {
                this.reportCode = bgdm;
                this.reportName = bgmc;
                this.path = path;
            }
        }

        /// <summary>
        /// 已建立的PCT文件路径
        /// </summary>
        public System.Collections.Generic.List<ExistFilePath> ExistPathList = null;

        /// <summary>
        /// Report codes of base documents. frmPCTModifyText_Load maps each one to the amendment
        /// codes built from it.
        /// </summary>
        private const string BGDM_SMSZY = "100004";
        private const string BGDM_QLYQS = "100001";
        private const string BGDM_ZYFT = "100005";
        private const string BGDM_SMS = "100002";
        private const string BGDM_SMSFT = "100003";


        /// <summary>
        /// 导入文件信息
        /// </summary>
        public ImportedFile importfile = null;
        /// <summary>
        /// 导入文件后缀名
        /// </summary>
        public string FileExt = "";

        private System.ComponentModel.IContainer components = null;
        private Button btnOK;
        private GroupBox groupBox1;
        private RadioButton radioButton_19;
        private RadioButton radioButton_34;
        private RadioButton radioButton_2841;
        private Button btnCancel;
        private ListView listView_modify;
        private ImageList imageList1;
        private GroupBox gbBuilder;
        private GroupBox gbSelectFile;
        private CheckBox cbTransXML;
        private DevExpress.XtraEditors.ButtonEdit beSelectFile;
        private Label label1;
        private RadioButton rbImport;
        private RadioButton rbNew;

        /// <summary>
        /// 构造
        /// </summary>
        public frmPCTModifyText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void frmPCTModifyText_Load(object sender, EventArgs e)
        {
            // ExistPathList must be assigned before the form loads. It is iterated here without a
            // null check.
            FillListView(postion);//初始按照条约第19条修改
            // Each load appends to requiredReportCodes and never clears them. For example, 100001
            // gains 150127, 150130 and 150137 for articles 19, 34 and 28/41. Codes of other base
            // documents get no entries.
            foreach (ExistFilePath item in ExistPathList)
            {
                // Exact string comparison against the five base codes; any other code falls
                // through the switch unchanged.
                switch (item.reportCode)
                {
                    case BGDM_SMSZY://说明书摘要
                        item.requiredReportCodes.Add("150123");
                        item.requiredReportCodes.Add("150125");
                        item.requiredReportCodes.Add("150128");
                        item.requiredReportCodes.Add("150134");
                        item.requiredReportCodes.Add("150135");
                        break;
                    case BGDM_QLYQS://权利要求书
                        item.requiredReportCodes.Add("150127");
                        item.requiredReportCodes.Add("150130");
                        item.requiredReportCodes.Add("150137");
                        break;
                    case BGDM_ZYFT://摘要附图
                        item.requiredReportCodes.Add("150129");
                        item.requiredReportCodes.Add("150136");
                        break;
                    case BGDM_SMS://说明书
                        item.requiredReportCodes.Add("150131");
                        item.requiredReportCodes.Add("150138");
                        break;
                    case BGDM_SMSFT://说明书附图
                        item.requiredReportCodes.Add("150132");
                        item.requiredReportCodes.Add("150139");
                        break;
                }
            }
        }

        /// <summary>
        /// 按修改类型填充列表
        /// </summary>
        private void FillListView(Position pos)
        {
            // Rebuilding the list drops the current selection, so the user has to pick an item
            // again.
            listView_modify.Items.Clear();
            // BeginUpdate follows Clear, and the items added below are not painted until
            // EndUpdate.
            listView_modify.BeginUpdate();
            switch (pos)
            {
                case Position.AT19:
                    // The Tag holds the report code. listView_SelectedIndexChanged reads it back
                    // as s_bgdm.
                    listView_modify.Items.Add(addListViewItem("150123", "按照条约第19条修改的声明或说明"));
                    listView_modify.Items.Add(addListViewItem("150127", "按照条约第19条修改的权利要求书"));
                    break;
                // Article 34 lists seven codes, 150125 and 150128 to 150133; article 28/41 lists
                // 150134 to 150140.
                case Position.AT34:
                    listView_modify.Items.Add(addListViewItem("150125", "按照条约第34条修改的声明或说明"));
                    listView_modify.Items.Add(addListViewItem("150128", "按照条约第34条修改的说明书摘要"));
                    listView_modify.Items.Add(addListViewItem("150129", "按照条约第34条修改的说明书摘要附图"));
                    listView_modify.Items.Add(addListViewItem("150130", "按照条约第34条修改的权利要求书"));
                    listView_modify.Items.Add(addListViewItem("150131", "按照条约第34条修改的说明书"));
                    listView_modify.Items.Add(addListViewItem("150132", "按照条约第34条修改的说明书附图"));
                    listView_modify.Items.Add(addListViewItem("150133", "按照条约第34条修改的核苷酸或氨基酸序列表"));
                    break;
                case Position.AT2841:
                    listView_modify.Items.Add(addListViewItem("150134", "按照条约第28或41条修改的声明或说明"));
                    listView_modify.Items.Add(addListViewItem("150135", "按照条约第28或41条修改的说明书摘要"));
                    listView_modify.Items.Add(addListViewItem("150136", "按照条约第28或41条修改的说明书摘要附图"));
                    listView_modify.Items.Add(addListViewItem("150137", "按照条约第28或41条修改的权利要求书"));
                    listView_modify.Items.Add(addListViewItem("150138", "按照条约第28或41条修改的说明书"));
                    listView_modify.Items.Add(addListViewItem("150139", "按照条约第28或41条修改的说明书附图"));
                    listView_modify.Items.Add(addListViewItem("150140", "按照条约第28或41条修改的核苷酸或氨基酸序列表"));
                    break;
            }
            listView_modify.EndUpdate();
        }

        private ListViewItem addListViewItem(string strTag, string text)
        {
            ListViewItem li = new ListViewItem();
            li = new ListViewItem();
            li.Text = text;
            li.Tag = strTag;
            // Index 5 of imageList1. The list must keep at least six images.
            li.ImageIndex = 5;
            return li;
        }

        /// <summary>
        /// All three radio buttons share this handler, so it runs once for the button being cleared
        /// and once for the one being checked.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The handler reads the checked states instead of sender, so each of its calls derives
            // the position from whichever button is checked at that moment.
            if (radioButton_19.Checked)
            {
                postion = Position.AT19;
            }
            else if (radioButton_34.Checked)
            {
                postion = Position.AT34;
            }
            else if (radioButton_2841.Checked)
            {
                postion = Position.AT2841;
            }
            // Import stays disabled until an item is selected in the rebuilt list.
            rbImport.Enabled = false;
            FillListView(postion);
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lv = this.listView_modify;
            // SelectedIndexChanged also fires when the selection is cleared, so an empty selection
            // is ignored and the previous choice is kept.
            if (lv.SelectedItems.Count > 0)
            {
                s_text = lv.SelectedItems[0].Text;
                // The Tag is the code string set by addListViewItem, for example 150127 for the
                // article 19 claims item.
                s_bgdm = lv.SelectedItems[0].Tag.ToString();
                //导入元素生效
                rbImport.Enabled = true;
                // A new selection resets to "new" and clears the chosen file, so a file picked for
                // another report type is never carried over.
                rbNew.Checked = true;
                this.beSelectFile.EditValue = null;
            }
        }
        private void listView_MouseDoubleClick(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbImport.Checked)
            {
                // Import without a chosen file leaves the dialog open. Setting DialogResult is
                // what closes this modal form.
                if (this.beSelectFile.EditValue == null) return;
            }
            // Without a selected item OK does nothing, and importfile keeps whatever value it had
            // before.
            if (listView_modify.SelectedItems.Count == 0) return;
            // Each accepted OK replaces importfile. FileType and FileBGDM come from the most
            // recent selection, not from what is highlighted.
            importfile = new ImportedFile();
            importfile.FileType = s_text;
            importfile.FileBGDM = s_bgdm;
            // rbNew and rbImport share gbBuilder, so IsNew false means import was chosen. In the
            // new case FileName is not assigned here.
            importfile.IsNew = rbNew.Checked;
            if (!importfile.IsNew)
            {
                //import file 
                string xmlpath;
                string bgdm = importfile.FileBGDM;
                // EditValue is not null here, because the import branch above returns when no file
                // is chosen.
                string orginalfilepath = this.beSelectFile.EditValue.ToString();
                this.FileExt = Path.GetExtension(orginalfilepath);//文件后缀
                // Only a .doc file with the conversion box ticked is converted. The comparison
                // trims and lowercases the extension; .docx and .pdf are imported as they are.
                if (this.FileExt.Trim().ToLower() == ".doc" && this.cbTransXML.Checked)
                {
                    try
                    {
                        // FileName becomes the source path with an .xml extension, for example
                        // a.doc becomes a.xml.
                        xmlpath = Path.ChangeExtension(orginalfilepath, "xml");
                        xmlTran.WordXMLClass wdxml = new xmlTran.WordXMLClass();
                        // xmlpath is computed before this call from the original path, and
                        // Word2Xml receives both the path and the report code by ref.
                        wdxml.Word2Xml(ref orginalfilepath, ref bgdm);
                        // FileExt changes to ".xml" only after Word2Xml returns. If it throws, the
                        // message is shown and execution falls through to import the original
                        // .doc.
                        FileExt = ".xml";
                        importfile.FileName = xmlpath;
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                // Reached for .docx, .pdf, an unticked .doc or a failed conversion; FileExt keeps
                // the file's own extension.
                importfile.FileName = orginalfilepath;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void SelectItem()
        {
            // Both values are set only after an item has been selected, so without a selection
            // nothing happens.
            if (s_text != "" && s_bgdm != "")
            {
                // Yes means an empty document. No needs an existing base file that covers this
                // report code; otherwise the dialog stays open.
                if (DialogResult.Yes == MessageBox.Show("是否新建空的 " + s_text, "请确认", MessageBoxButtons.YesNo))
                {
                    newbuild = true;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    newbuild = false;
                    // CheckExist fills s_path when it returns true, so PATH is valid whenever this
                    // closes the dialog with NEW false.
                    if (CheckExist(s_bgdm)) this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// 检查是否其文件是否已建立
        /// </summary>
        private bool CheckExist(string bgdm)
        {
            // The first match wins. ExistPathList must not be null.
            foreach (var obj in ExistPathList)
            {
                // List.Contains uses an exact, case-sensitive string match on the code.
                if (obj.requiredReportCodes.Contains(bgdm))
                {
                    s_path = obj.path;
                    return true;
                }
            }
            // For example, 150133 has no base document and ConvertText returns an empty name, so
            // the message shows only the suffix.
            MessageBox.Show(ConvertText(bgdm) + " 文件尚未建立");
            return false;
        }

        private string ConvertText(string bgdm)
        {
            // Codes not listed here, including the sequence-listing codes 150133 and 150140,
            // produce an empty name.
            string s_bgmc = "";
            switch (bgdm)
            {
                case "150123":
                case "150125":
                case "150128":
                case "150134":
                case "150135":
                    s_bgmc = "说明书摘要"; break;
                case "150127":
                case "150130":
                case "150137":
                    s_bgmc = "权利要求书"; break;
                case "150129":
                case "150136":
                    s_bgmc = "摘要附图"; break;
                case "150131":
                case "150138":
                    s_bgmc = "说明书"; break;
                case "150132":
                case "150139":
                    s_bgmc = "说明书附图"; break;
                default: break;
            }
            return s_bgmc;
        }

        private void rbImport_CheckedChanged(object sender, EventArgs e)
        {
            // The file group starts disabled in the designer and is enabled only while import is
            // chosen.
            this.gbSelectFile.Enabled = this.rbImport.Checked;
        }


        private void beSelectFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The filter offers only .doc, .pdf and .docx files, matching the extensions
            // btnOK_Click handles.
            dialog.Filter = "数据文件(*.doc;*.pdf;*.docx)|*.doc;*.pdf;*.docx";
            if (DialogResult.OK == dialog.ShowDialog())
            {
                this.beSelectFile.EditValue = dialog.FileName;
                // The tooltip shows the chosen file and the report name that was selected when the
                // file was picked.
                this.beSelectFile.ToolTip = "名称:" + dialog.FileName + "\n类型:" + this.s_text;
                string extname = Path.GetExtension(dialog.FileName);//文件后缀
                // Both branches untick the box. Only non-.doc files also disable it.
                if (extname.ToLower() == ".doc")
                {
                    this.cbTransXML.Checked = false;
                    this.cbTransXML.Enabled = true;
                }
                else
                {
                    this.cbTransXML.Checked = false;
                    this.cbTransXML.Enabled = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel has DialogResult Cancel and closes the dialog by itself, while btnOK has none,
        /// so only btnOK_Click decides whether OK closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPCTModifyText));
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.radioButton_2841 = new RadioButton();
            this.radioButton_34 = new RadioButton();
            this.radioButton_19 = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.listView_modify = new ListView();
            this.imageList1 = new ImageList(this.components);
            this.gbBuilder = new GroupBox();
            this.gbSelectFile = new GroupBox();
            this.cbTransXML = new CheckBox();
            this.beSelectFile = new DevExpress.XtraEditors.ButtonEdit();
            this.label1 = new Label();
            this.rbImport = new RadioButton();
            this.rbNew = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.gbBuilder.SuspendLayout();
            this.gbSelectFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSelectFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(184, 452);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(60, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(283, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(60, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "放弃";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // radioButton_2841
            // 
            this.radioButton_2841.AutoSize = true;
            this.radioButton_2841.Location = new Point(333, 22);
            this.radioButton_2841.Name = "radioButton_2841";
            this.radioButton_2841.Size = new Size(155, 16);
            this.radioButton_2841.TabIndex = 3;
            this.radioButton_2841.Text = "按照条约第28或41条修改";
            this.radioButton_2841.UseVisualStyleBackColor = true;
            this.radioButton_2841.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_34
            // 
            this.radioButton_34.AutoSize = true;
            this.radioButton_34.Location = new Point(179, 22);
            this.radioButton_34.Name = "radioButton_34";
            this.radioButton_34.Size = new Size(131, 16);
            this.radioButton_34.TabIndex = 6;
            this.radioButton_34.Text = "按照条约第34条修改";
            this.radioButton_34.UseVisualStyleBackColor = true;
            this.radioButton_34.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_19
            // 
            this.radioButton_19.AutoSize = true;
            this.radioButton_19.Checked = true;
            this.radioButton_19.Location = new Point(19, 22);
            this.radioButton_19.Name = "radioButton_19";
            this.radioButton_19.Size = new Size(131, 16);
            this.radioButton_19.TabIndex = 5;
            this.radioButton_19.TabStop = true;
            this.radioButton_19.Text = "按照条约第19条修改";
            this.radioButton_19.UseVisualStyleBackColor = true;
            this.radioButton_19.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView_modify);
            this.groupBox1.Controls.Add(this.radioButton_19);
            this.groupBox1.Controls.Add(this.radioButton_34);
            this.groupBox1.Controls.Add(this.radioButton_2841);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(573, 263);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "修改类型";
            // 
            // listView_modify
            // 
            this.listView_modify.FullRowSelect = true;
            this.listView_modify.HideSelection = false;
            this.listView_modify.LargeImageList = this.imageList1;
            this.listView_modify.Location = new Point(6, 44);
            this.listView_modify.MultiSelect = false;
            this.listView_modify.Name = "listView_modify";
            this.listView_modify.ShowItemToolTips = true;
            this.listView_modify.Size = new Size(562, 216);
            this.listView_modify.TabIndex = 7;
            this.listView_modify.UseCompatibleStateImageBehavior = false;
            this.listView_modify.SelectedIndexChanged += new EventHandler(this.listView_SelectedIndexChanged);
            this.listView_modify.DoubleClick += new EventHandler(this.listView_MouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "png-0062.png");
            this.imageList1.Images.SetKeyName(1, "png-0004.png");
            this.imageList1.Images.SetKeyName(2, "png-0005.png");
            this.imageList1.Images.SetKeyName(3, "png-0007.png");
            this.imageList1.Images.SetKeyName(4, "png-0008.png");
            this.imageList1.Images.SetKeyName(5, "png-0009.png");
            this.imageList1.Images.SetKeyName(6, "png-0010.png");
            this.imageList1.Images.SetKeyName(7, "png-0011.png");
            this.imageList1.Images.SetKeyName(8, "png-0012.png");
            this.imageList1.Images.SetKeyName(9, "png-0014.png");
            this.imageList1.Images.SetKeyName(10, "png-0020.png");
            this.imageList1.Images.SetKeyName(11, "png-0023.png");
            this.imageList1.Images.SetKeyName(12, "png-0024.png");
            this.imageList1.Images.SetKeyName(13, "png-0025.png");
            this.imageList1.Images.SetKeyName(14, "png-0026.png");
            this.imageList1.Images.SetKeyName(15, "png-0037.png");
            this.imageList1.Images.SetKeyName(16, "png-0046.png");
            this.imageList1.Images.SetKeyName(17, "png-0047.png");
            this.imageList1.Images.SetKeyName(18, "png-0057.png");
            this.imageList1.Images.SetKeyName(19, "png-0058.png");
            // 
            // gbBuilder
            // 
            this.gbBuilder.Controls.Add(this.gbSelectFile);
            this.gbBuilder.Controls.Add(this.rbImport);
            this.gbBuilder.Controls.Add(this.rbNew);
            this.gbBuilder.Dock = DockStyle.Top;
            this.gbBuilder.Location = new Point(0, 263);
            this.gbBuilder.Name = "gbBuilder";
            this.gbBuilder.Size = new Size(573, 176);
            this.gbBuilder.TabIndex = 12;
            this.gbBuilder.TabStop = false;
            this.gbBuilder.Text = "建立方式";
            // 
            // gbSelectFile
            // 
            this.gbSelectFile.Controls.Add(this.cbTransXML);
            this.gbSelectFile.Controls.Add(this.beSelectFile);
            this.gbSelectFile.Controls.Add(this.label1);
            this.gbSelectFile.Enabled = false;
            this.gbSelectFile.Location = new Point(32, 93);
            this.gbSelectFile.Name = "gbSelectFile";
            this.gbSelectFile.Size = new Size(331, 68);
            this.gbSelectFile.TabIndex = 2;
            this.gbSelectFile.TabStop = false;
            this.gbSelectFile.Text = "选择文件";
            // 
            // cbTransXML
            // 
            this.cbTransXML.AutoSize = true;
            this.cbTransXML.Enabled = false;
            this.cbTransXML.Location = new Point(249, 46);
            this.cbTransXML.Name = "cbTransXML";
            this.cbTransXML.Size = new Size(66, 16);
            this.cbTransXML.TabIndex = 6;
            this.cbTransXML.Text = "转换xml";
            this.cbTransXML.UseVisualStyleBackColor = true;
            // 
            // beSelectFile
            // 
            this.beSelectFile.Location = new Point(84, 20);
            this.beSelectFile.Name = "beSelectFile";
            this.beSelectFile.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.beSelectFile.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.beSelectFile.Size = new Size(231, 21);
            this.beSelectFile.TabIndex = 3;
            this.beSelectFile.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.beSelectFile.ToolTipTitle = "文件信息";
            this.beSelectFile.ButtonClick += new ButtonPressedEventHandler(this.beSelectFile_ButtonClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "文件名称:";
            // 
            // rbImport
            // 
            this.rbImport.AutoSize = true;
            this.rbImport.Location = new Point(32, 61);
            this.rbImport.Name = "rbImport";
            this.rbImport.Size = new Size(47, 16);
            this.rbImport.TabIndex = 1;
            this.rbImport.Text = "导入";
            this.rbImport.UseVisualStyleBackColor = true;
            this.rbImport.CheckedChanged += new EventHandler(this.rbImport_CheckedChanged);
            // 
            // rbNew
            // 
            this.rbNew.AutoSize = true;
            this.rbNew.Checked = true;
            this.rbNew.Location = new Point(32, 29);
            this.rbNew.Name = "rbNew";
            this.rbNew.Size = new Size(47, 16);
            this.rbNew.TabIndex = 0;
            this.rbNew.TabStop = true;
            this.rbNew.Text = "新建";
            this.rbNew.UseVisualStyleBackColor = true;
            // 
            // frmPCTModifyText
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(573, 479);
            this.Controls.Add(this.gbBuilder);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPCTModifyText";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改译文";
            this.Load += new EventHandler(this.frmPCTModifyText_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbBuilder.ResumeLayout(false);
            this.gbBuilder.PerformLayout();
            this.gbSelectFile.ResumeLayout(false);
            this.gbSelectFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSelectFile.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
