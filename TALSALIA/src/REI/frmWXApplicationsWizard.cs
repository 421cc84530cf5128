/*
 * Collects a request to declare a patent invalid across tabbed pages: patent, requester,
 * recipient, agents, reasons with evidence, attachments, signature and preview. It turns the
 * entries into an XML document and shows that document merged into a Word template in the embedded
 * editor on the preview tab. The caller sets Submission before the form is shown. Load binds the
 * lookup lists and, when the stored XML exists and the submission is marked saved, refills every
 * tab from it through xmlToUI. Entering the preview tab validates the requester and recipient,
 * fills listApplicant, and calls GeneratorXml, which passes getUIData's lists to
 * clsGuideModel.getXml and writes the result to Submission.XmlPath. Save works only on the preview
 * tab, reading page and claim counts from the editor and checking the XML against its schema.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BLL;
using BLL.Models;
using TALSALIA.COMMON;
using Model;
using Utility;
using EmWJZT = Model.EmWJZT;

namespace TALSALIA.REI
{
    /// <summary>
    /// 专利权无效宣告请求书
    /// </summary>
    public class frmWXApplicationsWizard : Form, BLL.Interface.ISavable
    {
        private 专利申请 dsPatent;
        private TabControl tabControl1;
        private TabPage tabPage10;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox tbZlr;
        private TextBox tbFmName;
        private Label label3;
        private TabPage tabPage5;
        private TabPage tabPage9;
        private DateTimePicker dtpSqr;
        private Label label35;
        private TextBox tbZlNo;
        private Label label34;
        private Label label8;
        private Label label18;
        private GroupBox groupBox1;
        private Label label20;
        private Label label19;
        private TextBox tbScope;
        private TextBox tbCause;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private DevExpress.XtraEditors.SpinEdit spe4;
        private DevExpress.XtraEditors.SpinEdit spe3;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private DevExpress.XtraEditors.SpinEdit spe2;
        private DevExpress.XtraEditors.SpinEdit spe1;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private Button btDelEvi;
        private Button btAddEvi;
        private ListView listView1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Button btModEvi;
        private Label label16;
        private DevExpress.XtraEditors.MemoEdit meReason;
        private AxEvneTro.AxforApplication axforApplication2;
        private TabPage tabPage6;
        private ComboBox claimerCity;
        private ComboBox claimerProvince;
        private ComboBox cbAppNo;
        private Label label4;
        private ComboBox claimerArea;
        private TextBox claimerMail;
        private TextBox claimerPhone;
        private TextBox claimerPostCode;
        private TextBox claimerAddr2;
        private TextBox claimerAddr1;
        private TextBox claimerId;
        private TextBox claimerName;
        private Label label72;
        private Label label66;
        private Label label57;
        private Label label63;
        private Label label64;
        private Label label62;
        private Label label59;
        private Label label60;
        private Label label61;
        private TabPage tabPage7;
        private TextBox txtContactPc;
        private Label label14;
        private ComboBox cbContactCity;
        private Label label11;
        private ComboBox cbContactPro;
        private TextBox txtContactAdd;
        private Label label12;
        private Label label13;
        private TextBox txtContactMail;
        private TextBox txtContactTel;
        private TextBox txtContactName;
        private Label label15;
        private Label label92;
        private Label label93;
        private TabPage tabPage4;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn DAILIRBH;
        private DevExpress.XtraGrid.Columns.GridColumn DAILIJGDM;
        private DevExpress.XtraGrid.Columns.GridColumn XINGMING;
        private DevExpress.XtraGrid.Columns.GridColumn GONGZUOZH;
        private DevExpress.XtraGrid.Columns.GridColumn DIANHUA;
        private DevExpress.XtraGrid.Columns.GridColumn XUHAO;
        private ComboBox agentName;
        private Button btagentSave;
        private Label label71;
        private TextBox agentPhone;
        private TextBox agentId;
        private TextBox tbDelegateCode;
        private TextBox tbDelegateName;
        private Label label70;
        private Label label69;
        private Button agentEdit;
        private Button agentRemove;
        private Button agentAdd;
        private Label label22;
        private Label label21;
        private Label label7;
        private Label label17;
        private TabPage tabPage2;
        private GroupBox groupBox2;
        private Label label6;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit3;
        private Label label43;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private Button button4;
        private Button button6;
        private ListView listView2;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ComboBox claimerType;
        private Label label55;
        private Label label5;
        private Label label65;
        private TextBox claimerCode;
        private TabPage tabPage12;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private RadioButton rbFj;
        private RadioButton rbSq;
        private DateTimePicker dtpQzrq;
        private ComboBox cbFileList;
        private Button btQdSave;
        private Label label78;
        private TextBox tbPages;
        private TextBox tbFileName;
        private TextBox tbQz;
        private Label label79;
        private Button btQdModified;
        private Button btQdDel;
        private Button btQdAdd;
        private Label label80;
        private Label label81;
        private Label label82;
        private Label label83;
        private Panel panel3;
        private Button btPre;
        private Button btNext;
        private OpenFileDialog ofd;

        private IContainer components = null;

        /// <summary>
        /// Sent to getXml as the first entry of getUIData. Nothing in this form adds to it, so it
        /// goes out as it was created.
        /// </summary>
        ArrayList listInventPepole = new ArrayList();

        /// <summary>
        /// Holds the single requester built by claimerAdd_Click each time the preview is requested.
        /// It is the second entry of getUIData.
        /// </summary>
        ArrayList listApplicant = new ArrayList();

        /// <summary>
        /// Agents shown in gridControl3 and sent to getXml as the third entry of getUIData. xmlToUI
        /// fills it on load, and agentAdd_Click, btagentSave_Click and agentRemove_Click change it.
        /// agentAdd_Click lets it reach at most two entries.
        /// </summary>
        ArrayList listDelegate = new ArrayList();

        /// <summary>
        /// Sent to getXml as the last entry of getUIData. This form never adds to it.
        /// </summary>
        ArrayList listDeclare = new ArrayList();

        /// <summary>
        /// Stays false until Load has bound agentName. Until then agentName_SelectedValueChanged
        /// does nothing.
        /// </summary>
        bool flagdl = false;
        private string filename = "";

        /// <summary>
        /// Path of the temporary Word copy opened in the preview. Each preview build replaces it,
        /// and FormClosing closes the document at this path.
        /// </summary>
        private string filepath = string.Empty;

        /// <summary>
        /// xml文件名称服
        /// </summary>
        private string xmlfilenamef=string.Empty;

        /// <summary>
        /// Backing field for Submission. Save and FormClosing test it for null, but Load,
        /// GeneratorXml and xmlToUI use Submission directly.
        /// </summary>
        private ShenQingWJ tsq;

        /// <summary>
        /// Becomes true on the first Save that gets past the tab check. FormClosing asks about
        /// saving only while it is false.
        /// </summary>
        private bool saveFlag = false;

        /// <summary>
        /// Submission must be assigned before the form loads, because Load reads Submission.XmlPath
        /// and Submission.IsSaved without a null check.
        /// </summary>
        public frmWXApplicationsWizard(string filename)
        {
            // Builds every control and wires the handlers. Load runs later, when the form is first
            // shown, so Submission can still be assigned between construction and Show.
            InitializeComponent();
            this.filename = filename;
        }

        /// <summary>
        /// FormClosing also calls Dispose once it has closed the editor documents, so this can run
        /// from inside the close.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out eight tabs in this order: patent, requester, recipient, agent, reasons,
        /// attachments, signature, preview. btPre_Click and btNext_Click step through them by
        /// index, so the preview must stay last. tabControl1_SelectedIndexChanged finds tabs by the
        /// Name strings "tabPage6", "tabPage9" and "tabPage12", so renaming those pages silently
        /// turns off validation and preview building. Almost every input routes KeyPress to
        /// tbSqXxFmMc_KeyPress, which turns Enter into Tab. The spin editors for law and rule
        /// articles accept whole numbers from 1 to 10000, and spinEdit3, which holds the copies,
        /// accepts 1 to 10.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmWXApplicationsWizard));
            this.dsPatent = new 专利申请();
            this.tabControl1 = new TabControl();
            this.tabPage10 = new TabPage();
            this.dtpSqr = new DateTimePicker();
            this.label1 = new Label();
            this.label35 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.tbZlr = new TextBox();
            this.tbZlNo = new TextBox();
            this.tbFmName = new TextBox();
            this.label34 = new Label();
            this.label3 = new Label();
            this.tabPage6 = new TabPage();
            this.label65 = new Label();
            this.claimerCode = new TextBox();
            this.claimerCity = new ComboBox();
            this.claimerProvince = new ComboBox();
            this.cbAppNo = new ComboBox();
            this.label4 = new Label();
            this.claimerArea = new ComboBox();
            this.claimerType = new ComboBox();
            this.claimerMail = new TextBox();
            this.claimerPhone = new TextBox();
            this.claimerPostCode = new TextBox();
            this.claimerAddr2 = new TextBox();
            this.claimerAddr1 = new TextBox();
            this.claimerId = new TextBox();
            this.claimerName = new TextBox();
            this.label72 = new Label();
            this.label66 = new Label();
            this.label5 = new Label();
            this.label55 = new Label();
            this.label57 = new Label();
            this.label63 = new Label();
            this.label64 = new Label();
            this.label62 = new Label();
            this.label59 = new Label();
            this.label60 = new Label();
            this.label61 = new Label();
            this.tabPage7 = new TabPage();
            this.txtContactPc = new TextBox();
            this.label14 = new Label();
            this.cbContactCity = new ComboBox();
            this.label11 = new Label();
            this.cbContactPro = new ComboBox();
            this.txtContactAdd = new TextBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.txtContactMail = new TextBox();
            this.txtContactTel = new TextBox();
            this.txtContactName = new TextBox();
            this.label15 = new Label();
            this.label92 = new Label();
            this.label93 = new Label();
            this.tabPage4 = new TabPage();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DAILIRBH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DAILIJGDM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.XINGMING = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GONGZUOZH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DIANHUA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.XUHAO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.agentName = new ComboBox();
            this.btagentSave = new Button();
            this.label71 = new Label();
            this.agentPhone = new TextBox();
            this.agentId = new TextBox();
            this.tbDelegateCode = new TextBox();
            this.tbDelegateName = new TextBox();
            this.label70 = new Label();
            this.label69 = new Label();
            this.agentEdit = new Button();
            this.agentRemove = new Button();
            this.agentAdd = new Button();
            this.label22 = new Label();
            this.label21 = new Label();
            this.label7 = new Label();
            this.label17 = new Label();
            this.tabPage5 = new TabPage();
            this.meReason = new DevExpress.XtraEditors.MemoEdit();
            this.btModEvi = new Button();
            this.btDelEvi = new Button();
            this.btAddEvi = new Button();
            this.listView1 = new ListView();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.groupBox1 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.spe4 = new DevExpress.XtraEditors.SpinEdit();
            this.spe3 = new DevExpress.XtraEditors.SpinEdit();
            this.label30 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
            this.label33 = new Label();
            this.groupBox3 = new GroupBox();
            this.spe2 = new DevExpress.XtraEditors.SpinEdit();
            this.spe1 = new DevExpress.XtraEditors.SpinEdit();
            this.label29 = new Label();
            this.label28 = new Label();
            this.label27 = new Label();
            this.label26 = new Label();
            this.label20 = new Label();
            this.label19 = new Label();
            this.tbScope = new TextBox();
            this.tbCause = new TextBox();
            this.label16 = new Label();
            this.label18 = new Label();
            this.label8 = new Label();
            this.tabPage2 = new TabPage();
            this.groupBox2 = new GroupBox();
            this.label6 = new Label();
            this.buttonEdit3 = new DevExpress.XtraEditors.ButtonEdit();
            this.label43 = new Label();
            this.spinEdit3 = new DevExpress.XtraEditors.SpinEdit();
            this.button4 = new Button();
            this.button6 = new Button();
            this.listView2 = new ListView();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.tabPage12 = new TabPage();
            this.gridControl6 = new DevExpress.XtraGrid.GridControl();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbFj = new RadioButton();
            this.rbSq = new RadioButton();
            this.dtpQzrq = new DateTimePicker();
            this.cbFileList = new ComboBox();
            this.btQdSave = new Button();
            this.label78 = new Label();
            this.tbPages = new TextBox();
            this.tbFileName = new TextBox();
            this.tbQz = new TextBox();
            this.label79 = new Label();
            this.btQdModified = new Button();
            this.btQdDel = new Button();
            this.btQdAdd = new Button();
            this.label80 = new Label();
            this.label81 = new Label();
            this.label82 = new Label();
            this.label83 = new Label();
            this.tabPage9 = new TabPage();
            this.axforApplication2 = new AxEvneTro.AxforApplication();
            this.panel3 = new Panel();
            this.btPre = new Button();
            this.btNext = new Button();
            ((ISupportInitialize)(this.dsPatent)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((ISupportInitialize)(this.gridControl3)).BeginInit();
            ((ISupportInitialize)(this.gridView3)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((ISupportInitialize)(this.meReason.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.spe4.Properties)).BeginInit();
            ((ISupportInitialize)(this.spe3.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.spe2.Properties)).BeginInit();
            ((ISupportInitialize)(this.spe1.Properties)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.buttonEdit3.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEdit3.Properties)).BeginInit();
            this.tabPage12.SuspendLayout();
            ((ISupportInitialize)(this.gridControl6)).BeginInit();
            ((ISupportInitialize)(this.gridView6)).BeginInit();
            this.tabPage9.SuspendLayout();
            ((ISupportInitialize)(this.axforApplication2)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dsPatent
            // 
            this.dsPatent.DataSetName = "专利申请";
            this.dsPatent.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1016, 670);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.dtpSqr);
            this.tabPage10.Controls.Add(this.label1);
            this.tabPage10.Controls.Add(this.label35);
            this.tabPage10.Controls.Add(this.label2);
            this.tabPage10.Controls.Add(this.textBox1);
            this.tabPage10.Controls.Add(this.tbZlr);
            this.tabPage10.Controls.Add(this.tbZlNo);
            this.tabPage10.Controls.Add(this.tbFmName);
            this.tabPage10.Controls.Add(this.label34);
            this.tabPage10.Controls.Add(this.label3);
            this.tabPage10.Location = new Point(4, 21);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new Size(1008, 645);
            this.tabPage10.TabIndex = 7;
            this.tabPage10.Text = "*专利";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // dtpSqr
            // 
            this.dtpSqr.Location = new Point(141, 55);
            this.dtpSqr.Name = "dtpSqr";
            this.dtpSqr.Size = new Size(200, 21);
            this.dtpSqr.TabIndex = 1;
            this.dtpSqr.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 169);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "内部编号：";
            this.label1.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point(21, 55);
            this.label35.Name = "label35";
            this.label35.Size = new Size(77, 12);
            this.label35.TabIndex = 1;
            this.label35.Text = "授权公告日：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(21, 131);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "专利权人：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(141, 166);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(334, 21);
            this.textBox1.TabIndex = 4;
            this.textBox1.Visible = false;
            this.textBox1.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // tbZlr
            // 
            this.tbZlr.Location = new Point(141, 128);
            this.tbZlr.Name = "tbZlr";
            this.tbZlr.Size = new Size(334, 21);
            this.tbZlr.TabIndex = 3;
            this.tbZlr.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // tbZlNo
            // 
            this.tbZlNo.Location = new Point(141, 15);
            this.tbZlNo.Name = "tbZlNo";
            this.tbZlNo.Size = new Size(334, 21);
            this.tbZlNo.TabIndex = 0;
            this.tbZlNo.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // tbFmName
            // 
            this.tbFmName.Location = new Point(141, 91);
            this.tbFmName.Name = "tbFmName";
            this.tbFmName.Size = new Size(334, 21);
            this.tbFmName.TabIndex = 2;
            this.tbFmName.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = Color.Red;
            this.label34.Location = new Point(21, 18);
            this.label34.Name = "label34";
            this.label34.Size = new Size(59, 12);
            this.label34.TabIndex = 1;
            this.label34.Text = "*专利号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(21, 94);
            this.label3.Name = "label3";
            this.label3.Size = new Size(71, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "*发明名称：";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label65);
            this.tabPage6.Controls.Add(this.claimerCode);
            this.tabPage6.Controls.Add(this.claimerCity);
            this.tabPage6.Controls.Add(this.claimerProvince);
            this.tabPage6.Controls.Add(this.cbAppNo);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.claimerArea);
            this.tabPage6.Controls.Add(this.claimerType);
            this.tabPage6.Controls.Add(this.claimerMail);
            this.tabPage6.Controls.Add(this.claimerPhone);
            this.tabPage6.Controls.Add(this.claimerPostCode);
            this.tabPage6.Controls.Add(this.claimerAddr2);
            this.tabPage6.Controls.Add(this.claimerAddr1);
            this.tabPage6.Controls.Add(this.claimerId);
            this.tabPage6.Controls.Add(this.claimerName);
            this.tabPage6.Controls.Add(this.label72);
            this.tabPage6.Controls.Add(this.label66);
            this.tabPage6.Controls.Add(this.label5);
            this.tabPage6.Controls.Add(this.label55);
            this.tabPage6.Controls.Add(this.label57);
            this.tabPage6.Controls.Add(this.label63);
            this.tabPage6.Controls.Add(this.label64);
            this.tabPage6.Controls.Add(this.label62);
            this.tabPage6.Controls.Add(this.label59);
            this.tabPage6.Controls.Add(this.label60);
            this.tabPage6.Controls.Add(this.label61);
            this.tabPage6.Location = new Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Size = new Size(1008, 645);
            this.tabPage6.TabIndex = 17;
            this.tabPage6.Text = "*复审请求人";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.ForeColor = SystemColors.ControlText;
            this.label65.Location = new Point(20, 70);
            this.label65.Name = "label65";
            this.label65.Size = new Size(89, 12);
            this.label65.TabIndex = 26;
            this.label65.Text = "用户注册代码：";
            // 
            // claimerCode
            // 
            this.claimerCode.Location = new Point(224, 65);
            this.claimerCode.Name = "claimerCode";
            this.claimerCode.Size = new Size(180, 21);
            this.claimerCode.TabIndex = 3;
            this.claimerCode.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerCity
            // 
            this.claimerCity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.claimerCity.FormattingEnabled = true;
            this.claimerCity.Items.AddRange(new object[] { "第1发明人" });
            this.claimerCity.Location = new Point(224, 251);
            this.claimerCity.Name = "claimerCity";
            this.claimerCity.Size = new Size(180, 20);
            this.claimerCity.TabIndex = 10;
            this.claimerCity.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerProvince
            // 
            this.claimerProvince.DropDownStyle = ComboBoxStyle.DropDownList;
            this.claimerProvince.FormattingEnabled = true;
            this.claimerProvince.Items.AddRange(new object[] { "第1发明人" });
            this.claimerProvince.Location = new Point(224, 225);
            this.claimerProvince.Name = "claimerProvince";
            this.claimerProvince.Size = new Size(180, 20);
            this.claimerProvince.TabIndex = 9;
            this.claimerProvince.SelectedIndexChanged += new EventHandler(this.claimerProvince_SelectedIndexChanged);
            this.claimerProvince.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // cbAppNo
            // 
            this.cbAppNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAppNo.FormattingEnabled = true;
            this.cbAppNo.Items.AddRange(new object[] { "第1申请人" });
            this.cbAppNo.Location = new Point(108, 342);
            this.cbAppNo.Name = "cbAppNo";
            this.cbAppNo.Size = new Size(114, 20);
            this.cbAppNo.TabIndex = 0;
            this.cbAppNo.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Location = new Point(24, 345);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "申请人顺序：";
            this.label4.Visible = false;
            // 
            // claimerArea
            // 
            this.claimerArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.claimerArea.FormattingEnabled = true;
            this.claimerArea.Items.AddRange(new object[] { "中国[CN]", "美国[US]", "日本[JP]", "韩国[KR]" });
            this.claimerArea.Location = new Point(224, 171);
            this.claimerArea.Name = "claimerArea";
            this.claimerArea.Size = new Size(180, 20);
            this.claimerArea.TabIndex = 7;
            this.claimerArea.SelectedIndexChanged += new EventHandler(this.claimerArea_SelectedIndexChanged);
            this.claimerArea.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerType
            // 
            this.claimerType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.claimerType.FormattingEnabled = true;
            this.claimerType.Location = new Point(224, 145);
            this.claimerType.Name = "claimerType";
            this.claimerType.Size = new Size(180, 20);
            this.claimerType.TabIndex = 6;
            this.claimerType.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerMail
            // 
            this.claimerMail.Location = new Point(224, 118);
            this.claimerMail.Name = "claimerMail";
            this.claimerMail.Size = new Size(180, 21);
            this.claimerMail.TabIndex = 5;
            this.claimerMail.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerPhone
            // 
            this.claimerPhone.Location = new Point(224, 91);
            this.claimerPhone.Name = "claimerPhone";
            this.claimerPhone.Size = new Size(180, 21);
            this.claimerPhone.TabIndex = 4;
            this.claimerPhone.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerPostCode
            // 
            this.claimerPostCode.Location = new Point(224, 304);
            this.claimerPostCode.MaxLength = 6;
            this.claimerPostCode.Name = "claimerPostCode";
            this.claimerPostCode.Size = new Size(180, 21);
            this.claimerPostCode.TabIndex = 13;
            this.claimerPostCode.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerAddr2
            // 
            this.claimerAddr2.Location = new Point(224, 277);
            this.claimerAddr2.Name = "claimerAddr2";
            this.claimerAddr2.Size = new Size(351, 21);
            this.claimerAddr2.TabIndex = 11;
            this.claimerAddr2.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerAddr1
            // 
            this.claimerAddr1.Location = new Point(224, 198);
            this.claimerAddr1.Name = "claimerAddr1";
            this.claimerAddr1.Size = new Size(546, 21);
            this.claimerAddr1.TabIndex = 8;
            this.claimerAddr1.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerId
            // 
            this.claimerId.Location = new Point(224, 37);
            this.claimerId.MaxLength = 18;
            this.claimerId.Name = "claimerId";
            this.claimerId.Size = new Size(180, 21);
            this.claimerId.TabIndex = 2;
            this.claimerId.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // claimerName
            // 
            this.claimerName.Location = new Point(224, 10);
            this.claimerName.Name = "claimerName";
            this.claimerName.Size = new Size(180, 21);
            this.claimerName.TabIndex = 1;
            this.claimerName.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = SystemColors.ControlText;
            this.label72.Location = new Point(20, 122);
            this.label72.Name = "label72";
            this.label72.Size = new Size(65, 12);
            this.label72.TabIndex = 11;
            this.label72.Text = "电子邮件：";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = SystemColors.ControlText;
            this.label66.Location = new Point(20, 95);
            this.label66.Name = "label66";
            this.label66.Size = new Size(41, 12);
            this.label66.TabIndex = 11;
            this.label66.Text = "电话：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(20, 41);
            this.label5.Name = "label5";
            this.label5.Size = new Size(203, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "*居民身份证件号码或组织机构代码：";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = Color.Red;
            this.label55.Location = new Point(20, 149);
            this.label55.Name = "label55";
            this.label55.Size = new Size(83, 12);
            this.label55.TabIndex = 11;
            this.label55.Text = "*申请人类型：";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = Color.Black;
            this.label57.Location = new Point(20, 203);
            this.label57.Name = "label57";
            this.label57.Size = new Size(161, 12);
            this.label57.TabIndex = 11;
            this.label57.Text = "经常居所地或营业所所在地：";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.ForeColor = Color.Red;
            this.label63.Location = new Point(20, 284);
            this.label63.Name = "label63";
            this.label63.Size = new Size(167, 12);
            this.label63.TabIndex = 11;
            this.label63.Text = "*城区（乡）、街道、门牌号：";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.ForeColor = Color.Red;
            this.label64.Location = new Point(20, 311);
            this.label64.Name = "label64";
            this.label64.Size = new Size(71, 12);
            this.label64.TabIndex = 11;
            this.label64.Text = "*邮政编码：";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = Color.Red;
            this.label62.Location = new Point(20, 257);
            this.label62.Name = "label62";
            this.label62.Size = new Size(95, 12);
            this.label62.TabIndex = 11;
            this.label62.Text = "*市（县）名称：";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = Color.Red;
            this.label59.Location = new Point(20, 230);
            this.label59.Name = "label59";
            this.label59.Size = new Size(155, 12);
            this.label59.TabIndex = 11;
            this.label59.Text = "*省、自治区、直辖市名称：";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = Color.Red;
            this.label60.Location = new Point(20, 174);
            this.label60.Name = "label60";
            this.label60.Size = new Size(155, 12);
            this.label60.TabIndex = 11;
            this.label60.Text = "*国籍或注册国家（地区）：";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = Color.Red;
            this.label61.Location = new Point(20, 14);
            this.label61.Name = "label61";
            this.label61.Size = new Size(83, 12);
            this.label61.TabIndex = 11;
            this.label61.Text = "*姓名和名称：";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.txtContactPc);
            this.tabPage7.Controls.Add(this.label14);
            this.tabPage7.Controls.Add(this.cbContactCity);
            this.tabPage7.Controls.Add(this.label11);
            this.tabPage7.Controls.Add(this.cbContactPro);
            this.tabPage7.Controls.Add(this.txtContactAdd);
            this.tabPage7.Controls.Add(this.label12);
            this.tabPage7.Controls.Add(this.label13);
            this.tabPage7.Controls.Add(this.txtContactMail);
            this.tabPage7.Controls.Add(this.txtContactTel);
            this.tabPage7.Controls.Add(this.txtContactName);
            this.tabPage7.Controls.Add(this.label15);
            this.tabPage7.Controls.Add(this.label92);
            this.tabPage7.Controls.Add(this.label93);
            this.tabPage7.Location = new Point(4, 21);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new Padding(3);
            this.tabPage7.Size = new Size(1008, 645);
            this.tabPage7.TabIndex = 18;
            this.tabPage7.Text = "收件人";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // txtContactPc
            // 
            this.txtContactPc.Location = new Point(187, 187);
            this.txtContactPc.MaxLength = 6;
            this.txtContactPc.Name = "txtContactPc";
            this.txtContactPc.Size = new Size(68, 21);
            this.txtContactPc.TabIndex = 31;
            this.txtContactPc.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(23, 190);
            this.label14.Name = "label14";
            this.label14.Size = new Size(65, 12);
            this.label14.TabIndex = 35;
            this.label14.Text = "邮政编码：";
            // 
            // cbContactCity
            // 
            this.cbContactCity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbContactCity.FormattingEnabled = true;
            this.cbContactCity.Items.AddRange(new object[] { "第1发明人" });
            this.cbContactCity.Location = new Point(187, 129);
            this.cbContactCity.Name = "cbContactCity";
            this.cbContactCity.Size = new Size(114, 20);
            this.cbContactCity.TabIndex = 29;
            this.cbContactCity.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(23, 133);
            this.label11.Name = "label11";
            this.label11.Size = new Size(89, 12);
            this.label11.TabIndex = 34;
            this.label11.Text = "市（县）名称：";
            // 
            // cbContactPro
            // 
            this.cbContactPro.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbContactPro.FormattingEnabled = true;
            this.cbContactPro.Items.AddRange(new object[] { "第1发明人" });
            this.cbContactPro.Location = new Point(187, 101);
            this.cbContactPro.Name = "cbContactPro";
            this.cbContactPro.Size = new Size(114, 20);
            this.cbContactPro.TabIndex = 28;
            this.cbContactPro.SelectedIndexChanged += new EventHandler(this.cbContactPro_SelectedIndexChanged);
            this.cbContactPro.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // txtContactAdd
            // 
            this.txtContactAdd.Location = new Point(187, 157);
            this.txtContactAdd.Name = "txtContactAdd";
            this.txtContactAdd.Size = new Size(351, 21);
            this.txtContactAdd.TabIndex = 30;
            this.txtContactAdd.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(23, 163);
            this.label12.Name = "label12";
            this.label12.Size = new Size(161, 12);
            this.label12.TabIndex = 33;
            this.label12.Text = "城区（乡）、街道、门牌号：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(23, 105);
            this.label13.Name = "label13";
            this.label13.Size = new Size(125, 12);
            this.label13.TabIndex = 32;
            this.label13.Text = "省自治区直辖市名称：";
            // 
            // txtContactMail
            // 
            this.txtContactMail.Location = new Point(187, 71);
            this.txtContactMail.Name = "txtContactMail";
            this.txtContactMail.Size = new Size(187, 21);
            this.txtContactMail.TabIndex = 27;
            this.txtContactMail.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // txtContactTel
            // 
            this.txtContactTel.Location = new Point(187, 42);
            this.txtContactTel.Name = "txtContactTel";
            this.txtContactTel.Size = new Size(103, 21);
            this.txtContactTel.TabIndex = 26;
            this.txtContactTel.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new Point(187, 13);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new Size(103, 21);
            this.txtContactName.TabIndex = 25;
            this.txtContactName.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(23, 74);
            this.label15.Name = "label15";
            this.label15.Size = new Size(65, 12);
            this.label15.TabIndex = 22;
            this.label15.Text = "电子邮箱：";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new Point(23, 46);
            this.label92.Name = "label92";
            this.label92.Size = new Size(41, 12);
            this.label92.TabIndex = 23;
            this.label92.Text = "电话：";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new Point(23, 16);
            this.label93.Name = "label93";
            this.label93.Size = new Size(41, 12);
            this.label93.TabIndex = 24;
            this.label93.Text = "姓名：";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gridControl3);
            this.tabPage4.Controls.Add(this.agentName);
            this.tabPage4.Controls.Add(this.btagentSave);
            this.tabPage4.Controls.Add(this.label71);
            this.tabPage4.Controls.Add(this.agentPhone);
            this.tabPage4.Controls.Add(this.agentId);
            this.tabPage4.Controls.Add(this.tbDelegateCode);
            this.tabPage4.Controls.Add(this.tbDelegateName);
            this.tabPage4.Controls.Add(this.label70);
            this.tabPage4.Controls.Add(this.label69);
            this.tabPage4.Controls.Add(this.agentEdit);
            this.tabPage4.Controls.Add(this.agentRemove);
            this.tabPage4.Controls.Add(this.agentAdd);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Location = new Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(1008, 645);
            this.tabPage4.TabIndex = 19;
            this.tabPage4.Text = "代理";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gridControl3
            // 
            this.gridControl3.EmbeddedNavigator.Name = "";
            this.gridControl3.Location = new Point(8, 165);
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new Size(685, 264);
            this.gridControl3.TabIndex = 40;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView3 });
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn22,
                this.DAILIRBH,
                this.DAILIJGDM,
                this.XINGMING,
                this.GONGZUOZH,
                this.DIANHUA,
                this.XUHAO});
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "选择";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Width = 38;
            // 
            // DAILIRBH
            // 
            this.DAILIRBH.AppearanceCell.Options.UseTextOptions = true;
            this.DAILIRBH.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.DAILIRBH.Caption = "序号";
            this.DAILIRBH.FieldName = "DAILIRBH";
            this.DAILIRBH.Name = "DAILIRBH";
            // 
            // DAILIJGDM
            // 
            this.DAILIJGDM.Caption = "DAILIJGDM";
            this.DAILIJGDM.FieldName = "DAILIJGDM";
            this.DAILIJGDM.Name = "DAILIJGDM";
            // 
            // XINGMING
            // 
            this.XINGMING.Caption = "姓名";
            this.XINGMING.FieldName = "XINGMING";
            this.XINGMING.MinWidth = 200;
            this.XINGMING.Name = "XINGMING";
            this.XINGMING.Visible = true;
            this.XINGMING.VisibleIndex = 0;
            this.XINGMING.Width = 200;
            // 
            // GONGZUOZH
            // 
            this.GONGZUOZH.Caption = "执业证号";
            this.GONGZUOZH.FieldName = "GONGZUOZH";
            this.GONGZUOZH.MinWidth = 150;
            this.GONGZUOZH.Name = "GONGZUOZH";
            this.GONGZUOZH.Visible = true;
            this.GONGZUOZH.VisibleIndex = 1;
            this.GONGZUOZH.Width = 150;
            // 
            // DIANHUA
            // 
            this.DIANHUA.Caption = "电话";
            this.DIANHUA.FieldName = "DIANHUA";
            this.DIANHUA.MinWidth = 120;
            this.DIANHUA.Name = "DIANHUA";
            this.DIANHUA.Visible = true;
            this.DIANHUA.VisibleIndex = 2;
            this.DIANHUA.Width = 120;
            // 
            // XUHAO
            // 
            this.XUHAO.Caption = "序号";
            this.XUHAO.FieldName = "XUHAO";
            this.XUHAO.Name = "XUHAO";
            // 
            // agentName
            // 
            this.agentName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.agentName.FormattingEnabled = true;
            this.agentName.Location = new Point(77, 94);
            this.agentName.Name = "agentName";
            this.agentName.Size = new Size(127, 20);
            this.agentName.TabIndex = 0;
            this.agentName.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            this.agentName.SelectedValueChanged += new EventHandler(this.agentName_SelectedValueChanged);
            // 
            // btagentSave
            // 
            this.btagentSave.Enabled = false;
            this.btagentSave.Location = new Point(263, 136);
            this.btagentSave.Name = "btagentSave";
            this.btagentSave.Size = new Size(75, 23);
            this.btagentSave.TabIndex = 37;
            this.btagentSave.Text = "保存(&S)";
            this.btagentSave.UseVisualStyleBackColor = true;
            this.btagentSave.Click += new EventHandler(this.btagentSave_Click);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new Point(505, 96);
            this.label71.Name = "label71";
            this.label71.Size = new Size(41, 12);
            this.label71.TabIndex = 36;
            this.label71.Text = "电话：";
            // 
            // agentPhone
            // 
            this.agentPhone.Location = new Point(561, 93);
            this.agentPhone.MaxLength = 64;
            this.agentPhone.Name = "agentPhone";
            this.agentPhone.Size = new Size(127, 21);
            this.agentPhone.TabIndex = 2;
            this.agentPhone.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // agentId
            // 
            this.agentId.Location = new Point(329, 93);
            this.agentId.MaxLength = 64;
            this.agentId.Name = "agentId";
            this.agentId.Size = new Size(127, 21);
            this.agentId.TabIndex = 1;
            this.agentId.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // tbDelegateCode
            // 
            this.tbDelegateCode.Location = new Point(454, 29);
            this.tbDelegateCode.Name = "tbDelegateCode";
            this.tbDelegateCode.ReadOnly = true;
            this.tbDelegateCode.Size = new Size(233, 21);
            this.tbDelegateCode.TabIndex = 30;
            // 
            // tbDelegateName
            // 
            this.tbDelegateName.Location = new Point(77, 29);
            this.tbDelegateName.Name = "tbDelegateName";
            this.tbDelegateName.ReadOnly = true;
            this.tbDelegateName.Size = new Size(221, 21);
            this.tbDelegateName.TabIndex = 31;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = SystemColors.ControlText;
            this.label70.Location = new Point(255, 96);
            this.label70.Name = "label70";
            this.label70.Size = new Size(65, 12);
            this.label70.TabIndex = 34;
            this.label70.Text = "执业证号：";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = SystemColors.ControlText;
            this.label69.Location = new Point(24, 96);
            this.label69.Name = "label69";
            this.label69.Size = new Size(41, 12);
            this.label69.TabIndex = 35;
            this.label69.Text = "姓名：";
            // 
            // agentEdit
            // 
            this.agentEdit.Location = new Point(177, 136);
            this.agentEdit.Name = "agentEdit";
            this.agentEdit.Size = new Size(75, 23);
            this.agentEdit.TabIndex = 32;
            this.agentEdit.Text = "修改(&M)";
            this.agentEdit.UseVisualStyleBackColor = true;
            this.agentEdit.Click += new EventHandler(this.agentEdit_Click);
            // 
            // agentRemove
            // 
            this.agentRemove.Location = new Point(91, 136);
            this.agentRemove.Name = "agentRemove";
            this.agentRemove.Size = new Size(75, 23);
            this.agentRemove.TabIndex = 33;
            this.agentRemove.Text = "删除(&D)";
            this.agentRemove.UseVisualStyleBackColor = true;
            this.agentRemove.Click += new EventHandler(this.agentRemove_Click);
            // 
            // agentAdd
            // 
            this.agentAdd.Location = new Point(5, 136);
            this.agentAdd.Name = "agentAdd";
            this.agentAdd.Size = new Size(75, 23);
            this.agentAdd.TabIndex = 3;
            this.agentAdd.Text = "添加(&A)";
            this.agentAdd.UseVisualStyleBackColor = true;
            this.agentAdd.Click += new EventHandler(this.agentAdd_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(389, 32);
            this.label22.Name = "label22";
            this.label22.Size = new Size(59, 12);
            this.label22.TabIndex = 28;
            this.label22.Text = "代   码：";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(6, 32);
            this.label21.Name = "label21";
            this.label21.Size = new Size(65, 12);
            this.label21.TabIndex = 29;
            this.label21.Text = "名\u3000  称：";
            // 
            // label7
            // 
            this.label7.BackColor = Color.LightSteelBlue;
            this.label7.Location = new Point(3, 62);
            this.label7.Name = "label7";
            this.label7.Size = new Size(685, 20);
            this.label7.TabIndex = 26;
            this.label7.Text = "代理人";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BackColor = Color.LightSteelBlue;
            this.label17.Location = new Point(3, 3);
            this.label17.Name = "label17";
            this.label17.Size = new Size(685, 20);
            this.label17.TabIndex = 25;
            this.label17.Text = "代理机构";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.meReason);
            this.tabPage5.Controls.Add(this.btModEvi);
            this.tabPage5.Controls.Add(this.btDelEvi);
            this.tabPage5.Controls.Add(this.btAddEvi);
            this.tabPage5.Controls.Add(this.listView1);
            this.tabPage5.Controls.Add(this.groupBox1);
            this.tabPage5.Controls.Add(this.label16);
            this.tabPage5.Controls.Add(this.label18);
            this.tabPage5.Controls.Add(this.label8);
            this.tabPage5.Location = new Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(1008, 645);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "无效请求理由";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // meReason
            // 
            this.meReason.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.meReason.Location = new Point(28, 494);
            this.meReason.Name = "meReason";
            this.meReason.Size = new Size(685, 145);
            this.meReason.TabIndex = 24;
            // 
            // btModEvi
            // 
            this.btModEvi.Location = new Point(306, 274);
            this.btModEvi.Name = "btModEvi";
            this.btModEvi.Size = new Size(75, 23);
            this.btModEvi.TabIndex = 23;
            this.btModEvi.Text = "修改(&M)";
            this.btModEvi.UseVisualStyleBackColor = true;
            this.btModEvi.Visible = false;
            this.btModEvi.Click += new EventHandler(this.btModEvi_Click);
            // 
            // btDelEvi
            // 
            this.btDelEvi.Location = new Point(120, 274);
            this.btDelEvi.Name = "btDelEvi";
            this.btDelEvi.Size = new Size(75, 23);
            this.btDelEvi.TabIndex = 23;
            this.btDelEvi.Text = "删除(&D)";
            this.btDelEvi.UseVisualStyleBackColor = true;
            this.btDelEvi.Click += new EventHandler(this.btDelEvi_Click);
            // 
            // btAddEvi
            // 
            this.btAddEvi.Location = new Point(28, 274);
            this.btAddEvi.Name = "btAddEvi";
            this.btAddEvi.Size = new Size(75, 23);
            this.btAddEvi.TabIndex = 6;
            this.btAddEvi.Text = "添加(&A)";
            this.btAddEvi.UseVisualStyleBackColor = true;
            this.btAddEvi.Click += new EventHandler(this.btAddEvi_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader6,
                this.columnHeader7,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new Point(28, 303);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(683, 142);
            this.listView1.TabIndex = 21;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "依据论据";
            this.columnHeader6.Width = 215;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "范围";
            this.columnHeader7.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "专利法条数";
            this.columnHeader2.TextAlign = HorizontalAlignment.Center;
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "专利法款数";
            this.columnHeader3.TextAlign = HorizontalAlignment.Center;
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "实施细则条数";
            this.columnHeader4.TextAlign = HorizontalAlignment.Center;
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "实施细则款数";
            this.columnHeader5.TextAlign = HorizontalAlignment.Center;
            this.columnHeader5.Width = 90;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.tbScope);
            this.groupBox1.Controls.Add(this.tbCause);
            this.groupBox1.Location = new Point(28, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(683, 175);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "依据";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.spe4);
            this.groupBox4.Controls.Add(this.spe3);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Location = new Point(349, 20);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(304, 52);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "实施细则依据";
            // 
            // spe4
            // 
            this.spe4.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spe4.Location = new Point(188, 17);
            this.spe4.Name = "spe4";
            this.spe4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spe4.Properties.Mask.BeepOnError = true;
            this.spe4.Properties.Mask.EditMask = "d";
            this.spe4.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            this.spe4.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spe4.Properties.UseCtrlIncrement = false;
            this.spe4.Size = new Size(49, 21);
            this.spe4.TabIndex = 3;
            this.spe4.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // spe3
            // 
            this.spe3.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spe3.Location = new Point(56, 17);
            this.spe3.Name = "spe3";
            this.spe3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spe3.Properties.Mask.BeepOnError = true;
            this.spe3.Properties.Mask.EditMask = "d";
            this.spe3.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            this.spe3.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spe3.Properties.UseCtrlIncrement = false;
            this.spe3.Size = new Size(49, 21);
            this.spe3.TabIndex = 2;
            this.spe3.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(252, 21);
            this.label30.Name = "label30";
            this.label30.Size = new Size(17, 12);
            this.label30.TabIndex = 20;
            this.label30.Text = "款";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(120, 21);
            this.label31.Name = "label31";
            this.label31.Size = new Size(17, 12);
            this.label31.TabIndex = 20;
            this.label31.Text = "条";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(153, 21);
            this.label32.Name = "label32";
            this.label32.Size = new Size(17, 12);
            this.label32.TabIndex = 20;
            this.label32.Text = "第";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(21, 21);
            this.label33.Name = "label33";
            this.label33.Size = new Size(17, 12);
            this.label33.TabIndex = 20;
            this.label33.Text = "第";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.spe2);
            this.groupBox3.Controls.Add(this.spe1);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Location = new Point(24, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(304, 52);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "专利法依据";
            // 
            // spe2
            // 
            this.spe2.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spe2.Location = new Point(188, 17);
            this.spe2.Name = "spe2";
            this.spe2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spe2.Properties.Mask.BeepOnError = true;
            this.spe2.Properties.Mask.EditMask = "d";
            this.spe2.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            this.spe2.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spe2.Properties.UseCtrlIncrement = false;
            this.spe2.Size = new Size(49, 21);
            this.spe2.TabIndex = 1;
            this.spe2.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // spe1
            // 
            this.spe1.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spe1.Location = new Point(56, 17);
            this.spe1.Name = "spe1";
            this.spe1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spe1.Properties.Mask.BeepOnError = true;
            this.spe1.Properties.Mask.EditMask = "d";
            this.spe1.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            this.spe1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spe1.Properties.UseCtrlIncrement = false;
            this.spe1.Size = new Size(49, 21);
            this.spe1.TabIndex = 0;
            this.spe1.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(252, 21);
            this.label29.Name = "label29";
            this.label29.Size = new Size(17, 12);
            this.label29.TabIndex = 20;
            this.label29.Text = "款";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(120, 21);
            this.label28.Name = "label28";
            this.label28.Size = new Size(17, 12);
            this.label28.TabIndex = 20;
            this.label28.Text = "条";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(153, 21);
            this.label27.Name = "label27";
            this.label27.Size = new Size(17, 12);
            this.label27.TabIndex = 20;
            this.label27.Text = "第";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(21, 21);
            this.label26.Name = "label26";
            this.label26.Size = new Size(17, 12);
            this.label26.TabIndex = 20;
            this.label26.Text = "第";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(24, 102);
            this.label20.Name = "label20";
            this.label20.Size = new Size(53, 12);
            this.label20.TabIndex = 19;
            this.label20.Text = "范  围：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(24, 140);
            this.label19.Name = "label19";
            this.label19.Size = new Size(65, 12);
            this.label19.TabIndex = 18;
            this.label19.Text = "依据论据：";
            // 
            // tbScope
            // 
            this.tbScope.Location = new Point(92, 99);
            this.tbScope.Name = "tbScope";
            this.tbScope.Size = new Size(561, 21);
            this.tbScope.TabIndex = 4;
            this.tbScope.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // tbCause
            // 
            this.tbCause.Location = new Point(92, 137);
            this.tbCause.Name = "tbCause";
            this.tbCause.Size = new Size(561, 21);
            this.tbCause.TabIndex = 5;
            this.tbCause.KeyPress += new KeyPressEventHandler(this.tbSqXxFmMc_KeyPress);
            // 
            // label16
            // 
            this.label16.BackColor = Color.LightSteelBlue;
            this.label16.Location = new Point(28, 459);
            this.label16.Name = "label16";
            this.label16.Size = new Size(685, 20);
            this.label16.TabIndex = 13;
            this.label16.Text = "结合证据对无效宣告请求理由的具体陈述意见";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = Color.LightSteelBlue;
            this.label18.Location = new Point(26, 56);
            this.label18.Name = "label18";
            this.label18.Size = new Size(685, 20);
            this.label18.TabIndex = 100;
            this.label18.Text = "无效宣告请求的理由、范围及所依据的证据";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(26, 26);
            this.label8.Name = "label8";
            this.label8.Size = new Size(461, 12);
            this.label8.TabIndex = 100;
            this.label8.Text = "根据专利法第45条及专利法实施细则第65条的规定，对上述专利权提出无效宣告请求。";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.button6);
            this.tabPage2.Controls.Add(this.listView2);
            this.tabPage2.Location = new Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(1008, 645);
            this.tabPage2.TabIndex = 20;
            this.tabPage2.Text = "附加文件清单";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.buttonEdit3);
            this.groupBox2.Controls.Add(this.label43);
            this.groupBox2.Controls.Add(this.spinEdit3);
            this.groupBox2.Location = new Point(8, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(500, 52);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "选择文件";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 25);
            this.label6.Name = "label6";
            this.label6.Size = new Size(35, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "文件:";
            // 
            // buttonEdit3
            // 
            this.buttonEdit3.Location = new Point(47, 20);
            this.buttonEdit3.Name = "buttonEdit3";
            this.buttonEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonEdit3.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit3_Properties_ButtonClick);
            this.buttonEdit3.Size = new Size(283, 21);
            this.buttonEdit3.TabIndex = 1;
            this.buttonEdit3.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.buttonEdit3.ToolTipTitle = "文件信息";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new Point(369, 25);
            this.label43.Name = "label43";
            this.label43.Size = new Size(35, 12);
            this.label43.TabIndex = 2;
            this.label43.Text = "份数:";
            // 
            // spinEdit3
            // 
            this.spinEdit3.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinEdit3.Location = new Point(416, 20);
            this.spinEdit3.Name = "spinEdit3";
            this.spinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit3.Properties.Mask.BeepOnError = true;
            this.spinEdit3.Properties.Mask.EditMask = "d";
            this.spinEdit3.Properties.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
            this.spinEdit3.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinEdit3.Properties.UseCtrlIncrement = false;
            this.spinEdit3.Size = new Size(49, 21);
            this.spinEdit3.TabIndex = 3;
            // 
            // button4
            // 
            this.button4.Location = new Point(175, 72);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 14;
            this.button4.Text = "删除(&D)";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button6
            // 
            this.button6.Location = new Point(51, 72);
            this.button6.Name = "button6";
            this.button6.Size = new Size(75, 23);
            this.button6.TabIndex = 13;
            this.button6.Text = "添加(&A)";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader10,
                this.columnHeader1,
                this.columnHeader11,
                this.columnHeader12});
            this.listView2.FullRowSelect = true;
            this.listView2.Location = new Point(8, 101);
            this.listView2.Name = "listView2";
            this.listView2.Size = new Size(500, 306);
            this.listView2.TabIndex = 12;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "文件名称";
            this.columnHeader10.Width = 285;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "文件类型";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "份数";
            this.columnHeader11.Width = 64;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "页数";
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.gridControl6);
            this.tabPage12.Controls.Add(this.rbFj);
            this.tabPage12.Controls.Add(this.rbSq);
            this.tabPage12.Controls.Add(this.dtpQzrq);
            this.tabPage12.Controls.Add(this.cbFileList);
            this.tabPage12.Controls.Add(this.btQdSave);
            this.tabPage12.Controls.Add(this.label78);
            this.tabPage12.Controls.Add(this.tbPages);
            this.tabPage12.Controls.Add(this.tbFileName);
            this.tabPage12.Controls.Add(this.tbQz);
            this.tabPage12.Controls.Add(this.label79);
            this.tabPage12.Controls.Add(this.btQdModified);
            this.tabPage12.Controls.Add(this.btQdDel);
            this.tabPage12.Controls.Add(this.btQdAdd);
            this.tabPage12.Controls.Add(this.label80);
            this.tabPage12.Controls.Add(this.label81);
            this.tabPage12.Controls.Add(this.label82);
            this.tabPage12.Controls.Add(this.label83);
            this.tabPage12.Location = new Point(4, 21);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new Padding(3);
            this.tabPage12.Size = new Size(1008, 645);
            this.tabPage12.TabIndex = 21;
            this.tabPage12.Text = "签章";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // gridControl6
            // 
            this.gridControl6.EmbeddedNavigator.Name = "";
            this.gridControl6.Location = new Point(8, 166);
            this.gridControl6.MainView = this.gridView6;
            this.gridControl6.Name = "gridControl6";
            this.gridControl6.Size = new Size(685, 264);
            this.gridControl6.TabIndex = 43;
            this.gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView6 });
            this.gridControl6.Visible = false;
            // 
            // gridView6
            // 
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn38,
                this.gridColumn39,
                this.gridColumn40,
                this.gridColumn41,
                this.gridColumn42,
                this.gridColumn43});
            this.gridView6.GridControl = this.gridControl6;
            this.gridView6.Name = "gridView6";
            // 
            // gridColumn38
            // 
            this.gridColumn38.Caption = "选择";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.Width = 38;
            // 
            // gridColumn39
            // 
            this.gridColumn39.Caption = "清单类型";
            this.gridColumn39.FieldName = "Path";
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.Visible = true;
            this.gridColumn39.VisibleIndex = 0;
            // 
            // gridColumn40
            // 
            this.gridColumn40.Caption = "文件类型";
            this.gridColumn40.FieldName = "XSDPath";
            this.gridColumn40.MinWidth = 200;
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.Visible = true;
            this.gridColumn40.VisibleIndex = 1;
            this.gridColumn40.Width = 200;
            // 
            // gridColumn41
            // 
            this.gridColumn41.Caption = "文件名称";
            this.gridColumn41.FieldName = "Wjmc";
            this.gridColumn41.MinWidth = 150;
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 2;
            this.gridColumn41.Width = 150;
            // 
            // gridColumn42
            // 
            this.gridColumn42.Caption = "页数";
            this.gridColumn42.FieldName = "Pages";
            this.gridColumn42.MinWidth = 120;
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.Visible = true;
            this.gridColumn42.VisibleIndex = 3;
            this.gridColumn42.Width = 120;
            // 
            // gridColumn43
            // 
            this.gridColumn43.Caption = "序号";
            this.gridColumn43.FieldName = "bgdm";
            this.gridColumn43.Name = "gridColumn43";
            // 
            // rbFj
            // 
            this.rbFj.AutoSize = true;
            this.rbFj.Location = new Point(109, 96);
            this.rbFj.Name = "rbFj";
            this.rbFj.Size = new Size(95, 16);
            this.rbFj.TabIndex = 42;
            this.rbFj.TabStop = true;
            this.rbFj.Text = "附加文件清单";
            this.rbFj.UseVisualStyleBackColor = true;
            this.rbFj.Visible = false;
            // 
            // rbSq
            // 
            this.rbSq.AutoSize = true;
            this.rbSq.Location = new Point(8, 96);
            this.rbSq.Name = "rbSq";
            this.rbSq.Size = new Size(95, 16);
            this.rbSq.TabIndex = 41;
            this.rbSq.TabStop = true;
            this.rbSq.Text = "申请文件清单";
            this.rbSq.UseVisualStyleBackColor = true;
            this.rbSq.Visible = false;
            // 
            // dtpQzrq
            // 
            this.dtpQzrq.Location = new Point(575, 29);
            this.dtpQzrq.Name = "dtpQzrq";
            this.dtpQzrq.Size = new Size(112, 21);
            this.dtpQzrq.TabIndex = 40;
            // 
            // cbFileList
            // 
            this.cbFileList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFileList.FormattingEnabled = true;
            this.cbFileList.Location = new Point(204, 94);
            this.cbFileList.Name = "cbFileList";
            this.cbFileList.Size = new Size(145, 20);
            this.cbFileList.TabIndex = 39;
            this.cbFileList.Visible = false;
            // 
            // btQdSave
            // 
            this.btQdSave.Enabled = false;
            this.btQdSave.Location = new Point(263, 128);
            this.btQdSave.Name = "btQdSave";
            this.btQdSave.Size = new Size(75, 23);
            this.btQdSave.TabIndex = 37;
            this.btQdSave.Text = "保存(&S)";
            this.btQdSave.UseVisualStyleBackColor = true;
            this.btQdSave.Visible = false;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new Point(573, 97);
            this.label78.Name = "label78";
            this.label78.Size = new Size(41, 12);
            this.label78.TabIndex = 36;
            this.label78.Text = "页数：";
            this.label78.Visible = false;
            // 
            // tbPages
            // 
            this.tbPages.Location = new Point(618, 93);
            this.tbPages.MaxLength = 64;
            this.tbPages.Name = "tbPages";
            this.tbPages.Size = new Size(70, 21);
            this.tbPages.TabIndex = 24;
            this.tbPages.Visible = false;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new Point(422, 93);
            this.tbFileName.MaxLength = 64;
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new Size(145, 21);
            this.tbFileName.TabIndex = 23;
            this.tbFileName.Visible = false;
            // 
            // tbQz
            // 
            this.tbQz.BackColor = SystemColors.Window;
            this.tbQz.Location = new Point(263, 29);
            this.tbQz.Name = "tbQz";
            this.tbQz.Size = new Size(221, 21);
            this.tbQz.TabIndex = 31;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.ForeColor = SystemColors.ControlText;
            this.label79.Location = new Point(359, 97);
            this.label79.Name = "label79";
            this.label79.Size = new Size(65, 12);
            this.label79.TabIndex = 34;
            this.label79.Text = "文件名称：";
            this.label79.Visible = false;
            // 
            // btQdModified
            // 
            this.btQdModified.Location = new Point(177, 128);
            this.btQdModified.Name = "btQdModified";
            this.btQdModified.Size = new Size(75, 23);
            this.btQdModified.TabIndex = 32;
            this.btQdModified.Text = "修改(&M)";
            this.btQdModified.UseVisualStyleBackColor = true;
            this.btQdModified.Visible = false;
            // 
            // btQdDel
            // 
            this.btQdDel.Location = new Point(91, 128);
            this.btQdDel.Name = "btQdDel";
            this.btQdDel.Size = new Size(75, 23);
            this.btQdDel.TabIndex = 33;
            this.btQdDel.Text = "删除(&D)";
            this.btQdDel.UseVisualStyleBackColor = true;
            this.btQdDel.Visible = false;
            // 
            // btQdAdd
            // 
            this.btQdAdd.Location = new Point(5, 128);
            this.btQdAdd.Name = "btQdAdd";
            this.btQdAdd.Size = new Size(75, 23);
            this.btQdAdd.TabIndex = 27;
            this.btQdAdd.Text = "添加(&A)";
            this.btQdAdd.UseVisualStyleBackColor = true;
            this.btQdAdd.Visible = false;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new Point(515, 33);
            this.label80.Name = "label80";
            this.label80.Size = new Size(53, 12);
            this.label80.TabIndex = 28;
            this.label80.Text = "日  期：";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new Point(6, 32);
            this.label81.Name = "label81";
            this.label81.Size = new Size(257, 12);
            this.label81.TabIndex = 29;
            this.label81.Text = "无效宣告请求人或专利代理机构签字或者盖章：";
            // 
            // label82
            // 
            this.label82.BackColor = Color.LightSteelBlue;
            this.label82.Location = new Point(3, 62);
            this.label82.Name = "label82";
            this.label82.Size = new Size(685, 20);
            this.label82.TabIndex = 26;
            this.label82.Text = "文件清单";
            this.label82.TextAlign = ContentAlignment.MiddleCenter;
            this.label82.Visible = false;
            // 
            // label83
            // 
            this.label83.BackColor = Color.LightSteelBlue;
            this.label83.Location = new Point(3, 3);
            this.label83.Name = "label83";
            this.label83.Size = new Size(685, 20);
            this.label83.TabIndex = 25;
            this.label83.Text = "签 章";
            this.label83.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.axforApplication2);
            this.tabPage9.Location = new Point(4, 21);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new Size(1008, 645);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "预览";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // axforApplication2
            // 
            this.axforApplication2.Dock = DockStyle.Fill;
            this.axforApplication2.Enabled = true;
            this.axforApplication2.Location = new Point(0, 0);
            this.axforApplication2.Name = "axforApplication2";
            this.axforApplication2.OcxState = ((AxHost.State)(resources.GetObject("axforApplication2.OcxState")));
            this.axforApplication2.Size = new Size(1008, 645);
            this.axforApplication2.TabIndex = 0;
            this.axforApplication2.MenuClick += new AxEvneTro.__forApplication_MenuClickEventHandler(this.axforApplication1_MenuClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btPre);
            this.panel3.Controls.Add(this.btNext);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 670);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1016, 36);
            this.panel3.TabIndex = 1004;
            // 
            // btPre
            // 
            this.btPre.Location = new Point(15, 5);
            this.btPre.Name = "btPre";
            this.btPre.Size = new Size(88, 23);
            this.btPre.TabIndex = 1002;
            this.btPre.Text = "上一页(&P)";
            this.btPre.UseVisualStyleBackColor = true;
            this.btPre.Click += new EventHandler(this.btPre_Click);
            // 
            // btNext
            // 
            this.btNext.Location = new Point(123, 5);
            this.btNext.Name = "btNext";
            this.btNext.Size = new Size(88, 23);
            this.btNext.TabIndex = 1002;
            this.btNext.Text = "下一页(&N)";
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.Click += new EventHandler(this.btNext_Click);
            // 
            // frmWXApplicationsWizard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1016, 706);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel3);
            this.Name = "frmWXApplicationsWizard";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "专利权无效宣告请求书";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmWXApplicationsWizard_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmWXApplicationsWizard_FormClosing);
            ((ISupportInitialize)(this.dsPatent)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((ISupportInitialize)(this.gridControl3)).EndInit();
            ((ISupportInitialize)(this.gridView3)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((ISupportInitialize)(this.meReason.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((ISupportInitialize)(this.spe4.Properties)).EndInit();
            ((ISupportInitialize)(this.spe3.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.spe2.Properties)).EndInit();
            ((ISupportInitialize)(this.spe1.Properties)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.buttonEdit3.Properties)).EndInit();
            ((ISupportInitialize)(this.spinEdit3.Properties)).EndInit();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            ((ISupportInitialize)(this.gridControl6)).EndInit();
            ((ISupportInitialize)(this.gridView6)).EndInit();
            this.tabPage9.ResumeLayout(false);
            ((ISupportInitialize)(this.axforApplication2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 获得文件对象
        /// </summary>
        public ShenQingWJ Submission
        {
            get { return tsq; }
            // Assign before Show. Load, GeneratorXml, xmlToUI and the preview build all read
            // XmlPath, CUNCHULJ, XSDPath or BIAOGEDM from this object.
            set { tsq = value; }
        }

        /// <summary>
        /// Every lookup list is bound with column 0 of its table as the display text and column 1
        /// as the value. xmlToUI relies on this later, when it selects entries by name for the
        /// requester and by value for the recipient.
        /// </summary>
        private void frmWXApplicationsWizard_Load(object sender, EventArgs e)
        {
            // Applies the shared grid look to the agent grid before any rows are bound.
            clsGridviewStyle.setGridViewStyle(gridView3);

            // cbAppNo is hidden, and this text selects its only item. claimerAdd_Click checks the
            // ID number format only when cbAppNo shows exactly "第1申请人", so this line turns that
            // check on.
            cbAppNo.Text = "第1申请人";

            //国籍_国别
            DataSet ds = new clsGuideModel().selectCountry();
            // The country display text must contain "中国[CN]" for China to be recognised.
            // claimerAdd_Click and claimerArea_SelectedIndexChanged both test for that substring.
            claimerArea.DataSource = ds.Tables[0].DefaultView;
            claimerArea.DisplayMember = ds.Tables[0].Columns[0].ToString();
            claimerArea.ValueMember = ds.Tables[0].Columns[1].ToString();

            DataSet dsProvince = new clsGuideModel().selectProvince();
            claimerProvince.DataSource = dsProvince.Tables[0].DefaultView;
            claimerProvince.DisplayMember = dsProvince.Tables[0].Columns[0].ToString();
            claimerProvince.ValueMember = dsProvince.Tables[0].Columns[1].ToString();

            // The recipient province list gets its own DataSet. Two combo boxes bound to the same
            // view share one position through the form's BindingContext, so choosing a province in
            // one would move the other.
            DataSet dsProvince1 = new clsGuideModel().selectProvince();
            cbContactPro.DataSource = dsProvince1.Tables[0].DefaultView;
            cbContactPro.DisplayMember = dsProvince1.Tables[0].Columns[0].ToString();
            cbContactPro.ValueMember = dsProvince1.Tables[0].Columns[1].ToString();

            // Both city lists start from this fixed province code. They are rebound only when a
            // province selection changes.
            DataSet dsCity = new clsGuideModel().selectCity("110000");
            claimerCity.DataSource = dsCity.Tables[0].DefaultView;
            claimerCity.DisplayMember = dsCity.Tables[0].Columns[0].ToString();
            claimerCity.ValueMember = dsCity.Tables[0].Columns[1].ToString();

            // For the same reason, each city list gets its own query result.
            DataSet dsCity1 = new clsGuideModel().selectCity("110000");
            cbContactCity.DataSource = dsCity1.Tables[0].DefaultView;
            cbContactCity.DisplayMember = dsCity1.Tables[0].Columns[0].ToString();
            cbContactCity.ValueMember = dsCity1.Tables[0].Columns[1].ToString();

            // Requester types. claimerAdd_Click stores both the display text and the selected
            // value.
            DataSet ds1 = new clsGuideModel().selectLx();
            claimerType.DataSource = ds1.Tables[0].DefaultView;
            claimerType.DisplayMember = ds1.Tables[0].Columns[0].ToString();
            claimerType.ValueMember = ds1.Tables[0].Columns[1].ToString();

            //绑定代理人信息
            DataSet dsa = new DelegateCompanyS().selectPersonCb();
            // Agent names. Selecting one fills the phone and licence boxes through
            // agentName_SelectedValueChanged.
            agentName.DataSource = dsa.Tables[0].DefaultView;
            agentName.DisplayMember = dsa.Tables[0].Columns[0].ToString();
            agentName.ValueMember = dsa.Tables[0].Columns[1].ToString();
            // Set only after agentName is bound, so the SelectedValueChanged events raised during
            // binding do not fill the phone and licence boxes.
            flagdl = true;
            //绑定代理机构
            DelegateCompany dlgy = new DelegateCompanyS().select();
            // The agency name and code come from the single agency record and are read-only in the
            // form. xmlToUI replaces them when the saved XML has agent nodes. A non-empty agency
            // name also becomes the signature text on the signature and preview tabs.
            tbDelegateName.Text = dlgy.DAILIJGMC;
            tbDelegateCode.Text = dlgy.DAILIJGDM;


            //还原
            //绑定专利的数据
            string yxgdxml = Program.STORE_ROOT_PATH + Submission.XmlPath;


            // The form is rebuilt from XML only when the file exists and the submission is marked
            // saved. Otherwise every tab starts empty.
            if (File.Exists(yxgdxml) && Submission.IsSaved)
            {
                // This runs after all combo boxes are bound, because xmlToUI selects requester
                // entries by display text and recipient entries by value.
                xmlToUI();

                //代理人
                if (listDelegate.Count > 0)
                {
                    // The grid is bound here only if the XML held agents. agentAdd_Click binds it
                    // again on the first addition.
                    this.gridControl3.DataSource = listDelegate;
                    // The grid does not follow the ArrayList on its own, so it is refreshed after
                    // binding.
                    this.gridControl3.RefreshDataSource();
                    //自动调整行高
                    clsGridviewStyle.BestFitColumns(gridView3, 50);
                }
            }
        }

        #region 文件处理操作

        /// <summary>
        /// 窗体关闭时的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWXApplicationsWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While flag stays true, the close goes ahead and the editor documents are closed.
            bool flag = true;
            // saveFlag is set by Save, so the prompt appears until one Save has run. It is not
            // cleared by later edits.
            if (tsq != null && !saveFlag)
            {
                // Button2 makes 否 the default, so pressing Enter closes the form without saving.
                switch (MessageBox.Show(tsq.WENJIANMC + "已修改,还没有执行保存操作,保存吗?", "请确定", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    case DialogResult.Yes:
                        // Save returns 1 when the preview tab is not selected. In that case the
                        // close is cancelled and the editor documents stay open.
                        if (this.Save() != 0)
                        {
                            flag = false;
                            e.Cancel = true;
                        }
                        break;
                    // Closing without saving leaves on disk the XML written by the last preview
                    // build.
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        flag = false;
                        e.Cancel = true;
                        break;
                }
            }
            // The editor documents are closed and the form is disposed only when the close goes
            // ahead.
            if (flag)
            {
                // Both the generated Word copy and the XML are closed. Either path may still be
                // empty if no preview was built.
                axforApplication2.CloseDocument(ref this.filepath);
                axforApplication2.CloseDocument(ref this.xmlfilenamef);

                System.Threading.Thread.Sleep(300);
                this.Dispose();
            }
        }

        /// <summary>
        /// 生成预览文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entering the requester tab re-applies the country rule, so the address fields are
            // enabled or cleared to match the current country.
            if (tabControl1.SelectedTab.Name == "tabPage6")
            {
                // Passing nulls is harmless, because the handler reads only claimerArea.
                claimerArea_SelectedIndexChanged(null, null);
            }

            if (tabControl1.SelectedTab.Name == "tabPage9" || tabControl1.SelectedTab.Name == "tabPage12")
            {
                // The signature text is overwritten every time the preview or signature tab is
                // entered. The agency name wins, otherwise the requester name is used, so a manual
                // edit in tbQz does not survive a tab change.
                if (tbDelegateName.Text != "")
                    tbQz.Text = tbDelegateName.Text;
                else
                {
                    tbQz.Text = claimerName.Text;
                }

            }
            if (tabControl1.SelectedTab.Name == "tabPage9")
            {
                // The checks run in this order: patent number, invention name, requester
                // (claimerAdd_Click), then recipient. The first failure stops the rebuild, and the
                // previous preview stays closed.
                if (tbZlNo.Text == "")
                {
                    MessageBox.Show("专利号不能为空！", "提示");
                    // Selecting another tab from inside this handler raises it again for
                    // tabPage10, which runs none of the preview checks.
                    tabControl1.SelectedTab = tabPage10;
                    tabControl1.SelectedTab.Show();
                    tbZlNo.Focus();
                }
                else if (tbFmName.Text == "")
                {
                    MessageBox.Show("发明名称不能为空！", "提示");
                    tabControl1.SelectedTab = tabPage10;
                    tabControl1.SelectedTab.Show();
                    tbFmName.Focus();
                }
                else if (claimerAdd_Click() != "")
                {
                    // claimerAdd_Click has already shown its message and selected tabPage6, so
                    // only Show remains here.
                    tabControl1.SelectedTab.Show();
                }
                else
                {
                    //验证控件
                    string mess = validFormControl();
                   
                    // Any recipient problem leaves the user on the preview tab with one message
                    // listing every problem, and no new preview is built.
                    if (!mess.Equals(""))
                    {
                        MessageBox.Show(mess, "提示");
                    }
                    else
                    {
                        try
                        {
                            // The wait dialog is closed when the using block ends, including when
                            // an exception is caught below.
                            using (DevExpress.Utils.WaitDialogForm wdf = new DevExpress.Utils.WaitDialogForm("预览生成中", "请等待..."))
                            {
                                //关闭文件
                                axforApplication2.CloseDocument(ref this.xmlfilenamef);//关闭
                                System.Threading.Thread.Sleep(300);

                                //删除老文件
                                if (File.Exists(Program.STORE_ROOT_PATH + Submission.CUNCHULJ))
                                    File.Delete(Program.STORE_ROOT_PATH + Submission.CUNCHULJ);
                                // Each preview gets a new Word file name from the current file
                                // time, a count of 100-nanosecond ticks, so an earlier copy still
                                // held open does not collide.
                                this.filepath = Program.TEMP_ROOT_PATH + "GuidModel\\" + DateTime.Now.ToFileTime() + ".doc";
                                // The XML must be written before the template is opened with it.
                                // xmlfilenamef is assigned after the write and points to the same
                                // stored path.
                                GeneratorXml();
                                this.xmlfilenamef = Program.STORE_ROOT_PATH + Submission.XmlPath;

                                // The template entry is looked up by form code, and its BiaoGeLJ
                                // path is relative to TEMPLE_ROOT_PATH. If the lookup yields
                                // nothing, the exception is logged by the catch below.
                                MoBanPZ model = new TemplateService().GetMoBanPZ(Submission.BIAOGEDM);
                                // The template is copied over the temp file with overwrite
                                // enabled.
                                File.Copy(Program.TEMPLE_ROOT_PATH + model.BiaoGeLJ, filepath, true);

                                // The Word copy and the freshly written XML are opened together.
                                // Save later reads the form fields, the page count and the claim
                                // count from this loaded document.
                                axforApplication2.OpenWordAndXml(filepath, xmlfilenamef);

                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures are only logged. The user sees no message, and the preview
                            // tab stays empty.
                            LogHelper.UIError("生成预览失败-----------", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit3_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A new dialog is stored in ofd on every click, whatever the user picks. button6_Click
            // reads FileName from it.
            ofd = new OpenFileDialog();
            if (DialogResult.OK == ofd.ShowDialog())
            {
                this.buttonEdit3.EditValue = ofd.FileName;
                // Only the tooltip is built here. The file itself is added by button6_Click from
                // the dialog kept in ofd.
                AttachFile af = NewMethod(ofd.FileName, 1);
                // The copies argument of 1 is used only for this tooltip. The copies actually
                // added come from spinEdit3 in button6_Click.
                this.buttonEdit3.ToolTip = "名称:" + af.Name + "\n类型:" + af.Type;
            }
        }

        /// <summary>
        /// The type label comes from the extension, compared case-insensitively. Only .jpg, .tif,
        /// .doc, .pdf and .xml are recognised, so .jpeg or .docx count as "其他文档". Pages is always
        /// 2, whatever the file.
        /// </summary>
        private AttachFile NewMethod(string filename, int copies)
        {
            // Name is the file name without its folder, so the list shows "a.pdf" for
            // "C:\x\a.pdf".
            FileInfo fileinfo = new FileInfo(filename);
            string name = fileinfo.Name;
            string extendname = fileinfo.Extension;
            string type = "";
            // Example: "Scan.JPG" has the extension ".JPG", which lowers to ".jpg" and gives
            // "JPEG图片".
            switch (extendname.ToLower())
            {
                case ".jpg":
                    type = "JPEG图片";
                    break;
                case ".tif":
                    type = "TIF图片";
                    break;
                case ".doc":
                    type = "Word文档";
                    break;
                case ".pdf":
                    type = "PDF文档";
                    break;
                case ".xml":
                    type = "XML文档";
                    break;
                default:
                    type = "其他文档";
                    break;
            }
            AttachFile attachfile = new AttachFile();
            attachfile.Name = name;
            attachfile.Type = type;
            attachfile.Pages = 2;
            attachfile.Copies = copies;
            return attachfile;
        }

        /// <summary>
        /// 添加文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button6_Click(object sender, EventArgs e)
        {
            // ofd is cleared after each addition, so a second click without picking a new file
            // adds nothing. Copies come from spinEdit3, limited to 1–10.
            if (ofd != null)
            {
                // spinEdit3 holds a decimal, which is converted to an int for the copies.
                AttachFile af = NewMethod(ofd.FileName, Convert.ToInt32(spinEdit3.EditValue));
                // Columns follow the listView2 headers: name, type, copies, pages. GeneratorXml
                // reads copies and pages by those positions.
                ListViewItem item = new ListViewItem();
                item.Text = af.Name;
                item.SubItems.Add(af.Type);
                item.SubItems.Add(af.Copies.ToString());
                item.SubItems.Add(af.Pages.ToString());
                listView2.Items.Add(item);
                // Clearing the path box shows that the file has been taken. The next file needs a
                // new pick.
                buttonEdit3.EditValue = "";
                ofd = null;
            }
        }

        /// <summary>
        /// 删除附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            // Items are removed one at a time from the head of SelectedItems, because each removal
            // shrinks that collection.
            while (listView2.SelectedItems.Count > 0)
                listView2.Items.Remove(listView2.SelectedItems[0]);
        }
        #endregion

        #region 人员、代理机构、代理人

        /// <summary>
        /// 添加代理人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void agentAdd_Click(object sender, EventArgs e)
        {
            // The checks run in this order: name, licence, duplicate licence, count, name length,
            // phone digits, licence format. The first failure shows a message and stops.
            if (agentName.Text.Trim() == "")
            {
                MessageBox.Show("姓名不能为空！", "提示");
                agentName.Focus();
            }
            else if (agentId.Text.Trim() == "")
            {
                MessageBox.Show("执业证号不能为空！", "提示");
                agentId.Focus();
            }
            else
            {
                // The duplicate check by licence number runs before the count limit, so a
                // duplicate is reported even when the list is full.
                foreach (clsDelegatePerson delegatePerson in listDelegate)
                {
                    // Stored licence numbers are trimmed when added, so the comparison uses the
                    // trimmed input as well.
                    if (delegatePerson.GONGZUOZH.Equals(agentId.Text.Trim()))
                    {
                        MessageBox.Show("已经添加过执业证号为" + agentId.Text + "的代理人！", "提示");
                        agentId.Focus();
                        return;
                    }
                }

                // Count > 1 means two agents are already listed, so at most two can be added.
                if (listDelegate.Count > 1)
                {
                    MessageBox.Show("代理人不能超过两个！", "提示");
                }
                else if (!clsGridviewStyle.CheckLength(agentName.Text.Trim(), 255))
                {
                    MessageBox.Show("名称 超长！", "提示");
                    agentName.Focus();
                }
                else if (agentPhone.Text != "" && !clsGridviewStyle.IsAvailIntType(agentPhone.Text.Trim()))
                {
                    MessageBox.Show("请输入数字！", "提示");
                    agentPhone.Focus();
                }
                else if (agentId.Text != "" && !clsGridviewStyle.validatingFloatString(agentId.Text.Trim(), 2))
                {
                    MessageBox.Show("请输入数字！", "提示");
                    agentId.Focus();
                }
                else
                {
                    clsDelegatePerson delegatePerson = new clsDelegatePerson();
                    delegatePerson.XINGMING = agentName.Text.Trim();
                    delegatePerson.GONGZUOZH = agentId.Text.Trim();
                    // The phone is stored as typed, untrimmed, while the name and licence are
                    // trimmed.
                    delegatePerson.DIANHUA = agentPhone.Text;
                    listDelegate.Add(delegatePerson);
                    // An ArrayList raises no change events, so the grid is given the list again
                    // and refreshed to show the new row.
                    gridControl3.DataSource = listDelegate;
                    gridControl3.RefreshDataSource();
                    agentId.Text = "";
                    agentName.Text = "";
                    agentPhone.Text = "";
                }
            }
        }

        /// <summary>
        /// 选择修改代理人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void agentEdit_Click(object sender, EventArgs e)
        {
            // With an empty grid the button does nothing.
            if (!(gridView3.RowCount > 0))
            {

            }
            else
            {
                try
                {
                    //启用保存按钮
                    btagentSave.Enabled = true;
                    // Add and remove stay disabled until btagentSave_Click succeeds, so the
                    // focused row index it uses still points at the edited agent.
                    agentAdd.Enabled = false;
                    agentRemove.Enabled = false;

                    // The grid is bound to listDelegate, so the focused row is read back as a
                    // clsDelegatePerson.
                    clsDelegatePerson delegatePerson = (clsDelegatePerson)this.gridView3.GetRow(this.gridView3.FocusedRowHandle);
                    // The focused agent's values are copied into the editors. The list itself
                    // changes only when the edit is saved.
                    agentName.Text = delegatePerson.XINGMING;
                    agentId.Text = delegatePerson.GONGZUOZH;
                    agentPhone.Text = delegatePerson.DIANHUA;
                }
                catch (Exception ex)
                {
                    LogHelper.UIError("修改失败-----------", ex);
                }
            }
        }

        /// <summary>
        /// 保存修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btagentSave_Click(object sender, EventArgs e)
        {
            // The same field checks as agentAdd_Click, without the two-agent limit, which a
            // replacement cannot exceed.
            if (agentName.Text.Trim() == "")
            {
                MessageBox.Show("姓名不能为空！", "提示");
                agentName.Focus();
            }
            else if (agentId.Text.Trim() == "")
            {
                MessageBox.Show("执业证号不能为空！", "提示");
                agentId.Focus();
            }
            else if (!clsGridviewStyle.CheckLength(agentName.Text.Trim(), 255))
            {
                MessageBox.Show("名称 超长！", "提示");
                agentName.Focus();
            }
            else if (agentPhone.Text != "" && !clsGridviewStyle.IsAvailIntType(agentPhone.Text.Trim()))
            {
                MessageBox.Show("请输入数字！", "提示");
                agentPhone.Focus();
            }
            else if (agentId.Text != "" && !clsGridviewStyle.validatingFloatString(agentId.Text.Trim(), 2))
            {
                MessageBox.Show("请输入数字！", "提示");
                agentId.Focus();
            }
            else
            {
                // FocusedRowHandle is used directly as the index into listDelegate. This holds
                // only while the grid shows the list unsorted and unfiltered.
                object editedDelegate = listDelegate[this.gridView3.FocusedRowHandle];
                // The edited row is taken out first so the duplicate check does not match the row
                // against itself. On a conflict, the original object is put back at the same
                // index.
                listDelegate.RemoveAt(this.gridView3.FocusedRowHandle);
                foreach (clsDelegatePerson delegatePerson in listDelegate)
                {
                    if (delegatePerson.GONGZUOZH.Equals(agentId.Text.Trim()))
                    {
                        listDelegate.Insert(this.gridView3.FocusedRowHandle, editedDelegate);
                        MessageBox.Show("已经添加过执业证号为" + agentId.Text + "的代理人！", "提示");
                        agentId.Focus();
                        return;
                    }
                }

                // A new object replaces the old one, at the same index.
                clsDelegatePerson delegatePerson1 = new clsDelegatePerson();
                delegatePerson1.XINGMING = agentName.Text.Trim();
                delegatePerson1.GONGZUOZH = agentId.Text.Trim();
                delegatePerson1.DIANHUA = agentPhone.Text;
                // Example: with [A, B] and row 1 focused, B is removed, leaving [A]. The check
                // finds no clash, and the new B' goes back in at index 1, giving [A, B'].
                listDelegate.Insert(this.gridView3.FocusedRowHandle, delegatePerson1);
                agentId.Text = "";
                agentName.Text = "";
                agentPhone.Text = "";
                gridControl3.DataSource = listDelegate;
                gridControl3.RefreshDataSource();

                // Edit mode ends, and add and remove become available again.
                btagentSave.Enabled = false;
                agentAdd.Enabled = true;
                agentRemove.Enabled = true;
            }
        }

        /// <summary>
        /// 删除代理人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void agentRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception while reading the focused row or removing it ends up in the catch,
                // which logs it and shows 删除失败.
                clsDelegatePerson delegatePerson = (clsDelegatePerson)this.gridView3.GetRow(this.gridView3.FocusedRowHandle);
                string delegateId = delegatePerson.GONGZUOZH;

                if (MessageBox.Show("是否确认删除！", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The row is deleted from the grid, and then the matching licence number is
                    // removed from the list by value.
                    this.gridView3.DeleteRow(this.gridView3.FocusedRowHandle);
                    foreach (clsDelegatePerson delegatePerson1 in listDelegate)
                    {
                        if (delegatePerson1.GONGZUOZH.Equals(delegateId))
                        {
                            listDelegate.Remove(delegatePerson1);
                            // The break ends the foreach right after the removal. Continuing to
                            // enumerate an ArrayList after changing it throws.
                            break;
                        }
                    }
                    // The grid is given the list again and refreshed after the removal.
                    gridControl3.DataSource = listDelegate;
                    gridControl3.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                LogHelper.UIError("删除失败-----------", ex);
                MessageBox.Show("删除失败！", "提示");
            }
        }

        #endregion

        /// <summary>
        /// Returns 1 only when the preview tab is not selected, and 0 otherwise. That includes a
        /// null submission and a failed schema check, so callers cannot tell a schema failure from
        /// success by the return value.
        /// </summary>
        public int Save()
        {
            // Page and claim counts are read from the embedded editor, so saving is refused unless
            // the preview tab is selected.
            if (tabControl1.SelectedTab.Name != "tabPage9")
            {
                MessageBox.Show("请切换到预览模式再保存，谢谢", "提示");
                return 1;
            }

            //保存权限文件
            if (tsq != null)
            {
                // The flag is set before any work, so the close prompt is skipped even if a later
                // step fails.
                saveFlag = true;
                // The case fields are taken back from the form fields in the editor only for form
                // codes in the list from GetQLQSBGDMList.
                if (BLL.ConstClass.GetQQSBGDMList().Contains(tsq.BIAOGEDM))
                {
                    //关联案卷与Word
                    string fmmc = "发明名称";
                    // FormField takes the field name by reference and returns that field's text
                    // from the loaded Word document.
                    string zhuanLiMC = axforApplication2.FormField(ref fmmc);
                    tsq.RelatedAnJuan.RelatedSQXX.ZhuanLiMC = zhuanLiMC;
                    string sqh = "申请号";
                    string shenQingH = axforApplication2.FormField(ref sqh);
                    tsq.RelatedAnJuan.RelatedSQXX.ShenQingH = shenQingH;
                    string nbbh = "内部编号";
                    string neibubh = axforApplication2.FormField(ref nbbh);
                    tsq.RelatedAnJuan.NEIBUBH = neibubh;
                }

                // The page count comes from the document currently open in the editor, the one
                // built by the last preview.
                tsq.PAGES = axforApplication2.getTotalPagenumber;

                // The count depends on the form code. 100001 takes the claim count from the
                // editor, 130001 and 100003 take the picture count from the XML, and every other
                // code stores 0.
                if (tsq.BIAOGEDM == "100001")
                    tsq.COUNTS = GetQLItemCount(Program.STORE_ROOT_PATH + tsq.XmlPath);
                else if (tsq.BIAOGEDM == "130001" || tsq.BIAOGEDM == "100003")
                    tsq.COUNTS = CommonHelper.getPcicureCount(Program.STORE_ROOT_PATH + tsq.XmlPath);
                else
                    tsq.COUNTS = 0;
                // The submission is marked saved here. Load rebuilds the form from XML only for
                // submissions reported as saved.
                tsq.WENJIANZT = EmWJZT.已保存;
                tsq.WENJIANZT = EmWJZT.已保存;

                //校验XML文件	
                if (tsq.XSDPath != "")
                {
                    string information = "";
                    SchemaClass sc = new SchemaClass();
                    // The stored XML is checked against the schema under the template root.
                    // information receives the validator's description of any problems.
                    if (!sc.CheckArchXMLContent(Program.STORE_ROOT_PATH + tsq.XmlPath,
                        Program.TEMPLE_ROOT_PATH + tsq.XSDPath, out information))
                    {
                        // A schema failure is only reported. The saved status and the counts set
                        // above stay as they are.
                        MessageBox.Show("Schema校验失败;\r\n\r\n" + information);
                    }
                }
            }
            return 0;
        }

        private int GetQLItemCount(string xmlpath)
        {
            // An empty path yields 0 without calling the editor.
            if (xmlpath != "")
            {
                string filename = xmlpath;
                // filename is a local copy because the editor takes the path by reference.
                int count = axforApplication2.QuanXiangCount(ref filename); //权项数
                return count;
            }
            return 0;
        }

        /// <summary>
        /// 返回当前权限文件值
        /// </summary>
        /// <returns></returns>
        public ShenQingWJ GetSQWJ()
        {
            // Returns the same object as the Submission getter.
            return this.tsq;
        }
     
        /// <summary>
        /// 申请人添加
        /// </summary>
        /// <returns></returns>
        private string claimerAdd_Click()
        {
            // The return value is "MessageBox" on any failure and "" on success. Each failure also
            // switches to the requester tab and focuses the field that failed.
            string result = "MessageBox";
            // The name is checked before any of the China address rules, so an empty name is
            // always reported first.
            if (claimerName.Text.Trim() == "")
            {
                MessageBox.Show("姓名不能为空！", "提示");
                tabControl1.SelectedTab = tabPage6;
                claimerName.Focus();
                return result;
            }

            //国籍为中国的话，省市地区邮编不允许为空
            if (claimerArea.Text.IndexOf("中国[CN]") >= 0)
            {
                // The street, postcode and length checks in this block apply only when the country
                // text contains "中国[CN]". For other countries, the length of the residence address
                // is never checked.
                if (claimerAddr2.Text.Trim() == "")
                {
                    MessageBox.Show("城区（乡）、街道、门牌号不能为空！", "提示");
                    tabControl1.SelectedTab = tabPage6;
                    tabControl1.SelectedTab.Show();
                    claimerAddr2.Focus();
                    return result;
                }
                if (claimerPostCode.Text.Trim() == "")
                {
                    MessageBox.Show("邮政编码不能为空！", "提示");
                    tabControl1.SelectedTab = tabPage6;
                    tabControl1.SelectedTab.Show();
                    claimerPostCode.Focus();
                    return result;
                }
                // MaxLength is 6, so rejecting anything under 6 requires exactly six characters.
                if (claimerPostCode.Text.Trim().Length < 6)
                {
                    MessageBox.Show("邮政编码为六位！", "提示");
                    tabControl1.SelectedTab = tabPage6;
                    tabControl1.SelectedTab.Show();
                    claimerPostCode.Focus();
                    return result;
                }
                // 255 is the limit for the residence address and the street. The name, mail and
                // user code are limited to 64 below.
                if (!clsGridviewStyle.CheckLength(claimerAddr1.Text.Trim(), 255))
                {
                    MessageBox.Show("经常居所地或营业所所在地超长！", "提示");
                    tabControl1.SelectedTab = tabPage6;
                    tabControl1.SelectedTab.Show();
                    claimerAddr1.Focus();
                    return result;
                }
                if (!clsGridviewStyle.CheckLength(claimerAddr2.Text.Trim(), 255))
                {
                    MessageBox.Show("城区（乡）、街道、门牌号超长！", "提示");
                    tabControl1.SelectedTab = tabPage6;
                    tabControl1.SelectedTab.Show();
                    claimerAddr2.Focus();
                    return result;
                }
                // Example: "10008" already failed the six-character check above, while "1000a8"
                // passes it and is rejected here as not numeric.
                if (!clsGridviewStyle.IsAvailIntType(claimerPostCode.Text.Trim()))
                {
                    MessageBox.Show("请输入数字！", "提示");
                    tabControl1.SelectedTab = tabPage6;
                    tabControl1.SelectedTab.Show();
                    claimerPostCode.Focus();
                    return result;
                }
            }

            // These checks apply to every country. The mail and phone are checked only when not
            // empty.
            if (!clsGridviewStyle.CheckLength(claimerName.Text.Trim(), 64))
            {
                MessageBox.Show("姓名超长！", "提示");
                tabControl1.SelectedTab = tabPage6;
                tabControl1.SelectedTab.Show();
                claimerName.Focus();
                return result;
            }
            else if (!clsGridviewStyle.CheckLength(claimerMail.Text.Trim(), 64))
            {
                MessageBox.Show("邮件超长！", "提示");
                tabControl1.SelectedTab = tabPage6;
                tabControl1.SelectedTab.Show();
                claimerMail.Focus();
                return result;
            }
            else if (claimerMail.Text != "" && !clsGridviewStyle.IsAvailEMail(claimerMail.Text.Trim()))
            {
                MessageBox.Show("邮件格式不正确！", "提示");
                tabControl1.SelectedTab = tabPage6;
                tabControl1.SelectedTab.Show();
                claimerMail.Focus();
                return result;
            }
            else if (claimerPhone.Text != "" && !clsGridviewStyle.IsAvailIntType(claimerPhone.Text.Trim()))
            {
                MessageBox.Show("请输入数字！", "提示");
                tabControl1.SelectedTab = tabPage6;
                tabControl1.SelectedTab.Show();
                claimerPhone.Focus();
                return result;
            }
            else if (!clsGridviewStyle.CheckLength(claimerCode.Text.Trim(), 64))
            {
                MessageBox.Show("用户代码超长！", "提示");
                tabControl1.SelectedTab = tabPage6;
                tabControl1.SelectedTab.Show();
                claimerCode.Focus();
                return result;
            }
            else if (cbAppNo.Text == "第1申请人" && !clsGridviewStyle.IsAvailID(claimerId.Text.Trim()))
            {
                // The ID format is enforced whenever cbAppNo reads "第1申请人", which Load and xmlToUI
                // always set.
                MessageBox.Show("身份证格式不正确！", "提示");
                tabControl1.SelectedTab = tabPage6;
                tabControl1.SelectedTab.Show();
                claimerId.Focus();
                return result;
            }
            else
            {
                result = "";
                if (result == "")
                {
                    // listApplicant always ends up holding this one requester. Earlier entries are
                    // discarded.
                    listApplicant.Clear();
                    clsApplicant clsApplicant = new clsApplicant();
                    clsApplicant.APPLICANTCNAME = claimerName.Text.Trim();
                    clsApplicant.NO = cbAppNo.Text;
                    // Country, type, city and province are stored twice, as display text here and
                    // as selected values below. xmlToUI rebuilds the display text from the values.
                    clsApplicant.COUNTRY = claimerArea.Text;
                    clsApplicant.INNO = claimerId.Text.Trim();
                    clsApplicant.APPLICANTCLASS = claimerType.Text;
                    clsApplicant.AREANAME = claimerAddr2.Text.Trim();
                    clsApplicant.CITYNAME = claimerCity.Text;
                    clsApplicant.CONTACTADDRESS = claimerAddr1.Text.Trim();
                    clsApplicant.CONTACTMAIL = claimerMail.Text;
                    clsApplicant.CONTACTPOSTCODE = claimerPostCode.Text.Trim();
                    clsApplicant.CONTACTTEL = claimerPhone.Text.Trim();
                    clsApplicant.PERSONCODE = claimerCode.Text.Trim();
                    clsApplicant.PRONAME = claimerProvince.Text;
                    // The country, type, city and province lists must each have a selection,
                    // because SelectedValue.ToString() throws on null.
                    clsApplicant.COUNTRYID = this.claimerArea.SelectedValue.ToString();
                    clsApplicant.APPLICANTCLASSID = claimerType.SelectedValue.ToString();
                    clsApplicant.CITYNAMEID = claimerCity.SelectedValue.ToString();
                    clsApplicant.PRONAMEID = claimerProvince.SelectedValue.ToString();
                    // After this, listApplicant holds exactly one requester, ready for getUIData.
                    listApplicant.Add(clsApplicant);
                }
                return result;
            }
        }

        /// <summary>
        /// 根据省级id绑定市，区县
        /// </summary>
        private void claimerProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early while the province list has no selected value.
            if (claimerProvince.SelectedValue == null)
                return;
            // Rebinding the city list sets only DisplayMember. ValueMember stays as set in Load.
            string pid = claimerProvince.SelectedValue.ToString();
            // Cities are fetched for the selected province's value, the code column bound in Load.
            DataSet ds = new clsGuideModel().selectCity(pid);
            // Rebinding replaces the city list, which moves the city selection to the start of the
            // new list. Any city must therefore be chosen after the province.
            claimerCity.DataSource = ds.Tables[0].DefaultView;
            claimerCity.DisplayMember = ds.Tables[0].Columns[0].ToString();
        }

        private void tbSqXxFmMc_KeyPress(object sender, KeyPressEventArgs e)
        {
            //回车
            if (e.KeyChar == '\r')
            {
                // Enter is swallowed and turned into Tab, so Enter moves to the next field instead
                // of submitting.
                e.Handled = true;
                // SendKeys sends Tab to the active control, which moves focus along the TabIndex
                // order of the current tab.
                SendKeys.Send("{Tab}");
            }
            //国别

            if (e.KeyChar != '\r')
            {
                // tabControl1.Tag serves as a type-ahead buffer for the country list.
                if (tabControl1.Tag == null)
                    tabControl1.Tag = "";
                // The buffer resets when it reaches two characters, before the new key is
                // appended, so it never holds more than two. For example, "a" then "b" gives "ab",
                // and a third key "c" starts over with "c".
                if (tabControl1.Tag.ToString().Length == 2)
                    tabControl1.Tag = "";
                // The sender's exact type name is compared, so a ComboBox subclass is not matched.
                if (sender.GetType().Name == "ComboBox")
                {

                    // Keys typed in any other control never extend the buffer, but they can still
                    // clear it when it holds two characters.
                    if (((ComboBox)sender).Name.Equals("claimerArea"))
                    {
                        tabControl1.Tag = tabControl1.Tag.ToString() + e.KeyChar.ToString();
                        // Countries are looked up by the one- or two-character buffer.
                        DataSet dsCount = new clsGuideModel().selectCountryByStr(tabControl1.Tag.ToString());
                        // The country list is rebound only when the buffer matches something. A
                        // miss leaves the previous list in place.
                        if (dsCount.Tables[0].Rows.Count > 0)
                        {
                            // The narrowed list replaces the full one. Only Load binds the full
                            // list again, so the country list stays filtered to the last match.
                            claimerArea.DataSource = dsCount.Tables[0].DefaultView;
                            claimerArea.DisplayMember = dsCount.Tables[0].Columns[0].ToString();
                            claimerArea.ValueMember = dsCount.Tables[0].Columns[1].ToString();
                        }
                    }

                }
            }


        }

        #region 记忆性方法

        private void GeneratorXml()
        {
            // A skeleton document is loaded from the schema path. The fixed nodes are appended
            // before getXml runs, so they come before whatever getXml adds.
            XmlDocument doc = clsGuideModel.DataToXml(Program.TEMPLE_ROOT_PATH + tsq.XSDPath);
            //生成多对象节点
            XmlNode root = doc.SelectSingleNode("专利权无效宣告请求书");
            // 案件编号 is added empty, and getXml receives the document with it already in place.
            XmlElement element3 = doc.CreateElement("案件编号");
            root.AppendChild(element3);

            XmlElement element1 = doc.CreateElement("专利申请");
            root.AppendChild(element1);

            // The node just appended is looked up again by path to receive the patent fields.
            XmlNode xmlNode1 = doc.SelectSingleNode("专利权无效宣告请求书/专利申请");

            XmlElement element2 = doc.CreateElement("专利号");
            element2.InnerText = tbZlNo.Text.Trim();
            xmlNode1.AppendChild(element2);

            XmlElement element3_1 = doc.CreateElement("发明创造名称");
            element3_1.InnerText = tbFmName.Text.Trim();
            xmlNode1.AppendChild(element3_1);

            XmlElement element3_2 = doc.CreateElement("授权公告日");
            // The date is written as the picker's display text. The designer sets no Format, so
            // this is the long date of the current culture, and xmlToUI assigns that same text
            // back to the picker.
            element3_2.InnerText = dtpSqr.Text.Trim();
            xmlNode1.AppendChild(element3_2);

            XmlElement element3_3 = doc.CreateElement("专利权人");
            element3_3.InnerText = tbZlr.Text.Trim();
            xmlNode1.AppendChild(element3_3);

            // Added empty here. After getXml, the 申请人 node is moved into it.
            XmlElement element4 = doc.CreateElement("无效宣告请求人");
            root.AppendChild(element4);

            clsGuideModel guideModel = new clsGuideModel();
            // getXml returns the document that the rest of this method works on. Nodes looked up
            // before this call must be looked up again afterwards.
            doc = guideModel.getXml(getUIData(), doc, tsq.BIAOGEDM);

            XmlNode xmlNode = doc.SelectSingleNode("专利权无效宣告请求书");
            // getXml is expected to produce both 申请人 and 发明人 under the root. AppendChild moves 申请人
            // under 无效宣告请求人, because the node already belongs to this document.
            XmlNode xmlNode37 = doc.SelectSingleNode("专利权无效宣告请求书/申请人");
            XmlNode xmlNode38 = doc.SelectSingleNode("专利权无效宣告请求书/发明人");
            XmlNode xmlNode39 = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人");
            xmlNode39.AppendChild(xmlNode37);
            // The 发明人 node produced by getXml is dropped, so the saved XML has none.
            xmlNode.RemoveChild(xmlNode38);

            XmlElement element5 = doc.CreateElement("附件清单");
            // The attachment list goes after the statement node. If that node is absent,
            // InsertAfter with a null reference puts it first under the root.
            root.InsertAfter(element5, doc.SelectSingleNode("专利权无效宣告请求书/结合证据对无效宣告请求理由的具体陈述意见"));
            int i2 = 0;
            foreach (ListViewItem li in listView2.Items)
            {
                // SelectSingleNode returns the first 附件清单 under the root, which is the one
                // inserted above unless the skeleton or getXml already supplied one.
                XmlNode xmlNode39l = doc.SelectSingleNode("专利权无效宣告请求书/附件清单");
                i2++;

                XmlElement element2l = doc.CreateElement("其他附件");
                // 顺序 counts from 1 in list order.
                element2l.SetAttribute("顺序", i2.ToString());
                xmlNode39l.AppendChild(element2l);

                // LastChild is the 其他附件 just appended, so each attachment's fields go under its
                // own element.
                XmlNode xmlNode39l2 = xmlNode39l.LastChild;

                XmlElement element2l2 = doc.CreateElement("附件名称");
                element2l2.InnerText = li.Text;
                xmlNode39l2.AppendChild(element2l2);

                XmlElement element2l3 = doc.CreateElement("份数");
                // SubItems[0] is the item text, so copies are at index 2 and pages at index 3.
                element2l3.InnerText = li.SubItems[2].Text;
                xmlNode39l2.AppendChild(element2l3);

                XmlElement element2l4 = doc.CreateElement("页数");
                element2l4.InnerText = li.SubItems[3].Text;
                xmlNode39l2.AppendChild(element2l4);
            }

            int i3 = 0;
            foreach (ListViewItem li in listView1.Items)
            {
                i3++;
                // The evidence section must exist after getXml, or AppendChild on null throws and
                // the preview build ends in its catch.
                XmlNode xmlNode39l1 = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求的理由范围及所依据的证据");
                XmlElement element2l = doc.CreateElement("证据");
                element2l.SetAttribute("顺序", i3.ToString());
                xmlNode39l1.AppendChild(element2l);

                XmlNode xmlNode39l2 = xmlNode39l1.LastChild;

                XmlElement element2l21 = doc.CreateElement("理由");
                // The four article numbers go under 理由. 范围 and 依据的证据 go beside 理由, as direct
                // children of 证据.
                xmlNode39l2.AppendChild(element2l21);

                // The new 证据 is looked up again by its 顺序 value. The lookup finds it only if the
                // skeleton holds no earlier 证据 with the same number.
                XmlNode xmlNode39l21 = doc.SelectSingleNode(
                    "专利权无效宣告请求书/无效宣告请求的理由范围及所依据的证据/证据[@顺序='" + i3 + "']/理由");

                XmlElement element2l211 = doc.CreateElement("专利法第几条");
                // Column order in listView1 is cause, scope, law article, law paragraph, rule
                // article, rule paragraph. btAddEvi_Click writes in that order and xmlToUI reads
                // it back the same way.
                element2l211.InnerText = li.SubItems[2].Text;
                xmlNode39l21.AppendChild(element2l211);

                XmlElement element2l212 = doc.CreateElement("专利法第几款");
                element2l212.InnerText = li.SubItems[3].Text;
                xmlNode39l21.AppendChild(element2l212);

                XmlElement element2l213 = doc.CreateElement("实施细则第几条");
                element2l213.InnerText = li.SubItems[4].Text;
                xmlNode39l21.AppendChild(element2l213);

                XmlElement element2l214 = doc.CreateElement("实施细则第几款");
                element2l214.InnerText = li.SubItems[5].Text;
                xmlNode39l21.AppendChild(element2l214);

                // Example: two rows in listView1 give 证据 elements numbered 顺序 1 and 2, each with
                // 理由, 范围 and 依据的证据 in that order.
                XmlElement element2lo27 = doc.CreateElement("范围");
                element2lo27.InnerText = li.SubItems[1].Text;
                xmlNode39l2.AppendChild(element2lo27);

                XmlElement element2lo28 = doc.CreateElement("依据的证据");
                element2lo28.InnerText = li.SubItems[0].Text;
                xmlNode39l2.AppendChild(element2lo28);


            }
            // The result is written to the stored XmlPath, the same file the preview opens and
            // Save validates.
            doc.Save(Program.STORE_ROOT_PATH + Submission.XmlPath);
        }

        private void xmlToUI()
        {
            // The same helper converts the stored ids back into display names for the combo boxes.
            clsGuideModel clsGuideModel = new clsGuideModel();

            string fileName = Program.STORE_ROOT_PATH + Submission.XmlPath; ;
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the stored XML are not
            // fetched.
            doc.XmlResolver = null;

            doc.Load(fileName);

            // Every lookup here assumes the node exists. A missing node makes InnerText throw, and
            // Load stops with the form partly filled.
            tbZlNo.Text = doc.SelectSingleNode("专利权无效宣告请求书/专利申请/专利号").InnerText;


            tbFmName.Text = doc.SelectSingleNode("专利权无效宣告请求书/专利申请/发明创造名称").InnerText;

            dtpSqr.Text = doc.SelectSingleNode("专利权无效宣告请求书/专利申请/授权公告日").InnerText;
            tbZlr.Text = doc.SelectSingleNode("专利权无效宣告请求书/专利申请/专利权人").InnerText;

            //申请人
            clsApplicant clsApplicant = new clsApplicant();
            clsApplicant.APPLICANTCNAME = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/姓名或名称").InnerText;
            // The saved XML does not hold the requester order, so it is fixed to the value that
            // keeps the ID check active.
            clsApplicant.NO =  "第1申请人";
            // Country, type, city and province are stored as ids and turned back into display
            // names for the combo boxes.
            clsApplicant.COUNTRYID = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/国籍或总部所在地").InnerText;
            // The stored value is the country id. The combo box is set by display text, which is
            // looked up here.
            clsApplicant.COUNTRY = clsGuideModel.selectCountry(clsApplicant.COUNTRYID);
            clsApplicant.INNO = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/个人身份证号或组织机构代码").InnerText;
            clsApplicant.APPLICANTCLASSID = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/申请人类型").InnerText;
            clsApplicant.APPLICANTCLASS = clsGuideModel.selectLx(clsApplicant.APPLICANTCLASSID);
            clsApplicant.AREANAME = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/城区乡街道门牌号").InnerText;
            clsApplicant.CITYNAMEID = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/市县名称").InnerText;
            clsApplicant.CITYNAME = clsGuideModel.selectCityName(clsApplicant.CITYNAMEID);
            clsApplicant.CONTACTADDRESS = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/经常居所地或营业所所在地").InnerText;
            clsApplicant.CONTACTMAIL = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/电子邮箱").InnerText;
            clsApplicant.CONTACTPOSTCODE = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/邮政编码").InnerText;
            clsApplicant.CONTACTTEL = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/电话").InnerText;
            clsApplicant.PERSONCODE = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/用户代码").InnerText;
            clsApplicant.PRONAMEID = doc.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/省自治区直辖市名称").InnerText;
            clsApplicant.PRONAME = clsGuideModel.selectProvince(clsApplicant.PRONAMEID);
            claimerName.Text = clsApplicant.APPLICANTCNAME;
            cbAppNo.Text = clsApplicant.NO;
            // The country is set before the province and city. If this changes the selection,
            // claimerArea_SelectedIndexChanged may reset them to their first entries, and the
            // lines below then set them again.
            claimerArea.Text = clsApplicant.COUNTRY;
            claimerType.Text = clsApplicant.APPLICANTCLASS;
            claimerAddr2.Text = clsApplicant.AREANAME;
            // The province is set before the city, because choosing a province rebinds claimerCity
            // and a city name can only be found in the new list.
            claimerProvince.Text = clsApplicant.PRONAME;
            claimerCity.Text = clsApplicant.CITYNAME;
            claimerAddr1.Text = clsApplicant.CONTACTADDRESS;
            claimerMail.Text = clsApplicant.CONTACTMAIL;
            claimerPostCode.Text = clsApplicant.CONTACTPOSTCODE;
            claimerPhone.Text = clsApplicant.CONTACTTEL;
            claimerArea.Text = clsApplicant.COUNTRY;
            claimerCode.Text = clsApplicant.PERSONCODE;
            claimerId.Text = clsApplicant.INNO;


            //收件人
            txtContactName.Text = doc.SelectSingleNode("专利权无效宣告请求书/收件人/姓名").InnerText;
            txtContactTel.Text = doc.SelectSingleNode("专利权无效宣告请求书/收件人/电话").InnerText;
            txtContactMail.Text = doc.SelectSingleNode("专利权无效宣告请求书/收件人/电子邮箱").InnerText;
            txtContactPc.Text = doc.SelectSingleNode("专利权无效宣告请求书/收件人/邮政编码").InnerText;
            // The province is set before the city. Setting the province rebinds the city list, and
            // the city id must then be found in that new list.
            cbContactPro.SelectedValue = doc.SelectSingleNode("专利权无效宣告请求书/收件人/省自治区直辖市名称").InnerText;
            cbContactCity.SelectedValue = doc.SelectSingleNode("专利权无效宣告请求书/收件人/市县名称").InnerText;
            txtContactAdd.Text = doc.SelectSingleNode("专利权无效宣告请求书/收件人/城区乡街道门牌号").InnerText;

            //代理人
            XmlNodeList MyNodeList1 = doc.SelectNodes("专利权无效宣告请求书/专利代理机构/代理人");
            // Agents from the XML are appended to listDelegate, which Load then binds to the grid
            // when it is not empty.
            foreach (XmlNode myxml in MyNodeList1)
            {
                // Agents with a blank name are skipped on reload. The same applies to evidence
                // with a blank 依据的证据 and to attachments with a blank name.
                if (myxml.SelectSingleNode("姓名").InnerText.Trim() != "")
                {
                    clsDelegatePerson delegatePerson = new clsDelegatePerson();
                    delegatePerson.XINGMING = myxml.SelectSingleNode("姓名").InnerText;
                    delegatePerson.GONGZUOZH = myxml.SelectSingleNode("工作证号").InnerText;
                    delegatePerson.DIANHUA = myxml.SelectSingleNode("电话").InnerText;
                    listDelegate.Add(delegatePerson);
                }
            }

            //代理机构
            if (MyNodeList1.Count > 0)
            {
                // These lines overwrite the agency details set in Load whenever at least one agent
                // node exists, even one with a blank name that the loop skipped.
                tbDelegateName.Text = doc.SelectSingleNode("专利权无效宣告请求书/专利代理机构/名称").InnerText;
                tbDelegateCode.Text = doc.SelectSingleNode("专利权无效宣告请求书/专利代理机构/代码").InnerText;
            }

            XmlNodeList MyNodeList2 = doc.SelectNodes("专利权无效宣告请求书/无效宣告请求的理由范围及所依据的证据/证据");
            foreach (XmlNode myxml in MyNodeList2)
            {
                if (myxml.SelectSingleNode("依据的证据").InnerText.Trim() != "")
                {
                    ListViewItem lv = new ListViewItem();
                    lv.Text = myxml.SelectSingleNode("依据的证据").InnerText;
                    lv.SubItems.Add(myxml.SelectSingleNode("范围").InnerText);
                    lv.SubItems.Add(myxml.SelectSingleNode("理由/专利法第几条").InnerText);
                    lv.SubItems.Add(myxml.SelectSingleNode("理由/专利法第几款").InnerText);
                    lv.SubItems.Add(myxml.SelectSingleNode("理由/实施细则第几条").InnerText);
                    lv.SubItems.Add(myxml.SelectSingleNode("理由/实施细则第几款").InnerText);
                    listView1.Items.Add(lv);
                }
            }

            // The free-text statement goes straight into the memo editor, and getUIData sends it
            // back as CLASSNAME.
            meReason.Text = doc.SelectSingleNode("专利权无效宣告请求书/结合证据对无效宣告请求理由的具体陈述意见").InnerText;


            XmlNodeList MyNodeList3 = doc.SelectNodes("专利权无效宣告请求书/附件清单/其他附件");
            foreach (XmlNode myxml in MyNodeList3)
            {
                if (myxml.SelectSingleNode("附件名称").InnerText.Trim() != "")
                {
                    ListViewItem lv = new ListViewItem();
                    lv.Text = myxml.SelectSingleNode("附件名称").InnerText;
                    // The type column is computed again from the file name, because the XML stores
                    // only the name, copies and pages.
                    lv.SubItems.Add(fileType(myxml.SelectSingleNode("附件名称").InnerText));
                    // Copies and pages are restored from the saved XML.
                    lv.SubItems.Add(myxml.SelectSingleNode("份数").InnerText);
                    lv.SubItems.Add(myxml.SelectSingleNode("页数").InnerText);
                    listView2.Items.Add(lv);
                }
            }
        }

        /// <summary>
        /// 根据省级id绑定市，区县
        /// </summary>
        private void cbContactPro_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors claimerProvince_SelectedIndexChanged for the recipient address. It keeps the
            // ValueMember set in Load, which xmlToUI uses to select the city by value.
            if (cbContactPro.SelectedValue == null)
                return;
            string pid = cbContactPro.SelectedValue.ToString();
            DataSet ds = new clsGuideModel().selectCity(pid);
            // Rebinding moves the recipient city selection to the start of the new list.
            cbContactCity.DataSource = ds.Tables[0].DefaultView;
            cbContactCity.DisplayMember = ds.Tables[0].Columns[0].ToString();
        }

        /// <summary>
        /// Uses the same extension-to-type table as NewMethod but returns only the type label.
        /// </summary>
        private string fileType(string filename)
        {
            FileInfo fileinfo = new FileInfo(filename);
            string extendname = fileinfo.Extension;
            string type = "";
            // Example: "report.PDF" gives "PDF文档". A name with no extension has an empty Extension
            // and gives "其他文档".
            switch (extendname.ToLower())
            {
                case ".jpg":
                    type = "JPEG图片";
                    break;
                case ".tif":
                    type = "TIF图片";
                    break;
                case ".doc":
                    type = "Word文档";
                    break;
                case ".pdf":
                    type = "PDF文档";
                    break;
                case ".xml":
                    type = "XML文档";
                    break;
                default:
                    type = "其他文档";
                    break;
            }
            return type;
        }

        /// <summary>
        /// 验证控件
        /// </summary>
        /// <returns></returns>
        private string validFormControl()
        {
            string result = "";
            // All recipient problems are collected into one message, one per line. An empty result
            // means valid. Empty tel, mail and postcode are allowed.
            if (!clsGridviewStyle.CheckLength(this.txtContactName.Text.Trim(), 255))
            {
                // Each message ends with a line break, so several problems stack in one dialog.
                result += "收件人名称 超长！\n";
            }
            if (this.txtContactTel.Text != "" && !clsGridviewStyle.IsAvailIntType(this.txtContactTel.Text.Trim()))
            {
                result += "收件人电话须为数字！\n";
            }
            if (this.txtContactMail.Text != "" && !clsGridviewStyle.IsAvailEMail(this.txtContactMail.Text.Trim()))
            {
                result += "收件人邮箱格式不正确！\n";
            }
            if (!clsGridviewStyle.CheckLength(this.txtContactAdd.Text.Trim(), 255))
            {
                result += "收件人地址超长！\n";
            }

            if (this.txtContactPc.Text != "" && !clsGridviewStyle.IsAvailIntType(this.txtContactPc.Text.Trim()))
            {
                result += "收件人邮政编码须为数字！\n";
            }
            // The caller treats an empty string as valid and any other text as the message to
            // show.
            return result;
        }

        private void agentName_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignores changes until Load has finished binding the list.
            if (flagdl)
            {
                if (agentName.SelectedValue != null && agentName.SelectedValue.ToString() != "")
                {
                    string id = agentName.SelectedValue.ToString();
                    // ValueMember is expected to hold the phone and the licence number joined by
                    // '/', e.g. "12345/678" gives phone "12345" and licence "678". A value without
                    // '/' leaves ids with one element, and ids[1] throws.
                    string[] ids = id.Split('/');
                    agentPhone.Text = ids[0];
                    agentId.Text = ids[1];
                }
                else
                {
                    // With no selected value, the phone and licence boxes are cleared instead of
                    // keeping the previous agent's values.
                    agentPhone.Text = "";
                    agentId.Text = "";
                }

            }
        }

        /// <summary>
        /// 取出页面数据，封装对象
        /// </summary>
        private ArrayList getUIData()
        {
            // getXml receives these entries by position, so reordering them changes what sits at
            // each index. The same empty declare list fills two positions.
            ArrayList iniData = new ArrayList();

            ClsInvent clsInvent = new ClsInvent();
            clsInvent.CONTACTNAME =txtContactName.Text;
            clsInvent.CONTACTTEL = txtContactTel.Text;
            clsInvent.CONTACTMAIL = txtContactMail.Text;
            clsInvent.CONTACTPOSTCODE = txtContactPc.Text;
            // Both recipient combo boxes need a selection, or SelectedValue.ToString() throws.
            clsInvent.PRONAMEID = cbContactPro.SelectedValue.ToString();
            clsInvent.CITYNAMEID = cbContactCity.SelectedValue.ToString();
            clsInvent.CONTACTADDRESS = txtContactAdd.Text;
            // The agency name and code travel in this object's INVENTCNAME and INNO fields.
            clsInvent.INVENTCNAME = tbDelegateName.Text;
            clsInvent.INNO =tbDelegateCode.Text;
            // The statement from the memo editor travels as CLASSNAME.
            clsInvent.CLASSNAME =meReason.Text;
            clsInvent.QZ = tbQz.Text;
            // The signature date is sent as the picker's display text.
            clsInvent.QZRQ = dtpQzrq.Text;

            ArrayList declare = new ArrayList();

            // Positions: 0 inventors, 1 requester, 2 agents, 3 recipient and signature data, 4 and
            // 5 the same empty list, 6 listDeclare.
            iniData.Add(listInventPepole);
            iniData.Add(listApplicant);
            iniData.Add(listDelegate);
            iniData.Add(clsInvent);
            iniData.Add(declare);
            iniData.Add(declare);
            iniData.Add(listDeclare);

            return iniData;
        }

        /// <summary>
        /// 添加无效理由
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAddEvi_Click(object sender, EventArgs e)
        {
            // Nothing is validated here. An entry with an empty cause is written to the XML but
            // dropped when the form is reloaded.
            ListViewItem lv = new ListViewItem();
            // Column order is cause, scope, law article, law paragraph, rule article, rule
            // paragraph. The cause is the item text, so it is SubItems[0].
            lv.Text = tbCause.Text;
            lv.SubItems.Add(tbScope.Text);
            // The spin editors' display text is stored, so each number lands in the list as a
            // string.
            lv.SubItems.Add(spe1.Text);
            lv.SubItems.Add(spe2.Text);
            lv.SubItems.Add(spe3.Text);
            lv.SubItems.Add(spe4.Text);
            listView1.Items.Add(lv);
            // The spin editors reset to 1, their minimum.
            spe1.Text = "1";
            spe2.Text = "1";
            spe3.Text = "1";
            spe4.Text = "1";
            tbCause.Text = "";
            tbScope.Text = "";
        }

        /// <summary>
        /// 修改无效理由
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btModEvi_Click(object sender, EventArgs e)
        {
            // Needs a selected row. The row's values are only copied into the editors, and adding
            // again creates a new row rather than replacing this one.
            ListViewItem lv = this.listView1.SelectedItems[0];
            // The indices mirror the column order written by btAddEvi_Click. The designer hides
            // this button, so the handler runs only if the button is made visible.
            spe1.Text = lv.SubItems[2].Text;
            spe2.Text = lv.SubItems[3].Text;
            spe3.Text = lv.SubItems[4].Text;
            spe4.Text = lv.SubItems[5].Text;
            tbCause.Text = lv.SubItems[0].Text;
            tbScope.Text = lv.SubItems[1].Text;
        }

        /// <summary>
        /// 删除无效理由
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDelEvi_Click(object sender, EventArgs e)
        {
            // listView1 has MultiSelect off, so this removes at most one row.
            while (listView1.SelectedItems.Count > 0)
                listView1.Items.Remove(listView1.SelectedItems[0]);
        }

        #endregion

        private void claimerArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Red labels mark the fields that claimerAdd_Click requires for a China address.
            if (claimerArea.Text.IndexOf("中国[CN]") >= 0)
            {
                // For China, the province, city, street and postcode become editable again, but
                // their values are kept.
                claimerProvince.Enabled = true;
                claimerCity.Enabled = true;
                claimerAddr2.Enabled = true;
                claimerPostCode.Enabled = true;

                this.label59.ForeColor = Color.Red;
                this.label62.ForeColor = Color.Red;
                this.label63.ForeColor = Color.Red;
                this.label64.ForeColor = Color.Red;
            }
            else
            {
                claimerProvince.Enabled = false;
                claimerCity.Enabled = false;
                // For other countries, province and city return to their first entry, which
                // requires both lists to be non-empty. Postcode and street are cleared, and the
                // street box stays enabled.
                claimerPostCode.Enabled = false;
                claimerProvince.SelectedIndex = 0;
                claimerCity.SelectedIndex = 0;
                claimerPostCode.Text = "";
                claimerAddr2.Text = "";

                // Black labels show that these fields are optional for other countries.
                // claimerAdd_Click also skips their checks.
                this.label59.ForeColor = Color.Black;
                this.label62.ForeColor = Color.Black;
                this.label63.ForeColor = Color.Black;
                this.label64.ForeColor = Color.Black;
            }
        }

        #region 工具菜单

        /// <summary>
        /// The editor reads e.sCaption back after the handler, so each branch returns its result by
        /// overwriting the caption.
        /// </summary>
        private void axforApplication1_MenuClick(object sender, AxEvneTro.__forApplication_MenuClickEvent e)
        {
            // Both captions trigger the same lookup of document info from the parent editor
            // window.
            if (e.sCaption == "导入文件清单" || e.sCaption == "添加附加文件清单")
            {
                //找到父窗口
                Form win = this.ParentForm;
                if (win != null)
                {
                    // The parent form must be a frmEditor, or the cast throws.
                    frmEditor frmSurface0 = (frmEditor)win;
                    // The begin-material info and the extra info come from the parent frmEditor.
                    string beginMaterial = frmSurface0.GetDocumentInfo();//获得
                    string extraMaterial = frmSurface0.GetExtraDocumentInfo();
                    // The result is the begin-material info and the extra info joined by ';', or
                    // the extra info alone when the begin-material info is empty.
                    if (beginMaterial != "")
                        e.sCaption = beginMaterial + ";" + extraMaterial;
                    else
                        e.sCaption = extraMaterial;
                }
            }

            //导入代理人
            if (e.sCaption == "导入代理人")
            {
                // Whatever DelegateInfo holds after the dialog closes becomes the caption returned
                // to the editor.
                COMMON.frmDelegateInfo f = new COMMON.frmDelegateInfo();
                f.ShowDialog();
                e.sCaption = f.DelegateInfo;
            }
            //插入特殊文字
            if (e.sCaption == "插入特殊字符")
            {
                // The folder path combines the case path, the form code and "SpecialChar" under
                // the store root, so each case and form keeps its own characters.
                string servpath = Program.STORE_ROOT_PATH + tsq.RelatedAnJuan.AnJuanPath + tsq.BIAOGEDM + "\\" + "SpecialChar";

                // The special-character folder is created on first use under the case path and
                // form code.
                if (!System.IO.Directory.Exists(servpath)) System.IO.Directory.CreateDirectory(servpath);
                using (TALSALIA.COMMON.GetPicture f = new COMMON.GetPicture())
                {
                    f.path = servpath;
                    f.ShowDialog();
                    // The picker's code is handed back to the editor through the caption. The
                    // using block disposes the picker afterwards.
                    e.sCaption = f.code;
                }
            }
        }
        #endregion
        
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btPre_Click(object sender, EventArgs e)
        {
            // Navigation stops at the first and last tab. Moving onto the preview tab runs the
            // same checks and rebuild as clicking it.
            if (tabControl1.SelectedIndex > 0)
                tabControl1.SelectedIndex = tabControl1.SelectedIndex - 1;
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNext_Click(object sender, EventArgs e)
        {
            // Example: with eight tabs, index 6 is the signature tab, and Next moves to index 7,
            // the preview, which triggers validation and the rebuild. On index 7, Next does
            // nothing.
            if (tabControl1.SelectedIndex < tabControl1.TabCount - 1)
                tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
        }
    }
}
