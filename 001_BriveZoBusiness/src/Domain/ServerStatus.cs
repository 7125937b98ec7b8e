/*
 * Plain data holder for a stream server's reported status: listener count, peak viewers, state and
 * status text, average listen time, and stream details such as title, content type, genre,
 * website, contact handles and current song. It carries no NHibernate mapping attributes, unlike
 * the domain classes around it, so NHibernate does not persist it. Each property reads and writes
 * its own field with no checks or conversions.
 */
namespace BriveZo.Business.Domain
{
    public class ServerStatus
    {
        #region Private Member Variables

        /// <summary>
        /// No constructor sets any field, so the counts start at 0, the strings at null and State
        /// at the enum's default value.
        /// </summary>
        private int _listeners;
        private int _maxViewers;
        private ServerState _state;
        private string _status;
        private long _averageListenTime;
        private string _streamTitle;
        private string _contentType;
        private string _genre;
        private string _website;
        private string _aim;
        private string _irc;
        private string _currentSong;

        #endregion

        public ServerStatus()
        {
        }

        #region Public Properties
        public int Listeners
        {
            get { return _listeners; }
            set { _listeners = value; }
        }

        public int MaxViewers
        {
            get { return _maxViewers; }
            set { _maxViewers = value; }
        }

        public ServerState State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Stored as a long, and any value is accepted as is, with no range check.
        /// </summary>
        public long AverageListenTime
        {
            get { return _averageListenTime; }
            set { _averageListenTime = value; }
        }

        public string StreamTitle
        {
            get { return _streamTitle; }
            set { _streamTitle = value; }
        }

        public string ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        public string Genre
        {
            get { return _genre; }
            set { _genre = value; }
        }

        public string Website
        {
            get { return _website; }
            set { _website = value; }
        }

        public string Aim
        {
            get { return _aim; }
            set { _aim = value; }
        }

        public string Irc
        {
            get { return _irc; }
            set { _irc = value; }
        }

        public string CurrentSong
        {
            get { return _currentSong; }
            set { _currentSong = value; }
        }
        #endregion
    }

}
