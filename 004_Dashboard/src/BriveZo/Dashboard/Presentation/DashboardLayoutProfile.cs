/*
 * Converts a business Profile to and from a serializable record that holds the company name, the
 * real-time data FTP and output folder, and one layout channel per media program.
 * DashboardLayoutChannel converts each channel. Each direction walks the channel list once and
 * builds the other object from scratch.
 */
using System;

namespace BriveZo.Dashboard.Presentation
{
    [Serializable]
    public class DashboardLayoutProfile
    {
        public String Name { get; set; }

        public String RealTimeFtp { get; set; }

        public String RealTimeDataOutputDirectory { get; set; }

        public System.Collections.Generic.List<DashboardLayoutChannel> Channels { get; set; }

        public static DashboardLayoutProfile FromProfile(BriveZo.Business.Domain.Profile profile)
        {
            DashboardLayoutProfile newLayoutProfile = new DashboardLayoutProfile();

            newLayoutProfile.Name = profile.Company;
            newLayoutProfile.RealTimeFtp = profile.RealTimeDataFtp;
            newLayoutProfile.RealTimeDataOutputDirectory = profile.RealTimeDataOutputDirectory;
            // A new list is created every time, so a profile with no media programs gives an empty
            // Channels list rather than null, and the channels keep the order of MediaPrograms.
            newLayoutProfile.Channels = new System.Collections.Generic.List<DashboardLayoutChannel>();

            foreach (BriveZo.Business.Domain.MediaProgram media in profile.MediaPrograms)
            {
                newLayoutProfile.Channels.Add(DashboardLayoutChannel.FromChannel(media));
            }

            return newLayoutProfile;
        }

        public static BriveZo.Business.Domain.Profile ToProfile(DashboardLayoutProfile layoutProfile)
        {
            BriveZo.Business.Domain.Profile newProfile = new BriveZo.Business.Domain.Profile();

            newProfile.Company = layoutProfile.Name;
            newProfile.RealTimeDataFtp = layoutProfile.RealTimeFtp;
            newProfile.RealTimeDataOutputDirectory = layoutProfile.RealTimeDataOutputDirectory;

            // Channels must not be null here, because foreach over a null list throws.
            foreach (DashboardLayoutChannel channel in layoutProfile.Channels)
            {
                BriveZo.Business.Domain.MediaProgram newMediaProgram = DashboardLayoutChannel.ToChannel(channel);
                // Each rebuilt program is linked back to the new profile, so the object graph is
                // complete before the profile is returned.
                newMediaProgram.Profile = newProfile;

                newProfile.MediaPrograms.Add(newMediaProgram);
            }

            return newProfile;
        }
    }
}
