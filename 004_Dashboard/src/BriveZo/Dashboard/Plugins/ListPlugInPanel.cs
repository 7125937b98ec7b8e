/*
 * Common ground of the built-in panels that list the dashboard model as rows: a details list view
 * filling the panel, refilled from GetRows on every render. Rows are built only for the streams
 * enabled in the panel's stream filter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    internal abstract class ListPlugInPanel : BuiltInPanel
    {
        private readonly ListView listView;

        protected ListPlugInPanel(params string[] columns)
        {
            listView = new ListView();
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            foreach (string column in columns)
            {
                listView.Columns.Add(column, 120);
            }
            Controls.Add(listView);
        }

        internal ListView List
        {
            get { return listView; }
        }

        /// <summary>
        /// One array of cell texts per row, in column order, read from the model.
        /// </summary>
        protected abstract IEnumerable<string[]> GetRows(IDashboardModel model);

        public override void RenderPanel()
        {
            base.RenderPanel();
            // The worker thread refills the model's lists while IsRefreshing is set; the next
            // model change brings the new rows.
            if (!Rendered || DashBoard.DashboardModel.IsRefreshing)
            {
                return;
            }
            List<string[]> rows = GetRows(DashBoard.DashboardModel).ToList();
            listView.BeginUpdate();
            listView.Items.Clear();
            foreach (string[] row in rows)
            {
                listView.Items.Add(new ListViewItem(row));
            }
            listView.EndUpdate();
        }
    }
}
