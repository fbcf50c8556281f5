// Stand-in for the Bugly crash-report SDK: it keeps the user id and scene data and, once started,
// writes them with any unhandled exception to the console instead of uploading a report.
using System;
using System.Collections.Generic;

public static class BuglyAgent
{
    private static bool sStarted;

    public static string UserId { get; private set; }

    public static readonly Dictionary<string, string> SceneData = new Dictionary<string, string>();

    public static void Init(string appId)
    {
        if (sStarted)
        {
            return;
        }
        sStarted = true;
        AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
        {
            Console.Error.WriteLine("Crash report (user " + UserId + ", " + string.Join(", ", SceneData) + "): " + e.ExceptionObject);
        };
    }

    public static void SetUserId(string userId)
    {
        UserId = userId;
    }

    public static void AddSceneData(string key, string value)
    {
        SceneData[key] = value;
    }
}
