using System;

/// <summary>
/// Reader of the strings the Reporter hides. Their data is not in the repository, so it reads
/// none: every string is String.Empty.
/// </summary>
internal static class ResourceStrings
{
    public static string GetString(int id)
    {
        return String.Empty;
    }
}
