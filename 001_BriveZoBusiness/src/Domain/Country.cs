/*
 * Maps one country row: an assigned string code as key, ISO codes, a name and a continent. It also
 * holds a longitude/latitude pair and a top-left/bottom-right box in decimal coordinates, plus an
 * unmapped flag image. Static helpers work through NHibernateSessionManager's shared session.
 * Save, SaveOrUpdate and Delete therefore only queue changes until Flush, while DeleteAll and
 * DeleteAllNotReferenced run raw SQL at once. GetNumericIp turns a dotted IPv4 address into a
 * single integer.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Mapping.Attributes;

namespace BriveZo.Business.Domain
{
    [Class(Table = "Country")]
    public class Country : ILocation
    {
        #region Variables

            private String _code;
            private String _isoCode2;
            private String _isoCode3;
            private String _isoCountry;
            private String _name;
            private Decimal _longitude;
            private Decimal _latitude;
            private Decimal _longitudeTopLeft;
            private Decimal _latitudeTopLeft;
            private Decimal _longitudeBottomRight;
            private Decimal _latitudeBottomRight;
            private Bitmap _flag;        

        #endregion

        #region Properties

        /// <summary>
        /// The code is the primary key and is never generated, so it must be set before Save.
        /// </summary>
        [Id(0, Name = "Code", Access = "property", Type = "string")]
        [Generator(1, Class = "assigned")]
        public virtual String Code
        {
            get { return _code;  }
            set { _code = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "IsoCode2")]
        public virtual String IsoCode2
        {
            get { return _isoCode2;  }
            set { _isoCode2 = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "IsoCode3")]
        public virtual String IsoCode3
        {
            get { return _isoCode3;  }
            set { _isoCode3 = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "IsoCountry")]
        public virtual String IsoCountry
        {
            get { return _isoCountry;  }
            set { _isoCountry = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "Country")]
        public virtual String Name
        {
            get { return _name;  }
            set { _name = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "Longitude")]
        public virtual Decimal Longitude
        {
            get { return _longitude;  }
            set { _longitude = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "Latitude")]
        public virtual Decimal Latitude
        {
            get { return _latitude;  }
            set { _latitude = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "LongitudeTopLeft")]
        public virtual Decimal LongitudeTopLeft
        {
            get { return _longitudeTopLeft;  }
            set { _longitudeTopLeft = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "LatitudeTopLeft")]
        public virtual Decimal LatitudeTopLeft
        {
            get { return _latitudeTopLeft;  }
            set { _latitudeTopLeft = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "LongitudeBottomRight")]
        public virtual Decimal LongitudeBottomRight
        {
            get { return _longitudeBottomRight;  }
            set { _longitudeBottomRight = value;  }
        }

        [Property(Access = "property", NotNull = false, Column = "LatitudeBottomRight")]
        public virtual Decimal LatitudeBottomRight
        {
            get { return _latitudeBottomRight;  }
            set { _latitudeBottomRight = value;  }
        }

    	[Property(Access = "property", NotNull = false, Column = "Continent")]
    	public virtual string Continent { get; set; }

        /// <summary>
        /// This property has no mapping attribute, so NHibernate neither loads nor saves the flag
        /// image and other code must set it.
        /// </summary>
        public virtual Bitmap Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        #endregion

        #region Methods

            #region Override Methods

            public override String ToString()
            {
                return Name;
            }

            #endregion

            #region Business

            public static Int64 GetNumericIp(String standardIP)
            {
                try
                {
                    if (!String.IsNullOrEmpty(standardIP))
                    {
                        String[] ipArray = standardIP.Split('.');
                        // Octets are not range-checked and any parts after the fourth are ignored;
                        // fewer than four parts or a non-number throw and are caught below.
                        return (16777216 * Convert.ToInt64(ipArray[0]) + 65536 * Convert.ToInt64(ipArray[1]) + 256 * Convert.ToInt32(ipArray[2]) + Convert.ToInt32(ipArray[3]));
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch
                {
                    return 0;
                }
            }

            #endregion

            #region Static
            /// <summary>
            /// Returns the same instance it was given, now attached to the session.
            /// </summary>
            public static Country Save(Country country)
            {
                ISession session = NHibernateSessionManager.Instance.GetSession();
                session.Save(country);
                return country;
            }

            /// <summary>
            /// Inserts or updates depending on whether NHibernate sees the object as new.
            /// </summary>
            public static Country SaveOrUpdate(Country country)
            {
                ISession session = NHibernateSessionManager.Instance.GetSession();
                session.SaveOrUpdate(country);
                return country;
            }

            /// <summary>
            /// Writes every queued change in the shared session, not only countries.
            /// </summary>
            public static void Flush()
            {
                NHibernateSessionManager.Instance.GetSession().Flush();
            }

            /// <summary>
            /// Detaches every object in the shared session and drops unflushed changes.
            /// </summary>
            public static void Clear()
            {
                NHibernateSessionManager.Instance.GetSession().Clear();
            }

            public static IList<Country> GetAll()
            {
                ISession session = NHibernateSessionManager.Instance.GetSession();
                // Sorted ascending by the property named by Resources.NameField.
                IList<Country> result = session.CreateCriteria(typeof (Country))
                    .AddOrder(new Order(BriveZo.Core.Win.Resources.NameField, true))
                    .List<Country>();
                return result;
            }

            public static Int32 DeleteAll()
            {
                // Runs the SQL text from Resources directly and returns the affected row count;
                // Country objects already loaded in the session are not updated or removed.
                ISQLQuery query = NHibernateSessionManager.Instance.GetSession().CreateSQLQuery(BriveZo.Core.Win.Resources.DeleteAllCountry);
                return query.ExecuteUpdate();
            }

            public static Int32 DeleteAllNotReferenced()
            {
                // Takes the same direct SQL path, using the statement stored under
                // DeleteAllCountryNotReferenced.
                ISQLQuery query = NHibernateSessionManager.Instance.GetSession().CreateSQLQuery(BriveZo.Core.Win.Resources.DeleteAllCountryNotReferenced);
                return query.ExecuteUpdate();
            }

            public static Country GetByCode(String code)
            {
                ISession session = NHibernateSessionManager.Instance.GetSession();
                ICriteria criteria = session.CreateCriteria(typeof(Country));
                criteria.Add(Restrictions.Eq(BriveZo.Core.Win.Resources.CodeField, code));
                // Null when nothing matches; UniqueResult throws if more than one row matches the
                // property named by Resources.CodeField.
                Country country = criteria.UniqueResult<Country>();
            	return country;
            }

            internal static void Delete(Country country)
            {
                ISession session = NHibernateSessionManager.Instance.GetSession();
                // Internal, so only this assembly can delete a country through this helper.
                session.Delete(country);
            }

            #endregion 

        #endregion

    }
}
