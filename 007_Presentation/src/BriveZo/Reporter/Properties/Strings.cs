// Texts of the Reporter's forms (Strings.resx beside this file), by property or by key.
namespace BriveZo.Reporter.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BriveZo.Reporter.Properties.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>The text stored under <paramref name="key"/>.</summary>
        internal static string Get(string key) {
            return ResourceManager.GetString(key);
        }
    
        internal static string ManageProgramEventsForm_DeleteItem_Deleting_event {
            get { return ResourceManager.GetString("ManageProgramEventsForm_DeleteItem_Deleting_event"); }
        }

        internal static string ManageProgramEventsForm_DeleteItem_Event_deleted_successfully {
            get { return ResourceManager.GetString("ManageProgramEventsForm_DeleteItem_Event_deleted_successfully"); }
        }

        internal static string ManageProgramEventsForm_DeleteItem_Event_not_deleted {
            get { return ResourceManager.GetString("ManageProgramEventsForm_DeleteItem_Event_not_deleted"); }
        }

        internal static string ManageProgramEventsForm_DeleteItem_confirm_message {
            get { return ResourceManager.GetString("ManageProgramEventsForm_DeleteItem_confirm_message"); }
        }

        internal static string ManageProgramEventsForm_DeleteItem_confirm_title {
            get { return ResourceManager.GetString("ManageProgramEventsForm_DeleteItem_confirm_title"); }
        }

        internal static string ManageProgramEventsForm_EditItem_Event_saved_successfully {
            get { return ResourceManager.GetString("ManageProgramEventsForm_EditItem_Event_saved_successfully"); }
        }

        internal static string ManageProgramEventsForm_EditItem_Saving_event {
            get { return ResourceManager.GetString("ManageProgramEventsForm_EditItem_Saving_event"); }
        }

        internal static string ManageProgramEventsForm_ExecuteLogicalActionThenRefreshData_Error {
            get { return ResourceManager.GetString("ManageProgramEventsForm_ExecuteLogicalActionThenRefreshData_Error"); }
        }

        internal static string ManageProgramEventsForm_InitImportanceRepositoryData_All {
            get { return ResourceManager.GetString("ManageProgramEventsForm_InitImportanceRepositoryData_All"); }
        }
    }
}
