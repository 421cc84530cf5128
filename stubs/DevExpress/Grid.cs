// Stand-in for DevExpress.XtraGrid (grid control, grid view, grid columns) on a Windows Forms
// DataGridView. Rows are filled from the data source's items, one row per item in list order,
// so a row handle is the item's index; a column without a FieldName is an unbound check box.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, where BeginInit and EndInit bracket
        /// designer setup and hold back the view's updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; } = -1;
        /// <summary>
        /// Kept apart from VisibleIndex here, and only columns with Visible true are shown; in
        /// DevExpress, setting VisibleIndex to -1 hides a column and setting it to zero or more
        /// shows it.
        /// </summary>
        public bool Visible { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        public ItemCollection<GridColumn> Columns { get; } = new ItemCollection<GridColumn>();
        public GridControl GridControl { get; set; }

        public int RowCount { get { return GridControl.Grid.Rows.Count; } }

        public int FocusedRowHandle
        {
            get { return GridControl.Grid.CurrentRow == null ? -1 : GridControl.Grid.CurrentRow.Index; }
        }

        public object GetRow(int rowHandle)
        {
            IList list = GridControl.DataSource as IList;
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        /// <summary>Removes the row's item from the data source and shows the rest.</summary>
        public void DeleteRow(int rowHandle)
        {
            IList list = GridControl.DataSource as IList;
            if (list != null && rowHandle >= 0 && rowHandle < list.Count && !list.IsFixedSize && !list.IsReadOnly)
                list.RemoveAt(rowHandle);
            GridControl.RefreshDataSource();
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridNavigator
    {
        public string Name { get; set; }
    }

    public class GridControl : Control, ISupportInitialize
    {
        private object dataSource;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            BackgroundColor = System.Drawing.SystemColors.Window
        };

        public GridControl()
        {
            Controls.Add(Grid);
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        public GridView MainView { get; set; }
        public ItemCollection<BaseView> ViewCollection { get; } = new ItemCollection<BaseView>();
        public GridNavigator EmbeddedNavigator { get; } = new GridNavigator();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Shows the main view's visible columns and one row for each item of the data source.</summary>
        public void RefreshDataSource()
        {
            Grid.Rows.Clear();
            Grid.Columns.Clear();
            GridColumn[] columns = MainView.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray();
            foreach (GridColumn column in columns)
            {
                // Bound columns become read-only text cells here, while DevExpress grid columns
                // can be edited by default.
                DataGridViewColumn view = string.IsNullOrEmpty(column.FieldName) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn { ReadOnly = true };
                view.Name = column.Name;
                view.HeaderText = column.Caption;
                view.MinimumWidth = Math.Max(2, column.MinWidth);
                view.Width = Math.Max(view.MinimumWidth, column.Width);
                if (column.AppearanceCell.Options.UseTextOptions && column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Near)
                    view.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                Grid.Columns.Add(view);
            }
            IEnumerable items = dataSource as IEnumerable;
            if (items == null || columns.Length == 0)
                return;
            foreach (object item in items)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                Grid.Rows.Add(columns.Select(c =>
                {
                    if (string.IsNullOrEmpty(c.FieldName))
                        return (object)false;
                    PropertyDescriptor property = properties[c.FieldName];
                    return property == null ? null : property.GetValue(item);
                }).ToArray());
            }
        }
    }
}
