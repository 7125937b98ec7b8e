/*
 * Persists an account profile (table Profile) with contact, billing, credit, validity, reporting
 * and SMTP settings. It owns a cascading collection of MediaProgram. Computed properties walk
 * MediaPrograms and then each program's Servers, which loads the lazy collections. They count
 * servers, find the newest server event and detect whether any server has FTP settings.
 * SmtpSettings has no cascade, so the static helpers save it before saving the profile. The static
 * helpers create, query, evict and refresh profiles, mostly through the shared session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveZo.Business.Domain.Base;
using NHibernate.Mapping.Attributes;
using NHibernate;
using NHibernate.Criterion;
using BriveZo.Core.Win;
using BriveZo.Business.Domain.Interfaces;

namespace BriveZo.Business.Domain
{
    #region ENUMS
    /// <summary>
    /// Explicit numbers keep stored values stable. The Type property saves these values as ints in
    /// the StreamType column.
    /// </summary>
    public enum ProfileType
    {
        None = 0,
        Live = 1,
        PseudoLive = 2,
        Hybrid = 3,
        OnDemand = 4,
        Scdn = 5
    }
    #endregion

    [Class(Table = "Profile")]
    [Serializable()]
    public class Profile : DomainObject<Profile>, IAuditable
    {
        private string _email;
        private string _username;
        private string _password;
        private string _firstname;
        private string _lastname;
        private string _company;
        private string _address;
        private string _zipCode;
        private string _city;
        private Country _country;
        private string _taxNumber;
        private string _phone;
        private DateTime _creationDate;
        private bool _active;
        private DateTime? _lastLogon;
        private long _credits;
        private bool _newsletter;
        private Guid _serial;
        private ProfileType _type;
        private DateTime? _lastUpdated;
        private SmtpSettings _smtpsettings;
        private DateTime? _validity;

        /// <summary>
        /// The mapping is inverse, so the ProfileId foreign key is written from each MediaProgram's
        /// side. AllDeleteOrphan deletes a program removed from this list when the session flushes.
        /// Field access lets NHibernate fill _mediaPrograms directly, without the MediaPrograms
        /// setter.
        /// </summary>
        [Bag(0, Access = "field", Inverse = true, Lazy = true, Cascade = CascadeStyle.AllDeleteOrphan)]
        [Key(1, Column = "ProfileId")]
        [OneToMany(2, ClassType = typeof(MediaProgram))]
        private IList<MediaProgram> _mediaPrograms = new List<MediaProgram>();

        /// <summary>
        /// NHibernate also calls this constructor when loading a row, then overwrites the mapped
        /// values. A fresh Serial and SmtpSettings are kept only for profiles created in code. The
        /// dates use local time.
        /// </summary>
        public Profile()
        {
            Active = true;
            CreationDate = DateTime.Now;
            LastLogon = DateTime.Now;
            LastUpdated = DateTime.Now;
            SmtpSettings = new SmtpSettings();
            Type = ProfileType.Live;
            Serial = Guid.NewGuid();
            RealTimeDataIncludeUsers = true;
            AllowedChannels = -1;
            AllowedStreams = -1;
        }

        [Property(NotNull = false, Access = "property", Column = "AllowedChannels")]
        public virtual int AllowedChannels { get; set; }
        [Property(NotNull = false, Access = "property", Column = "AllowedStreams")]
        public virtual int AllowedStreams { get; set; }
        [Property(NotNull = false, Access = "property", Column = "Email")]
        public virtual string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        [Property(NotNull = false, Access = "property", Column = "Username")]
        public virtual string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Passwd")]
        public virtual string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Firstname")]
        public virtual string Firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Lasname")]
        public virtual string Lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Company")]
        public virtual string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Address")]
        public virtual string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "ZipCode")]
        public virtual string ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "City")]
        public virtual string City
        {
            get { return _city; }
            set { _city = value; }
        }

        /// <summary>
        /// Lazy is false, so Country is loaded together with the profile.
        /// </summary>
        [ManyToOne(Access = "property", Column = "CountryId", NotNull = false, Lazy=Laziness.False)]
        public virtual Country Country
        {
            get { return _country; }
            set { _country = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "TaxNumber")]
        public virtual string TaxNumber
        {
            get { return _taxNumber; }
            set { _taxNumber = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Phone")]
        public virtual string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// The column is not null, and the constructor always sets a value.
        /// </summary>
        [Property(NotNull = true, Access = "property", Column = "CreationDate")]
        public virtual DateTime CreationDate
        {
            get { return _creationDate; }
            set { _creationDate = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Active")]
        public virtual bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "LastLogon")]
        public virtual DateTime? LastLogon
        {
            get { return _lastLogon; }
            set { _lastLogon = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Credits")]
        public virtual long Credits
        {
            get { return _credits; }
            set { _credits = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Newsletter")]
        public virtual bool Newsletter
        {
            get { return _newsletter; }
            set { _newsletter = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Serial")]
        public virtual Guid Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        /// <summary>
        /// The enum is stored as an int in the StreamType column, not under its own name.
        /// </summary>
        [Property(NotNull = false, Access = "property", Type = "int", Column = "StreamType")]
        public virtual ProfileType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// All three detail levels are stored as int values of HistoryGrouping.
        /// </summary>
        [Property(NotNull = false, Access = "property", Type = "int", Column = "SessionsDetailLevel")]
        public virtual HistoryGrouping SessionsDetailLevel { get; set; }

        [Property(NotNull = false, Access = "property", Type = "int", Column = "CountriesDetailLevel")]
        public virtual HistoryGrouping CountriesDetailLevel { get; set; }

        [Property(NotNull = false, Access = "property", Type = "int", Column = "PlayersDetailLevel")]
        public virtual HistoryGrouping PlayersDetailLevel { get; set; }

        [Property(NotNull = false, Access = "property", Column = "RealTimeDataOutputDirectory")]
        public virtual string RealTimeDataOutputDirectory { get; set; }

        [Property(NotNull = false, Access = "property", Column = "RealTimeDataFtp")]
        public virtual string RealTimeDataFtp { get; set; }

        [Property(NotNull = false, Access = "property", Column = "RealTimeDataIncludeUsers")]
        public virtual bool RealTimeDataIncludeUsers { get; set; }

        /// <summary>
        /// Each call builds the combined server list and counts it. A server that appears under two
        /// programs is counted twice.
        /// </summary>
        public virtual int ServerCount
        {
            get
            {
                int count = 0;
                foreach (Server server in Servers)
                {
                    count++;
                }

                return count;
            }
        }

        public virtual int ChannelCount
        {
            get
            {
                // Reading Count loads the lazy MediaPrograms collection.
                return MediaPrograms.Count;
            }
        }

        /// <summary>
        /// With no servers, or no server that has a LastEvent, the result is null.
        /// </summary>
        public virtual DateTime? LastEvent
        {
            get
            {
                DateTime? lastEvent = null;

                foreach (Server server in Servers)
                {
                    // A comparison with a null lastEvent is false, so the null test is needed to
                    // take the first value. For example, events 10:00 then 12:00 give 12:00.
                    if (server.LastEvent.HasValue && (server.LastEvent > lastEvent || lastEvent == null))
                    {
                        lastEvent = server.LastEvent;
                    }
                }

                return lastEvent;
            }
        }

        public virtual bool AutomaticProcessingAvailable
        {
            get
            {
                // This stops at the first server with FTP settings. It returns false when there
                // are no programs or no servers.
                foreach (Server server in Servers)
                {
                    if (server.HasFtpSettings())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the servers of all 'MediaPrograms'.
        /// </summary>
        public virtual IEnumerable<Server> Servers
        {
            get
            {
                // A new list is built on every call, so changes to the result do not reach the
                // programs. Duplicates are not removed.
                List<Server> servers = new List<Server>();

                foreach (MediaProgram program in MediaPrograms)
                {
                    servers.AddRange(program.Servers);
                }

                return servers;
            }           
        }

        /// <summary>
        /// This returns true as soon as any program has at least one server, without building the
        /// combined list.
        /// </summary>
        private bool ContainsServers()
        {
            foreach (MediaProgram program in MediaPrograms)
            {
                if (program.Servers.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Assigning a new list here replaces the collection NHibernate tracks for the cascade.
        /// </summary>
        public virtual IList<MediaProgram> MediaPrograms
        {
            get { return _mediaPrograms; }
            set { _mediaPrograms = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "LastUpdated")]
        public virtual DateTime? LastUpdated
        {
            get { return _lastUpdated; }
            set { _lastUpdated = value; }
        }

        /// <summary>
        /// SmtpSettings is loaded eagerly. The mapping has no cascade, so it must be saved on its
        /// own before the profile.
        /// </summary>
        [ManyToOne(Access = "property", Column = "SmtpSettingsId", NotNull = false, Lazy=Laziness.False)]
        public virtual SmtpSettings SmtpSettings
        {
            get { return _smtpsettings; }
            set { _smtpsettings = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Validity")]
        public virtual DateTime? Validity
        {
            get { return _validity; }
            set { _validity = value; }
        }

        /// <summary>
        /// The back-reference is set because only the program side of the inverse mapping is
        /// stored. Contains relies on MediaProgram equality, so a duplicate add is ignored.
        /// </summary>
        public virtual void AddMediaProgram(MediaProgram program)
        {
            if(_mediaPrograms.Contains(program))
                return;

            program.Profile = this;
            _mediaPrograms.Add(program);
        }

        /// <summary>
        /// Clearing the back-reference and removing the program makes it an orphan, and the cascade
        /// deletes it on flush.
        /// </summary>
        public virtual void RemoveMediaProgram(MediaProgram program)
        {
            if(!_mediaPrograms.Contains(program))
                return;

            program.Profile = null;
            _mediaPrograms.Remove(program);
        }

        public override string ToString()
        {
            // With no Username the result is Company alone. Otherwise it is Company and Type, for
            // example "X - Live".
            if(string.IsNullOrEmpty(Username))
                return Company;
            else
                return string.Format("{0} - {1}", Company, Type.ToString());
        }

        public virtual bool HasCredentials()
        {
            // Both the username and the password must be non-empty.
            return (!string.IsNullOrEmpty(Username)) && (!string.IsNullOrEmpty(Password)); 
        }

        #region CLASS METHODS
        /// <summary>
        /// Returns all profiles that are active.
        /// </summary>
        public static IList<Profile> GetAllActive()
        {
            // The query runs on the shared session and returns the profiles whose Active flag is
            // true.
            ISession session = NHibernateSessionManager.Instance.GetSession();
            IList<Profile> profiles = session.CreateCriteria(typeof(Profile))
            .Add(Restrictions.Eq("Active", true))
            .List <Profile>();

            return profiles;
        }

        public static long Count()
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            // An HQL count returns a 64-bit value, which is why it is read as long.
            IQuery query = session.CreateQuery("select count(id) from Profile");
            long count = query.UniqueResult<long>();

            return count;
        }

        /// <summary>
        /// SmtpSettings is saved first so that the profile's SmtpSettingsId refers to a persistent
        /// row. Nothing is flushed here.
        /// </summary>
        public static void UpdateWithSmtpSettings(Profile profile)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            session.SaveOrUpdate(profile.SmtpSettings);
            session.SaveOrUpdate(profile); 
        }

        public static string DefaultProfileName
        {
            // The default profile is recognised only by this Company text.
            get { return "Default Profile";}
        }


        public static bool IsDefault(Profile profile)
        {
            Validator.ArgumentNotNull(profile, "profile");
            // The comparison uses the invariant culture and is case-sensitive, so "default
            // profile" does not match.
            return string.Equals(profile.Company, DefaultProfileName, StringComparison.InvariantCulture);
        }

        public static Profile CreateDefaultProfile()
        {
            return CreateProfile(DefaultProfileName);
        }

        /// <summary>
        /// The profile keeps the constructor defaults: active, Live, a new Serial and new
        /// SmtpSettings. Its SmtpSettings is saved before the profile for the same reason as in
        /// UpdateWithSmtpSettings.
        /// </summary>
        public static Profile CreateProfile(string company)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
         
            Profile profile = new Profile();
            profile.Company = company;
            session.SaveOrUpdate(profile.SmtpSettings);
            session.Save(profile);

            return profile;
        }

        public static void Evict(Profile profile)
        {
            // After eviction the shared session no longer tracks the profile, so later changes are
            // not flushed unless it is reattached.
            ISession session = NHibernateSessionManager.Instance.GetSession();
            session.Evict(profile);
        }

        public static void Refresh(Profile profile)
        {
            Refresh(profile, NHibernateSessionManager.Instance.GetSession());
        }

        /// <summary>
        /// This reloads the profile's state from the database and overwrites any unsaved changes in
        /// memory.
        /// </summary>
        public static void Refresh(Profile profile, ISession session)
        {
            session.Refresh(profile);
        }

        #endregion
    }
}
