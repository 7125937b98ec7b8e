// Stand-in for Rebex.Net (paid, never used): progress of a running transfer.
using System;

namespace Rebex.Net
{
    public class FtpTransferProgressEventArgs : EventArgs
    {
        public FtpTransferProgressEventArgs(long bytesTransfered, long bytesSinceLastEvent)
        {
            BytesTransfered = bytesTransfered;
            BytesSinceLastEvent = bytesSinceLastEvent;
        }

        /// <summary>Bytes moved so far by this transfer.</summary>
        public long BytesTransfered { get; private set; }

        public long BytesSinceLastEvent { get; private set; }
    }
}
