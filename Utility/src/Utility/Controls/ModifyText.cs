/*
 * A panel that shows a file list with New, Edit and Delete buttons and turns their clicks into its
 * own events. Edit and Delete take the text of the first selected row and raise their event only
 * when a row is selected and a handler is attached. New always fires, with no data. Callers fill
 * and read the list through Lists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utility.Controls
{
    /// <summary>
    /// 修改文本列表面板：列出修改文本(Lists)，工具栏提供新增、编辑、删除，双击列表项即编辑。
    /// </summary>
    public partial class ModifyText : UserControl
    {
        public delegate void DeleteClickEvent(object sender, FileInfoEvent e);
        public delegate void EditClickEvent(object sender, FileInfoEvent e);
        public delegate void NewClickEvent(object sender, EventArgs e);

        public event DeleteClickEvent DeleteClick;
        public event EditClickEvent EditClick;
        public event NewClickEvent NewClick;

        public ModifyText()
        {
            InitializeComponent();
        }

        /// <summary>修改文本列表</summary>
        [Browsable(false)]
        public ListView Lists
        {
            get { return lvFiles; }
        }

        /// <summary>选中的文件；没有选中时为 null</summary>
        private FileInfoEvent SelectedFile()
        {
            if (lvFiles.SelectedItems.Count <= 0) return null;
            // Only the row's first-column text is passed, not the item itself, so handlers receive
            // just the file name.
            return new FileInfoEvent(lvFiles.SelectedItems[0].Text);
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            if (NewClick != null)
                NewClick(this, EventArgs.Empty);
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            FileInfoEvent fi = SelectedFile();
            if (fi != null && EditClick != null)
                EditClick(this, fi);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            FileInfoEvent fi = SelectedFile();
            if (fi != null && DeleteClick != null)
                DeleteClick(this, fi);
        }
    }
}
