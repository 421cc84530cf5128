/*
 * Side-panel file list whose New action switches between a plain button and a drop-down menu.
 * RefreshNewMenu rebuilds the same captions into both the toolbar drop-down and the context-menu
 * New item whenever MenuList, ShowAddNewMenu or AddFileMenu changes, and shows exactly one of the
 * two toolbar New buttons. Edit, Delete and View, whether from the toolbar, the context menu or a
 * double-click, all wrap the first selected row's text in a FileInfoEvent. They raise only when a
 * row is selected. The control holds no file data; the host fills Lists and acts on the events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Utility.Controls
{
    /// <summary>
    /// 编辑器侧面板的文档列表：列出案卷的文件(Lists)，工具栏和右键菜单提供新增、编辑、删除、查看。
    /// 新增菜单(ShowAddNewMenu)列出 MenuList 中的文件名称，点中时以该名称为 Caption 发出 XtraBarsItemClick；
    /// AddFileMenu 时菜单另有"添加文件..."，发出 XtraBarsAddFileClick；没有新增菜单时新增按钮发出 NewClick。
    /// </summary>
    public partial class dockcontrol : UserControl
    {
        public delegate void DeleteClickEvent(object sender, FileInfoEvent e);
        public delegate void EditClickEvent(object sender, FileInfoEvent e);
        public delegate void NewClickEvent(object sender, EventArgs e);
        public delegate void ViewClickEvent(object sender, FileInfoEvent e);
        /// <summary>
        /// Menu clicks are reported with ItemClickEventArgs even though the entries are ToolStrip
        /// items, so a subscriber reads the chosen name from e.Item.Caption.
        /// </summary>
        public delegate void XtraBarsItemClickEvent(object sender, ItemClickEventArgs e);

        public event DeleteClickEvent DeleteClick;
        public event EditClickEvent EditClick;
        public event NewClickEvent NewClick;
        public event ViewClickEvent ViewClick;
        public event XtraBarsItemClickEvent XtraBarsItemClick;
        public event XtraBarsItemClickEvent XtraBarsAddFileClick;

        private string[] menuList;
        /// <summary>
        /// Defaults to true, but while menuList is null and addFileMenu is false the menu stays
        /// empty, so the plain New button shows until items are set.
        /// </summary>
        private bool showAddNewMenu = true;
        private bool addFileMenu;

        public dockcontrol()
        {
            InitializeComponent();
            // Brings the toolbar into a consistent state from the start: with no items, tsddbNew
            // is hidden and tsbNew is shown.
            RefreshNewMenu();
        }

        /// <summary>文件列表</summary>
        [Browsable(false)]
        public ListView Lists
        {
            get { return lvFiles; }
        }

        /// <summary>新增菜单中的文件名称</summary>
        public string[] MenuList
        {
            get { return menuList; }
            // Each setter rebuilds the menus at once, so the three properties can be set in any
            // order.
            set { menuList = value; RefreshNewMenu(); }
        }

        /// <summary>新增按钮是否带文件名称菜单</summary>
        public bool ShowAddNewMenu
        {
            get { return showAddNewMenu; }
            set { showAddNewMenu = value; RefreshNewMenu(); }
        }

        /// <summary>新增菜单是否带"添加文件..."</summary>
        public bool AddFileMenu
        {
            get { return addFileMenu; }
            set { addFileMenu = value; RefreshNewMenu(); }
        }

        /// <summary>列表是否有右键菜单</summary>
        public bool ShowContextMenu
        {
            get { return lvFiles.ContextMenuStrip != null; }
            // The list has no context menu until the host sets this to true; the same cmsFiles
            // instance is attached again each time.
            set { lvFiles.ContextMenuStrip = value ? cmsFiles : null; }
        }

        /// <summary>
        /// Only disables the buttons. No member here re-enables them, and RefreshNewMenu changes
        /// Visible rather than Enabled, so the disabled state survives menu rebuilds.
        /// </summary>
        public void DisabledNewButton()
        {
            tsbNew.Enabled = false;
            tsddbNew.Enabled = false;
            cmiNew.Enabled = false;
        }

        public void DisabledDeleteButton()
        {
            tsbDelete.Enabled = false;
            cmiDelete.Enabled = false;
        }

        /// <summary>按 MenuList、ShowAddNewMenu、AddFileMenu 重建工具栏和右键菜单中的新增菜单</summary>
        private void RefreshNewMenu()
        {
            // Both menus are cleared first so that a rebuild never duplicates captions; for
            // example, MenuList {"A","B"} with AddFileMenu true gives A, B and the add-file entry
            // in each menu, and hides tsbNew.
            tsddbNew.DropDownItems.Clear();
            cmiNew.DropDownItems.Clear();
            if (showAddNewMenu)
            {
                if (menuList != null)
                {
                    foreach (string caption in menuList)
                        AddNewMenuItem(caption, false);
                }
                if (addFileMenu)
                    AddNewMenuItem("添加文件...", true);
            }
            // Only the toolbar drop-down is counted; that is enough because AddNewMenuItem always
            // adds to both menus.
            bool hasMenu = tsddbNew.DropDownItems.Count > 0;
            tsddbNew.Visible = hasMenu;
            tsbNew.Visible = !hasMenu;
        }

        private void AddNewMenuItem(string caption, bool isAddFile)
        {
            // One BarButtonItem backs both menu entries, so either entry hands the same item
            // object to subscribers.
            BarButtonItem item = new BarButtonItem();
            item.Caption = caption;
            tsddbNew.DropDownItems.Add(CreateMenuItem(item, isAddFile));
            cmiNew.DropDownItems.Add(CreateMenuItem(item, isAddFile));
        }

        private ToolStripMenuItem CreateMenuItem(BarItem item, bool isAddFile)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption);
            // isAddFile and item are captured for each entry, while the event field is read at
            // click time, so subscribers added after the menu was built still receive the click.
            menuItem.Click += delegate
            {
                XtraBarsItemClickEvent handler = isAddFile ? XtraBarsAddFileClick : XtraBarsItemClick;
                if (handler != null)
                    handler(this, new ItemClickEventArgs(item));
            };
            return menuItem;
        }

        /// <summary>选中的文件；没有选中时为 null</summary>
        private FileInfoEvent SelectedFile()
        {
            // MultiSelect is off, so index 0 is the only selected row; only its first-column text
            // is passed on.
            if (lvFiles.SelectedItems.Count <= 0) return null;
            return new FileInfoEvent(lvFiles.SelectedItems[0].Text);
        }

        private void New_Click(object sender, EventArgs e)
        {
            // 带子菜单的右键菜单项只展开菜单
            if (sender == cmiNew && cmiNew.HasDropDownItems) return;
            // tsbNew is not checked by sender because it is visible only when the drop-down is
            // empty; the event always carries EventArgs.Empty rather than the click arguments.
            if (NewClick != null)
                NewClick(this, EventArgs.Empty);
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            // A double-click on the list is routed here too, so it behaves like Edit; with no
            // selection nothing is raised.
            FileInfoEvent fi = SelectedFile();
            if (fi != null && EditClick != null)
                EditClick(this, fi);
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            // The control never removes the row itself, so the host must update Lists after
            // handling the delete.
            FileInfoEvent fi = SelectedFile();
            if (fi != null && DeleteClick != null)
                DeleteClick(this, fi);
        }

        private void View_Click(object sender, EventArgs e)
        {
            FileInfoEvent fi = SelectedFile();
            if (fi != null && ViewClick != null)
                ViewClick(this, fi);
        }
    }
}
