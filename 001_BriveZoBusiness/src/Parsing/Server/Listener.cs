/*
 * Holds one connected client of a stream: connection time, address, user agent, location and
 * player, all as plain settable properties. IceCastServer creates these from listclients XML and
 * stores the connect time as the raw text it read.
 */
using BriveZo.Business.Domain;
using BriveZo.Business.Parsing.Server;

namespace BriveZo.Business.Parsing.Server
{
    public class Listener : IListener
    {
        #region Constructors

        #endregion

        #region IListener

        private string _connectTime;
        /// <summary>
        /// Get/Set the ConnectTime 
        /// </summary>
        public string ConnectTime
        {
            get { return _connectTime; }
            set { _connectTime = value; }
        }

        private string _ipAddress;
        /// <summary>
        /// Get/Set the IpAddress 
        /// </summary>
        public string IpAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        private string _userAgent;
        /// <summary>
        /// Get/Set the UserAgent  
        /// </summary>
        public string UserAgent
        {
            get { return _userAgent; }
            set { _userAgent = value; }
        }

        private UserLocation _location;
        /// <summary>
        /// Get/Set the Location 
        /// </summary>
        public UserLocation Location
        {
            get { return _location; }
            set { _location = value; }
        }

        private PlayerDef _player;
        /// <summary>
        /// Get/Set the Player  
        /// </summary>
        public PlayerDef Player
        {
            get { return _player; }
            set { _player = value; }
        }

        #endregion

        
        /// <summary>
        /// Copies the five IListener properties into a new Listener, which gives a concrete
        /// instance for any IListener implementation. Location and Player are assigned as they are,
        /// not rebuilt.
        /// </summary>
        internal static Listener FromInterface(IListener listener)
        {
            Listener temporaryListener = new Listener();
            temporaryListener.ConnectTime = listener.ConnectTime;
            temporaryListener.UserAgent = listener.UserAgent;
            temporaryListener.IpAddress = listener.IpAddress;
            temporaryListener.Location = listener.Location;
            temporaryListener.Player = listener.Player;

            return temporaryListener;
        }
    }
}
