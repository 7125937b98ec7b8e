/*
 * Host contract seen by plug-ins: the shared data model, plus a hook that builds a plug-in's
 * context menu.
 */
using BriveZo.Dashboard.Model;
using System.Reflection;
namespace BriveZo.Extensibility.Dashboard.Plugins
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public interface IDashBoardContainer
    {
        IDashboardModel DashboardModel { get; }

        void CreateContextualMenuForPlugIn(IDashBoardPlugIn plugIn);
    }
}
