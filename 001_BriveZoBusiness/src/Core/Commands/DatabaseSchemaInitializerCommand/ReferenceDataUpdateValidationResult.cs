namespace BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand {

    /// <summary>Whether the reference data of the database is as recent as the program's</summary>
    public enum ReferenceDataUpdateValidationResult {
        Failed = 0,

        Invalid = 1,

        Valid = 2
    }
}
