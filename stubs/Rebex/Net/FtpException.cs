// Stand-in for Rebex.Net (paid, never used): the error the FTP client throws, with its status.
using System;

namespace Rebex.Net
{
    public class FtpException : Exception
    {
        public FtpException(string message, FtpExceptionStatus status, Exception innerException)
            : base(message, innerException)
        {
            Status = status;
        }

        public FtpExceptionStatus Status { get; private set; }
    }
}
