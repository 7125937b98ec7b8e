/*
 * Groups ServerSession objects under one geographic point. The constructor takes the coordinates
 * and city name from the first session and adds that session to Sessions, and callers can add more
 * sessions to the same list. Equality and hashing use only Latitude and Longitude, so locations at
 * the same point match whatever their Name.
 */
using System.Collections.Generic;

namespace BriveZo.Business.Domain {
    public class Location : ILocation {
        private string _name;
        private decimal _longitude;
        private decimal _latitude;
        private IList<ServerSession> _sessions = new List<ServerSession>();

        public Location(ServerSession session) {
            // When CityName is null, Name stays null and both coordinates keep their default of 0,
            // so every such location equals every other one.
            if (session.CityName != null) {
                Latitude = session.Latitude;
                Longitude = session.Longitude;
                Name = session.CityName;
            }
            Sessions.Add(session);
        }

        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        public decimal Longitude {
            get {
                return _longitude;
            }
            set {
                _longitude = value;
            }
        }

        public decimal Latitude {
            get {
                return _latitude;
            }
            set {
                _latitude = value;
            }
        }

        public IList<ServerSession> Sessions {
            get {
                return _sessions;
            }
        }

        public override bool Equals(object obj) {
            return (Latitude == ((Location)obj).Latitude && Longitude == ((Location)obj).Longitude);
        }

        public override int GetHashCode() {
            return Latitude.GetHashCode() ^ Longitude.GetHashCode();
        }
    }
}
