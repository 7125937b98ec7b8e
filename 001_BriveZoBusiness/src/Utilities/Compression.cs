/*
 * Extracts zip archives with SharpZipLib after first checking that every entry name resolves
 * inside the target folder. Any entry outside it throws an IOException before a single file is
 * written.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace BriveZo.Business.Utilities
{
    public class Compression
    {
        #region Constructors

        public Compression()
        {
        }

        #endregion

        public static void ExtractZip(string filename, string directory)
        {
            CheckEntryNames(filename, directory);
            FastZip fastZip = new FastZip();
            fastZip.ExtractZip(filename, directory, string.Empty);
        }

        /// <summary>
        /// fileToRead is passed as FastZip's file filter, so only matching entries are extracted;
        /// the named file is then read back as text.
        /// </summary>
        public static string ExtractFileContent(string filename, string directory, string fileToRead)
        {
            CheckEntryNames(filename, directory);
            FastZip fastZip = new FastZip();
            fastZip.ExtractZip(filename, directory, fileToRead);

            return File.ReadAllText(Path.Combine(directory, fileToRead));
        }

        private static void CheckEntryNames(string filename, string directory)
        {
            // An empty directory means the current one. The trailing separator stops a sibling
            // folder such as out2 from passing the prefix test for a root named out.
            string root = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;

            ZipFile zipFile = new ZipFile(filename);
            try
            {
                foreach (ZipEntry entry in zipFile)
                {
                    string target = Path.GetFullPath(Path.Combine(root, entry.Name));
                    if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                        throw new IOException(string.Format("Zip entry '{0}' lies outside the extraction folder.", entry.Name));
                }
            }
            finally
            {
                zipFile.Close();
            }
        }
    }
}
