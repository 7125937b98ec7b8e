/*
 * Lists the listeners connected now: address, country, city, player, stream and time spent.
 */
using System.Collections.Generic;
using System.Linq;
using BriveZo.Dashboard.Model;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    [PlugInDescription(Description = "Active Users")]
    internal sealed class ActiveUsersPanel : ListPlugInPanel
    {
        public ActiveUsersPanel() : base("Address", "Country", "City", "Player", "Stream", "Time spent")
        {
        }

        protected override IEnumerable<string[]> GetRows(IDashboardModel model)
        {
            return model.ActiveUsers.ToArray()
                .Where(s => s.Server != null && IsStreamShown(s.Server.Name))
                .Select(s => new[] { s.IpAddress, s.CountryName, s.CityName, s.PlayerFullName, s.StreamName, s.TimeSpentFormatted });
        }
    }
}
