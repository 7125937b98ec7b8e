// Texts of the audience data extract (Strings.resx beside this file): its title and CSV column headers.
namespace BriveZo.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BriveZo.Resources.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string AllProgram {
            get { return ResourceManager.GetString("AllProgram"); }
        }

        internal static string ProgramName {
            get { return ResourceManager.GetString("ProgramName"); }
        }

        internal static string ProgramErrorSpelling {
            get { return ResourceManager.GetString("ProgramErrorSpelling"); }
        }

        internal static string Daily {
            get { return ResourceManager.GetString("Daily"); }
        }

        internal static string SubscriberId {
            get { return ResourceManager.GetString("SubscriberId"); }
        }

        internal static string AudienceType {
            get { return ResourceManager.GetString("AudienceType"); }
        }

        internal static string MediaFormat {
            get { return ResourceManager.GetString("MediaFormat"); }
        }

        internal static string Source {
            get { return ResourceManager.GetString("Source"); }
        }

        internal static string Browser {
            get { return ResourceManager.GetString("Browser"); }
        }

        internal static string Domain {
            get { return ResourceManager.GetString("Domain"); }
        }

        internal static string Country {
            get { return ResourceManager.GetString("Country"); }
        }

        internal static string ASN {
            get { return ResourceManager.GetString("ASN"); }
        }

        internal static string Platform {
            get { return ResourceManager.GetString("Platform"); }
        }

        internal static string Organization {
            get { return ResourceManager.GetString("Organization"); }
        }
    }
}
