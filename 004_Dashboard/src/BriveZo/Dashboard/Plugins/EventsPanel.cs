/*
 * Lists the last server messages, newest first.
 */
using System.Collections.Generic;
using System.Linq;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    [PlugInDescription(Description = "Events")]
    internal sealed class EventsPanel : ListPlugInPanel
    {
        public EventsPanel() : base("Time", "Event", "Address", "Country")
        {
        }

        /// <summary>
        /// The messages carry no stream, so the stream filter does not apply to them.
        /// </summary>
        public override bool isStreamFilterable()
        {
            return false;
        }

        protected override IEnumerable<string[]> GetRows(IDashboardModel model)
        {
            return model.LastMedias.ToArray()
                .OrderByDescending(m => m.TimeStamp)
                .Select(m => new[] { m.TimeStamp.ToString(), m.FormattedMessage, m.IpAddress, m.CountryCode });
        }
    }
}
