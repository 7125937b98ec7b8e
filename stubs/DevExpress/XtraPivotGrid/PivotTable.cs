// Stand-in for DevExpress (not served): a plain pivot table computed from a list and drawn by the report renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>The sums of a pivot grid: distinct row and column field values (sorted), and for each row, column
    /// and data field the summary of the rows that have them; index -1 is the grand total.</summary>
    internal sealed class PivotTable
    {
        private readonly Dictionary<string, List<object>> cells = new Dictionary<string, List<object>>();

        public PivotTable(IEnumerable<object> records, IEnumerable<PivotGridFieldBase> fields, Func<object, string, object> read)
        {
            Func<PivotArea, List<PivotGridFieldBase>> inArea = area => fields.Where(f => f.Area == area).OrderBy(f => f.AreaIndex).ToList();
            RowFields = inArea(PivotArea.RowArea);
            ColumnFields = inArea(PivotArea.ColumnArea);
            DataFields = inArea(PivotArea.DataArea);
            var list = records.Select(r => new
            {
                Row = RowFields.Select(f => read(r, f.FieldName)).ToArray(),
                Column = ColumnFields.Select(f => read(r, f.FieldName)).ToArray(),
                Values = DataFields.Select(f => read(r, f.FieldName)).ToArray()
            }).ToList();
            RowKeys = Distinct(list.Select(r => r.Row));
            ColumnKeys = Distinct(list.Select(r => r.Column));
            var rowIndex = RowKeys.Select((k, i) => new { Key = Key(k), i }).ToDictionary(p => p.Key, p => p.i);
            var columnIndex = ColumnKeys.Select((k, i) => new { Key = Key(k), i }).ToDictionary(p => p.Key, p => p.i);
            foreach (var record in list)
            {
                int r = rowIndex[Key(record.Row)], c = columnIndex[Key(record.Column)];
                for (var d = 0; d < DataFields.Count; d++)
                    foreach (var cell in new[] { r + "|" + c, "-1|" + c, r + "|-1", "-1|-1" })
                        Values(cell + "|" + d).Add(record.Values[d]);
            }
        }

        public List<PivotGridFieldBase> RowFields { get; private set; }

        public List<PivotGridFieldBase> ColumnFields { get; private set; }

        public List<PivotGridFieldBase> DataFields { get; private set; }

        public List<object[]> RowKeys { get; private set; }

        public List<object[]> ColumnKeys { get; private set; }

        public object GetValue(int row, int column, int dataField)
        {
            List<object> values;
            if (!cells.TryGetValue(row + "|" + column + "|" + dataField, out values))
                return null;
            var numbers = values.Where(v => v is IConvertible && !(v is string) && !(v is DateTime)).Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToList();
            switch (DataFields[dataField].SummaryType)
            {
                case PivotSummaryType.Count: return values.Count;
                case PivotSummaryType.Average: return numbers.Count > 0 ? numbers.Average() : (object)null;
                case PivotSummaryType.Max: return numbers.Count > 0 ? numbers.Max() : (object)null;
                case PivotSummaryType.Min: return numbers.Count > 0 ? numbers.Min() : (object)null;
            }
            return numbers.Count > 0 ? numbers.Sum() : values.FirstOrDefault();
        }

        private List<object> Values(string key)
        {
            List<object> values;
            if (!cells.TryGetValue(key, out values))
                cells[key] = values = new List<object>();
            return values;
        }

        private static List<object[]> Distinct(IEnumerable<object[]> keys)
        {
            var seen = new HashSet<string>();
            var distinct = keys.Where(k => seen.Add(Key(k))).ToList();
            distinct.Sort((a, b) =>
            {
                for (var i = 0; i < a.Length; i++)
                {
                    var order = Compare(a[i], b[i]);
                    if (order != 0)
                        return order;
                }
                return 0;
            });
            return distinct;
        }

        private static int Compare(object a, object b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable)
                return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        private static string Key(object[] values)
        {
            return string.Join("\u001f", values.Select(v => v == null ? "\u0000" : v.GetType().Name + ":" + Convert.ToString(v, CultureInfo.InvariantCulture)));
        }
    }
}
