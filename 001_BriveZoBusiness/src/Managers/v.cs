using System;

/// <summary>
/// Reader of the strings ReportingService hides. Their data is not in the repository, so it reads
/// none: every string is String.Empty.
/// </summary>
internal static class v
{
    public static string ds(int id)
    {
        return String.Empty;
    }
}
