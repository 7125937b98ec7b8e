/*
 * Texts of the plug-in import command's prompts and closing message.
 */
internal static class Messages
{
    internal const string ImportDone = "Import plug-ins";

    internal const string PluginHasNotBeenImported = "No plug-in has been imported.";

    internal const string PluginsImportedUsccessfullyTemplate = "{0} plug-in file(s) imported; they are installed when the Dashboard starts again.";

    internal const string QuestionMark = "?";

    internal const string Replace = "Replace the installed ";

    internal const string Update = "Update the installed ";
}
