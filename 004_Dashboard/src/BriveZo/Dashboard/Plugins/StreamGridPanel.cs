/*
 * Lists every stream of the dashboard with its channel, its live listener count (the active
 * sessions on it), its maximum and its status (the last one read from it, else the server's own).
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
            StreamMonitor[] statuses = model.LastStatuses.ToArray();
            foreach (var stream in ListenersPerStream())
            {
                StreamMonitor last = statuses.LastOrDefault(m => m.Stream != null && m.Stream.Name == stream.Key.Name);
                ServerState state = last != null ? last.State : stream.Key.CurrentStatusValue;
                yield return new[] { stream.Key.Name, stream.Key.Channel, stream.Value.ToString(), stream.Key.MaxViewers.ToString(), state.ToString() };
            }
        }
    }
}
