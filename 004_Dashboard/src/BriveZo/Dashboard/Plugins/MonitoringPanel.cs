/*
 * Lists the last status read from each stream: when, its state, its users and its bandwidth.
 */
using System.Collections.Generic;
using System.Linq;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    [PlugInDescription(Description = "Monitoring")]
    internal sealed class MonitoringPanel : ListPlugInPanel
    {
        public MonitoringPanel() : base("Time", "Stream", "State", "Users", "Max", "Bandwidth", "Content")
        {
        }

        protected override IEnumerable<string[]> GetRows(IDashboardModel model)
        {
            return model.LastStatuses.ToArray()
                .Where(m => m.Stream != null && IsStreamShown(m.Stream.Name))
                .Select(m => new[] { m.TimeStamp.ToString(), m.Stream.Name, m.State.ToString(), m.CurrentUsers.ToString(), m.MaxUsers.ToString(), m.CurrentBandwidth.ToString(), m.CurrentContent });
        }
    }
}
