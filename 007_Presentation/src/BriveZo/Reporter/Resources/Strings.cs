// Texts of the audience data extract (Strings.resx beside this file): its prompts, messages and date column headers.
namespace BriveZo.Reporter.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BriveZo.Reporter.Resources.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string PickFile {
            get { return ResourceManager.GetString("PickFile"); }
        }

        internal static string ErrorReport {
            get { return ResourceManager.GetString("ErrorReport"); }
        }

        internal static string ReportComplete {
            get { return ResourceManager.GetString("ReportComplete"); }
        }

        internal static string IPAddress {
            get { return ResourceManager.GetString("IPAddress"); }
        }

        internal static string Date {
            get { return ResourceManager.GetString("Date"); }
        }

        internal static string Hourly {
            get { return ResourceManager.GetString("Hourly"); }
        }

        internal static string Weekly {
            get { return ResourceManager.GetString("Weekly"); }
        }

        internal static string Monthly {
            get { return ResourceManager.GetString("Monthly"); }
        }

        internal static string Yearly {
            get { return ResourceManager.GetString("Yearly"); }
        }
    }
}
