/*
 * Sends the battle library's named loggers to Unity's console: the factory hands out one logger
 * per requested name, and each logger puts that name in front of every line it passes on.
 */
using UnityEngine;

/// <summary>
/// Makes the battle library's loggers write through Unity's Debug log.
/// </summary>
public class UnityLogFactory : CommonLang.Log.LoggerFactory
{
    protected override CommonLang.Log.Logger CreateLogger(string name)
    {
        return new UnityLogger(name);
    }

    private class UnityLogger : CommonLang.Log.Logger
    {
        private readonly string mName;

        public UnityLogger(string name)
        {
            mName = name;
        }

        public override void Log(string msg)
        {
            // For a logger named Zone, Log("start") prints "[Zone] start"; Error uses the same
            // format but writes to the error log.
            Debug.Log("[" + mName + "] " + msg);
        }

        public override void Error(string msg)
        {
            Debug.LogError("[" + mName + "] " + msg);
        }
    }
}
