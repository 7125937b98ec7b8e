/*
 * Ninject module that registers one shared Logger for ILogger and one shared LookupService. It
 * also injects log4net loggers according to the consuming form.
 */
using Ninject.Core;
using Ninject.Core.Behavior;
using BriveZo.Core.Win.Logging;
using BriveZo.Core.Win.Presentation.Forms.ProcessingDialog.View;
using log4net;
using BriveZo.Core.Win.Presentation.Forms.DataLoader.View;

internal sealed class LoggingModule : StandardModule
{
    public override void Load()
    {
        ILog cSMainLogger = LogManager.GetLogger("BriveZoMainLogger");
        ILog log = LogManager.GetLogger("BriveZoProcessingDialog");
        ILog log3 = LogManager.GetLogger("BriveZoUploadLogger");
        ILog log4 = LogManager.GetLogger("BriveZoUploadLogger");

        base.Bind<ILogger>().To<Logger>().Using<SingletonBehavior>();
        base.Bind<LookupService>().ToFactoryMethod<LookupService>(() => new LookupService()).Using<SingletonBehavior>();
        // ProcessingDialogForm members receive the BriveZoProcessingDialog logger and
        // DataLoaderForm members the main logger, each as a fixed constant instance.
        base.Bind<ILog>().ToConstant(log).ForMembersOf<ProcessingDialogForm>();
        base.Bind<ILog>().ToConstant(cSMainLogger).ForMembersOf<DataLoaderForm>();
    }
}
