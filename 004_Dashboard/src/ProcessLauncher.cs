using System.Diagnostics;
using System.Windows.Forms;

using BriveZo.Core.Win;

/// <summary>
/// Launches external processes.
/// </summary>
internal static class ProcessLauncher
{
    /// <summary>
    /// Opens a URL with the correct browser for the platform.
    /// </summary>
    /// <param name="URL">The URL to the file on the internet to open.</param>
    public static void StartProcess(string URL)
    {
        string BROWSER_EXCVAR = @"rundll32.exe";
        string OPENURL_LAUNCHERVAR = @"url,OpenURL";
        ProcessStartInfo startInfo = new ProcessStartInfo(BROWSER_EXCVAR, @"" + OPENURL_LAUNCHERVAR + @" " + @URL);
        startInfo.WorkingDirectory = ApplicationInfo.ApplicationDirectory;
        Process.Start(startInfo);
    }
}
