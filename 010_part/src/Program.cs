using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BriveZo.Business;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Domain;
using BriveZo.Business.Managers;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Licensing;
using BriveZo.Reporter.Core;
using BriveZo.Reporter.Core.Resources.Reports;
using DevExpress.XtraReports.UI;

internal static class Program
{
    private const string Usage = "Usage: BriveZo.ReportRunner <profile id or name> <from yyyy-MM-dd> <to yyyy-MM-dd> <component[,component...]> <file.pdf|file.png>";

    private static int Main(string[] args)
    {
        ApplicationState.Args = args;

        DateTime from, to;
        List<Component> components = new List<Component>();
        if (args.Length != 5
            || !DateTime.TryParseExact(args[1], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out from)
            || !DateTime.TryParseExact(args[2], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out to)
            || !ParseComponents(args[3], components))
        {
            Console.WriteLine(Usage);
            return 1;
        }
        to = to.AddDays(1).AddMinutes(-1);

        ApplicationInfo.EnsureDirectoriesExist();
        ApplicationInfo.InitializeConfiguration();
        try
        {
            ApplicationState.LicenseInfo = new DesktopLicenseManager().GetLicenseInfo();
            if (ApplicationState.LicenseInfo == null || ApplicationState.LicenseInfo.Edition == ProductEdition.Free || !ApplicationState.LicenseInfo.CanUseReporter)
            {
                Console.WriteLine("No licence allows the Reporter to run.");
                return 2;
            }

            using (ApplicationState.Controller = new SessionController())
            {
                if (Directory.GetFileSystemEntries(ApplicationInfo.ReferenceDataDirectory).Length == 0)
                {
                    ApplicationState.Controller.EnqueueCommand(ExtractReferenceDataCommand.Create(ApplicationInfo.ReferenceDataDirectory));
                }
                ICommand initialize = InitializeDatabaseCommand.Create(ApplicationInfo.Configuration.Database, ApplicationInfo.GetConnectionString(), true, ApplicationInfo.ReferencePlayersDataDirectory, ApplicationInfo.ReferenceLocationsDataDirectory);
                ApplicationState.Controller.EnqueueCommand(initialize);
                if (initialize.HasError)
                {
                    Console.WriteLine("The database could not be initialised: " + initialize.Error.Message);
                    return 3;
                }

                Profile profile = null;
                foreach (Profile candidate in Profile.GetAllActive())
                {
                    if (candidate.Id.ToString() == args[0] || candidate.ToString() == args[0]) profile = candidate;
                }
                if (profile == null)
                {
                    Console.WriteLine("No active profile " + args[0]);
                    return 4;
                }

                Dictionary<Importance, HistoryPrecision[]> channelEventsImportances = new Dictionary<Importance, HistoryPrecision[]>();
                channelEventsImportances.Add(Importance.Critical, new HistoryPrecision[] { HistoryPrecision.Minutes, HistoryPrecision.Years });
                channelEventsImportances.Add(Importance.Major, new HistoryPrecision[] { HistoryPrecision.Minutes, HistoryPrecision.Months });
                channelEventsImportances.Add(Importance.Minor, new HistoryPrecision[] { HistoryPrecision.Minutes, HistoryPrecision.Weekly });
                channelEventsImportances.Add(Importance.Trivial, new HistoryPrecision[] { HistoryPrecision.Minutes, HistoryPrecision.Days });

                // The licence's servers of the profile; the Reporter's default settings stand for its filters (no countries, content or players chosen).
                XtraReport report = ReportFactory.CreateReportComponents(components, Server.GetByProfile(profile, ApplicationState.LicenseInfo.MaxServers), from, to, null, null, channelEventsImportances,
                    new LookupService(ApplicationInfo.ReferenceLocationsDataFile, LookupService.GEOIP_STANDARD), 1440, 0, 0, null, null, null,
                    ReportingHelper.GetPrecisionFromDates(from, to, HistoryEnums.Sessions), null, "Zoom", 1000, 600, new BackgroundJobRunner(), 1, 1, 1);
                if (report == null) return 5;

                report.CreateDocument(false);
                if (string.Equals(Path.GetExtension(args[4]), ".pdf", StringComparison.OrdinalIgnoreCase)) report.PrintingSystem.ExportToPdf(args[4]);
                else report.PrintingSystem.ExportToImage(args[4]);
                Console.WriteLine("{0} page(s) saved to {1}", report.Pages.Count, args[4]);
            }
            return 0;
        }
        finally
        {
            ApplicationInfo.FinalizeConfiguration();
        }
    }

    private static bool ParseComponents(string names, IList<Component> components)
    {
        foreach (string name in names.Split(','))
        {
            if (!Enum.IsDefined(typeof(Component), name)) return false;
            components.Add((Component)Enum.Parse(typeof(Component), name));
        }
        return true;
    }
}
