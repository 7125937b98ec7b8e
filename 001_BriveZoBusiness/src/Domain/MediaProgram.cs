/*
 * Maps one row of the Channel table, through NHibernate attributes, onto a weekly grid of 168
 * nullable text slots: 24 per day for seven days. Each row also carries a required name, an
 * optional profile, and lazy child bags of servers and program events. GetShowName picks a slot
 * from a DateTime's weekday and hour, and GetHourByIndex picks the same slots from a flat index 0
 * to 167, both in Monday-to-Sunday order. Both bags are inverse, so AddServer and RemoveServer
 * also set the server's own MediaProgram and skip duplicate or absent items. Count runs an HQL
 * count over all mapped rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using BriveZo.Business.Domain.Base;

using NAttribute = NHibernate.Mapping.Attributes;

namespace BriveZo.Business.Domain
{
    /// <summary>
    /// The class is marked for .NET binary serialization and is mapped by attribute to the Channel
    /// table, so one loaded MediaProgram is one Channel row. It derives from DomainObject with
    /// itself as the type argument. Renaming the class does not rename the table, and the HQL in
    /// Count names the class, not the table, so both must be kept in step when either changes.
    /// </summary>
    [Serializable]
    [NAttribute.Class(Table = "Channel")]
    public class MediaProgram : DomainObject<MediaProgram>
    {
        /// <summary>
        /// Backs Name, the only scalar here mapped NotNull, so NHibernate checks it is set before
        /// writing the row. ToString starts with it and appends nothing when it is null.
        /// </summary>
        private string _name;
        /// <summary>
        /// Backs Profile, a many-to-one through ProfileId that may be null. ToString reads
        /// Profile.Company only after a null check.
        /// </summary>
        private Profile _profile;
        /// <summary>
        /// First of 168 string slots, seven groups of 24, one per hour of the week. GetShowName
        /// reads Day1 for Monday through Day7 for Sunday, and GetHourByIndex counts them in the
        /// same order, so this slot is Monday 00:00 and flat index 0.
        /// </summary>
        private string _day1Hour00;
        private string _day1Hour01;
        private string _day1Hour02;
        private string _day1Hour03;
        private string _day1Hour04;
        private string _day1Hour05;
        private string _day1Hour06;
        private string _day1Hour07;
        private string _day1Hour08;
        private string _day1Hour09;
        private string _day1Hour10;
        private string _day1Hour11;
        /// <summary>
        /// Monday 12:00, flat index 12. In the Day1 group the flat index equals the hour.
        /// </summary>
        private string _day1Hour12;
        private string _day1Hour13;
        private string _day1Hour14;
        private string _day1Hour15;
        private string _day1Hour16;
        private string _day1Hour17;
        private string _day1Hour18;
        private string _day1Hour19;
        private string _day1Hour20;
        private string _day1Hour21;
        private string _day1Hour22;
        /// <summary>
        /// Last Monday slot, hour 23 and flat index 23. The next field starts Tuesday at index 24.
        /// </summary>
        private string _day1Hour23;
        /// <summary>
        /// Day2 group is Tuesday in GetShowName and flat indexes 24 to 47 in GetHourByIndex, so
        /// _day2Hour05 is index 24 + 5 = 29.
        /// </summary>
        private string _day2Hour00;
        private string _day2Hour01;
        private string _day2Hour02;
        private string _day2Hour03;
        private string _day2Hour04;
        private string _day2Hour05;
        private string _day2Hour06;
        private string _day2Hour07;
        private string _day2Hour08;
        private string _day2Hour09;
        private string _day2Hour10;
        private string _day2Hour11;
        private string _day2Hour12;
        private string _day2Hour13;
        private string _day2Hour14;
        private string _day2Hour15;
        private string _day2Hour16;
        private string _day2Hour17;
        private string _day2Hour18;
        private string _day2Hour19;
        private string _day2Hour20;
        private string _day2Hour21;
        private string _day2Hour22;
        private string _day2Hour23;
        /// <summary>
        /// Day3 group is Wednesday, flat indexes 48 to 71. For example, _day3Hour14 is 48 + 14 =
        /// 62.
        /// </summary>
        private string _day3Hour00;
        private string _day3Hour01;
        private string _day3Hour02;
        private string _day3Hour03;
        private string _day3Hour04;
        private string _day3Hour05;
        private string _day3Hour06;
        private string _day3Hour07;
        private string _day3Hour08;
        private string _day3Hour09;
        private string _day3Hour10;
        private string _day3Hour11;
        private string _day3Hour12;
        private string _day3Hour13;
        private string _day3Hour14;
        private string _day3Hour15;
        private string _day3Hour16;
        private string _day3Hour17;
        private string _day3Hour18;
        private string _day3Hour19;
        private string _day3Hour20;
        private string _day3Hour21;
        private string _day3Hour22;
        private string _day3Hour23;
        /// <summary>
        /// Day4 group is Thursday, flat indexes 72 to 95. For example, _day4Hour18 is 72 + 18 = 90.
        /// </summary>
        private string _day4Hour00;
        private string _day4Hour01;
        private string _day4Hour02;
        private string _day4Hour03;
        private string _day4Hour04;
        private string _day4Hour05;
        private string _day4Hour06;
        private string _day4Hour07;
        private string _day4Hour08;
        private string _day4Hour09;
        private string _day4Hour10;
        private string _day4Hour11;
        private string _day4Hour12;
        private string _day4Hour13;
        private string _day4Hour14;
        private string _day4Hour15;
        private string _day4Hour16;
        private string _day4Hour17;
        private string _day4Hour18;
        private string _day4Hour19;
        private string _day4Hour20;
        private string _day4Hour21;
        private string _day4Hour22;
        private string _day4Hour23;
        /// <summary>
        /// Day5 group is Friday, flat indexes 96 to 119. For example, _day5Hour04 is 96 + 4 = 100.
        /// </summary>
        private string _day5Hour00;
        private string _day5Hour01;
        private string _day5Hour02;
        private string _day5Hour03;
        private string _day5Hour04;
        private string _day5Hour05;
        private string _day5Hour06;
        private string _day5Hour07;
        private string _day5Hour08;
        private string _day5Hour09;
        private string _day5Hour10;
        private string _day5Hour11;
        private string _day5Hour12;
        private string _day5Hour13;
        private string _day5Hour14;
        private string _day5Hour15;
        private string _day5Hour16;
        private string _day5Hour17;
        private string _day5Hour18;
        private string _day5Hour19;
        private string _day5Hour20;
        private string _day5Hour21;
        private string _day5Hour22;
        private string _day5Hour23;
        /// <summary>
        /// Day6 group is Saturday, flat indexes 120 to 143. For example, _day6Hour20 is 120 + 20 =
        /// 140.
        /// </summary>
        private string _day6Hour00;
        private string _day6Hour01;
        private string _day6Hour02;
        private string _day6Hour03;
        private string _day6Hour04;
        private string _day6Hour05;
        private string _day6Hour06;
        private string _day6Hour07;
        private string _day6Hour08;
        private string _day6Hour09;
        private string _day6Hour10;
        private string _day6Hour11;
        private string _day6Hour12;
        private string _day6Hour13;
        private string _day6Hour14;
        private string _day6Hour15;
        private string _day6Hour16;
        private string _day6Hour17;
        private string _day6Hour18;
        private string _day6Hour19;
        private string _day6Hour20;
        private string _day6Hour21;
        private string _day6Hour22;
        private string _day6Hour23;
        /// <summary>
        /// Day7 group is Sunday, which DayOfWeek numbers 0 but this grid puts last, with flat
        /// indexes 144 to 167. _day7Hour23 is 144 + 23 = 167, the highest index GetHourByIndex
        /// accepts.
        /// </summary>
        private string _day7Hour00;
        private string _day7Hour01;
        private string _day7Hour02;
        private string _day7Hour03;
        private string _day7Hour04;
        private string _day7Hour05;
        private string _day7Hour06;
        private string _day7Hour07;
        private string _day7Hour08;
        private string _day7Hour09;
        private string _day7Hour10;
        private string _day7Hour11;
        private string _day7Hour12;
        private string _day7Hour13;
        private string _day7Hour14;
        private string _day7Hour15;
        private string _day7Hour16;
        private string _day7Hour17;
        private string _day7Hour18;
        private string _day7Hour19;
        private string _day7Hour20;
        private string _day7Hour21;
        private string _day7Hour22;
        /// <summary>
        /// Last of the 168 slots. Seven days times 24 hours gives 168, so valid flat indexes run 0
        /// to 167.
        /// </summary>
        private string _day7Hour23;

        /// <summary>
        /// Maps the servers as a lazy, inverse bag of Server rows found by their ChannelId column.
        /// Access = field means NHibernate reads and writes _servers directly rather than through
        /// Servers. Inverse = true leaves the foreign key to the Server side, which is why
        /// AddServer and RemoveServer set server.MediaProgram as well as editing the list. Cascade
        /// All passes save, update and delete of this program on to the servers in the bag. A bag
        /// allows duplicates, so AddServer checks Contains itself.
        /// </summary>
        [NAttribute.Bag(0, Access = "field", Inverse = true, Cascade = NAttribute.CascadeStyle.All, Lazy = true)]
        [NAttribute.Key(1, Column = "ChannelId")]
        [NAttribute.OneToMany(2, ClassType = typeof(Server))]
        private IList<Server> _servers = new List<Server>();
        /// <summary>
        /// Same mapping as the servers bag, here for ProgramEvent rows keyed by ChannelId.
        /// RemoveProgramEvent is the only method here that edits it, and it changes only the list,
        /// not the event object.
        /// </summary>
        [NAttribute.Bag(0, Access = "field", Inverse = true, Cascade = NAttribute.CascadeStyle.All, Lazy = true)]
        [NAttribute.Key(1, Column = "ChannelId")]
        [NAttribute.OneToMany(2, ClassType = typeof(ProgramEvent))]
        private IList<ProgramEvent> _events = new List<ProgramEvent>();

        #region Constructors

        //Base Constructor
        public MediaProgram() { }

        #endregion

        #region Properties

        /// <summary>
        /// Required Name column, checked for null before the row is written. Access = property
        /// sends NHibernate through this getter and setter. The member is virtual, as NHibernate
        /// proxies need, so lazy loading can intercept it.
        /// </summary>
        [NAttribute.Property(NotNull = true, Access = "property", Column = "Name")]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Optional many-to-one on ProfileId, fetched with a join so the profile can come back in
        /// the same select as the channel row. XmlIgnore affects only XmlSerializer; it has no
        /// effect on binary serialization of the _profile field.
        /// </summary>
        [NAttribute.ManyToOne(Access = "property", Column = "ProfileId", NotNull = false, ClassType = typeof(Profile), Fetch = NAttribute.FetchMode.Join)]
        [XmlIgnore]
        public virtual Profile Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        /// <summary>
        /// Returns the mapped bag itself, not a copy. Servers added straight to it bypass AddServer
        /// and keep whatever MediaProgram they already had.
        /// </summary>
        public virtual IList<Server> Servers
        {
            get
            {
                return _servers;
            }
            set
            {
                // Replaces the whole list that the field-access mapping reads. The MediaProgram
                // reference of each server, old or new, is not touched.
                _servers = value;
            }
        }
        /// <summary>
        /// Returns the events bag itself, not a copy. Items added through it are reached by the
        /// Cascade All on _events when the program is saved.
        /// </summary>
        public virtual IList<ProgramEvent> Events
        {
            get
            {
                return _events;
            }
            set
            {
                // Replaces the list reference only; no event object is changed.
                _events = value;
            }
        }

        /// <summary>
        /// Builds a one-line label: the name, then the server count if the list exists, then the
        /// profile's Company if a profile is set. For a program named News with three servers and
        /// no profile the result is "News - 3 Servers".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // A null Name appends nothing, so the label can begin with the separator, as in " - 3
            // Servers".
            builder.Append(Name);
            // Servers is null only if the setter was given null. The field starts as an empty
            // list, which still prints " - 0 Servers".
            if (Servers != null)
            {
                // Reading Count on a lazy bag that has not been loaded makes NHibernate load it,
                // which needs the session that loaded this program to still be open.
                builder.AppendFormat(" - {0} Servers", Servers.Count);
            }
            // Profile is optional in the mapping, so the company part is skipped when it is unset.
            if (Profile != null)
            {
                // AppendFormat renders a null argument as empty text, so a profile with a null
                // Company adds only " - ".
                builder.AppendFormat(" - {0}", Profile.Company);
            }
            return builder.ToString();
        }


        /// <summary>
        /// Each hour property maps one nullable column of up to 100 characters, named like the
        /// property. Access = property routes NHibernate through this getter and setter, and the
        /// property is virtual so proxies can override it. Day1Hour00 is Monday 00:00, flat index
        /// 0.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour00", Length = 100)]
        public virtual string Day1Hour00
        {
            get { return _day1Hour00; }
            set { _day1Hour00 = value; }
        }
        /// <summary>
        /// Monday 01:00, flat index 1. The hour properties differ only in column and field, so a
        /// new slot would need a field, a property with its column attribute, and matching cases in
        /// both GetShowName and GetHourByIndex.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour01", Length = 100)]
        public virtual string Day1Hour01
        {
            get { return _day1Hour01; }
            set { _day1Hour01 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour02", Length = 100)]
        public virtual string Day1Hour02
        {
            get { return _day1Hour02; }
            set { _day1Hour02 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour03", Length = 100)]
        public virtual string Day1Hour03
        {
            get { return _day1Hour03; }
            set { _day1Hour03 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour04", Length = 100)]
        public virtual string Day1Hour04
        {
            get { return _day1Hour04; }
            set { _day1Hour04 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour05", Length = 100)]
        public virtual string Day1Hour05
        {
            get { return _day1Hour05; }
            set { _day1Hour05 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour06", Length = 100)]
        public virtual string Day1Hour06
        {
            get { return _day1Hour06; }
            set { _day1Hour06 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour07", Length = 100)]
        public virtual string Day1Hour07
        {
            get { return _day1Hour07; }
            set { _day1Hour07 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour08", Length = 100)]
        public virtual string Day1Hour08
        {
            get { return _day1Hour08; }
            set { _day1Hour08 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour09", Length = 100)]
        public virtual string Day1Hour09
        {
            get { return _day1Hour09; }
            set { _day1Hour09 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour10", Length = 100)]
        public virtual string Day1Hour10
        {
            get { return _day1Hour10; }
            set { _day1Hour10 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour11", Length = 100)]
        public virtual string Day1Hour11
        {
            get { return _day1Hour11; }
            set { _day1Hour11 = value; }
        }
        /// <summary>
        /// Monday 12:00, flat index 12. GetShowName returns it for any Monday time from 12:00:00 to
        /// 12:59:59 because it reads only DateTime.Hour.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour12", Length = 100)]
        public virtual string Day1Hour12
        {
            get { return _day1Hour12; }
            set { _day1Hour12 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour13", Length = 100)]
        public virtual string Day1Hour13
        {
            get { return _day1Hour13; }
            set { _day1Hour13 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour14", Length = 100)]
        public virtual string Day1Hour14
        {
            get { return _day1Hour14; }
            set { _day1Hour14 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour15", Length = 100)]
        public virtual string Day1Hour15
        {
            get { return _day1Hour15; }
            set { _day1Hour15 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour16", Length = 100)]
        public virtual string Day1Hour16
        {
            get { return _day1Hour16; }
            set { _day1Hour16 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour17", Length = 100)]
        public virtual string Day1Hour17
        {
            get { return _day1Hour17; }
            set { _day1Hour17 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour18", Length = 100)]
        public virtual string Day1Hour18
        {
            get { return _day1Hour18; }
            set { _day1Hour18 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour19", Length = 100)]
        public virtual string Day1Hour19
        {
            get { return _day1Hour19; }
            set { _day1Hour19 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour20", Length = 100)]
        public virtual string Day1Hour20
        {
            get { return _day1Hour20; }
            set { _day1Hour20 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour21", Length = 100)]
        public virtual string Day1Hour21
        {
            get { return _day1Hour21; }
            set { _day1Hour21 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour22", Length = 100)]
        public virtual string Day1Hour22
        {
            get { return _day1Hour22; }
            set { _day1Hour22 = value; }
        }
        /// <summary>
        /// Monday 23:00, index 23, the last slot GetShowName can return for a Monday.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day1Hour23", Length = 100)]
        public virtual string Day1Hour23
        {
            get { return _day1Hour23; }
            set { _day1Hour23 = value; }
        }
        /// <summary>
        /// Tuesday 00:00, flat index 24. The Day2 group runs to Day2Hour23 at index 47.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour00", Length = 100)]
        public virtual string Day2Hour00
        {
            get { return _day2Hour00; }
            set { _day2Hour00 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour01", Length = 100)]
        public virtual string Day2Hour01
        {
            get { return _day2Hour01; }
            set { _day2Hour01 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour02", Length = 100)]
        public virtual string Day2Hour02
        {
            get { return _day2Hour02; }
            set { _day2Hour02 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour03", Length = 100)]
        public virtual string Day2Hour03
        {
            get { return _day2Hour03; }
            set { _day2Hour03 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour04", Length = 100)]
        public virtual string Day2Hour04
        {
            get { return _day2Hour04; }
            set { _day2Hour04 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour05", Length = 100)]
        public virtual string Day2Hour05
        {
            get { return _day2Hour05; }
            set { _day2Hour05 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour06", Length = 100)]
        public virtual string Day2Hour06
        {
            get { return _day2Hour06; }
            set { _day2Hour06 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour07", Length = 100)]
        public virtual string Day2Hour07
        {
            get { return _day2Hour07; }
            set { _day2Hour07 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour08", Length = 100)]
        public virtual string Day2Hour08
        {
            get { return _day2Hour08; }
            set { _day2Hour08 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour09", Length = 100)]
        public virtual string Day2Hour09
        {
            get { return _day2Hour09; }
            set { _day2Hour09 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour10", Length = 100)]
        public virtual string Day2Hour10
        {
            get { return _day2Hour10; }
            set { _day2Hour10 = value; }
        }
        /// <summary>
        /// Tuesday 11:00, index 24 + 11 = 35.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour11", Length = 100)]
        public virtual string Day2Hour11
        {
            get { return _day2Hour11; }
            set { _day2Hour11 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour12", Length = 100)]
        public virtual string Day2Hour12
        {
            get { return _day2Hour12; }
            set { _day2Hour12 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour13", Length = 100)]
        public virtual string Day2Hour13
        {
            get { return _day2Hour13; }
            set { _day2Hour13 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour14", Length = 100)]
        public virtual string Day2Hour14
        {
            get { return _day2Hour14; }
            set { _day2Hour14 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour15", Length = 100)]
        public virtual string Day2Hour15
        {
            get { return _day2Hour15; }
            set { _day2Hour15 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour16", Length = 100)]
        public virtual string Day2Hour16
        {
            get { return _day2Hour16; }
            set { _day2Hour16 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour17", Length = 100)]
        public virtual string Day2Hour17
        {
            get { return _day2Hour17; }
            set { _day2Hour17 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour18", Length = 100)]
        public virtual string Day2Hour18
        {
            get { return _day2Hour18; }
            set { _day2Hour18 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour19", Length = 100)]
        public virtual string Day2Hour19
        {
            get { return _day2Hour19; }
            set { _day2Hour19 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour20", Length = 100)]
        public virtual string Day2Hour20
        {
            get { return _day2Hour20; }
            set { _day2Hour20 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour21", Length = 100)]
        public virtual string Day2Hour21
        {
            get { return _day2Hour21; }
            set { _day2Hour21 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour22", Length = 100)]
        public virtual string Day2Hour22
        {
            get { return _day2Hour22; }
            set { _day2Hour22 = value; }
        }
        /// <summary>
        /// Tuesday 23:00, index 24 + 23 = 47.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day2Hour23", Length = 100)]
        public virtual string Day2Hour23
        {
            get { return _day2Hour23; }
            set { _day2Hour23 = value; }
        }
        /// <summary>
        /// Wednesday 00:00, flat index 48. Day3 covers indexes 48 to 71.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour00", Length = 100)]
        public virtual string Day3Hour00
        {
            get { return _day3Hour00; }
            set { _day3Hour00 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour01", Length = 100)]
        public virtual string Day3Hour01
        {
            get { return _day3Hour01; }
            set { _day3Hour01 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour02", Length = 100)]
        public virtual string Day3Hour02
        {
            get { return _day3Hour02; }
            set { _day3Hour02 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour03", Length = 100)]
        public virtual string Day3Hour03
        {
            get { return _day3Hour03; }
            set { _day3Hour03 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour04", Length = 100)]
        public virtual string Day3Hour04
        {
            get { return _day3Hour04; }
            set { _day3Hour04 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour05", Length = 100)]
        public virtual string Day3Hour05
        {
            get { return _day3Hour05; }
            set { _day3Hour05 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour06", Length = 100)]
        public virtual string Day3Hour06
        {
            get { return _day3Hour06; }
            set { _day3Hour06 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour07", Length = 100)]
        public virtual string Day3Hour07
        {
            get { return _day3Hour07; }
            set { _day3Hour07 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour08", Length = 100)]
        public virtual string Day3Hour08
        {
            get { return _day3Hour08; }
            set { _day3Hour08 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour09", Length = 100)]
        public virtual string Day3Hour09
        {
            get { return _day3Hour09; }
            set { _day3Hour09 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour10", Length = 100)]
        public virtual string Day3Hour10
        {
            get { return _day3Hour10; }
            set { _day3Hour10 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour11", Length = 100)]
        public virtual string Day3Hour11
        {
            get { return _day3Hour11; }
            set { _day3Hour11 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour12", Length = 100)]
        public virtual string Day3Hour12
        {
            get { return _day3Hour12; }
            set { _day3Hour12 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour13", Length = 100)]
        public virtual string Day3Hour13
        {
            get { return _day3Hour13; }
            set { _day3Hour13 = value; }
        }
        /// <summary>
        /// Wednesday 14:00, index 48 + 14 = 62. A DateTime of Wednesday 14:30 reaches it through
        /// GetShowName.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour14", Length = 100)]
        public virtual string Day3Hour14
        {
            get { return _day3Hour14; }
            set { _day3Hour14 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour15", Length = 100)]
        public virtual string Day3Hour15
        {
            get { return _day3Hour15; }
            set { _day3Hour15 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour16", Length = 100)]
        public virtual string Day3Hour16
        {
            get { return _day3Hour16; }
            set { _day3Hour16 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour17", Length = 100)]
        public virtual string Day3Hour17
        {
            get { return _day3Hour17; }
            set { _day3Hour17 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour18", Length = 100)]
        public virtual string Day3Hour18
        {
            get { return _day3Hour18; }
            set { _day3Hour18 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour19", Length = 100)]
        public virtual string Day3Hour19
        {
            get { return _day3Hour19; }
            set { _day3Hour19 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour20", Length = 100)]
        public virtual string Day3Hour20
        {
            get { return _day3Hour20; }
            set { _day3Hour20 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour21", Length = 100)]
        public virtual string Day3Hour21
        {
            get { return _day3Hour21; }
            set { _day3Hour21 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour22", Length = 100)]
        public virtual string Day3Hour22
        {
            get { return _day3Hour22; }
            set { _day3Hour22 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day3Hour23", Length = 100)]
        public virtual string Day3Hour23
        {
            get { return _day3Hour23; }
            set { _day3Hour23 = value; }
        }
        /// <summary>
        /// Thursday 00:00, flat index 72. Day4 covers indexes 72 to 95.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour00", Length = 100)]
        public virtual string Day4Hour00
        {
            get { return _day4Hour00; }
            set { _day4Hour00 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour01", Length = 100)]
        public virtual string Day4Hour01
        {
            get { return _day4Hour01; }
            set { _day4Hour01 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour02", Length = 100)]
        public virtual string Day4Hour02
        {
            get { return _day4Hour02; }
            set { _day4Hour02 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour03", Length = 100)]
        public virtual string Day4Hour03
        {
            get { return _day4Hour03; }
            set { _day4Hour03 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour04", Length = 100)]
        public virtual string Day4Hour04
        {
            get { return _day4Hour04; }
            set { _day4Hour04 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour05", Length = 100)]
        public virtual string Day4Hour05
        {
            get { return _day4Hour05; }
            set { _day4Hour05 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour06", Length = 100)]
        public virtual string Day4Hour06
        {
            get { return _day4Hour06; }
            set { _day4Hour06 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour07", Length = 100)]
        public virtual string Day4Hour07
        {
            get { return _day4Hour07; }
            set { _day4Hour07 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour08", Length = 100)]
        public virtual string Day4Hour08
        {
            get { return _day4Hour08; }
            set { _day4Hour08 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour09", Length = 100)]
        public virtual string Day4Hour09
        {
            get { return _day4Hour09; }
            set { _day4Hour09 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour10", Length = 100)]
        public virtual string Day4Hour10
        {
            get { return _day4Hour10; }
            set { _day4Hour10 = value; }
        }
        /// <summary>
        /// Thursday 11:00, index 72 + 11 = 83.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour11", Length = 100)]
        public virtual string Day4Hour11
        {
            get { return _day4Hour11; }
            set { _day4Hour11 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour12", Length = 100)]
        public virtual string Day4Hour12
        {
            get { return _day4Hour12; }
            set { _day4Hour12 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour13", Length = 100)]
        public virtual string Day4Hour13
        {
            get { return _day4Hour13; }
            set { _day4Hour13 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour14", Length = 100)]
        public virtual string Day4Hour14
        {
            get { return _day4Hour14; }
            set { _day4Hour14 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour15", Length = 100)]
        public virtual string Day4Hour15
        {
            get { return _day4Hour15; }
            set { _day4Hour15 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour16", Length = 100)]
        public virtual string Day4Hour16
        {
            get { return _day4Hour16; }
            set { _day4Hour16 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour17", Length = 100)]
        public virtual string Day4Hour17
        {
            get { return _day4Hour17; }
            set { _day4Hour17 = value; }
        }
        /// <summary>
        /// Thursday 18:00, index 72 + 18 = 90.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour18", Length = 100)]
        public virtual string Day4Hour18
        {
            get { return _day4Hour18; }
            set { _day4Hour18 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour19", Length = 100)]
        public virtual string Day4Hour19
        {
            get { return _day4Hour19; }
            set { _day4Hour19 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour20", Length = 100)]
        public virtual string Day4Hour20
        {
            get { return _day4Hour20; }
            set { _day4Hour20 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour21", Length = 100)]
        public virtual string Day4Hour21
        {
            get { return _day4Hour21; }
            set { _day4Hour21 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour22", Length = 100)]
        public virtual string Day4Hour22
        {
            get { return _day4Hour22; }
            set { _day4Hour22 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day4Hour23", Length = 100)]
        public virtual string Day4Hour23
        {
            get { return _day4Hour23; }
            set { _day4Hour23 = value; }
        }
        /// <summary>
        /// Friday 00:00, flat index 96. Day5 covers indexes 96 to 119.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour00", Length = 100)]
        public virtual string Day5Hour00
        {
            get { return _day5Hour00; }
            set { _day5Hour00 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour01", Length = 100)]
        public virtual string Day5Hour01
        {
            get { return _day5Hour01; }
            set { _day5Hour01 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour02", Length = 100)]
        public virtual string Day5Hour02
        {
            get { return _day5Hour02; }
            set { _day5Hour02 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour03", Length = 100)]
        public virtual string Day5Hour03
        {
            get { return _day5Hour03; }
            set { _day5Hour03 = value; }
        }
        /// <summary>
        /// Friday 04:00, index 96 + 4 = 100, the slot GetHourByIndex(100) returns.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour04", Length = 100)]
        public virtual string Day5Hour04
        {
            get { return _day5Hour04; }
            set { _day5Hour04 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour05", Length = 100)]
        public virtual string Day5Hour05
        {
            get { return _day5Hour05; }
            set { _day5Hour05 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour06", Length = 100)]
        public virtual string Day5Hour06
        {
            get { return _day5Hour06; }
            set { _day5Hour06 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour07", Length = 100)]
        public virtual string Day5Hour07
        {
            get { return _day5Hour07; }
            set { _day5Hour07 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour08", Length = 100)]
        public virtual string Day5Hour08
        {
            get { return _day5Hour08; }
            set { _day5Hour08 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour09", Length = 100)]
        public virtual string Day5Hour09
        {
            get { return _day5Hour09; }
            set { _day5Hour09 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour10", Length = 100)]
        public virtual string Day5Hour10
        {
            get { return _day5Hour10; }
            set { _day5Hour10 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour11", Length = 100)]
        public virtual string Day5Hour11
        {
            get { return _day5Hour11; }
            set { _day5Hour11 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour12", Length = 100)]
        public virtual string Day5Hour12
        {
            get { return _day5Hour12; }
            set { _day5Hour12 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour13", Length = 100)]
        public virtual string Day5Hour13
        {
            get { return _day5Hour13; }
            set { _day5Hour13 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour14", Length = 100)]
        public virtual string Day5Hour14
        {
            get { return _day5Hour14; }
            set { _day5Hour14 = value; }
        }
        /// <summary>
        /// Friday 15:00, index 96 + 15 = 111. GetShowName returns it for Friday 15:00 through
        /// 15:59.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour15", Length = 100)]
        public virtual string Day5Hour15
        {
            get { return _day5Hour15; }
            set { _day5Hour15 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour16", Length = 100)]
        public virtual string Day5Hour16
        {
            get { return _day5Hour16; }
            set { _day5Hour16 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour17", Length = 100)]
        public virtual string Day5Hour17
        {
            get { return _day5Hour17; }
            set { _day5Hour17 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour18", Length = 100)]
        public virtual string Day5Hour18
        {
            get { return _day5Hour18; }
            set { _day5Hour18 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour19", Length = 100)]
        public virtual string Day5Hour19
        {
            get { return _day5Hour19; }
            set { _day5Hour19 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour20", Length = 100)]
        public virtual string Day5Hour20
        {
            get { return _day5Hour20; }
            set { _day5Hour20 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour21", Length = 100)]
        public virtual string Day5Hour21
        {
            get { return _day5Hour21; }
            set { _day5Hour21 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour22", Length = 100)]
        public virtual string Day5Hour22
        {
            get { return _day5Hour22; }
            set { _day5Hour22 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day5Hour23", Length = 100)]
        public virtual string Day5Hour23
        {
            get { return _day5Hour23; }
            set { _day5Hour23 = value; }
        }
        /// <summary>
        /// Saturday 00:00, flat index 120. Day6 covers indexes 120 to 143.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour00", Length = 100)]
        public virtual string Day6Hour00
        {
            get { return _day6Hour00; }
            set { _day6Hour00 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour01", Length = 100)]
        public virtual string Day6Hour01
        {
            get { return _day6Hour01; }
            set { _day6Hour01 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour02", Length = 100)]
        public virtual string Day6Hour02
        {
            get { return _day6Hour02; }
            set { _day6Hour02 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour03", Length = 100)]
        public virtual string Day6Hour03
        {
            get { return _day6Hour03; }
            set { _day6Hour03 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour04", Length = 100)]
        public virtual string Day6Hour04
        {
            get { return _day6Hour04; }
            set { _day6Hour04 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour05", Length = 100)]
        public virtual string Day6Hour05
        {
            get { return _day6Hour05; }
            set { _day6Hour05 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour06", Length = 100)]
        public virtual string Day6Hour06
        {
            get { return _day6Hour06; }
            set { _day6Hour06 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour07", Length = 100)]
        public virtual string Day6Hour07
        {
            get { return _day6Hour07; }
            set { _day6Hour07 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour08", Length = 100)]
        public virtual string Day6Hour08
        {
            get { return _day6Hour08; }
            set { _day6Hour08 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour09", Length = 100)]
        public virtual string Day6Hour09
        {
            get { return _day6Hour09; }
            set { _day6Hour09 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour10", Length = 100)]
        public virtual string Day6Hour10
        {
            get { return _day6Hour10; }
            set { _day6Hour10 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour11", Length = 100)]
        public virtual string Day6Hour11
        {
            get { return _day6Hour11; }
            set { _day6Hour11 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour12", Length = 100)]
        public virtual string Day6Hour12
        {
            get { return _day6Hour12; }
            set { _day6Hour12 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour13", Length = 100)]
        public virtual string Day6Hour13
        {
            get { return _day6Hour13; }
            set { _day6Hour13 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour14", Length = 100)]
        public virtual string Day6Hour14
        {
            get { return _day6Hour14; }
            set { _day6Hour14 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour15", Length = 100)]
        public virtual string Day6Hour15
        {
            get { return _day6Hour15; }
            set { _day6Hour15 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour16", Length = 100)]
        public virtual string Day6Hour16
        {
            get { return _day6Hour16; }
            set { _day6Hour16 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour17", Length = 100)]
        public virtual string Day6Hour17
        {
            get { return _day6Hour17; }
            set { _day6Hour17 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour18", Length = 100)]
        public virtual string Day6Hour18
        {
            get { return _day6Hour18; }
            set { _day6Hour18 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour19", Length = 100)]
        public virtual string Day6Hour19
        {
            get { return _day6Hour19; }
            set { _day6Hour19 = value; }
        }
        /// <summary>
        /// Saturday 20:00, index 120 + 20 = 140.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour20", Length = 100)]
        public virtual string Day6Hour20
        {
            get { return _day6Hour20; }
            set { _day6Hour20 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour21", Length = 100)]
        public virtual string Day6Hour21
        {
            get { return _day6Hour21; }
            set { _day6Hour21 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour22", Length = 100)]
        public virtual string Day6Hour22
        {
            get { return _day6Hour22; }
            set { _day6Hour22 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day6Hour23", Length = 100)]
        public virtual string Day6Hour23
        {
            get { return _day6Hour23; }
            set { _day6Hour23 = value; }
        }
        /// <summary>
        /// Sunday 00:00, flat index 144. DayOfWeek numbers Sunday 0, but this grid places it
        /// seventh.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour00", Length = 100)]
        public virtual string Day7Hour00
        {
            get { return _day7Hour00; }
            set { _day7Hour00 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour01", Length = 100)]
        public virtual string Day7Hour01
        {
            get { return _day7Hour01; }
            set { _day7Hour01 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour02", Length = 100)]
        public virtual string Day7Hour02
        {
            get { return _day7Hour02; }
            set { _day7Hour02 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour03", Length = 100)]
        public virtual string Day7Hour03
        {
            get { return _day7Hour03; }
            set { _day7Hour03 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour04", Length = 100)]
        public virtual string Day7Hour04
        {
            get { return _day7Hour04; }
            set { _day7Hour04 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour05", Length = 100)]
        public virtual string Day7Hour05
        {
            get { return _day7Hour05; }
            set { _day7Hour05 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour06", Length = 100)]
        public virtual string Day7Hour06
        {
            get { return _day7Hour06; }
            set { _day7Hour06 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour07", Length = 100)]
        public virtual string Day7Hour07
        {
            get { return _day7Hour07; }
            set { _day7Hour07 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour08", Length = 100)]
        public virtual string Day7Hour08
        {
            get { return _day7Hour08; }
            set { _day7Hour08 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour09", Length = 100)]
        public virtual string Day7Hour09
        {
            get { return _day7Hour09; }
            set { _day7Hour09 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour10", Length = 100)]
        public virtual string Day7Hour10
        {
            get { return _day7Hour10; }
            set { _day7Hour10 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour11", Length = 100)]
        public virtual string Day7Hour11
        {
            get { return _day7Hour11; }
            set { _day7Hour11 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour12", Length = 100)]
        public virtual string Day7Hour12
        {
            get { return _day7Hour12; }
            set { _day7Hour12 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour13", Length = 100)]
        public virtual string Day7Hour13
        {
            get { return _day7Hour13; }
            set { _day7Hour13 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour14", Length = 100)]
        public virtual string Day7Hour14
        {
            get { return _day7Hour14; }
            set { _day7Hour14 = value; }
        }
        /// <summary>
        /// Sunday 15:00, index 144 + 15 = 159.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour15", Length = 100)]
        public virtual string Day7Hour15
        {
            get { return _day7Hour15; }
            set { _day7Hour15 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour16", Length = 100)]
        public virtual string Day7Hour16
        {
            get { return _day7Hour16; }
            set { _day7Hour16 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour17", Length = 100)]
        public virtual string Day7Hour17
        {
            get { return _day7Hour17; }
            set { _day7Hour17 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour18", Length = 100)]
        public virtual string Day7Hour18
        {
            get { return _day7Hour18; }
            set { _day7Hour18 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour19", Length = 100)]
        public virtual string Day7Hour19
        {
            get { return _day7Hour19; }
            set { _day7Hour19 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour20", Length = 100)]
        public virtual string Day7Hour20
        {
            get { return _day7Hour20; }
            set { _day7Hour20 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour21", Length = 100)]
        public virtual string Day7Hour21
        {
            get { return _day7Hour21; }
            set { _day7Hour21 = value; }
        }
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour22", Length = 100)]
        public virtual string Day7Hour22
        {
            get { return _day7Hour22; }
            set { _day7Hour22 = value; }
        }
        /// <summary>
        /// Sunday 23:00, index 167, the last slot of the week and the highest index GetHourByIndex
        /// takes.
        /// </summary>
        [NAttribute.Property(NotNull = false, Access = "property", Column = "Day7Hour23", Length = 100)]
        public virtual string Day7Hour23
        {
            get { return _day7Hour23; }
            set { _day7Hour23 = value; }
        } 
        #endregion

        /// <summary>
        /// Returns the slot for the weekday and hour of the given time, ignoring minutes, seconds,
        /// the calendar date and DateTime.Kind. No time zone conversion is applied, so the caller
        /// decides whether to pass local or UTC time. For Wednesday 14:30 it reads Day3Hour14. It
        /// calls the virtual property getters rather than the fields, so an override of a getter
        /// takes effect here.
        /// </summary>
        public virtual string GetShowName(DateTime hour)
        {
            // Monday maps to Day1. The chain tests the seven DayOfWeek values in Monday-to-Sunday
            // order, matching the Day1 to Day7 numbering rather than DayOfWeek's own numbers,
            // where Sunday is 0.
            if (hour.DayOfWeek == DayOfWeek.Monday)
            {
                // DateTime.Hour is always 0 to 23, so one of the 24 cases below always returns.
                switch (hour.Hour)
                {
                    // Midnight to 00:59 uses the 00 slot. In every branch the case number equals
                    // the hour in the slot's name.
                    case 0:
                        return Day1Hour00;
                    case 1:
                        return Day1Hour01;
                    case 2:
                        return Day1Hour02;
                    case 3:
                        return Day1Hour03;
                    case 4:
                        return Day1Hour04;
                    case 5:
                        return Day1Hour05;
                    case 6:
                        return Day1Hour06;
                    case 7:
                        return Day1Hour07;
                    case 8:
                        return Day1Hour08;
                    case 9:
                        return Day1Hour09;
                    case 10:
                        return Day1Hour10;
                    case 11:
                        return Day1Hour11;
                    case 12:
                        return Day1Hour12;
                    case 13:
                        return Day1Hour13;
                    case 14:
                        return Day1Hour14;
                    case 15:
                        return Day1Hour15;
                    case 16:
                        return Day1Hour16;
                    case 17:
                        return Day1Hour17;
                    case 18:
                        return Day1Hour18;
                    case 19:
                        return Day1Hour19;
                    case 20:
                        return Day1Hour20;
                    case 21:
                        return Day1Hour21;
                    case 22:
                        return Day1Hour22;
                    // Monday 23:00 to 23:59 is the last Monday case. The next hour of the week,
                    // Tuesday 00:00, is handled by the Tuesday branch.
                    case 23:
                        return Day1Hour23;
                }
            }
            else if (hour.DayOfWeek == DayOfWeek.Tuesday)
            {
                // Tuesday reads the Day2 group.
                switch (hour.Hour)
                {
                    case 0:
                        return Day2Hour00;
                    case 1:
                        return Day2Hour01;
                    case 2:
                        return Day2Hour02;
                    case 3:
                        return Day2Hour03;
                    case 4:
                        return Day2Hour04;
                    case 5:
                        return Day2Hour05;
                    case 6:
                        return Day2Hour06;
                    case 7:
                        return Day2Hour07;
                    case 8:
                        return Day2Hour08;
                    case 9:
                        return Day2Hour09;
                    case 10:
                        return Day2Hour10;
                    case 11:
                        return Day2Hour11;
                    case 12:
                        return Day2Hour12;
                    case 13:
                        return Day2Hour13;
                    case 14:
                        return Day2Hour14;
                    case 15:
                        return Day2Hour15;
                    case 16:
                        return Day2Hour16;
                    case 17:
                        return Day2Hour17;
                    case 18:
                        return Day2Hour18;
                    case 19:
                        return Day2Hour19;
                    case 20:
                        return Day2Hour20;
                    case 21:
                        return Day2Hour21;
                    case 22:
                        return Day2Hour22;
                    case 23:
                        return Day2Hour23;
                }
            }
            else if (hour.DayOfWeek == DayOfWeek.Wednesday)
            {
                // Wednesday reads the Day3 group.
                switch (hour.Hour)
                {
                    case 0:
                        return Day3Hour00;
                    case 1:
                        return Day3Hour01;
                    case 2:
                        return Day3Hour02;
                    case 3:
                        return Day3Hour03;
                    case 4:
                        return Day3Hour04;
                    case 5:
                        return Day3Hour05;
                    case 6:
                        return Day3Hour06;
                    case 7:
                        return Day3Hour07;
                    case 8:
                        return Day3Hour08;
                    case 9:
                        return Day3Hour09;
                    case 10:
                        return Day3Hour10;
                    case 11:
                        return Day3Hour11;
                    case 12:
                        return Day3Hour12;
                    case 13:
                        return Day3Hour13;
                    case 14:
                        return Day3Hour14;
                    case 15:
                        return Day3Hour15;
                    case 16:
                        return Day3Hour16;
                    case 17:
                        return Day3Hour17;
                    case 18:
                        return Day3Hour18;
                    case 19:
                        return Day3Hour19;
                    case 20:
                        return Day3Hour20;
                    case 21:
                        return Day3Hour21;
                    case 22:
                        return Day3Hour22;
                    case 23:
                        return Day3Hour23;
                }
            }
            else if (hour.DayOfWeek == DayOfWeek.Thursday)
            {
                // Thursday reads the Day4 group.
                switch (hour.Hour)
                {
                    case 0:
                        return Day4Hour00;
                    case 1:
                        return Day4Hour01;
                    case 2:
                        return Day4Hour02;
                    case 3:
                        return Day4Hour03;
                    case 4:
                        return Day4Hour04;
                    case 5:
                        return Day4Hour05;
                    case 6:
                        return Day4Hour06;
                    case 7:
                        return Day4Hour07;
                    case 8:
                        return Day4Hour08;
                    case 9:
                        return Day4Hour09;
                    case 10:
                        return Day4Hour10;
                    case 11:
                        return Day4Hour11;
                    case 12:
                        return Day4Hour12;
                    case 13:
                        return Day4Hour13;
                    case 14:
                        return Day4Hour14;
                    case 15:
                        return Day4Hour15;
                    case 16:
                        return Day4Hour16;
                    case 17:
                        return Day4Hour17;
                    // Thursday 18:00 maps to Day4Hour18, the slot at flat index 90.
                    case 18:                        
                        return Day4Hour18;
                    case 19:
                        return Day4Hour19;
                    case 20:
                        return Day4Hour20;
                    case 21:
                        return Day4Hour21;
                    case 22:
                        return Day4Hour22;
                    case 23:
                        return Day4Hour23;
                }
            }
            else if (hour.DayOfWeek == DayOfWeek.Friday)
            {
                // Friday reads the Day5 group.
                switch (hour.Hour)
                {
                    case 0:
                        return Day5Hour00;
                    case 1:
                        return Day5Hour01;
                    case 2:
                        return Day5Hour02;
                    case 3:
                        return Day5Hour03;
                    case 4:
                        return Day5Hour04;
                    case 5:
                        return Day5Hour05;
                    case 6:
                        return Day5Hour06;
                    case 7:
                        return Day5Hour07;
                    case 8:
                        return Day5Hour08;
                    case 9:
                        return Day5Hour09;
                    case 10:
                        return Day5Hour10;
                    case 11:
                        return Day5Hour11;
                    case 12:
                        return Day5Hour12;
                    case 13:
                        return Day5Hour13;
                    case 14:
                        return Day5Hour14;
                    case 15:
                        return Day5Hour15;
                    case 16:
                        return Day5Hour16;
                    case 17:
                        return Day5Hour17;
                    case 18:
                        return Day5Hour18;
                    case 19:
                        return Day5Hour19;
                    case 20:
                        return Day5Hour20;
                    case 21:
                        return Day5Hour21;
                    case 22:
                        return Day5Hour22;
                    case 23:
                        return Day5Hour23;
                }
            }
            else if (hour.DayOfWeek == DayOfWeek.Saturday)
            {
                // Saturday reads the Day6 group.
                switch (hour.Hour)
                {
                    case 0:
                        return Day6Hour00;
                    case 1:
                        return Day6Hour01;
                    case 2:
                        return Day6Hour02;
                    case 3:
                        return Day6Hour03;
                    case 4:
                        return Day6Hour04;
                    case 5:
                        return Day6Hour05;
                    case 6:
                        return Day6Hour06;
                    case 7:
                        return Day6Hour07;
                    case 8:
                        return Day6Hour08;
                    case 9:
                        return Day6Hour09;
                    case 10:
                        return Day6Hour10;
                    case 11:
                        return Day6Hour11;
                    case 12:
                        return Day6Hour12;
                    case 13:
                        return Day6Hour13;
                    case 14:
                        return Day6Hour14;
                    case 15:
                        return Day6Hour15;
                    case 16:
                        return Day6Hour16;
                    case 17:
                        return Day6Hour17;
                    case 18:
                        return Day6Hour18;
                    case 19:
                        return Day6Hour19;
                    case 20:
                        return Day6Hour20;
                    case 21:
                        return Day6Hour21;
                    case 22:
                        return Day6Hour22;
                    case 23:
                        return Day6Hour23;
                }
            }
            else if (hour.DayOfWeek == DayOfWeek.Sunday)
            {
                // Sunday reads the Day7 group. It is tested last even though DayOfWeek.Sunday is
                // 0.
                switch (hour.Hour)
                {
                    case 0:
                        return Day7Hour00;
                    case 1:
                        return Day7Hour01;
                    case 2:
                        return Day7Hour02;
                    case 3:
                        return Day7Hour03;
                    case 4:
                        return Day7Hour04;
                    case 5:
                        return Day7Hour05;
                    case 6:
                        return Day7Hour06;
                    case 7:
                        return Day7Hour07;
                    case 8:
                        return Day7Hour08;
                    case 9:
                        return Day7Hour09;
                    case 10:
                        return Day7Hour10;
                    case 11:
                        return Day7Hour11;
                    case 12:
                        return Day7Hour12;
                    case 13:
                        return Day7Hour13;
                    case 14:
                        return Day7Hour14;
                    case 15:
                        return Day7Hour15;
                    case 16:
                        return Day7Hour16;
                    case 17:
                        return Day7Hour17;
                    case 18:
                        return Day7Hour18;
                    case 19:
                        return Day7Hour19;
                    case 20:
                        return Day7Hour20;
                    case 21:
                        return Day7Hour21;
                    case 22:
                        return Day7Hour22;
                    // Sunday 23:00 is the last slot. No wraparound is needed because the weekday
                    // comes straight from the DateTime.
                    case 23:
                        return Day7Hour23;
                }
            }
            // The compiler needs a return after the chain. Every weekday and hour returns above,
            // so a null from this method means the matching slot itself is null.
            return null;
        }

        /// <summary>
        /// Removes an event from the in-memory events bag only when the bag already holds it;
        /// otherwise it does nothing. The event object itself is not changed.
        /// </summary>
        public virtual void RemoveProgramEvent(ProgramEvent programEvent)
        {
            // Contains uses the equality that ProgramEvent defines. On a lazy bag that is not yet
            // loaded, it makes NHibernate load the bag first.
            if (!this._events.Contains(programEvent))
            {
                return;
            }
            // Removing from a bag mapped with Cascade All, not all-delete-orphan, does not by
            // itself delete the event row. List.Remove drops only the first match.
            this._events.Remove(programEvent);
        }
        /// <summary>
        /// Links a server to this program on both sides: the server's MediaProgram and this
        /// program's list. Calling it twice with the same server leaves one entry, since the second
        /// call returns early. A null server passes the Contains check and then throws
        /// NullReferenceException at the assignment.
        /// </summary>
        public virtual void AddServer(Server server)
        {
            // Bags allow duplicates, so this check is what keeps a server from being listed twice;
            // equality is whatever Server defines.
            if (this._servers.Contains(server))
            {
                return;
            }
            // The bag is inverse, so NHibernate writes the ChannelId link from the server's side.
            // Setting the server's MediaProgram is therefore what makes the link persist; adding
            // to the list alone would not.
            server.MediaProgram = this;
            // Cascade All on the bag means a server that is new to the session is saved along with
            // this program.
            this._servers.Add(server);
        }

        /// <summary>
        /// Unlinks a server on both sides. A server not in the list is left untouched, including
        /// its MediaProgram, even if that points at this program.
        /// </summary>
        public virtual void RemoveServer(Server server)
        {
            // Returns early for a server this list does not hold, so a server that belongs to
            // another program keeps its link.
            if (!this._servers.Contains(server))
            {
                return;
            }
            // Clearing the back reference is what the inverse mapping persists. Without it, the
            // server would keep its link here after the list no longer shows it. The server row is
            // not deleted, because the cascade is All and not delete-orphan.
            server.MediaProgram = null;
            // Remove drops one occurrence; with AddServer's duplicate check there is at most one.
            this._servers.Remove(server);
        }
        /// <summary>
        /// Reads a slot by its flat position in the week, where index = (day - 1) * 24 + hour and
        /// Day1 is Monday. For example, index 100 gives 100 / 24 = 4 remainder 4, so day 5 hour 4:
        /// Day5Hour04, Friday 04:00. For any DateTime d, GetHourByIndex(((int)d.DayOfWeek + 6) % 7
        /// * 24 + d.Hour) equals GetShowName(d); Sunday, DayOfWeek 0, becomes (0 + 6) % 7 = 6, the
        /// Day7 group.
        /// </summary>
        public virtual string GetHourByIndex(int index)
        {
            // Any index outside 0 to 167 falls to default and throws. There is no wraparound, so
            // 168 is not read as Monday 00:00.
            switch (index)
            {
                // Indexes 0 to 23 are Monday, with the index equal to the hour.
                case 0:
                    return Day1Hour00;
                case 1:
                    return Day1Hour01;
                case 2:
                    return Day1Hour02;
                case 3:
                    return Day1Hour03;
                case 4:
                    return Day1Hour04;
                case 5:
                    return Day1Hour05;
                case 6:
                    return Day1Hour06;
                case 7:
                    return Day1Hour07;
                case 8:
                    return Day1Hour08;
                case 9:
                    return Day1Hour09;
                case 10:
                    return Day1Hour10;
                case 11:
                    return Day1Hour11;
                case 12:
                    return Day1Hour12;
                case 13:
                    return Day1Hour13;
                case 14:
                    return Day1Hour14;
                case 15:
                    return Day1Hour15;
                case 16:
                    return Day1Hour16;
                case 17:
                    return Day1Hour17;
                case 18:
                    return Day1Hour18;
                case 19:
                    return Day1Hour19;
                case 20:
                    return Day1Hour20;
                case 21:
                    return Day1Hour21;
                case 22:
                    return Day1Hour22;
                case 23:
                    return Day1Hour23;
                // Index 24 starts Tuesday: 24 - 24 = 0 gives Day2Hour00.
                case 24:
                    return Day2Hour00;
                case 25:
                    return Day2Hour01;
                case 26:
                    return Day2Hour02;
                case 27:
                    return Day2Hour03;
                case 28:
                    return Day2Hour04;
                case 29:
                    return Day2Hour05;
                case 30:
                    return Day2Hour06;
                case 31:
                    return Day2Hour07;
                case 32:
                    return Day2Hour08;
                case 33:
                    return Day2Hour09;
                case 34:
                    return Day2Hour10;
                case 35:
                    return Day2Hour11;
                case 36:
                    return Day2Hour12;
                case 37:
                    return Day2Hour13;
                case 38:
                    return Day2Hour14;
                case 39:
                    return Day2Hour15;
                case 40:
                    return Day2Hour16;
                case 41:
                    return Day2Hour17;
                case 42:
                    return Day2Hour18;
                case 43:
                    return Day2Hour19;
                case 44:
                    return Day2Hour20;
                case 45:
                    return Day2Hour21;
                case 46:
                    return Day2Hour22;
                case 47:
                    return Day2Hour23;
                // Index 48 starts Wednesday; hour = index - 48.
                case 48:
                    return Day3Hour00;
                case 49:
                    return Day3Hour01;
                case 50:
                    return Day3Hour02;
                case 51:
                    return Day3Hour03;
                case 52:
                    return Day3Hour04;
                case 53:
                    return Day3Hour05;
                case 54:
                    return Day3Hour06;
                case 55:
                    return Day3Hour07;
                case 56:
                    return Day3Hour08;
                case 57:
                    return Day3Hour09;
                case 58:
                    return Day3Hour10;
                case 59:
                    return Day3Hour11;
                case 60:
                    return Day3Hour12;
                case 61:
                    return Day3Hour13;
                case 62:
                    return Day3Hour14;
                case 63:
                    return Day3Hour15;
                case 64:
                    return Day3Hour16;
                case 65:
                    return Day3Hour17;
                case 66:
                    return Day3Hour18;
                case 67:
                    return Day3Hour19;
                case 68:
                    return Day3Hour20;
                case 69:
                    return Day3Hour21;
                case 70:
                    return Day3Hour22;
                case 71:
                    return Day3Hour23;
                // Index 72 starts Thursday; hour = index - 72.
                case 72:
                    return Day4Hour00;
                case 73:
                    return Day4Hour01;
                case 74:
                    return Day4Hour02;
                case 75:
                    return Day4Hour03;
                case 76:
                    return Day4Hour04;
                case 77:
                    return Day4Hour05;
                case 78:
                    return Day4Hour06;
                case 79:
                    return Day4Hour07;
                case 80:
                    return Day4Hour08;
                case 81:
                    return Day4Hour09;
                case 82:
                    return Day4Hour10;
                case 83:
                    return Day4Hour11;
                case 84:
                    return Day4Hour12;
                case 85:
                    return Day4Hour13;
                case 86:
                    return Day4Hour14;
                case 87:
                    return Day4Hour15;
                case 88:
                    return Day4Hour16;
                case 89:
                    return Day4Hour17;
                case 90:
                    return Day4Hour18;
                case 91:
                    return Day4Hour19;
                case 92:
                    return Day4Hour20;
                case 93:
                    return Day4Hour21;
                case 94:
                    return Day4Hour22;
                case 95:
                    return Day4Hour23;
                // Index 96 starts Friday; hour = index - 96.
                case 96:
                    return Day5Hour00;
                case 97:
                    return Day5Hour01;
                case 98:
                    return Day5Hour02;
                case 99:
                    return Day5Hour03;
                case 100:
                    return Day5Hour04;
                case 101:
                    return Day5Hour05;
                case 102:
                    return Day5Hour06;
                case 103:
                    return Day5Hour07;
                case 104:
                    return Day5Hour08;
                case 105:
                    return Day5Hour09;
                case 106:
                    return Day5Hour10;
                case 107:
                    return Day5Hour11;
                case 108:
                    return Day5Hour12;
                case 109:
                    return Day5Hour13;
                case 110:
                    return Day5Hour14;
                case 111:
                    return Day5Hour15;
                case 112:
                    return Day5Hour16;
                case 113:
                    return Day5Hour17;
                case 114:
                    return Day5Hour18;
                case 115:
                    return Day5Hour19;
                case 116:
                    return Day5Hour20;
                case 117:
                    return Day5Hour21;
                case 118:
                    return Day5Hour22;
                case 119:
                    return Day5Hour23;
                // Index 120 starts Saturday; hour = index - 120.
                case 120:
                    return Day6Hour00;
                case 121:
                    return Day6Hour01;
                case 122:
                    return Day6Hour02;
                case 123:
                    return Day6Hour03;
                case 124:
                    return Day6Hour04;
                case 125:
                    return Day6Hour05;
                case 126:
                    return Day6Hour06;
                case 127:
                    return Day6Hour07;
                case 128:
                    return Day6Hour08;
                case 129:
                    return Day6Hour09;
                case 130:
                    return Day6Hour10;
                case 131:
                    return Day6Hour11;
                case 132:
                    return Day6Hour12;
                case 133:
                    return Day6Hour13;
                case 134:
                    return Day6Hour14;
                case 135:
                    return Day6Hour15;
                case 136:
                    return Day6Hour16;
                case 137:
                    return Day6Hour17;
                case 138:
                    return Day6Hour18;
                case 139:
                    return Day6Hour19;
                case 140:
                    return Day6Hour20;
                case 141:
                    return Day6Hour21;
                case 142:
                    return Day6Hour22;
                case 143:
                    return Day6Hour23;
                // Index 144 starts Sunday; hour = index - 144.
                case 144:
                    return Day7Hour00;
                case 145:
                    return Day7Hour01;
                case 146:
                    return Day7Hour02;
                case 147:
                    return Day7Hour03;
                case 148:
                    return Day7Hour04;
                case 149:
                    return Day7Hour05;
                case 150:
                    return Day7Hour06;
                case 151:
                    return Day7Hour07;
                case 152:
                    return Day7Hour08;
                case 153:
                    return Day7Hour09;
                case 154:
                    return Day7Hour10;
                case 155:
                    return Day7Hour11;
                case 156:
                    return Day7Hour12;
                case 157:
                    return Day7Hour13;
                case 158:
                    return Day7Hour14;
                case 159:
                    return Day7Hour15;
                case 160:
                    return Day7Hour16;
                case 161:
                    return Day7Hour17;
                case 162:
                    return Day7Hour18;
                case 163:
                    return Day7Hour19;
                case 164:
                    return Day7Hour20;
                case 165:
                    return Day7Hour21;
                case 166:
                    return Day7Hour22;
                // 167 is 6 * 24 + 23, the last valid index.
                case 167:
                    return Day7Hour23;
                // Negative indexes and indexes of 168 or more land here.
                default:
                    // Throws the base System.Exception, so a caller catching only
                    // ArgumentOutOfRangeException or another narrower type will not catch it. A
                    // valid index whose slot is unset still returns null rather than throwing.
                    throw new Exception("Index didnt could be identified as a valid hour in the week");
            }
        }
        /// <summary>
        /// Counts all MediaProgram rows with an HQL query. It is static, so it needs no instance,
        /// and it runs in the session returned by NHibernateSessionManager.Instance.GetSession().
        /// </summary>
        public static long Count()
        {
            // The session comes from the manager's singleton Instance. This method neither opens a
            // transaction nor closes the session, leaving both to whoever owns that session.
            var session = NHibernateSessionManager.Instance.GetSession();
            // The HQL names the mapped class, not the Channel table, so it follows the mapping.
            // The count comes back as a 64-bit value, read here with UniqueResult<long>; a table
            // with no rows gives 0.
            return session.CreateQuery("select Count(*) from MediaProgram").UniqueResult<long>();
        }
    }
}
