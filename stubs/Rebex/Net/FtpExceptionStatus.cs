// Stand-in for Rebex.Net (paid, never used): why an FTP operation failed.
namespace Rebex.Net
{
    public enum FtpExceptionStatus
    {
        ConnectFailed,
        ProtocolError,
        DataConnectionFailed,
        OperationAborted
    }
}
