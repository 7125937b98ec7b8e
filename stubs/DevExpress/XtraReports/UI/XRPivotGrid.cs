// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A pivot table of the rows of DataMember (or of DataSource; empty: the report's rows) printed row by row:
    /// column headers, then one line per distinct row value with the summed data fields, grand totals last.
    /// Raises FieldValueDisplayText for each header value, CustomCellValue for each sum and PrintCell for each cell drawn.</summary>
    public class XRPivotGrid : XRControl
    {
        private const string GrandTotal = "Grand Total";
        private bool bestFit;

        public XRPivotGrid()
        {
            Fields = new PivotGridFieldCollection();
            Appearance = new XRPivotGridAppearances();
            Bounds = new Rectangle(0, 0, 600, 100);
        }

        public event PivotFieldDisplayTextEventHandler FieldValueDisplayText;

        public event EventHandler<PivotCellValueEventArgs> CustomCellValue;

        public event EventHandler<CustomExportCellEventArgs> PrintCell;

        public PivotGridFieldCollection Fields { get; private set; }

        public XRPivotGridAppearances Appearance { get; private set; }

        public object DataSource { get; set; }

        public string DataMember { get; set; }

        /// <summary>Sizes the columns to their texts when printed (else they share the control's width).</summary>
        public void BestFit()
        {
            bestFit = true;
        }

        internal override bool Flows
        {
            get { return true; }
        }

        private sealed class Cell
        {
            public string Text;
            public PrintAppearanceObject Appearance;
            public PivotGridFieldBase DataField;
            public object Value;
        }

        internal override void Flow(ReportWriter writer, DataContext context, int x)
        {
            var table = new PivotTable(Records(context), Fields, (row, name) =>
            {
                object value;
                return DataContext.TryGet(row, name, out value) ? value : null;
            });
            var grid = Layout(table);
            var rowHeight = (int)Math.Ceiling(Font.GetHeight(100f)) + 6;
            writer.EnsureSpace(rowHeight);
            var columnCount = grid.Max(r => r.Count);
            var widths = new int[columnCount];
            for (var c = 0; c < columnCount; c++)
                widths[c] = bestFit ? grid.Max(r => c < r.Count ? (int)writer.Graphics.MeasureString(r[c].Text ?? string.Empty, Font).Width + 10 : 0) : Bounds.Width / columnCount;
            var dataRow = 0;
            foreach (var row in grid)
            {
                writer.EnsureSpace(rowHeight);
                var left = x;
                var isDataRow = row.Any(cell => cell.DataField != null);
                for (var c = 0; c < row.Count; c++)
                {
                    var cell = row[c];
                    var bounds = new Rectangle(left, writer.Y, widths[c], rowHeight);
                    left += widths[c];
                    var brick = new TextBrick { Text = cell.Text, BackColor = cell.Appearance.BackColor, ForeColor = cell.Appearance.ForeColor };
                    if (cell.DataField != null && PrintCell != null)
                        PrintCell(this, new CustomExportCellEventArgs(cell.DataField, cell.Value, dataRow, c, brick));
                    using (var brush = new SolidBrush(brick.BackColor))
                        writer.Graphics.FillRectangle(brush, bounds);
                    writer.Graphics.DrawRectangle(Pens.Silver, bounds);
                    DrawText(writer.Graphics, brick.Text, Font, brick.ForeColor, cell.Appearance.TextAlignment, bounds);
                }
                if (isDataRow)
                    dataRow++;
                writer.Y += rowHeight;
            }
        }

        private IList<object> Records(DataContext context)
        {
            if (DataSource != null)
                return DataContext.ToList(string.IsNullOrEmpty(DataMember) ? DataSource : Read(DataSource, DataMember));
            if (!string.IsNullOrEmpty(DataMember))
                return DataContext.ToList(context == null ? null : context.Resolve(DataMember));
            while (context != null && !context.IsReportData)
                context = context.Parent;
            return DataContext.ToList(context == null ? null : context.Row);
        }

        private static object Read(object source, string member)
        {
            object value;
            return DataContext.TryGet(source, member, out value) ? value : null;
        }

        private List<List<Cell>> Layout(PivotTable table)
        {
            var columns = new List<KeyValuePair<int, int>>();
            var columnIndexes = Enumerable.Range(0, table.ColumnKeys.Count).ToList();
            if (table.ColumnFields.Count > 0)
                columnIndexes.Add(-1);
            foreach (var c in columnIndexes)
                for (var d = 0; d < table.DataFields.Count; d++)
                    columns.Add(new KeyValuePair<int, int>(c, d));
            var left = Math.Max(1, table.RowFields.Count);
            var grid = new List<List<Cell>>();
            for (var level = 0; level < table.ColumnFields.Count; level++)
            {
                var line = Enumerable.Range(0, left).Select(i => Header(string.Empty, Appearance.FieldHeader)).ToList();
                for (var i = 0; i < columns.Count; i++)
                {
                    var c = columns[i].Key;
                    var repeat = i > 0 && c >= 0 && columns[i - 1].Key >= 0 && SamePrefix(table.ColumnKeys[c], table.ColumnKeys[columns[i - 1].Key], level);
                    var text = c < 0 ? (level == 0 && columns[i].Value == 0 ? DisplayText(table.ColumnFields[0], null, PivotGridValueType.GrandTotal, GrandTotal) : string.Empty)
                        : repeat ? string.Empty : DisplayText(table.ColumnFields[level], table.ColumnKeys[c][level], PivotGridValueType.Value, null);
                    line.Add(Header(text, Appearance.FieldValue));
                }
                grid.Add(line);
            }
            if (table.DataFields.Count > 1 || table.ColumnFields.Count == 0)
            {
                var line = Enumerable.Range(0, left).Select(i => Header(string.Empty, Appearance.FieldHeader)).ToList();
                line.AddRange(columns.Select(col => Header(DisplayText(table.DataFields[col.Value], table.DataFields[col.Value].Caption, PivotGridValueType.Value, table.DataFields[col.Value].Caption), Appearance.FieldValue)));
                grid.Add(line);
            }
            for (var i = 0; i < table.RowFields.Count; i++)
                grid[grid.Count - 1][i].Text = table.RowFields[i].Caption;
            var rowIndexes = Enumerable.Range(0, table.RowKeys.Count).ToList();
            rowIndexes.Add(-1);
            if (table.RowFields.Count > 0 && table.RowKeys.Count == 0)
                rowIndexes.Clear();
            foreach (var r in rowIndexes)
            {
                var line = new List<Cell>();
                for (var level = 0; level < left; level++)
                {
                    var repeat = r > 0 && SamePrefix(table.RowKeys[r], table.RowKeys[r - 1], level);
                    var text = r < 0 ? (level == 0 ? DisplayText(table.RowFields.FirstOrDefault(), null, PivotGridValueType.GrandTotal, GrandTotal) : string.Empty)
                        : repeat ? string.Empty : DisplayText(table.RowFields[level], table.RowKeys[r][level], PivotGridValueType.Value, null);
                    line.Add(Header(text, Appearance.FieldValue));
                }
                foreach (var col in columns)
                {
                    var field = table.DataFields[col.Value];
                    var args = new PivotCellValueEventArgs(field, table.GetValue(r, col.Key, col.Value), r, col.Key);
                    if (CustomCellValue != null)
                        CustomCellValue(this, args);
                    line.Add(new Cell { Text = field.GetDisplayText(args.Value), Appearance = Appearance.Cell, DataField = field, Value = args.Value });
                }
                grid.Add(line);
            }
            return grid;
        }

        private static bool SamePrefix(object[] a, object[] b, int level)
        {
            for (var i = 0; i <= level; i++)
                if (!Equals(a[i], b[i]))
                    return false;
            return true;
        }

        private static Cell Header(string text, PrintAppearanceObject appearance)
        {
            return new Cell { Text = text, Appearance = appearance };
        }

        private string DisplayText(PivotGridFieldBase field, object value, PivotGridValueType type, string text)
        {
            var args = new PivotFieldDisplayTextEventArgs(field, value, type, text ?? (field == null ? Convert.ToString(value) : field.GetDisplayText(value)));
            if (FieldValueDisplayText != null)
                FieldValueDisplayText(this, args);
            return args.DisplayText;
        }
    }
}
