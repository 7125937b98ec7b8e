// Stand-in for Commons.Text's RijndaelEnhanced (not served): the program's hidden-string reader.
// The hidden strings' data is not in the repository, so every id reads as String.Empty; nothing is decoded.
using System;

namespace Commons.Text
{
    public static class RijndaelEnhanced
    {
        public static string GetString(int id)
        {
            return String.Empty;
        }
    }
}
