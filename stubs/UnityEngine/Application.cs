// Stand-in for the Unity engine: Application, whose paths point into the host's data folder.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        private static string sDataPath = Path.Combine(AppContext.BaseDirectory, "data");
        private static string sPersistentDataPath;

        // The host sets this to its data folder, which holds StreamingAssets and Resources.
        public static string dataPath
        {
            get { return sDataPath; }
            set { sDataPath = value; }
        }

        public static string streamingAssetsPath { get { return sDataPath + "/StreamingAssets"; } }

        public static string persistentDataPath
        {
            get { return sPersistentDataPath ?? sDataPath + "/persistent"; }
            set { sPersistentDataPath = value; }
        }

        public static int targetFrameRate { get; set; }

        /// <summary>
        /// Settable here; Unity's platform is read-only.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        public static bool isPlaying { get { return true; } }

        public static bool isQuitting { get; private set; }

        public static void Quit()
        {
            // Quit here only sets isQuitting; Unity ends the player.
            isQuitting = true;
        }

        public static void OpenURL(string url)
        {
            // This stub only logs the URL; Unity opens it.
            Debug.Log("OpenURL " + url);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WP8Player = 21,
        BlackBerryPlayer = 22
    }
}
