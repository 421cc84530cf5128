/*
 * Maintains a folder of character pictures and its SPZ.xml index, with lsSPZ as the single working
 * copy of the entries. The form loads the index when it opens. Every add, modify, delete or import
 * changes lsSPZ and then calls Save, which rewrites the whole index and rebuilds the list view.
 * Entries are keyed by Filedname (case-insensitive) plus Sn. Import copies pictures from
 * Program.UnCommonLib_ROOT_PATH, and frmIsCover decides which clashing entries replace the local
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Utility;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 生僻字管理:一个目录中的生僻字图片及其目录文件 SPZ.xml(每条为字段名称、序号、图片文件名)。
    /// 新增、修改用 frmSPZModi;导入从生僻字管理库(Program.UnCommonLib_ROOT_PATH)复制,
    /// 字段和序号重复的由 frmIsCover 选择是否覆盖。
    /// </summary>
    public partial class frmSPZGL : Form
    {
        private string storePath;
        private List<Model.SPZ> lsSPZ = new List<Model.SPZ>();

        public frmSPZGL(string storePath)
        {
            InitializeComponent();
            // Trailing slashes and backslashes are trimmed so that storePath + "\\" + name, and
            // the SPZ.xml path, get exactly one separator.
            this.storePath = storePath.TrimEnd('\\', '/');
        }

        /// <summary>
        /// 隐藏导入菜单(管理生僻字管理库本身时)
        /// </summary>
        public void HideImportMenu()
        {
            tsmiImport.Visible = false;
        }

        private static string IndexPath(string dir)
        {
            return dir + "\\SPZ.xml";
        }

        private static List<Model.SPZ> LoadSPZ(string dir)
        {
            List<Model.SPZ> list = new List<Model.SPZ>();
            // A folder with no index yet gives an empty list rather than an error; malformed XML
            // throws, and the callers handle that.
            if (!File.Exists(IndexPath(dir))) return list;
            XmlDocument doc = new XmlDocument();
            doc.Load(IndexPath(dir));
            foreach (XmlElement el in doc.SelectNodes("SPZList/SPZ"))
            {
                Model.SPZ spz = new Model.SPZ();
                spz.Filedname = el.GetAttribute("Filedname");
                spz.Sn = el.GetAttribute("Sn");
                spz.Picname = el.GetAttribute("Picname");
                list.Add(spz);
            }
            return list;
        }

        private void SaveSPZ()
        {
            // The whole index is rebuilt from lsSPZ on each save, so the file matches the
            // in-memory list, including its order.
            if (!Directory.Exists(storePath)) Directory.CreateDirectory(storePath);
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("SPZList");
            doc.AppendChild(root);
            foreach (Model.SPZ spz in lsSPZ)
            {
                XmlElement el = doc.CreateElement("SPZ");
                el.SetAttribute("Filedname", spz.Filedname);
                el.SetAttribute("Sn", spz.Sn);
                el.SetAttribute("Picname", spz.Picname);
                root.AppendChild(el);
            }
            doc.Save(IndexPath(storePath));
        }

        private void frmSPZGL_Load(object sender, EventArgs e)
        {
            this.Text = "生僻字管理 - " + storePath;
            try
            {
                // If reading fails, the error is logged and shown, and lsSPZ keeps its empty
                // initial list.
                lsSPZ = LoadSPZ(storePath);
            }
            catch (Exception ex)
            {
                LogHelper.UIError("读取生僻字失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
            RefreshList();
        }

        private void RefreshList()
        {
            lvSPZ.BeginUpdate();
            lvSPZ.Items.Clear();
            foreach (Model.SPZ spz in lsSPZ)
            {
                // Tag holds the very object stored in lsSPZ, so Modify edits it in place and
                // Delete removes it by reference.
                ListViewItem li = new ListViewItem(spz.Filedname);
                li.SubItems.Add(spz.Sn);
                li.SubItems.Add(spz.Picname);
                li.Tag = spz;
                lvSPZ.Items.Add(li);
                // cmbField only gains names here, so it offers every field name seen since the
                // form opened.
                if (!cmbField.Items.Contains(spz.Filedname)) cmbField.Items.Add(spz.Filedname);
            }
            lvSPZ.EndUpdate();
            pbPicture.Image = null;
        }

        private Model.SPZ SelectedSPZ()
        {
            if (lvSPZ.SelectedItems.Count <= 0) return null;
            return (Model.SPZ)lvSPZ.SelectedItems[0].Tag;
        }

        private void lvSPZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when the selection is cleared, so the old preview is released first.
            if (pbPicture.Image != null) pbPicture.Image.Dispose();
            pbPicture.Image = null;
            Model.SPZ spz = SelectedSPZ();
            if (spz == null) return;
            // Copying the field name into the combo box makes a following Add use the same field.
            cmbField.Text = spz.Filedname;
            string pic = storePath + "\\" + spz.Picname;
            if (!File.Exists(pic)) return;
            try
            {
                // The picture is copied into a new Bitmap so that the stream and the decoded image
                // can both be closed, which leaves the file unlocked for a later delete or
                // overwrite.
                using (FileStream fs = File.OpenRead(pic))
                using (Image img = Image.FromStream(fs))
                    pbPicture.Image = new Bitmap(img);
            }
            catch (Exception ex)
            {
                // A missing or unreadable picture just leaves the preview blank; read errors are
                // logged but not shown.
                LogHelper.UIError("读取图片失败-----------", ex);
            }
        }

        private void tsmiAdd_Click(object sender, EventArgs e)
        {
            string fieldName = cmbField.Text.Trim();
            // The field name comes from the combo box, whether typed or picked; a blank name stops
            // the add.
            if (fieldName == "")
            {
                MessageBox.Show("请输入字段名称!", "提示");
                return;
            }
            frmSPZModi frm = new frmSPZModi(storePath, fieldName, lsSPZ);
            if (DialogResult.OK != frm.ShowDialog()) return;
            Model.SPZ spz = new Model.SPZ();
            spz.Filedname = fieldName;
            spz.Sn = frm.XuHao;
            spz.Picname = frm.FileName;
            lsSPZ.Add(spz);
            Save();
        }

        /// <summary>
        /// Also wired to the list view's double-click, so double-clicking a row edits that row.
        /// </summary>
        private void tsmiModify_Click(object sender, EventArgs e)
        {
            Model.SPZ spz = SelectedSPZ();
            if (spz == null)
            {
                MessageBox.Show("请选择要修改的生僻字!", "提示");
                return;
            }
            frmSPZModi frm = new frmSPZModi(storePath, spz, lsSPZ);
            if (DialogResult.OK != frm.ShowDialog()) return;
            // The field name stays; only the serial number and the picture change.
            spz.Sn = frm.NewSPZ.Sn;
            spz.Picname = frm.NewSPZ.Picname;
            Save();
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            Model.SPZ spz = SelectedSPZ();
            if (spz == null)
            {
                MessageBox.Show("请选择要删除的生僻字!", "提示");
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("是否确实删除" + spz.ToString() + "?", "请确定", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            if (pbPicture.Image != null) pbPicture.Image.Dispose();
            pbPicture.Image = null;
            try
            {
                File.Delete(storePath + "\\" + spz.Picname);
            }
            catch (Exception ex)
            {
                // A failed file delete is only logged; the entry is still removed and the index is
                // saved.
                LogHelper.UIError("删除生僻字图片失败-----------", ex);
            }
            lsSPZ.Remove(spz);
            Save();
        }

        /// <summary>
        /// 从生僻字管理库导入:字段和序号都相同的记录由用户选择是否覆盖
        /// </summary>
        private void tsmiImport_Click(object sender, EventArgs e)
        {
            string libPath = Program.UnCommonLib_ROOT_PATH.TrimEnd('\\', '/');
            try
            {
                List<Model.SPZ> lsLib = LoadSPZ(libPath);
                if (lsLib.Count <= 0)
                {
                    MessageBox.Show("生僻字管理库中没有生僻字", "提示");
                    return;
                }
                List<Model.SPZ> lsNew = new List<Model.SPZ>();
                List<Model.SPZ> lsSame = new List<Model.SPZ>();
                foreach (Model.SPZ lib in lsLib)
                {
                    // Each library entry is split by whether lsSPZ already has the same key. For
                    // example, library ("Name", "1") matches local ("name", "1") but not ("Name",
                    // "01").
                    if (Find(lib.Filedname, lib.Sn) == null) lsNew.Add(lib);
                    else lsSame.Add(lib);
                }
                if (lsSame.Count > 0)
                {
                    frmIsCover frm = new frmIsCover(lsSame);
                    // Only the clashing entries that frmIsCover returns in CoverdSPZList join the
                    // import; cancelling keeps every local version.
                    if (DialogResult.OK == frm.ShowDialog())
                        lsNew.AddRange(frm.CoverdSPZList);
                }
                if (!Directory.Exists(storePath)) Directory.CreateDirectory(storePath);
                foreach (Model.SPZ lib in lsNew)
                {
                    // The picture is copied first, overwriting any file of the same name. Then any
                    // local entry with the same key is replaced by a new copy of the library
                    // entry.
                    File.Copy(libPath + "\\" + lib.Picname, storePath + "\\" + lib.Picname, true);
                    Model.SPZ old = Find(lib.Filedname, lib.Sn);
                    if (old != null) lsSPZ.Remove(old);
                    Model.SPZ spz = new Model.SPZ();
                    spz.Filedname = lib.Filedname;
                    spz.Sn = lib.Sn;
                    spz.Picname = lib.Picname;
                    lsSPZ.Add(spz);
                }
            }
            catch (Exception ex)
            {
                LogHelper.UIError("导入生僻字失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
            // Save runs even after a failure, so entries imported before the error are still
            // written and the list is refreshed.
            Save();
        }

        private Model.SPZ Find(string fieldName, string sn)
        {
            foreach (Model.SPZ spz in lsSPZ)
            {
                // Filedname is compared case-insensitively under the current culture, while Sn
                // must match exactly.
                if (spz.Filedname.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase) && spz.Sn == sn)
                    return spz;
            }
            return null;
        }

        private void Save()
        {
            try
            {
                // A save error is logged and shown, but the list is refreshed either way, so it
                // shows lsSPZ as it now stands in memory.
                SaveSPZ();
            }
            catch (Exception ex)
            {
                LogHelper.UIError("保存生僻字失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
            RefreshList();
        }
    }
}
