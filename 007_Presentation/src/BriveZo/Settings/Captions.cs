// Validation texts of the program event form (Captions.resx beside this file).
namespace BriveZo.Settings {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Captions {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BriveZo.Settings.Captions", typeof(Captions).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string EnterShortDescription {
            get { return ResourceManager.GetString("EnterShortDescription"); }
        }

        internal static string ShortDescriptionLabelError {
            get { return ResourceManager.GetString("ShortDescriptionLabelError"); }
        }

        internal static string DescriptionLabelError {
            get { return ResourceManager.GetString("DescriptionLabelError"); }
        }

        internal static string DetailsLabelError {
            get { return ResourceManager.GetString("DetailsLabelError"); }
        }

        internal static string EnterStartTime {
            get { return ResourceManager.GetString("EnterStartTime"); }
        }

        internal static string InvalidDateRange {
            get { return ResourceManager.GetString("InvalidDateRange"); }
        }

        internal static string SelectProgram {
            get { return ResourceManager.GetString("SelectProgram"); }
        }
    }
}
