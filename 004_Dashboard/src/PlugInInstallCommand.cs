/*
 * Moves staged plug-in files into the install directory. For every file name found in the
 * dashboard import directory, the file of that name in the staging directory is copied over any
 * installed copy and then deleted. Both directories are set through the accessors or fluent
 * setters before the command runs, and each is created if absent. Any error ends the loop and is
 * passed on to the caller, so files after the one that failed stay staged.
 */
using System.IO;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Extensibility;
using BriveZo.Core.Win.Logging;
using DevExpress.XtraEditors;

internal sealed class PlugInInstallCommand : Command
{
    #region - Properties -

    private string DestinationPath { get; set; }

    private string _sourcePath;

    #endregion

    #region - Constructors -

    private PlugInInstallCommand()
    {
    }

    public static PlugInInstallCommand Create()
    {
        return new PlugInInstallCommand();
    }

    #endregion

    #region - Accessors -

    public string GetInstallDirectory()
    {
        return DestinationPath;
    }

    public void SetInstallDirectory(string installDirectory)
    {
        DestinationPath = installDirectory;
    }

    public string GetStagingDirectory()
    {
        return _sourcePath;
    }

    public void SetStagingDirectory(string stagingDirectory)
    {
        _sourcePath = stagingDirectory;
    }

    #endregion

    #region - Fluent setters -

    public PlugInInstallCommand WithInstallDirectory(string destinationPath)
    {
        SetInstallDirectory(destinationPath);
        return this;
    }

    public PlugInInstallCommand WithStagingDirectory(string sourcePath)
    {
        SetStagingDirectory(sourcePath);
        return this;
    }

    #endregion

    #region - Overrides -

    protected override void ExecuteInternal()
    {
        // The staging directory is created as well, so an empty staging folder exists even when
        // nothing was staged.
        if (!Directory.Exists(DestinationPath))
            Directory.CreateDirectory(DestinationPath);
        if (!Directory.Exists(_sourcePath))
            Directory.CreateDirectory(_sourcePath);

        try
        {
            var files = Directory.GetFiles(ApplicationInfo.DashboardPlugInsImportDirectory);
            foreach (var source in files)
            {
                // Overwrite is true, so an installed plug-in of the same name is replaced; the
                // staged file is deleted only after its copy succeeds.
                File.Copy(_sourcePath + DesignConstants.Backslash + Path.GetFileName(source),
                          DestinationPath + DesignConstants.Backslash + Path.GetFileName(source), true);
                File.Delete(_sourcePath + DesignConstants.Backslash + Path.GetFileName(source));
            }
        }
        catch
        {
            throw;
        }
    }

    #endregion
}
