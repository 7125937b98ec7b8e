namespace BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand {

    /// <summary>Whether the database holds what the programs need</summary>
    public enum ValidityState {
        Invalid = 0,

        Valid = 1
    }
}
