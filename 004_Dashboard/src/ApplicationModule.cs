/*
 * Registers services with Ninject when the module loads. log4net is configured first, then
 * configuration, licensing, logging and a geo-location lookup are bound as singletons. Each
 * consuming class is given its own named log4net logger.
 */
using log4net;
using log4net.Config;
using BriveZo.Business.Engines;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Logging;
using BriveZo.Core.Win.Licensing;
using BriveZo.Dashboard.Presentation;


internal sealed class ApplicationModule: Ninject.Core.StandardModule
{
	public ApplicationModule()
	{}
	public override void Load()
	{
		// Loads log4net settings from the application configuration before any logger is fetched.
		XmlConfigurator.Configure();
		ILog s0 = LogManager.GetLogger(StringDecoder.ResolveString(1222091029));
		ILog s1 = LogManager.GetLogger(StringDecoder.ResolveString(1222096858));
		ILog s2 = LogManager.GetLogger(StringDecoder.ResolveString(1222096782));
		Bind<IRuntimeConfiguration>().To<ReleaseConfiguration>().Using<Ninject.Core.Behavior.SingletonBehavior>();
		Bind<ILicenseManager>().To<DesktopLicenseManager>().Using<Ninject.Core.Behavior.SingletonBehavior>();
		Bind<ILogger>().To<Logger>().Using<Ninject.Core.Behavior.SingletonBehavior>();
		// The lookup opens the reference locations data file on first request, and that one
		// instance is shared afterwards.
		Bind<LookupService>().ToFactoryMethod<LookupService>(() => 
			new LookupService(ApplicationInfo.ReferenceLocationsDataFile, LookupService.GEOIP_STANDARD)
			).Using<Ninject.Core.Behavior.SingletonBehavior>();
		Bind<ILog>().ToConstant<ILog>(s1).ForMembersOf<MainForm>();
		// The controller and the exception reporter share one logger, so their entries appear
		// under the same name.
		Bind<ILog>().ToConstant<ILog>(s0).ForMembersOf<ApplicationController>();
		Bind<ILog>().ToConstant<ILog>(s0).ForMembersOf<UnhandledExceptionReporter>();
		Bind<ILog>().ToConstant<ILog>(s2).ForMembersOf(typeof(CollectorEngine));
		Bind<ILog>().ToConstant<ILog>(LogManager.GetLogger(StringDecoder.ResolveString(1222096785))).ForMembersOf(typeof(DownloadEngine));
	}
}
