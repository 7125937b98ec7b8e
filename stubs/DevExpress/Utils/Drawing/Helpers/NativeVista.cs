// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.Utils.Drawing.Helpers
{
    public static class NativeVista
    {
        /// <summary>True on Windows Vista or later.</summary>
        public static bool IsVista
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6; }
        }
    }
}
