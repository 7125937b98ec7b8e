// Stand-in for Rebex.Net (paid, never used): one entry of a directory listing.
namespace Rebex.Net
{
    public class FtpItem
    {
        public FtpItem(string name, bool isDirectory)
        {
            Name = name;
            IsDirectory = isDirectory;
        }

        /// <summary>The entry's name, without its directory.</summary>
        public string Name { get; private set; }

        /// <summary>True for a directory, false for a file.</summary>
        public bool IsDirectory { get; private set; }
    }
}
