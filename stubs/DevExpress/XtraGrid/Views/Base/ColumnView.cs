// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view of columns: the grid shows its visible columns by VisibleIndex, reports the focused
    /// and selected rows by row handle (the row's index) and gives each row's data object.
    /// </summary>
    public class ColumnView : BaseView
    {
        private DataGridView hooked;
        private int focusedRowHandle = -1;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event EventHandler DoubleClick;

        public event InitNewRowEventHandler InitNewRow;

        public GridColumnCollection Columns { get; private set; }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                DataGridView grid = ShownGrid;
                if (grid != null && value >= 0 && value < grid.Rows.Count && grid.Columns.Count > 0)
                    grid.CurrentCell = grid.Rows[value].Cells[FirstVisibleCell(grid)];
            }
        }

        /// <summary>The data object of a row, or null for a handle that is no row.</summary>
        public object GetRow(int rowHandle)
        {
            DataGridView grid = ShownGrid;
            if (grid == null || rowHandle < 0 || rowHandle >= grid.Rows.Count)
                return null;
            return grid.Rows[rowHandle].DataBoundItem;
        }

        /// <summary>The handles of the selected rows in order, or the focused row when none is selected.</summary>
        public int[] GetSelectedRows()
        {
            DataGridView grid = ShownGrid;
            if (grid == null)
                return new int[0];
            int[] selected = grid.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Index).OrderBy(i => i).ToArray();
            if (selected.Length == 0 && focusedRowHandle >= 0)
                return new[] { focusedRowHandle };
            return selected;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor property = FindProperty(row, column);
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>Sets a field of a row's data object, or the cell of a row not yet bound to one.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            DataGridView grid = ShownGrid;
            if (grid == null || column == null || rowHandle < 0 || rowHandle >= grid.Rows.Count)
                return;
            object row = GetRow(rowHandle);
            PropertyDescriptor property = FindProperty(row, column);
            if (property != null)
                property.SetValue(row, value);
            else
            {
                foreach (DataGridViewColumn shown in grid.Columns)
                {
                    if (shown.DataPropertyName == column.FieldName)
                        grid.Rows[rowHandle].Cells[shown.Index].Value = value;
                }
            }
            grid.InvalidateRow(rowHandle);
        }

        /// <summary>Reads the data source again.</summary>
        public void RefreshData()
        {
            if (GridControl != null)
                GridControl.RefreshDataSource();
        }

        internal override void Bind()
        {
            DataGridView grid = GridControl == null ? null : GridControl.Grid;
            if (grid == null || GridControl.MainView != this || IsLoading)
                return;
            Hook(grid);
            grid.DataSource = null;
            grid.Columns.Clear();
            grid.AutoGenerateColumns = Columns.Count == 0;
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var shown = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = column.FieldName,
                    HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption,
                    Name = column.Name,
                    Tag = column
                };
                if (column.Width > 0)
                    shown.Width = column.Width;
                shown.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                grid.Columns.Add(shown);
            }
            ApplyOptions(grid);
            grid.DataSource = GridControl.DataSource;
            UpdateFocusedRow(grid);
        }

        /// <summary>Applies the view's options to the grid that shows it.</summary>
        internal virtual void ApplyOptions(DataGridView grid)
        {
        }

        private DataGridView ShownGrid
        {
            get { return GridControl != null && GridControl.MainView == this ? GridControl.Grid : null; }
        }

        private void Hook(DataGridView grid)
        {
            if (hooked == grid)
                return;
            hooked = grid;
            grid.CurrentCellChanged += delegate { if (ShownGrid == grid) UpdateFocusedRow(grid); };
            grid.DoubleClick += delegate
            {
                EventHandler handler = DoubleClick;
                if (ShownGrid == grid && handler != null)
                    handler(this, EventArgs.Empty);
            };
            grid.DefaultValuesNeeded += (sender, e) =>
            {
                InitNewRowEventHandler handler = InitNewRow;
                if (ShownGrid == grid && handler != null)
                    handler(this, new InitNewRowEventArgs(e.Row.Index));
            };
        }

        private void UpdateFocusedRow(DataGridView grid)
        {
            int row = grid.CurrentCell == null ? (grid.Rows.Count > 0 ? 0 : -1) : grid.CurrentCell.RowIndex;
            if (row == focusedRowHandle)
                return;
            int previous = focusedRowHandle;
            focusedRowHandle = row;
            FocusedRowChangedEventHandler handler = FocusedRowChanged;
            if (handler != null)
                handler(this, new FocusedRowChangedEventArgs(previous, row));
        }

        private static int FirstVisibleCell(DataGridView grid)
        {
            DataGridViewColumn first = grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return first == null ? 0 : first.Index;
        }

        private static PropertyDescriptor FindProperty(object row, GridColumn column)
        {
            if (row == null || column == null || string.IsNullOrEmpty(column.FieldName))
                return null;
            return TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
        }
    }
}
