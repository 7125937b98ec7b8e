/*
 * Builds the list of dashboard panel types, keyed by the description from each type's
 * PlugInDescriptionAttribute and kept in key order by the SortedList. The built-in panels are
 * always added first. Assemblies from the plug-in install directory are scanned only when the
 * license edition is neither Free nor Basic. The finished list is exposed through Result. Keys
 * must be unique and non-null, because SortedList.Add throws on a duplicate or null key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BriveZo.Business;
using BriveZo.Core.Win;
using BriveZo.Extensibility.Dashboard.Plugins;
using BriveZo.Dashboard.Plugins;
using BriveZo.Dashboard.Presentation.Plugins;
using System.Linq;
using System.Reflection;
using BriveZo.Core.Win.Licensing;
using BriveZo.Core.Win.Logging;

internal sealed class PlugInLoaderCommand : Command<SortedList<string, Type>>
{
    #region - Properties -

    private string PlugInsInstallDirectory { get; set; }

    #endregion

    #region - Constructors -

    private PlugInLoaderCommand()
    {
    }

    public static PlugInLoaderCommand Create()
    {
        return new PlugInLoaderCommand();
    }

    #endregion

    #region - Accessors -

    public string GetPluginDirectory()
    {
        return PlugInsInstallDirectory;
    }

    public void SetPluginDirectory(string pluginDirectory)
    {
        PlugInsInstallDirectory = pluginDirectory;
    }

    #endregion

    #region - Fluent setters -

    public PlugInLoaderCommand WithPluginDirectory(string plugInsInstallDirectory)
    {
        SetPluginDirectory(plugInsInstallDirectory);
        return this;
    }

    #endregion

    #region - Overrides -

    protected override void ExecuteInternal()
    {
        var result = new SortedList<string, Type>();

        LoadCoreDashBoardParts(result);
        // Any edition other than Free and Basic also gets external plug-ins.
        if (Program.GetLicense().Edition != ProductEdition.Free && Program.GetLicense().Edition != ProductEdition.Basic)
            LoadPlugIns(result);
        Result = result;
    }

    #endregion

    #region - Private Members -

    private void LoadPlugIns(SortedList<string, Type> result)
    {
        // An unset directory leaves only the built-in panels in the list.
        if (String.IsNullOrEmpty(PlugInsInstallDirectory))
            return;

        if (!Directory.Exists(PlugInsInstallDirectory))
        {
            // A directory that did not exist holds no plug-ins, so it is created for later
            // installs and the scan stops here.
            Directory.CreateDirectory(PlugInsInstallDirectory);
            return;
        }

        var pluginFiles = Directory.GetFiles(PlugInsInstallDirectory);
        Log.InfoFormat("{0} plug-in files(s) found in {1}.", pluginFiles.Length, PlugInsInstallDirectory);

        // Only files whose extension matches DesignConstants.DllExtension, in any letter case, are
        // loaded.
        foreach (var fileName in pluginFiles.Where(IsPlugInAssemblyFilePath))
        {
            // A failure here, whether in loading the assembly, reading its types or adding a
            // duplicate name, is logged and the loop moves on to the next file. Types from that
            // assembly that were added before the failure stay in the list.
            try
            {
                Log.InfoFormat("Searching plugins in {0}", fileName);
                var assembly = Assembly.LoadFrom(fileName);
                // A type is kept when it is a class that implements IDashBoardPlugIn, directly or
                // through a base type, and has a non-empty description.
                var foundTypes = assembly.GetTypes().Select(to => new {to, name = GetNameFrom(to)}).Where(t => IsAcceptablePlugInType(t.to, t.name)).Select(t => t.to);
                foreach (var foundType in foundTypes)
                {
                    var name = GetNameFrom(foundType);
                    Log.InfoFormat("plugin {0} (type {1}) found.", name, foundType.ToString());
                    result.Add(GetNameFrom(foundType), foundType);
                }
            }
            catch (Exception exc)
            {
                LogError("error loading a plugin: " + exc.Message, exc);
            }
        }
    }

    /// <summary>
    /// This runs before any external plug-in is added, so when an external plug-in's description
    /// equals a built-in panel's, the external one is rejected as a duplicate.
    /// </summary>
    private void LoadCoreDashBoardParts(SortedList<string, Type> result)
    {
        LogInfo("Loading Dashboard core parts.");
        Type plugIn;
        var name = GetNameFrom(plugIn = typeof(MonitoringPanel));
        result.Add(name, plugIn);
        Log.InfoFormat("plugin {0} (type {1}) found.", GetNameFrom(plugIn), plugIn);

        plugIn = typeof(WorldMapPanel);
        result.Add(GetNameFrom(plugIn), plugIn);
        Log.InfoFormat("plugin {0} (type {1}) found.", GetNameFrom(plugIn), plugIn);

        plugIn = typeof(GraphPanel);
        result.Add(GetNameFrom(plugIn), plugIn);
        Log.InfoFormat("plugin {0} (type {1}) found.", GetNameFrom(plugIn), plugIn);

        plugIn = typeof(EventsPanel);
        result.Add(GetNameFrom(plugIn), plugIn);
        Log.InfoFormat("plugin {0} (type {1}) found.", GetNameFrom(plugIn), plugIn);

        plugIn = typeof(ActiveUsersPanel);
        result.Add(GetNameFrom(plugIn), plugIn);
        Log.InfoFormat("plugin {0} (type {1}) found.", GetNameFrom(plugIn), plugIn);

        plugIn = typeof(AnalogueClock);
        result.Add(GetNameFrom(plugIn), plugIn);
        Log.InfoFormat("plugin {0} (type {1}) found.", GetNameFrom(plugIn), plugIn);

        plugIn = typeof(DigitalDisplay);
        result.Add(GetNameFrom(plugIn), plugIn);
        Log.InfoFormat("plugin {0} (type {1}) found.", GetNameFrom(plugIn), plugIn);

        plugIn = typeof(StreamGridPanel);
        result.Add(GetNameFrom(plugIn), plugIn);
        Log.InfoFormat("plugin {0} (type {1}) found.", GetNameFrom(plugIn), plugIn);

        plugIn = typeof(BandwidthPanel);
        result.Add(GetNameFrom(plugIn), plugIn);
        Log.InfoFormat("plugin {0} (type {1}) found.", GetNameFrom(plugIn), plugIn);
    }

    /// <summary>
    /// Returns the Description of the first PlugInDescriptionAttribute declared on the type itself,
    /// ignoring inherited ones, or null when the type has none.
    /// </summary>
    private string GetNameFrom(Type type)
    {
        var attributes = type.GetCustomAttributes(typeof (PlugInDescriptionAttribute), false);
        return attributes.OfType<PlugInDescriptionAttribute>().Select(a => a.Description).FirstOrDefault();
    }

    private static bool IsPlugInAssemblyFilePath(string filename)
    {
        return Path.GetExtension(filename).Equals(DesignConstants.DllExtension, StringComparison.InvariantCultureIgnoreCase);
    }

    private static bool IsAcceptablePlugInType(Type type, string name)
    {
        return type.IsClass && type.GetInterfaces().Contains(typeof(IDashBoardPlugIn)) && !String.IsNullOrEmpty(name);
    }

    #endregion
}
