/*
 * Holds one snapshot of a transfer's progress: a possibly missing progress value, a text message,
 * and two byte counts, all set by the constructor. Only BytesSinceLastEvent can be changed
 * afterwards, and the text form of the object is just its message.
 */
using System;

namespace BriveZo.Business.Utilities
{
    public sealed class FtpTransferProgressInfo
    {
        /// <summary>
        /// Stores each argument unchecked, so Progress may be null and neither count is validated.
        /// </summary>
        public FtpTransferProgressInfo(int? progress, string info, long bytesSinceLastEvent, long bytesTransfered)
        {
            Info = info;
            Progress = progress;
            BytesSinceLastEvent = bytesSinceLastEvent;
            BytesTransfered = bytesTransfered;
        }

        /// <summary>
        /// This is the only property with a public setter, so any holder of the object can
        /// overwrite it after construction.
        /// </summary>
        public long BytesSinceLastEvent { get; set; }
      
        private long _bytesTransfered;
      
        public long BytesTransfered
        {
            get { return _bytesTransfered; }
            private set { _bytesTransfered = value; }
        }

        private int? _progress;

        public int? Progress
        {
            get { return _progress; }
            private set { _progress = value; }
        }
        
        private string _info;
      
        public string Info
        {
            get { return _info; }
            private set { _info = value; }
        }

        public override string ToString()
        {
            // Returns Info unchanged, so this is null whenever the constructor received a null
            // info.
            return this.Info;
        }

    }
}
