/*
 * Fixed texts the plug-in commands build file names and the import dialog's filter from.
 */
internal static class DesignConstants
{
    internal const string Backslash = "\\";

    internal const string DllExtension = ".dll";

    internal const string AssemblyFilter = "Plug-in assemblies (*.dll)|*.dll";
}
