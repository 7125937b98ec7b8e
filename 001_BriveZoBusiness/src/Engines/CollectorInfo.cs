/*
 * Holds a snapshot of collection progress as a tree of profiles, their servers and each server's
 * logs, built from domain Profile objects, serializable and cloneable. Its queries walk the tree
 * with SelectMany and keep only servers whose Active flag is set. They decide whether every
 * download or parse has finished, or collect log ids. Download progress from a second snapshot can
 * be merged in by profile id, and Clone makes a copy down to the log level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Engines
{
    [Serializable]
    public class CollectorInfo: ICloneable
    {
        #region Fields

        private IList<CollectorProfileInfo> _profiles;

        #endregion
            
        #region Constructors

        public CollectorInfo()
        {
            _profiles = new List<CollectorProfileInfo>();
        }

        /// <summary>
        /// Wraps each domain profile, in order, in a new CollectorProfileInfo, which in turn wraps
        /// its servers and logs.
        /// </summary>
        public CollectorInfo(IList<Profile> profiles)
        {
            _profiles = new List<CollectorProfileInfo>(profiles.Count);
            
            foreach (var profile in profiles)
            {
                _profiles.Add(new CollectorProfileInfo(profile));
            }
        }

        #endregion

        #region Public Properties

        public IList<CollectorProfileInfo> Profiles
        {
            get { return _profiles; }
            set { _profiles = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Inactive servers are ignored, and with no active servers at all All returns true.
        /// </summary>
        public bool AllFilesDownloaded()
        {
            return Profiles
                .SelectMany(e => e.Servers, (e,g) => new {Profile = e, Server = g}) // nested loop (cross product) between Profiles and Servers. returns all combinations between these 2 lists.
                .Where(e=>e.Server.Active)
                .Select(e=>e.Server) // the server object
                .All(e=>e.FilesHaveBeenDownloaded);
        }

        /// <summary>
        /// Matches profiles on Id and lets each matched one copy the progress; profiles present
        /// only in downloadInfo are skipped. Returns this instance, not a copy.
        /// </summary>
        public CollectorInfo MergeDownloadInfo(CollectorInfo downloadInfo)
        {
            foreach (var profile in downloadInfo.Profiles)
            {
                var tProfile = profile;
                var profileToMerge = Profiles.Where(e=>e.Id.Equals(tProfile.Id)).FirstOrDefault();

                if (profileToMerge != null)
                {
                    profileToMerge.MergeDownloadInfo(tProfile);
                }
            }

            return this;
        }

        /// <summary>
        /// True when every log of every active server has HasBeenParsed set; an empty set of logs
        /// also yields true.
        /// </summary>
        public bool AllLogsParsed()
        {
            return Profiles
                    .SelectMany(e => e.Servers, (e, g) => new { Profile = e, Server = g }) // nested loop (cross product) between Profiles and Servers. returns all combinations between these 2 lists.
                    .Where(e => e.Server.Active)
                    .Select(e => e.Server) // the server object
                    .SelectMany(e => e.Logs)
                    .All(e => e.HasBeenParsed);
        }

        /// <summary>
        /// Does nothing unless all active servers are downloaded; then it clears
        /// FilesHaveBeenDownloaded on each of them, so a following AllFilesDownloaded returns false
        /// whenever an active server exists.
        /// </summary>
        public void CheckAllFilesHaveBeenDownloaded()
        {
            if (!AllFilesDownloaded())
                return;

            var activeServers = _profiles
                .SelectMany(e => e.Servers, (e, g) => new { Profile = e, Server = g })
                .Where(e=>e.Server.Active)
                .Select(e => e.Server);
            
            foreach (var activeServer in activeServers)
            {
                activeServer.FilesHaveBeenDownloaded = false;
            }

        }

        /// <summary>
        /// Same pattern for logs: once every log of the active servers is parsed, HasBeenParsed is
        /// cleared on each.
        /// </summary>
        public void CheckLogsHasBeenParsed()
        {
            if (!AllLogsParsed())
                return;

            var logs = _profiles
                .SelectMany(e => e.Servers, (e, g) => new { Profile = e, Server = g }) 
                .Where(e => e.Server.Active)
                .Select(e => e.Server)
                .SelectMany(e=>e.Logs, (e,g)=>g);

            foreach (var log in logs)
            {
                log.HasBeenParsed = false;
            }
        }

        /// <summary>
        /// ToList fixes the result at call time, so later changes to the tree do not alter it.
        /// </summary>
        public IEnumerable<int> GetAllLogsId()
        {
            return _profiles
                .SelectMany(e => e.Servers, (e, g) => new { Profile = e, Server = g })
                .Where(e => e.Server.Active)
                .Select(e => e.Server)
                .SelectMany(e => e.Logs)
                .Select(e => e.Id)
                .ToList();
        }

        /// <summary>
        /// Searches servers of every profile, active or not, and returns the first with that id, or
        /// null when none matches.
        /// </summary>
        public CollectorServerInfo GetServerById(int serverId)
        {
            return 
                _profiles
                .SelectMany(e => e.Servers, (e, g) => new { Profile = e, Server = g })
                .Where(e=>e.Server.Id == serverId)
                .Select(e=>e.Server)
                .FirstOrDefault();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Each profile is cloned, which clones its servers and logs, so the copy shares no
        /// collector objects with this one.
        /// </summary>
        public object Clone()
        {
            var ret = new CollectorInfo();
            foreach (var profile in Profiles)
            {
                ret.Profiles.Add((CollectorProfileInfo) profile.Clone());
            }
            return ret;
        }

        #endregion
    }
}
