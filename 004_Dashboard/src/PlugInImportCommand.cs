/*
 * Lets the user pick plug-in assemblies in a file dialog and copies the accepted ones into the
 * import directory, overwriting files of the same name there. GetFilesFrom decides which files are
 * accepted by checking them against the copy already in the plug-in directory, so both directories
 * must be set before the command runs. GetFilesFrom is a lazy iterator, so its confirmation
 * prompts appear one at a time between the copies, not all before them. A closing message reports
 * how many files were copied.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Extensibility;
using BriveZo.Core.Win.Logging;
using DevExpress.XtraEditors;

internal sealed class PlugInImportCommand : Command
{
    #region - Properties -

    private string _pluginDirectory;

    private string DestinationPath { get; set; }

    #endregion

    #region - Constructors -

    private PlugInImportCommand()
    {
    }

    public static PlugInImportCommand Create()
    {
        return new PlugInImportCommand();
    }

    #endregion

    #region - Accessors -

    public string GetPluginDirectory()
    {
        return _pluginDirectory;
    }

    public void SetPluginDirectory(string pluginDirectory)
    {
        _pluginDirectory = pluginDirectory;
    }

    public string GetImportDirectory()
    {
        return DestinationPath;
    }

    public void SetImportDirectory(string importDirectory)
    {
        DestinationPath = importDirectory;
    }

    #endregion

    #region - Fluent setters -

    public PlugInImportCommand WithPluginDirectory(string pluginDirectory)
    {
        SetPluginDirectory(pluginDirectory);
        return this;
    }

    public PlugInImportCommand WithImportDirectory(string destinationPath)
    {
        SetImportDirectory(destinationPath);
        return this;
    }

    #endregion

    #region - Overrides -

    protected override void ExecuteInternal()
    {
        string[] fileNames;
        using (var dialog = new OpenFileDialog { Title = "Import plug-ins", Multiselect = true, Filter = DesignConstants.AssemblyFilter })
        {
            // Cancelling the dialog ends the command with nothing copied and no message shown.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            fileNames = dialog.FileNames;
        }

        var importedCount = 0;

        foreach (var source in GetFilesFrom(fileNames))
        {
            // The copy goes to the import directory, while the version check looked at the plug-in
            // directory.
            var targetFile = DestinationPath + DesignConstants.Backslash + Path.GetFileName(source);
            File.Copy(source, targetFile, true);
            importedCount += 1;
        }

        // With 3 files copied, the template is filled with 3; with none copied, the not-imported
        // message is shown instead.
        var message = importedCount > 0 ? string.Format(Messages.PluginsImportedUsccessfullyTemplate, importedCount) : Messages.PluginHasNotBeenImported;
        XtraMessageBox.Show(message, Messages.ImportDone, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    #endregion

    #region - Private Members -

    /// <summary>
    /// Each file is checked in this order: with no installed copy, it is accepted; if the installed
    /// copy is older, it is accepted without asking; if the versions are the same, the user is
    /// asked to update; in any other case, or when the update is declined, the user is asked to
    /// replace. A file is skipped only when that last prompt is answered No.
    /// </summary>
    private IEnumerable<string> GetFilesFrom(IEnumerable<string> filePaths)
    {
        foreach (var filePath in filePaths)
        {
            var targetFile = GetPluginDirectory() + DesignConstants.Backslash + Path.GetFileName(filePath);
            if (!File.Exists(targetFile))
                yield return filePath;
            else
                if (FileVersionInfo.GetVersionInfo(targetFile).IsOlder(FileVersionInfo.GetVersionInfo(filePath)))
                    yield return filePath;
                else
                    if (FileVersionInfo.GetVersionInfo(filePath).IsTheSame(FileVersionInfo.GetVersionInfo(targetFile)) &&
                        XtraMessageBox.Show(Messages.Update + Path.GetFileName(filePath) + Messages.QuestionMark, string.Empty,MessageBoxButtons.YesNo) ==
                        DialogResult.Yes)
                        yield return filePath; // overwrites the previous one
                    else
                        if (XtraMessageBox.Show(Messages.Replace + Path.GetFileName(filePath) + Messages.QuestionMark, string.Empty,
                                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                            yield return filePath;
        }
    }

    #endregion
}
