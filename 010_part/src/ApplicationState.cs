/*
 * Holds process-wide state in static fields that any code can read or replace: the session
 * controller, the license details and the command-line arguments.
 */
using BriveZo.Core.Win.Licensing;

internal static class ApplicationState
{
    #region Fields

    /// <summary>
    /// Each field stays null until a caller assigns it through its plain get/set property.
    /// </summary>
    private static SessionController _Controller;
    private static LicenseInfo _LicenseInfo;
    private static string[] _Args;

    #endregion

    #region Properties

    public static SessionController Controller
    {
        get { return _Controller; }
        set { _Controller = value; }
    }

    public static LicenseInfo LicenseInfo
    {
        get { return _LicenseInfo; }
        set { _LicenseInfo = value; }
    }

    public static string[] Args
    {
        get { return _Args; }
        set { _Args = value; }
    }

    #endregion
}
