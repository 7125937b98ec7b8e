/*
 * Holds the dashboard's display state by copying business-layer real-time data into display-model
 * lists. The constructor loads the country list once from the reference locations data file.
 * LoadFromRealTimeData clears and refills five cached lists in place, so callers holding one of
 * those lists see its contents change on the next refresh. Locations and Servers take a snapshot
 * under a lock and build a new list on every read. IsRefreshing is true while a reload is in
 * progress.
 */
using System;
using System.Collections.Generic;
using BriveZo.Business;
using BriveZo.Dashboard.Model;
using BriveZo.Extensibility.Dashboard.Plugins;
using BriveZo.Business.Domain;
using BriveZo.Business.Strategies;
using BriveZo.Business.Domain.Adapters;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Licensing;

namespace BriveZo.Dashboard.Presentation
{
    public class DashboardModel : IDashboardModel
    {
        /// <summary>
        /// The volatile fields hold list instances that are never replaced. LoadFromRealTimeData
        /// only clears and refills them, so each getter always returns the same object.
        /// </summary>
        private volatile List<BriveZo.Dashboard.Model.ServerSession> _activeUsers = new List<BriveZo.Dashboard.Model.ServerSession>();
        private List<BriveZo.Business.Domain.Server> _domainServers;
        private List<BriveZo.Dashboard.Model.Country> _countries;
        private volatile List<BriveZo.Dashboard.Model.FormattedServerMessage> _lastMedias = new List<BriveZo.Dashboard.Model.FormattedServerMessage>();
        private volatile List<BriveZo.Dashboard.Model.ServerSession> _lastSessions = new List<BriveZo.Dashboard.Model.ServerSession>();
        private volatile List<BriveZo.Dashboard.Model.StreamMonitor> _lastStatuses = new List<BriveZo.Dashboard.Model.StreamMonitor>();
        private volatile List<BriveZo.Dashboard.Model.AggregatedHistory> _lastUsers = new List<BriveZo.Dashboard.Model.AggregatedHistory>();
        private bool _isRefreshing;
        private BriveZo.Business.Domain.Profile _selectedProfile;
        private BriveZo.Business.Domain.Summaries.RealTimeData _realTimeData;
        private LicenseInfo _licenseInfo;
        private TimeSpan _span;

        internal DashboardModel()
        {
            _realTimeData = new BriveZo.Business.Domain.Summaries.RealTimeData();
            _domainServers = new List<BriveZo.Business.Domain.Server>();
            _span = new TimeSpan();
            _countries = new List<BriveZo.Dashboard.Model.Country>();
            LocationsImporter importer = new LocationsImporter();
            // The path is the reference locations directory with the GeoIP.dat file name appended.
            // Any exception from the import leaves the model unconstructed.
            IList<BriveZo.Business.Domain.Country> countryList = importer.ImportCountries(ApplicationInfo.ReferenceLocationsDataDirectory + @"\GeoIP.dat", null, false);
            foreach (BriveZo.Business.Domain.Country country in countryList)
            {
                // Each imported country is adapted once here. Countries then returns this same
                // list for the lifetime of the model.
                _countries.Add(country.AdaptTo<BriveZo.Dashboard.Model.Country>());
            }
        }

        public void LoadFromRealTimeData( )
        {
            try
            {
                // The flag is set before any list is cleared, so it covers the whole reload. If an
                // adaptation throws, the lists already processed hold new data, the current list
                // is partly filled, and the later lists keep their previous contents.
                _isRefreshing = true;
                // Clearing before refilling keeps each list an exact copy of its source. With
                // three active sessions, _activeUsers ends with three entries no matter how many
                // it had before.
                _activeUsers.Clear();
                foreach (BriveZo.Business.Domain.ServerSession session in RealTimeData.ActiveSessions)
                {
                    _activeUsers.Add(session.AdaptTo<BriveZo.Dashboard.Model.ServerSession>());
                }

                _lastMedias.Clear();
                foreach (BriveZo.Business.Domain.FormattedServerMessage serverMessage in RealTimeData.LastMedias)
                {
                    _lastMedias.Add(serverMessage.AdaptTo<BriveZo.Dashboard.Model.FormattedServerMessage>());
                }
                _lastSessions.Clear();
                foreach (BriveZo.Business.Domain.ServerSession serverSession in RealTimeData.LastSessions)
                {
                    _lastSessions.Add(serverSession.AdaptTo<BriveZo.Dashboard.Model.ServerSession>());
                }
                _lastStatuses.Clear();
                foreach (BriveZo.Business.Domain.StreamMonitor mon in RealTimeData.LastStatuses)
                {
                    _lastStatuses.Add(mon.AdaptTo<BriveZo.Dashboard.Model.StreamMonitor>());
                }
                _lastUsers.Clear();
                foreach (BriveZo.Business.Domain.Summaries.AggregatedHistory aH in RealTimeData.LastViewers)
                {
                    _lastUsers.Add(aH.AdaptTo<BriveZo.Dashboard.Model.AggregatedHistory>());
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // The flag is reset here even when an exception is rethrown, so it cannot stay
                // stuck at true after a failed reload.
                _isRefreshing = false;
            }
        }

        #region IDashboardModel Members
        
        public List<BriveZo.Dashboard.Model.Country> Countries 
        {
            get { return _countries; }
        }
        
        public IList<BriveZo.Business.Domain.Server> DomainServers 
        {
            get 
            {
                // If the field is null, the getter creates and stores an empty list, so callers
                // never receive null.
                return _domainServers ?? (_domainServers = new List<BriveZo.Business.Domain.Server>());
            }
            set
            {
                // The setter copies the incoming list, so later changes to the caller's list do
                // not reach the model. A null value becomes an empty list.
                _domainServers = value != null ? new List<BriveZo.Business.Domain.Server>(value) : new List<BriveZo.Business.Domain.Server>();
            }
        }

        public BriveZo.Business.Domain.Profile SelectedProfile
        {
            get { return _selectedProfile; }
            set { _selectedProfile = value; }
        }

        public IList<BriveZo.Dashboard.Model.ServerSession> ActiveUsers            
        {
            get { return _activeUsers; }
        }

        public IList<BriveZo.Dashboard.Model.FormattedServerMessage> LastMedias                               
        {
            get { return _lastMedias; }
        }
        public IList<BriveZo.Dashboard.Model.ServerSession> LastSessions          
        {
            get { return _lastSessions; }   
        }
        public IList<BriveZo.Dashboard.Model.StreamMonitor> LastStatuses          
        {
            get { return _lastStatuses; }
        }
        public IList<BriveZo.Dashboard.Model.AggregatedHistory> LastUsers          
        {
            get { return _lastUsers; }
        }

        public IList<BriveZo.Dashboard.Model.Location> Locations                  
        {
            get 
            {
                IList<BriveZo.Business.Domain.Location> locations;
                BriveZo.Business.Domain.Location[] _locations;
                List<BriveZo.Dashboard.Model.Location> loc;

                // The lock is taken on the ActiveSessions object. Any other code that locks that
                // same object is held off while the locations are read and adapted.
                lock (RealTimeData.ActiveSessions)
                {                    
                    locations = RealTimeData.GetLocations;
                    // The locations are copied into an array, and the loop walks that fixed
                    // snapshot. For example, if GetLocations returns 3 items, the array and the
                    // result list's capacity are both 3.
                    _locations = new BriveZo.Business.Domain.Location[locations.Count];
                    locations.CopyTo(_locations, 0);
                    loc = new List<BriveZo.Dashboard.Model.Location>(locations.Count);
                    foreach (BriveZo.Business.Domain.Location location in _locations)
                        loc.Add(location.AdaptTo<BriveZo.Dashboard.Model.Location>());
                }
                // Each read returns a new list of freshly adapted locations, so editing the result
                // does not affect the model.
                return loc;
            }
        }
        public BriveZo.Dashboard.Model.RealTimeMode Mode                                                       
        {
            // Mode is adapted from the current RealTimeData on every read and is not cached.
            get { return RealTimeData.Mode.AdaptTo<BriveZo.Dashboard.Model.RealTimeMode>(); }
        }
        public IList<BriveZo.Dashboard.Model.Server> Servers 
        {
            get
            {
                List<BriveZo.Dashboard.Model.Server> _servers = new List<BriveZo.Dashboard.Model.Server>();
                BriveZo.Business.Domain.Server[] srvs;

                // The lock is taken on whichever list instance is current at that moment. The
                // setter can swap in a new instance, and the array is copied from the instance
                // that was locked.
                lock (_domainServers)
                {
                    srvs = _domainServers.ToArray();
                }
                
                // Adaptation runs outside the lock on the copied array, so the lock is held only
                // for the copy.
                foreach (BriveZo.Business.Domain.Server _srv in srvs)
                {
                    _servers.Add(_srv.AdaptTo<BriveZo.Dashboard.Model.Server>());
                }
                return _servers;
            }
        }
        /// <summary>
        /// Replacing RealTimeData does not refresh the cached lists. ActiveUsers, LastMedias,
        /// LastSessions, LastStatuses and LastUsers reflect the new data only after
        /// LoadFromRealTimeData runs. Locations and Mode read the new object straight away.
        /// </summary>
        public BriveZo.Business.Domain.Summaries.RealTimeData RealTimeData
        {
            get { return _realTimeData; }
            set { _realTimeData = value; }
        }
        public LicenseInfo LicenseInfo 
        {
            get { return _licenseInfo; }
            set { _licenseInfo = value; }
        }
        public TimeSpan Span 
        {
            get { return _span; }
            set { _span = value; }
        }
        /// <summary>
        /// The setter can change the flag outside a reload. LoadFromRealTimeData sets it to true at
        /// the start and to false when it ends.
        /// </summary>
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set { _isRefreshing = value; }
        }

        #endregion
    }

}
