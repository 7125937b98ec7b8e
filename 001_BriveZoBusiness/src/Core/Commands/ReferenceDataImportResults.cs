/*
 * Outcomes of a reference data import; NotNeeded is 0, the default.
 */
namespace BriveZo.Business.Core.Commands {

    public enum ReferenceDataImportResults {
        NotNeeded = 0,
        Performed = 1,
        Failed = 2
    }
}
