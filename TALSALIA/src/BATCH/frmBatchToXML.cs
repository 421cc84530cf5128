/*
 * Builds intermediate-file cases from a folder of form XML files. ReadFiles loads each *.xml in
 * the chosen folder and reads its root element name, which it looks up among the templates. It
 * also pulls the application number, title and our case number out of the file, then lists
 * everything with a clsBatchXML object attached to each row. btnGenerate_Click groups the checked
 * rows by case number, or by application number when a file has no case number. GenerateCase then
 * runs once per group: it finds the matching application, creates one case for it and copies each
 * form in as a saved file. Any error is written to that group's JuanInfo, and frmBatchInfo shows
 * the outcome of every group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BLL;
using BLL.Models;
using Model;
using TALSALIA.COMMON;
using Utility;

namespace TALSALIA.BATCH
{
    /// <summary>
    /// 接收类表格导入：读取一个目录中的表格XML文件，按我方卷号为每个申请生成一个中间文件案卷
    /// </summary>
    public partial class frmBatchToXML : Form
    {
        public frmBatchToXML()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Choosing a folder lists its files straight away, so the user never has to press Read
        /// separately.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (fbdPath.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = fbdPath.SelectedPath;
                ReadFiles();
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadFiles();
        }

        /// <summary>
        /// Lists each XML file of the folder: its form (found by the root element's name among the
        /// templates), application number, title and our case number.
        /// </summary>
        private void ReadFiles()
        {
            // The list is cleared first, so reading the same folder again replaces its rows
            // instead of adding a second copy of each one.
            lvFiles.Items.Clear();
            if (!Directory.Exists(txtPath.Text))
            {
                MessageBox.Show("目录不存在", "提示");
                return;
            }
            // The ++id below numbers the files 1, 2, 3… in the order Directory.GetFiles returns
            // them, and the numbering starts over on every read.
            int id = 0;
            MoBanPZS mbpzs = new MoBanPZS();
            foreach (string file in Directory.GetFiles(txtPath.Text, "*.xml"))
            {
                clsBatchXML bx = new clsBatchXML(++id);
                bx.InTable = file;
                // This records when the file was listed. The time it was turned into a case is
                // stored separately, in ShengChengRQ, inside GenerateCase.
                bx.DaoRuRQ = DateTime.Now;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver set, loading the file does not fetch any external DTD or
                    // entity that the form might refer to.
                    doc.XmlResolver = null;
                    doc.Load(file);
                    // The root element name identifies the form. If no template has that name,
                    // BiaoGeDM stays "" and the row is listed unchecked.
                    bx.BiaoGeMC = doc.DocumentElement.Name;
                    MoBanPZ mb = mbpzs.GetMoBanPZByName(bx.BiaoGeMC);
                    bx.BiaoGeDM = mb == null ? "" : mb.BiaoGeDM;
                    // The XPath union takes whichever of these element names appears first in
                    // document order. If none of them is present, NodeText returns "".
                    bx.ShenQingH = NodeText(doc, "//申请号 | //专利号 | //申请号或专利号");
                    bx.ZhuanLiMC = NodeText(doc, "//发明名称 | //发明创造名称 | //实用新型名称");
                    bx.WoFangJH = NodeText(doc, "//我方卷号 | //内部编号");
                }
                catch (Exception ex)
                {
                    // If the file cannot be read, its row is still added, but BiaoGeDM is cleared
                    // so the row starts unchecked and GenerateCase will report it.
                    LogHelper.UIError("读取表格失败-----------", ex);
                    bx.BiaoGeDM = "";
                }
                ListViewItem lvi = new ListViewItem(bx.WoFangJH);
                lvi.SubItems.Add(bx.ShenQingH);
                lvi.SubItems.Add(bx.BiaoGeMC);
                lvi.SubItems.Add(Path.GetFileName(file));
                // Only recognised forms start checked. The user can still tick an unrecognised
                // one, and GenerateCase then reports it as an error instead of importing it.
                lvi.Checked = bx.BiaoGeDM != "";
                // btnGenerate_Click reads the clsBatchXML back out of Tag, so each row carries its
                // parsed values rather than parsing the file again.
                lvi.Tag = bx;
                lvFiles.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Returns the trimmed text of the first node matching the XPath, or "" when nothing
        /// matches.
        /// </summary>
        private static string NodeText(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? "" : node.InnerText.Trim();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Checked files are grouped by our case number (the application number when there is
            // none); each group becomes one case of its application.
            Dictionary<string, JuanInfo> groups = new Dictionary<string, JuanInfo>();
            // The dictionary finds an existing group, and the list keeps groups in the order they
            // were first seen. For example, files A (case X1), B (no case number, application S2)
            // and C (X1) give two groups: X1 with A and C, then S2 with B. Files with neither
            // number all share the key "" and land in one group.
            List<JuanInfo> lsJuan = new List<JuanInfo>();
            foreach (ListViewItem lvi in lvFiles.CheckedItems)
            {
                clsBatchXML bx = (clsBatchXML)lvi.Tag;
                string key = bx.WoFangJH != "" ? bx.WoFangJH : bx.ShenQingH;
                JuanInfo ji;
                if (!groups.TryGetValue(key, out ji))
                {
                    ji = new JuanInfo();
                    ji.WofangJH = key;
                    groups.Add(key, ji);
                    lsJuan.Add(ji);
                }
                ji.BatchXmlList.Add(bx);
            }
            // If no file is checked there is nothing to generate, so the method stops before the
            // wait dialog opens.
            if (lsJuan.Count == 0)
            {
                MessageBox.Show("请选择要导入的表格", "提示");
                return;
            }

            // The using block closes the wait dialog once every group has been processed, even if
            // one of them fails.
            using (new DevExpress.Utils.WaitDialogForm("正在生成案卷", "请等待..."))
            {
                foreach (JuanInfo ji in lsJuan)
                {
                    // A failure in one group is logged and recorded on that group only, so the
                    // remaining groups are still generated.
                    try
                    {
                        GenerateCase(ji);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.UIError("生成案卷失败-----------", ex);
                        ji.HasError = true;
                        ji.ErrorInfo += ex.Message + "\r\n";
                    }
                }
            }

            // When this form was opened with Tag set to the main form, the main form is asked to
            // reload its case tree on its next refresh.
            if (this.Tag != null && this.Tag.GetType() == typeof(frmMain))
                (this.Tag as frmMain).NeedRefreshTreeList = true;

            new frmBatchInfo(lsJuan).ShowDialog(this);
        }

        /// <summary>
        /// Makes a new intermediate-file case for the group's application and imports each form
        /// XML into it, saving the case and file rows.
        /// </summary>
        private void GenerateCase(JuanInfo ji)
        {
            // The whole group is matched to the application number of its first file. The other
            // files in the group are assumed to belong to the same application.
            string sqh = ji.BatchXmlList[0].ShenQingH;
            ShenQingXX sqxx = null;
            // The lookup is skipped when the number is empty, which makes found null and the group
            // is then reported as not found.
            List<ShenQingXX> found = sqh == "" ? null : new ShenQingXXS().GetShenQingXXList(null, "", sqh);
            if (found != null)
            {
                foreach (ShenQingXX sq in found)
                {
                    // Only an exact match on the application, international or WeiNeiBH number is
                    // accepted, and the first match found is used.
                    if (sq.ShenQingH == sqh || sq.GuoJiSQH == sqh || sq.WeiNeiBH == sqh)
                    {
                        sqxx = sq;
                        break;
                    }
                }
            }
            if (sqxx == null)
            {
                ji.HasError = true;
                // This message replaces ErrorInfo rather than adding to it, and the group gets no
                // case.
                ji.ErrorInfo = "没有找到申请号为[" + sqh + "]的申请";
                return;
            }

            ShenQingXX tpi = SQWJClass.GetTPIFromSQXX(sqxx);
            tpi.IsSaved = true;
            AnJuan aj = new AnJuan();
            aj.ANJUANBBH = "";
            aj.ANJUANBH = Guid.NewGuid();
            aj.ANJUANBLJ = "";
            aj.ANJUANH = "";
            aj.ANJUANLX = EmAJLX.ZJWJ;
            // The case is named after its creation time in yyyyMMddHHmmss form, which makes names
            // sort in time order.
            aj.ANJUANMC = DateTime.Now.ToString("yyyyMMddHHmmss");
            aj.ANJUANZT = EmAJZT.BJ;
            aj.BEIZHU = "";
            aj.CHUANGJIANRQ = DateTime.Now;
            // The first file's case number becomes the case's internal number. It is "" when the
            // group was formed by application number.
            aj.NEIBUBH = ji.BatchXmlList[0].WoFangJH;
            aj.TIANXIEMS = EmTXMS.OTHER;
            aj.ZHUCEDM = "";
            aj.IsSaved = false;
            // This step has to run before the loop, because CopyMobanFile reads tpi.RelatedAnJuan
            // for the case's ID, folder and file list.
            SQWJClass.GetTCIFromAnJuan(aj, tpi);
            aj.Files = new List<ShenQingWJ>();

            foreach (clsBatchXML bx in ji.BatchXmlList)
            {
                // A form that no template recognised is skipped with a message, and the other
                // files of the group still go in.
                if (bx.BiaoGeDM == "")
                {
                    ji.HasError = true;
                    ji.ErrorInfo += Path.GetFileName(bx.InTable) + "：不能识别的表格[" + bx.BiaoGeMC + "]\r\n";
                    continue;
                }
                ImportedFile importedfile = new ImportedFile();
                importedfile.FileName = bx.InTable;
                importedfile.FileBGDM = bx.BiaoGeDM;
                importedfile.FileType = bx.BiaoGeMC;
                // With IsNew false and a .xml source file, CopyMobanFile copies the template
                // document and puts this form XML in place as the file's XML.
                importedfile.IsNew = false;
                ShenQingWJ sqwj = CommonHelper.CopyMobanFile(bx.BiaoGeDM, EmWJLX.ZJWJ, tpi, importedfile);
                // A null result means the template was missing, and a false result means the save
                // failed. Both have already shown a message box at this point.
                if (sqwj == null || !CommonHelper.GetSaveSQFileInfo(sqwj))
                {
                    ji.HasError = true;
                    ji.ErrorInfo += Path.GetFileName(bx.InTable) + "：保存失败\r\n";
                    continue;
                }
                // GeneralAJ becomes true once at least one file of the group has been saved, even
                // if other files in the same group failed.
                bx.ShengChengRQ = DateTime.Now;
                ji.GeneralAJ = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
