/*
 * What the built-in panels share: reading the live listeners of the streams enabled in the panel's
 * stream filter. Drawn panels paint in OnPaint from what their last render read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Dashboard.Model;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    internal abstract class BuiltInPanel : BasePlugInPanel
    {
        protected BuiltInPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// True when the stream filter is not built yet or has the stream enabled.
        /// </summary>
        protected bool IsStreamShown(string streamName)
        {
            return ServersFilter == null || ServersFilter.Items.Any(item => item.Name == streamName && item.Enabled);
        }

        /// <summary>
        /// The model's servers shown by the filter, each with its active session count; empty while
        /// the worker refills the model.
        /// </summary>
        protected IList<KeyValuePair<Server, int>> ListenersPerStream()
        {
            var result = new List<KeyValuePair<Server, int>>();
            if (DashBoard == null || DashBoard.DashboardModel.IsRefreshing)
            {
                return result;
            }
            ServerSession[] sessions = DashBoard.DashboardModel.ActiveUsers.ToArray();
            foreach (Server server in DashBoard.DashboardModel.Servers.Where(s => IsStreamShown(s.Name)))
            {
                result.Add(new KeyValuePair<Server, int>(server, sessions.Count(s => s.Server != null && s.Server.Name == server.Name)));
            }
            return result;
        }
    }
}
