// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    /// <summary>The row a band is printing, inside the rows of the bands around it. A data member path
    /// ("Connections", "PlayersData.Value") is looked up from the innermost row outwards; a path starting with the
    /// member a band iterates ("TopMedias.Value" inside DataMember="TopMedias") is read from that band's row; a list
    /// met inside a path stands for its first item.</summary>
    internal sealed class DataContext
    {
        public DataContext(object row, string member, DataContext parent)
        {
            Row = row;
            Member = member;
            Parent = parent;
        }

        /// <summary>True where Row is a report's DataSource (the rows it prints).</summary>
        public bool IsReportData { get; set; }

        public object Row { get; private set; }

        public string Member { get; private set; }

        public DataContext Parent { get; private set; }

        public object Resolve(string path)
        {
            if (string.IsNullOrEmpty(path))
                return Row;
            for (var context = this; context != null; context = context.Parent)
            {
                object value;
                if (!string.IsNullOrEmpty(context.Member) && path.StartsWith(context.Member + ".") && TryGet(context.Row, path.Substring(context.Member.Length + 1), out value))
                    return value;
                if (TryGet(context.Row, path, out value))
                    return value;
            }
            return null;
        }

        public static bool TryGet(object source, string path, out object value)
        {
            value = source;
            if (string.IsNullOrEmpty(path))
                return true;
            foreach (var part in path.Split('.'))
            {
                value = Unwrap(value);
                if (value == null)
                    return false;
                var property = TypeDescriptor.GetProperties(value).Find(part, true);
                if (property == null && value is IList)
                {
                    var list = (IList)value;
                    if (list.Count == 0)
                        return false;
                    value = list[0];
                    property = value == null ? null : TypeDescriptor.GetProperties(value).Find(part, true);
                }
                if (property == null)
                    return false;
                value = property.GetValue(value);
            }
            return true;
        }

        /// <summary>The items of a data source or list; a single object is a list of one, null an empty list.</summary>
        public static IList<object> ToList(object source)
        {
            var items = new List<object>();
            source = Unwrap(source);
            if (source == null)
                return items;
            if (source is IEnumerable && !(source is string))
            {
                foreach (var item in (IEnumerable)source)
                    items.Add(item);
            }
            else
                items.Add(source);
            return items;
        }

        private static object Unwrap(object source)
        {
            var binding = source as BindingSource;
            if (binding != null)
                return binding.List;
            var listSource = source as IListSource;
            return listSource != null ? listSource.GetList() : source;
        }
    }
}
