/*
 * Object factory whose module list holds only a LoggingModule, so the container it builds gets the
 * logger and lookup bindings registered there.
 */
using BriveZo.Core.Win;
using Ninject.Core;
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class AppObjectFactory : ObjectFactoryBase
{
    private static AppObjectFactory _instance;

    [DebuggerStepThrough]
    private AppObjectFactory()
    {
    }

    protected override List<IModule> GetModules()
    {
        List<IModule> list = new List<IModule>();
        list.Add(new LoggingModule());
        return list;
    }
}
