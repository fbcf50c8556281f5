using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Appends tagged log lines to log.txt in the persistent data folder while switched on.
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

    public static string FilePath
    {
        get { return Application.persistentDataPath + "/log.txt"; }
    }

    public static void Log(string tag, Level level, string msg)
    {
        if (!IsOn)
        {
            return;
        }
        File.AppendAllText(FilePath, DateTime.Now.ToString("HH:mm:ss") + " [" + level + "] " + tag + ": " + msg + Environment.NewLine);
    }
}
