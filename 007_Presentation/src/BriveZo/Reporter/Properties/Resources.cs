// The Reporter's own messages (Resources.resx beside this file).
namespace BriveZo.Reporter.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BriveZo.Reporter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string ApplicationErrorMessage {
            get { return ResourceManager.GetString("ApplicationErrorMessage"); }
        }

        internal static string ApplicationNameForDisplay {
            get { return ResourceManager.GetString("ApplicationNameForDisplay"); }
        }

        internal static string DatabaseOperationsErrorMessage {
            get { return ResourceManager.GetString("DatabaseOperationsErrorMessage"); }
        }

        internal static string ErrorWhileReportingExceptionMessage {
            get { return ResourceManager.GetString("ErrorWhileReportingExceptionMessage"); }
        }

        internal static string ExceptionCategoryInformational {
            get { return ResourceManager.GetString("ExceptionCategoryInformational"); }
        }

        internal static string InitializationErrorMessage {
            get { return ResourceManager.GetString("InitializationErrorMessage"); }
        }

        internal static string InvalidEditionCaption {
            get { return ResourceManager.GetString("InvalidEditionCaption"); }
        }

        internal static string InvalidEditionMessage {
            get { return ResourceManager.GetString("InvalidEditionMessage"); }
        }

        internal static string LogReportSendingErrorMessage {
            get { return ResourceManager.GetString("LogReportSendingErrorMessage"); }
        }

        internal static string UnhandledExceptionOccuredMessage {
            get { return ResourceManager.GetString("UnhandledExceptionOccuredMessage"); }
        }
    }
}
