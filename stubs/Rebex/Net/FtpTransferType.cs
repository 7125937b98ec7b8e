// Stand-in for Rebex.Net (paid, never used): the transfer types the code sets.
namespace Rebex.Net
{
    public enum FtpTransferType
    {
        Ascii,
        Binary
    }
}
