namespace BriveZo.Reporter.Core.Resources
{
    /// <summary>
    /// Texts the report pipeline logs.
    /// </summary>
    internal static class Messages
    {
        public const string StartingGenerationOfPerformanceReport = "Starting the generation of the performance report";
    }
}
