/*
 * Dashboard data that plug-ins reach through IDashBoardContainer: lists of servers, sessions,
 * media messages, statuses, users, locations and countries, plus the refresh state and real-time
 * mode; only LicenseInfo and the Span time window can be set.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BriveZo.Core.Win.Licensing;
using BriveZo.Dashboard.Model;

namespace BriveZo.Extensibility.Dashboard.Plugins
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public interface IDashboardModel
    {
        bool IsRefreshing { get; }
        IList<Server> Servers { get; }
        IList<ServerSession> ActiveUsers { get; }
        IList<FormattedServerMessage> LastMedias { get; }
        IList<ServerSession> LastSessions { get; }
        IList<StreamMonitor> LastStatuses { get; }
        IList<AggregatedHistory> LastUsers { get; }
        IList<Location> Locations { get; }
        List<Country> Countries { get; }
        RealTimeMode Mode { get; }
        LicenseInfo LicenseInfo { get; set; }
        TimeSpan Span { get; set; }
    }
}
