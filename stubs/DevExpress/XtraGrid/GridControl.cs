// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the rows of DataSource in a data grid view laid out by MainView: its visible columns,
    /// or every field of the rows when the view has no columns.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private object dataSource;
        private BaseView mainView;
        private int initCount;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                BackgroundColor = System.Drawing.SystemColors.Window
            };
            Controls.Add(Grid);
            ViewCollection = new ViewRepositoryCollection();
            RepositoryItems = new RepositoryItemCollection();
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (mainView != null)
                {
                    if (!ViewCollection.Contains(mainView))
                        ViewCollection.Add(mainView);
                    mainView.GridControl = this;
                }
                Bind();
            }
        }

        public ViewRepositoryCollection ViewCollection { get; private set; }

        public RepositoryItemCollection RepositoryItems { get; private set; }

        public object MenuManager { get; set; }

        internal DataGridView Grid { get; private set; }

        internal bool IsLoading
        {
            get { return initCount > 0; }
        }

        /// <summary>Shows the data source's rows again, after the list changed.</summary>
        public void RefreshDataSource()
        {
            var binding = dataSource as BindingSource;
            if (binding != null)
                binding.ResetBindings(false);
            else
                Bind();
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
                Bind();
        }

        internal void Bind()
        {
            if (mainView != null && !IsLoading)
                mainView.Bind();
        }
    }
}
