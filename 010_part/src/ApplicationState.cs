using BriveZo.Core.Win.Licensing;

internal static class ApplicationState
{
    #region Fields

    private static SessionController _Controller;
    private static LicenseInfo _LicenseInfo;
    private static string[] _Args;

    #endregion
}
