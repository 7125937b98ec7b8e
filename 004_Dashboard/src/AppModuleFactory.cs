/*
 * Hands out one shared factory instance, built on the first request, whose module list gives
 * ObjectFactoryBase the application module and then the splash screen module.
 */
using System.Collections.Generic;
using BriveZo.Core.Win;
using Ninject.Core;

internal sealed class AppModuleFactory : ObjectFactoryBase
{
    private static AppModuleFactory _current;

    private AppModuleFactory()
    {
    }

    public static AppModuleFactory GetInstance()
    {
        return _current ?? (_current = new AppModuleFactory());
    }

    protected override List<IModule> GetModules()
    {
        var result = new List<IModule>();
        result.Add(new ApplicationModule());
        result.Add(new SplashScreenModule());
        return result;
    }
}
