namespace BriveZo.Business.Domain
{
    /// <summary>Names of mapped properties the criteria queries use</summary>
    public static class ColumnNames
    {
        public const string PlayerId = "Player";

        public const string Tag = "Tag";
    }
}
