/*
 * Lets the user pick a document type for the filing category given to the constructor, then either
 * create that document new or import a Word or PDF file for it. Load fills the type list and
 * selects its first entry, and the selection handler ResetStart copies that entry's name and code
 * into s_text and s_bgdm, allows import only for body documents, and goes back to new mode with no
 * file chosen. The file button stores the chosen path and allows Word-to-XML conversion only for
 * .doc files. OK builds an ImportedFile from those shared fields, and an import with conversion
 * checked runs the converter and points FileName at the .xml path next to the source.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Model;

namespace TALSALIA.INV
{
    /// <summary>
    /// Dialog for adding one document to a filing. After DialogResult.OK the caller reads
    /// importfile, and FileExt for imports; for new documents FileName stays unset.
    /// </summary>
    public class frmAddFile : Form
    {
        /// <summary>
        /// lvMain holds the document types, rbNew and rbImport choose the mode, beSelectFile holds
        /// the chosen path, and cbTransXML decides whether a .doc import is converted.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListView lvMain;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gbSelectFileType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbBuilder;
        private System.Windows.Forms.GroupBox gbSelectFile;
        private DevExpress.XtraEditors.ButtonEdit beSelectFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbImport;
        private System.Windows.Forms.RadioButton rbNew;
        private System.Windows.Forms.CheckBox cbTransXML;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel tssStatusText;
        private System.Windows.Forms.ToolStripProgressBar tspbTransXML;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 导入后的文件信息
        /// </summary>
        public BLL.ImportedFile importfile;
        /// <summary>
        /// 文件扩展名
        /// </summary>
        public string FileExt="";
        /// <summary>
        /// 文件类型名称
        /// </summary>
        string s_text = "";
        /// <summary>
        /// 文件代码
        /// </summary>
        string s_bgdm = "";
        /// <summary>
        /// 文件类型
        /// </summary>
        EmSQLX sqlx;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is filled by InitializeComponent and holds only imageList1 here. The base
            // call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddFile));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lvMain = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbSelectFileType = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tssStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbTransXML = new System.Windows.Forms.ToolStripProgressBar();
            this.gbBuilder = new System.Windows.Forms.GroupBox();
            this.gbSelectFile = new System.Windows.Forms.GroupBox();
            this.cbTransXML = new System.Windows.Forms.CheckBox();
            this.beSelectFile = new DevExpress.XtraEditors.ButtonEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.rbImport = new System.Windows.Forms.RadioButton();
            this.rbNew = new System.Windows.Forms.RadioButton();
            this.gbSelectFileType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.gbBuilder.SuspendLayout();
            this.gbSelectFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSelectFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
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
            // lvMain
            // 
            this.lvMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMain.FullRowSelect = true;
            this.lvMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvMain.HideSelection = false;
            this.lvMain.LargeImageList = this.imageList1;
            this.lvMain.Location = new System.Drawing.Point(3, 17);
            this.lvMain.Name = "lvMain";
            this.lvMain.Size = new System.Drawing.Size(537, 145);
            this.lvMain.TabIndex = 7;
            this.lvMain.UseCompatibleStateImageBehavior = false;
            this.lvMain.SelectedIndexChanged += new System.EventHandler(this.lvMain_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "文件名称";
            this.columnHeader1.Width = 400;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(288, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "放弃";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(138, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbSelectFileType
            // 
            this.gbSelectFileType.Controls.Add(this.lvMain);
            this.gbSelectFileType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSelectFileType.Location = new System.Drawing.Point(0, 0);
            this.gbSelectFileType.Name = "gbSelectFileType";
            this.gbSelectFileType.Size = new System.Drawing.Size(543, 165);
            this.gbSelectFileType.TabIndex = 12;
            this.gbSelectFileType.TabStop = false;
            this.gbSelectFileType.Text = "选择文件类型";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ssStatus);
            this.panel1.Controls.Add(this.gbBuilder);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 253);
            this.panel1.TabIndex = 13;
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssStatusText,
            this.tspbTransXML});
            this.ssStatus.Location = new System.Drawing.Point(0, 231);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.ShowItemToolTips = true;
            this.ssStatus.Size = new System.Drawing.Size(543, 22);
            this.ssStatus.TabIndex = 12;
            this.ssStatus.Text = "状态栏";
            // 
            // tssStatusText
            // 
            this.tssStatusText.Name = "tssStatusText";
            this.tssStatusText.Size = new System.Drawing.Size(426, 17);
            this.tssStatusText.Spring = true;
            this.tssStatusText.Text = "就绪";
            this.tssStatusText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tspbTransXML
            // 
            this.tspbTransXML.Name = "tspbTransXML";
            this.tspbTransXML.Size = new System.Drawing.Size(100, 16);
            // 
            // gbBuilder
            // 
            this.gbBuilder.Controls.Add(this.gbSelectFile);
            this.gbBuilder.Controls.Add(this.rbImport);
            this.gbBuilder.Controls.Add(this.rbNew);
            this.gbBuilder.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBuilder.Location = new System.Drawing.Point(0, 0);
            this.gbBuilder.Name = "gbBuilder";
            this.gbBuilder.Size = new System.Drawing.Size(543, 176);
            this.gbBuilder.TabIndex = 11;
            this.gbBuilder.TabStop = false;
            this.gbBuilder.Text = "建立方式";
            // 
            // gbSelectFile
            // 
            this.gbSelectFile.Controls.Add(this.cbTransXML);
            this.gbSelectFile.Controls.Add(this.beSelectFile);
            this.gbSelectFile.Controls.Add(this.label1);
            this.gbSelectFile.Enabled = false;
            this.gbSelectFile.Location = new System.Drawing.Point(32, 93);
            this.gbSelectFile.Name = "gbSelectFile";
            this.gbSelectFile.Size = new System.Drawing.Size(331, 68);
            this.gbSelectFile.TabIndex = 2;
            this.gbSelectFile.TabStop = false;
            this.gbSelectFile.Text = "选择文件";
            // 
            // cbTransXML
            // 
            this.cbTransXML.AutoSize = true;
            this.cbTransXML.Enabled = false;
            this.cbTransXML.Location = new System.Drawing.Point(249, 46);
            this.cbTransXML.Name = "cbTransXML";
            this.cbTransXML.Size = new System.Drawing.Size(66, 16);
            this.cbTransXML.TabIndex = 6;
            this.cbTransXML.Text = "转换xml";
            this.cbTransXML.UseVisualStyleBackColor = true;
            // 
            // beSelectFile
            // 
            this.beSelectFile.Location = new System.Drawing.Point(84, 20);
            this.beSelectFile.Name = "beSelectFile";
            this.beSelectFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSelectFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.beSelectFile.Size = new System.Drawing.Size(231, 21);
            this.beSelectFile.TabIndex = 3;
            this.beSelectFile.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.beSelectFile.ToolTipTitle = "文件信息";
            this.beSelectFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beSelectFile_ButtonClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "文件名称:";
            // 
            // rbImport
            // 
            this.rbImport.AutoSize = true;
            this.rbImport.Location = new System.Drawing.Point(32, 61);
            this.rbImport.Name = "rbImport";
            this.rbImport.Size = new System.Drawing.Size(47, 16);
            this.rbImport.TabIndex = 1;
            this.rbImport.Text = "导入";
            this.rbImport.UseVisualStyleBackColor = true;
            this.rbImport.CheckedChanged += new System.EventHandler(this.rbImport_CheckedChanged);
            // 
            // rbNew
            // 
            this.rbNew.AutoSize = true;
            this.rbNew.Checked = true;
            this.rbNew.Location = new System.Drawing.Point(32, 29);
            this.rbNew.Name = "rbNew";
            this.rbNew.Size = new System.Drawing.Size(47, 16);
            this.rbNew.TabIndex = 0;
            this.rbNew.TabStop = true;
            this.rbNew.Text = "新建";
            this.rbNew.UseVisualStyleBackColor = true;
            // 
            // frmAddFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 418);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbSelectFileType);
            this.Name = "frmAddFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加文件";
            this.Load += new System.EventHandler(this.frmAddFile_Load);
            this.gbSelectFileType.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.gbBuilder.ResumeLayout(false);
            this.gbBuilder.PerformLayout();
            this.gbSelectFile.ResumeLayout(false);
            this.gbSelectFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSelectFile.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sqlx"></param>
        public frmAddFile(EmSQLX sqlx)
        {
            // This builds the controls and wires the Load event, so frmAddFile_Load runs later
            // with sqlx already set on the next line.
            InitializeComponent();
            // The category decides which document types frmAddFile_Load lists. It must be one of
            // the five handled categories so the list is not empty.
            this.sqlx = sqlx;
        }

        /// <summary>
        /// 打开文件选择状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbImport_CheckedChanged(object sender, EventArgs e)
        {
            // gbSelectFile starts disabled in the designer, so the path button and conversion box
            // can be used only while rbImport is checked.
            gbSelectFile.Enabled = rbImport.Checked;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAddFile_Load(object sender, EventArgs e)
        {
            // Each item's Tag holds the document code. Shared types such as 权利要求书 use the same
            // code in every category.
            switch (sqlx)
            {
                // Every entry uses image 5 of imageList1. The request form is listed first in each
                // category, so the automatic first selection picks a type that cannot be imported
                // and leaves rbImport disabled.
                case EmSQLX.发明专利:
                    AddListViewItem("发明专利请求书", 5, "110101");
                    AddListViewItem("权利要求书", 5, "100001");
                    AddListViewItem("说明书", 5, "100002");
                    AddListViewItem("摘要附图", 5, "100005");
                    AddListViewItem("说明书摘要", 5, "100004");
                    AddListViewItem("说明书附图", 5, "100003");
                    AddListViewItem("说明书核苷酸和氨基酸序列表", 5, "150145");
                    break;
                case EmSQLX.实用新型:
                    AddListViewItem("实用新型专利请求书", 5, "120101");
                    AddListViewItem("权利要求书", 5, "100001");
                    AddListViewItem("说明书", 5, "100002");
                    AddListViewItem("摘要附图", 5, "100005");
                    AddListViewItem("说明书摘要", 5, "100004");
                    AddListViewItem("说明书附图", 5, "100003");
                    break;
                case EmSQLX.外观设计:
                    AddListViewItem("外观设计专利请求书", 5, "130101");
                    AddListViewItem("外观设计图片或照片", 5, "130001");
                    AddListViewItem("外观设计简要说明", 5, "130002");
                    break;
                case EmSQLX.PCT发明:
                    AddListViewItem("国际申请进入中国国家阶段声明（PCT发明）", 5, "150101");
                    AddListViewItem("权利要求书", 5, "100001");
                    AddListViewItem("说明书", 5, "100002");
                    AddListViewItem("摘要附图", 5, "100005");
                    AddListViewItem("说明书摘要", 5, "100004");
                    AddListViewItem("说明书附图", 5, "100003");
                    AddListViewItem("说明书核苷酸和氨基酸序列表", 5, "150145");
                    break;
                case EmSQLX.PCT新型:
                    AddListViewItem("国际申请进入中国国家阶段声明（PCT新型）", 5, "150102");
                    AddListViewItem("权利要求书", 5, "100001");
                    AddListViewItem("说明书", 5, "100002");
                    AddListViewItem("摘要附图", 5, "100005");
                    AddListViewItem("说明书摘要", 5, "100004");
                    AddListViewItem("说明书附图", 5, "100003");
                    break;
            }
            // Selecting the first item raises SelectedIndexChanged. That fills s_text and s_bgdm
            // and sets the import option before the user does anything.
            lvMain.Items[0].Selected = true;
            // Focus moves to the list, so the arrow keys change the type at once.
            lvMain.Select();
        }

        /// <summary>
        /// 添加文件类型项目
        /// </summary>
        /// <param name="text">文本</param>
        /// <param name="imageIndex">图片索引</param>
        /// <param name="bgdm">变更代码</param>
        private void AddListViewItem(string text, int imageIndex, string bgdm)
        {
            // Items appear in the order they are added. Text is the value ResetStart matches
            // against.
            ListViewItem item = new ListViewItem();
            item.Text = text;
            item.ImageIndex = imageIndex;
            // ResetStart reads this Tag back with ToString, so it must never be null.
            item.Tag = bgdm;
            lvMain.Items.Add(item);
        }

        /// <summary>
        /// 选择文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void beSelectFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //选择文件
            OpenFileDialog oFile = new OpenFileDialog();
            // If the user cancels, the previous path, tooltip and checkbox state stay as they
            // were.
            oFile.Filter = "数据文件(*.doc;*.pdf;*.docx)|*.doc;*.pdf;*.docx";
            if (DialogResult.OK == oFile.ShowDialog())
            {
                beSelectFile.EditValue = oFile.FileName;
                // The tooltip takes the type selected when the file is picked. ResetStart clears
                // it when the type changes.
                beSelectFile.ToolTip = "名称:" + oFile.FileName + "\n类型:" + s_text;

                // GetExtension returns an empty string when there is no extension, so ToLower
                // still works and the else branch is taken.
                String strExt = Path.GetExtension(oFile.FileName);//获得扩展名
                // Only .doc can reach Word2Xml in btnOK_Click. For .docx and .pdf the box is
                // unchecked and disabled.
                if (strExt.ToLower() == ".doc")
                {
                    // The box is unchecked in both branches, so conversion must be chosen again
                    // each time a file is picked.
                    cbTransXML.Checked = false;
                    cbTransXML.Enabled = true;
                }
                else
                {
                    cbTransXML.Checked = false;
                    cbTransXML.Enabled = false;
                }
            }
        }

        /// <summary>
        /// OK按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Import with no file chosen does nothing. DialogResult stays unset, so the dialog
            // stays open.
            if (rbImport.Checked && beSelectFile.EditValue == null) return;

            // A new importfile is made on every accepted click, including one whose conversion
            // later fails. Its type and code come from the last ResetStart.
            importfile = new BLL.ImportedFile();
            importfile.FileType = s_text;
            importfile.FileBGDM = s_bgdm;
            importfile.IsNew = rbNew.Checked;
            //导入文件
            if (!importfile.IsNew)
            {
                // These are local copies passed by ref, so a change made by Word2Xml does not
                // reach importfile.FileBGDM.
                string changeCode = importfile.FileBGDM;
                string fileName = beSelectFile.EditValue.ToString();

                // FileExt is set for every import and keeps the source's case, such as ".PDF". For
                // new documents it keeps its earlier value, which is "" at first.
                FileExt = Path.GetExtension(fileName);//获得扩展名
                // The extension is trimmed and lower-cased, so ".DOC" also counts.
                if (FileExt.Trim().ToLower() == ".doc" && cbTransXML.Checked)
                {
                    try
                    {
                        // The xml name comes from the original path before the call, which takes
                        // fileName by ref. For example, C:\a\b.doc gives C:\a\b.xml.
                        string xmFileName = Path.ChangeExtension(fileName, "xml");

                        xmlTran.WordXMLClass wxc = new xmlTran.WordXMLClass();
                        // Any exception from the conversion goes to the catch below. fileName is
                        // not read after this call, because FileName is taken from xmFileName.
                        wxc.Word2Xml(ref fileName, ref changeCode);

                        // The caller sees ".xml", which matches the extension of FileName set
                        // below.
                        FileExt = ".xml";

                        importfile.FileName = xmFileName;
                        DialogResult = DialogResult.OK;
                    }
                    catch (Exception e1)
                    {
                        // On failure the dialog stays open. importfile is already assigned with no
                        // FileName, and FileExt still holds the Word extension.
                        MessageBox.Show(e1.Message);
                        return;
                    }
                    // Returning here keeps the line below from overwriting FileName with the .doc
                    // path.
                    return;
                }
                // Used for .docx, .pdf, and .doc without conversion, so FileName is the path
                // exactly as picked.
                importfile.FileName = fileName;
            }

            // New documents also reach this line, with FileName unset. Setting DialogResult on a
            // modal form closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 变更列表选项改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs during Load, when the first item is selected in code.
            ResetStart();
        }

        /// <summary>
        /// 重置文本
        /// </summary>
        private void ResetStart()
        {
            // SelectedIndexChanged also fires when the selection is cleared. In that case the last
            // chosen type and code are kept.
            if (lvMain.SelectedItems.Count > 0)
            {
                // Only the first selected item is used, even when several are selected.
                s_text = lvMain.SelectedItems[0].Text;
                s_bgdm = lvMain.SelectedItems[0].Tag.ToString();
            }
            // Only these body document types may be imported. Request forms and design documents
            // can only be created new. Matching is by display text, so a renamed item must be
            // renamed here too.
            switch (s_text)
            {
                // For example, picking 说明书摘要 enables import, while 发明专利请求书 or 外观设计简要说明 fall to
                // default and disable it.
                case "说明书":
                case "说明书摘要":
                case "权利要求书":
                case "说明书核苷酸和氨基酸序列表":
                case "摘要附图":
                case "说明书附图":
                    rbImport.Enabled = true;
                    break;
                default:
                    rbImport.Enabled = false;
                    break;
            }
            // Every type change goes back to new. Unchecking rbImport makes its handler disable
            // the file group.
            rbNew.Checked = true;
            // The path is cleared so OK cannot import a file chosen under an earlier type.
            beSelectFile.EditValue = null;
            // The tooltip is cleared along with the path, so it never describes a file chosen
            // under an earlier type.
            beSelectFile.ToolTip = "";
        }
    }
}
