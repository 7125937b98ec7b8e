// Stand-in for Rebex.Net (paid, never used): a directory listing.
using System.Collections.ObjectModel;

namespace Rebex.Net
{
    public class FtpList : Collection<FtpItem>
    {
    }
}
