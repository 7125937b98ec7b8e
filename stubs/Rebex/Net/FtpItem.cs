// Stand-in for Rebex.Net (paid, never used): one entry of a directory listing.
namespace Rebex.Net
{
    public class FtpItem
    {
        public FtpItem(string name)
        {
            Name = name;
        }

        /// <summary>The entry's name, without its directory.</summary>
        public string Name { get; private set; }
    }
}
