// Stand-in for DevExpress.XtraTreeList (a tree with columns, check images from an event, cell
// styles from an event, hit testing and header clicks), with its Nodes and Columns namespaces.
// An owner-drawn control on plain Windows Forms, written from the forms' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        /// <summary>
        /// Neither option is read anywhere in this stub, so no cell is ever edited in place; in
        /// DevExpress both default to true and govern in-place editing and cell focus.
        /// </summary>
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
    }

    public class TreeListColumn
    {
        private string caption = "";
        private string fieldName;
        private int visibleIndex = -1;
        private int width = 75;
        private readonly TreeList treeList;
        /// <summary>The column's position in Columns, which is the index of its value in a node.</summary>
        internal readonly int AbsoluteIndex;

        internal TreeListColumn(TreeList treeList, int absoluteIndex)
        {
            this.treeList = treeList;
            AbsoluteIndex = absoluteIndex;
        }

        public string Caption { get { return caption; } set { caption = value; treeList.Invalidate(); } }
        /// <summary>An unbound column has no field of its own; until one is set its caption names it.</summary>
        public string FieldName { get { return fieldName ?? caption; } set { fieldName = value; } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; treeList.Changed(); } }
        public int Width { get { return width; } set { width = value; treeList.Changed(); } }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }

    public class TreeListColumnCollection
    {
        private readonly TreeList treeList;
        internal readonly List<TreeListColumn> List = new List<TreeListColumn>();

        internal TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public TreeListColumn Add()
        {
            TreeListColumn column = new TreeListColumn(treeList, List.Count);
            List.Add(column);
            treeList.Changed();
            return column;
        }

        public void Clear()
        {
            List.Clear();
            treeList.Changed();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable
    {
        private readonly TreeList treeList;
        internal readonly List<TreeListNode> List = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public int Count { get { return List.Count; } }

        public TreeListNode this[int index] { get { return List[index]; } }

        public void Clear()
        {
            List.Clear();
            treeList.Changed();
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    /// <summary>A row of the tree: one value per column, in the order the columns were added.</summary>
    public class TreeListNode
    {
        private object[] values;
        internal bool Expanded;

        internal TreeListNode(TreeList treeList, TreeListNode parent, object[] values)
        {
            TreeList = treeList;
            ParentNode = parent;
            this.values = values;
            Nodes = new TreeListNodes(treeList);
        }

        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public int SelectImageIndex { get; set; }
        public int StateImageIndex { get; set; }

        public TreeListNode FirstNode { get { return Nodes.Count > 0 ? Nodes[0] : null; } }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public bool Selected { get { return TreeList.FocusedNode == this; } }

        public object this[int column] { get { return column >= 0 && column < values.Length ? values[column] : null; } }

        public string GetDisplayText(int column)
        {
            object value = this[column];
            return value == null ? "" : value.ToString();
        }

        public void SetValue(int column, object value)
        {
            if (column >= values.Length)
                Array.Resize(ref values, column + 1);
            values[column] = value;
            TreeList.Invalidate();
        }
    }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>None is a place that is neither a cell nor a check image: a header, an expand button, empty space.</summary>
    public enum HitInfoType { None, Cell, StateImage }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        internal bool OnHeader;
        internal bool OnExpandButton;
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class GetStateImageEventArgs : EventArgs
    {
        internal GetStateImageEventArgs(TreeListNode node)
        {
            Node = node;
            NodeImageIndex = node.StateImageIndex;
        }

        public TreeListNode Node { get; private set; }
        public int NodeImageIndex { get; set; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        internal GetCustomNodeCellStyleEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        /// <summary>
        /// Has no effect in this stub, which shows no column menu at all; in DevExpress, a
        /// right-click on a header opens a column menu when this is true.
        /// </summary>
        public bool EnableColumnMenu { get; set; }
    }

    /// <summary>The selected nodes: the focused node, when there is one.</summary>
    public class TreeListSelection
    {
        private readonly TreeList treeList;

        internal TreeListSelection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public int Count { get { return treeList.FocusedNode == null ? 0 : 1; } }

        public TreeListNode this[int index]
        {
            get
            {
                if (index != 0 || treeList.FocusedNode == null)
                    throw new ArgumentOutOfRangeException("index");
                return treeList.FocusedNode;
            }
        }
    }

    /// <summary>
    /// A tree drawn in columns under a header row. The first shown column holds the tree lines:
    /// the indent, an expand button, the state (check) image, the node image and the text.
    /// A click on a header raises StartSorting and sorts the rows by that column.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        private const int Indent = 18;
        private readonly VScrollBar vScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
        private readonly List<TreeListNode> rows = new List<TreeListNode>();
        private TreeListNode focusedNode;
        private TreeListColumn sortColumn;
        private bool sortDescending;
        private int lockCount;
        private bool showVScroll, showHScroll;
        private ImageList stateImageList;
        private ImageList selectImageList;

        public TreeList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this);
            Selection = new TreeListSelection(this);
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            vScroll.ValueChanged += delegate { Invalidate(); };
            hScroll.ValueChanged += delegate { Invalidate(); };
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListSelection Selection { get; private set; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public ImageList StateImageList { get { return stateImageList; } set { stateImageList = value; Invalidate(); } }
        public ImageList SelectImageList { get { return selectImageList; } set { selectImageList = value; Invalidate(); } }

        public event EventHandler StartSorting;
        public event GetStateImageEventHandler GetStateImage;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                focusedNode = value;
                for (TreeListNode parent = value == null ? null : value.ParentNode; parent != null; parent = parent.ParentNode)
                    parent.Expanded = true;
                Changed();
                int index = rows.IndexOf(value);
                if (index >= 0 && showVScroll)
                {
                    if (index < vScroll.Value)
                        vScroll.Value = index;
                    else if (index >= vScroll.Value + PageRows)
                        vScroll.Value = Math.Min(index - PageRows + 1, vScroll.Maximum - vScroll.LargeChange + 1);
                }
            }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            FocusedNode = node;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this, parentNode, (object[])nodeData ?? new object[0]);
            (parentNode == null ? Nodes : parentNode.Nodes).List.Add(node);
            Changed();
            return node;
        }

        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }

        public void BeginUpdate()
        {
            lockCount++;
        }

        public void EndUpdate()
        {
            if (lockCount > 0)
                lockCount--;
            Changed();
        }

        public void ExpandAll()
        {
            Expand(Nodes);
            Changed();
        }

        private static void Expand(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes.List)
            {
                node.Expanded = true;
                Expand(node.Nodes);
            }
        }

        public void ClearSorting()
        {
            sortColumn = null;
            Changed();
        }

        public TreeListColumn GetColumnByVisibleIndex(int visibleIndex)
        {
            return Columns.List.FirstOrDefault(c => c.VisibleIndex == visibleIndex);
        }

        /// <summary>
        /// Both do nothing here, while in DevExpress they bracket designer setup; in this stub only
        /// BeginUpdate or BeginUnboundLoad holds back the rebuild of rows.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        private int RowHeight { get { return Math.Max(Font.Height + 4, 18); } }
        private int HeaderHeight { get { return Font.Height + 8; } }
        private int PageRows { get { return Math.Max(1, (ViewSize.Height - HeaderHeight) / RowHeight); } }

        private Size ViewSize
        {
            get
            {
                return new Size(ClientSize.Width - (showVScroll ? vScroll.Width : 0), ClientSize.Height - (showHScroll ? hScroll.Height : 0));
            }
        }

        /// <summary>The shown columns in order, each with its left edge and width on screen.</summary>
        private List<Tuple<TreeListColumn, int, int>> ColumnLayout()
        {
            List<TreeListColumn> shown = Columns.List.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
            int total = shown.Sum(c => c.Width);
            List<Tuple<TreeListColumn, int, int>> layout = new List<Tuple<TreeListColumn, int, int>>();
            int x = showHScroll ? -hScroll.Value : 0;
            for (int i = 0; i < shown.Count; i++)
            {
                int width = shown[i].Width;
                if (OptionsView.AutoWidth && total > 0)
                    width = i == shown.Count - 1 ? ViewSize.Width - x : shown[i].Width * ViewSize.Width / total;
                layout.Add(Tuple.Create(shown[i], x, width));
                x += width;
            }
            return layout;
        }

        /// <summary>Rebuilds the list of shown rows and the scroll bars after a change.</summary>
        internal void Changed()
        {
            if (lockCount > 0)
                return;
            rows.Clear();
            AddRows(Nodes);
            int total = Columns.List.Where(c => c.VisibleIndex >= 0).Sum(c => c.Width);
            for (int pass = 0; pass < 2; pass++)
            {
                showHScroll = !OptionsView.AutoWidth && total > ViewSize.Width;
                showVScroll = rows.Count * RowHeight > ViewSize.Height - HeaderHeight;
            }
            hScroll.Visible = showHScroll;
            vScroll.Visible = showVScroll;
            hScroll.Maximum = Math.Max(0, total);
            hScroll.LargeChange = Math.Max(1, ViewSize.Width);
            hScroll.Value = Math.Min(hScroll.Value, Math.Max(0, total - ViewSize.Width));
            vScroll.Maximum = Math.Max(0, rows.Count - 1);
            vScroll.LargeChange = PageRows;
            vScroll.Value = Math.Max(0, Math.Min(vScroll.Value, rows.Count - PageRows));
            if (focusedNode != null && !IsInTree(focusedNode))
                focusedNode = null;
            Invalidate();
        }

        private bool IsInTree(TreeListNode node)
        {
            return (node.ParentNode == null ? Nodes : node.ParentNode.Nodes).List.Contains(node)
                && (node.ParentNode == null || IsInTree(node.ParentNode));
        }

        private void AddRows(TreeListNodes nodes)
        {
            IEnumerable<TreeListNode> list = nodes.List;
            if (sortColumn != null)
            {
                int column = sortColumn.AbsoluteIndex;
                // Rows are ordered by their display text under the current culture, so numbers
                // sort as strings: 10, 9 and 100 come out as 10, 100, 9; DevExpress compares the
                // cell values themselves, which puts them as 9, 10, 100.
                list = sortDescending ? list.OrderByDescending(n => n.GetDisplayText(column), StringComparer.CurrentCulture)
                    : list.OrderBy(n => n.GetDisplayText(column), StringComparer.CurrentCulture);
            }
            foreach (TreeListNode node in list)
            {
                rows.Add(node);
                if (node.Expanded)
                    AddRows(node.Nodes);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Changed();
        }

        private int StateImageIndex(TreeListNode node)
        {
            GetStateImageEventArgs args = new GetStateImageEventArgs(node);
            if (GetStateImage != null)
                GetStateImage(this, args);
            return args.NodeImageIndex;
        }

        private static bool HasImage(ImageList images, int index)
        {
            return images != null && index >= 0 && index < images.Images.Count;
        }

        /// <summary>Where the expand button, the state image and the text of a node begin in the tree column.</summary>
        private void TreeParts(TreeListNode node, int cellX, out Rectangle button, out Rectangle state, out int textX)
        {
            int units = node.Level + (OptionsView.ShowRoot ? 1 : 0);
            button = units > 0 && node.Nodes.Count > 0 ? new Rectangle(cellX + (units - 1) * Indent + 4, 0, 9, 9) : Rectangle.Empty;
            int x = cellX + units * Indent + 2;
            state = Rectangle.Empty;
            if (HasImage(stateImageList, StateImageIndex(node)))
            {
                state = new Rectangle(x, 0, stateImageList.ImageSize.Width, stateImageList.ImageSize.Height);
                x += state.Width + 2;
            }
            if (selectImageList != null)
                x += selectImageList.ImageSize.Width + 2;
            textX = x;
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeListHitInfo hit = new TreeListHitInfo();
            List<Tuple<TreeListColumn, int, int>> layout = ColumnLayout();
            Tuple<TreeListColumn, int, int> cell = layout.FirstOrDefault(c => pt.X >= c.Item2 && pt.X < c.Item2 + c.Item3);
            if (pt.X >= ViewSize.Width || pt.Y >= ViewSize.Height)
                return hit;
            if (pt.Y < HeaderHeight)
            {
                // A header hit keeps HitInfoType None here, with only Column set; DevExpress
                // reports a column hit type for a header.
                hit.OnHeader = true;
                hit.Column = cell == null ? null : cell.Item1;
                return hit;
            }
            int index = (showVScroll ? vScroll.Value : 0) + (pt.Y - HeaderHeight) / RowHeight;
            if (index >= rows.Count || cell == null)
                return hit;
            hit.Node = rows[index];
            hit.Column = cell.Item1;
            hit.HitInfoType = HitInfoType.Cell;
            if (cell == layout[0])
            {
                Rectangle button, state;
                int textX;
                TreeParts(hit.Node, cell.Item2, out button, out state, out textX);
                if (pt.X >= button.Left && pt.X < button.Right + 4)
                {
                    // The expand button reports None in this stub, whereas DevExpress has a Button
                    // hit type for it.
                    hit.HitInfoType = HitInfoType.None;
                    hit.OnExpandButton = true;
                }
                else if (pt.X >= state.Left && pt.X < state.Right)
                    hit.HitInfoType = HitInfoType.StateImage;
            }
            return hit;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            List<Tuple<TreeListColumn, int, int>> layout = ColumnLayout();
            Size view = ViewSize;
            int rowHeight = RowHeight;
            for (int i = showVScroll ? vScroll.Value : 0, y = HeaderHeight; i < rows.Count && y < view.Height; i++, y += rowHeight)
            {
                TreeListNode node = rows[i];
                bool focused = node == focusedNode;
                if (focused)
                    g.FillRectangle(SystemBrushes.Highlight, 0, y, view.Width, rowHeight);
                foreach (Tuple<TreeListColumn, int, int> cell in layout)
                {
                    int textX = cell.Item2 + 3;
                    if (cell == layout[0])
                        textX = PaintTreeParts(g, node, cell.Item2, y, focused);
                    // These arguments carry only the node, not the column, though the handler runs
                    // once for each shown cell of a painted row, so it cannot style the columns
                    // apart; DevExpress arguments also name the column.
                    GetCustomNodeCellStyleEventArgs style = new GetCustomNodeCellStyleEventArgs(node);
                    if (NodeCellStyle != null)
                        NodeCellStyle(this, style);
                    Rectangle bounds = new Rectangle(textX, y, cell.Item2 + cell.Item3 - textX - 2, rowHeight);
                    // Only the font of the handler's appearance is used; its fore and back colors
                    // are ignored here, while DevExpress paints the cell with them.
                    TextRenderer.DrawText(g, node.GetDisplayText(cell.Item1.AbsoluteIndex), style.Appearance.Font ?? Font, bounds,
                        focused ? SystemColors.HighlightText : ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                    if (OptionsView.ShowVertLines)
                        g.DrawLine(SystemPens.ControlLight, cell.Item2 + cell.Item3 - 1, y, cell.Item2 + cell.Item3 - 1, y + rowHeight - 1);
                }
                g.DrawLine(SystemPens.ControlLight, 0, y + rowHeight - 1, view.Width, y + rowHeight - 1);
            }
            g.FillRectangle(SystemBrushes.Control, 0, 0, view.Width, HeaderHeight);
            foreach (Tuple<TreeListColumn, int, int> cell in layout)
            {
                Rectangle header = new Rectangle(cell.Item2, 0, cell.Item3, HeaderHeight);
                ControlPaint.DrawBorder3D(g, header, Border3DStyle.RaisedInner);
                TextRenderer.DrawText(g, cell.Item1.Caption, Font, Rectangle.Inflate(header, -4, 0), SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                if (cell.Item1 == sortColumn)
                {
                    int x = header.Right - 12, y = HeaderHeight / 2;
                    g.FillPolygon(SystemBrushes.ControlDark, sortDescending
                        ? new[] { new Point(x, y - 2), new Point(x + 8, y - 2), new Point(x + 4, y + 2) }
                        : new[] { new Point(x, y + 2), new Point(x + 8, y + 2), new Point(x + 4, y - 2) });
                }
            }
            base.OnPaint(e);
        }

        /// <summary>Draws the expand button, state image and node image; returns where the text begins.</summary>
        private int PaintTreeParts(Graphics g, TreeListNode node, int cellX, int y, bool focused)
        {
            Rectangle button, state;
            int textX;
            TreeParts(node, cellX, out button, out state, out textX);
            int rowHeight = RowHeight;
            if (!button.IsEmpty)
            {
                button.Y = y + (rowHeight - button.Height) / 2;
                g.FillRectangle(SystemBrushes.Window, button);
                g.DrawRectangle(SystemPens.ControlDark, button);
                int midY = button.Y + button.Height / 2, midX = button.X + button.Width / 2;
                g.DrawLine(SystemPens.ControlText, button.X + 2, midY, button.Right - 2, midY);
                if (!node.Expanded)
                    g.DrawLine(SystemPens.ControlText, midX, button.Y + 2, midX, button.Bottom - 2);
            }
            if (!state.IsEmpty)
                g.DrawImage(stateImageList.Images[StateImageIndex(node)], state.X, y + (rowHeight - state.Height) / 2, state.Width, state.Height);
            int imageIndex = focused ? node.SelectImageIndex : node.ImageIndex;
            if (HasImage(selectImageList, imageIndex))
            {
                Size size = selectImageList.ImageSize;
                g.DrawImage(selectImageList.Images[imageIndex], textX - size.Width - 2, y + (rowHeight - size.Height) / 2, size.Width, size.Height);
            }
            return textX;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && hit.Node != null)
            {
                if (hit.OnExpandButton)
                {
                    hit.Node.Expanded = !hit.Node.Expanded;
                    Changed();
                }
                else
                    FocusedNode = hit.Node;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (e.Button != MouseButtons.Left || !hit.OnHeader || hit.Column == null)
                return;
            sortDescending = sortColumn == hit.Column && !sortDescending;
            sortColumn = hit.Column;
            if (StartSorting != null)
                StartSorting(this, EventArgs.Empty);
            Changed();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (showVScroll)
                vScroll.Value = Math.Max(0, Math.Min(vScroll.Value - e.Delta / 40, vScroll.Maximum - vScroll.LargeChange + 1));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            int index = rows.IndexOf(focusedNode);
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    int step = e.KeyCode == Keys.Up ? -1 : e.KeyCode == Keys.Down ? 1 : e.KeyCode == Keys.PageUp ? -PageRows
                        : e.KeyCode == Keys.PageDown ? PageRows : e.KeyCode == Keys.Home ? -rows.Count : rows.Count;
                    if (rows.Count > 0)
                        FocusedNode = rows[Math.Max(0, Math.Min(rows.Count - 1, index + step))];
                    break;
                case Keys.Left:
                case Keys.Right:
                    if (focusedNode != null)
                    {
                        focusedNode.Expanded = e.KeyCode == Keys.Right;
                        Changed();
                    }
                    break;
            }
            base.OnKeyDown(e);
        }
    }
}
