/*
 * Represents one profile in the collector tree: its Id, its Company, and one CollectorServerInfo
 * for each server of the domain profile. It merges download progress into its servers by server
 * Id, and its Clone copies every server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Engines
{
    [Serializable]
    public class CollectorProfileInfo : ICloneable
    {
        #region Fields

        private IList<CollectorServerInfo> _servers;

        #endregion
            
        #region Constructors

        public CollectorProfileInfo()
        {
            _servers = new List<CollectorServerInfo>();
        }

        /// <summary>
        /// Copies Id and Company and wraps each domain server in order; the parameterless
        /// constructor instead leaves Id null and Servers empty.
        /// </summary>
        public CollectorProfileInfo(Profile profile)
        {
            Id = profile.Id;
            Company = profile.Company;
            
            _servers = new List<CollectorServerInfo>(profile.Servers.Count());

            foreach (var server in profile.Servers)
            {
                _servers.Add(new CollectorServerInfo(server));
            }
        }

        #endregion

        #region Public Properties

        public int? Id { get; set; }
        public string Company { get; set; }
        public IList<CollectorServerInfo> Servers { get { return _servers; } set { _servers = value; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// For each server in downloadInfo, finds the server here with the same Id and lets it copy
        /// the progress; unmatched servers are ignored.
        /// </summary>
        public void MergeDownloadInfo(CollectorProfileInfo downloadInfo)
        {
            foreach (var server in downloadInfo.Servers)
            {
                var tServer = server;
                var serverToMerge = Servers.Where(e => e.Id.Equals(tServer.Id)).FirstOrDefault();

                if (serverToMerge != null)
                {
                    serverToMerge.MergeDownloadInfo(tServer);
                }
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones each server, so the copy's server and log objects are new instances.
        /// </summary>
        public object Clone()
        {
            var ret = new CollectorProfileInfo();
            ret.Id = Id;
            ret.Company = Company;

            foreach (var server in Servers)
            {
                ret.Servers.Add((CollectorServerInfo)server.Clone());
            }

            return ret;
        }

        #endregion
    }
}
