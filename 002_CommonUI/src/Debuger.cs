// The game's log switch: Debuger, named both plainly and as Loader.Debuger.
global using Loader;

namespace Loader
{
    /// <summary>
    /// Game log lines go to the engine console while EnableLog is on; errors always do.
    /// </summary>
    public static class Debuger
    {
        public static bool EnableLog = true;

        public static void Log(object message)
        {
            if (EnableLog)
            {
                UnityEngine.Debug.Log(message);
            }
        }

        public static void LogWarning(object message)
        {
            if (EnableLog)
            {
                UnityEngine.Debug.LogWarning(message);
            }
        }

        public static void LogError(object message)
        {
            UnityEngine.Debug.LogError(message);
        }
    }
}
