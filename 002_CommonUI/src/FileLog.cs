using UnityEngine;

/// <summary>
/// Interim (issue 5): the log switch and a tagged log line when it is on.
/// </summary>
public static class FileLog
{
    public enum Level
    {
        Info,
        Warning,
        Error
    }

    public static bool IsOn;

    public static void Log(string tag, Level level, string msg)
    {
        if (IsOn)
        {
            Debug.Log("[" + level + "][" + tag + "] " + msg);
        }
    }
}
