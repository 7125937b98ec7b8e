/*
 * Lists every stream of the dashboard with its channel, its live listener count (the active
 * sessions on it), its maximum and its status.
 */
using System.Collections.Generic;
using System.Linq;
using BriveZo.Dashboard.Model;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    [PlugInDescription(Description = "Streams")]
    internal sealed class StreamGridPanel : ListPlugInPanel
    {
        public StreamGridPanel() : base("Stream", "Channel", "Listeners", "Max", "Status")
        {
        }

        protected override IEnumerable<string[]> GetRows(IDashboardModel model)
        {
            return ListenersPerStream().Select(p => new[] { p.Key.Name, p.Key.Channel, p.Value.ToString(), p.Key.MaxViewers.ToString(), p.Key.CurrentStatusValue.ToString() });
        }
    }
}
