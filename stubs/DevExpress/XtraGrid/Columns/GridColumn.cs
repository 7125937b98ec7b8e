// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column showing the field FieldName of each row; only visible columns show, by VisibleIndex.</summary>
    public class GridColumn : Component
    {
        private string fieldName = string.Empty;
        private string caption;
        private bool visible;
        private int visibleIndex = -1;
        private int width;

        public GridColumn()
        {
            DisplayFormat = new FormatInfo();
        }

        public string Name { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; Changed(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public int MinWidth { get; set; }

        public FormatInfo DisplayFormat { get; private set; }

        public RepositoryItem ColumnEdit { get; set; }

        public UnboundColumnType UnboundType { get; set; }

        internal ColumnView View { get; set; }

        private void Changed()
        {
            if (View != null)
                View.Bind();
        }
    }
}
