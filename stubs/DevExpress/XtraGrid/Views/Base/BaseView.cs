// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing a grid's data; the grid's main view lays out its rows.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (gridControl != null && !gridControl.ViewCollection.Contains(this))
                    gridControl.ViewCollection.Add(this);
            }
        }

        /// <summary>True while the view or its grid is between BeginInit and EndInit.</summary>
        protected bool IsLoading
        {
            get { return initCount > 0 || (gridControl != null && gridControl.IsLoading); }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && gridControl != null)
                gridControl.Bind();
        }

        /// <summary>Lays out the grid's rows when this is its main view.</summary>
        internal virtual void Bind()
        {
        }
    }
}
