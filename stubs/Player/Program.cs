// Stand-in for the Unity host: creates the first scene's objects, registers the Android side of the
// app, and runs frames. Typed input on stdin stands in for the touch screen.
using System;
using System.IO;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Host.Start(args.Length > 0 ? args[0] : null);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (!Host.Command(line.Trim(), Console.Out))
                {
                    break;
                }
            }
            return 0;
        }
    }

    public static class Host
    {
        public const string UtilsClass = "com.galdenor.xsanguo.XSanguoUtils";

        // Points the engine at a data folder, registers the Android side and builds the scene.
        public static void Start(string initState, string dataPath = null)
        {
            if (dataPath != null)
            {
                Application.dataPath = dataPath;
            }
            RegisterAndroid();
            PlayerLoop.RunFrame();
        }

        public static void RegisterAndroid()
        {
            AndroidJavaClass.Register(UtilsClass, (method, args) =>
            {
                switch (method)
                {
                    case "GetConfigData":
                        return File.ReadAllText(Application.dataPath + "/config.json");
                    case "copyAssetFile":
                        CopyAssetFile((string)args[0], (string)args[1], (string)args[2]);
                        return null;
                }
                throw new InvalidOperationException("java.lang.NoSuchMethodError: " + method);
            });
        }

        // Copies one file out of the app package, then reports back as the Java side does.
        private static void CopyAssetFile(string exportDir, string file, string objectName)
        {
            GameObject receiver = GameObject.Find(objectName);
            try
            {
                string target = exportDir + "/" + file;
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(Application.streamingAssetsPath + "/" + file, target, true);
                receiver.SendMessage("OnCopyBytes", new FileInfo(target).Length.ToString());
                receiver.SendMessage("FileExported", file);
            }
            catch (IOException e)
            {
                receiver.SendMessage("OnError", e.Message);
            }
        }

        // Runs one typed command; returns false on quit.
        public static bool Command(string line, TextWriter output)
        {
            string[] parts = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return true;
            }
            switch (parts[0])
            {
                case "frames":
                    PlayerLoop.RunFrames(parts.Length > 1 ? int.Parse(parts[1]) : 1);
                    break;
                case "tree":
                    foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
                    {
                        if (go.transform.parent == null)
                        {
                            PrintTree(go.transform, 0, output);
                        }
                    }
                    break;
                case "quit":
                    return false;
                default:
                    output.WriteLine("unknown command: " + parts[0]);
                    break;
            }
            return true;
        }

        private static void PrintTree(Transform t, int depth, TextWriter output)
        {
            output.WriteLine(new string(' ', depth * 2) + t.name + (t.gameObject.activeSelf ? "" : " (hidden)"));
            foreach (Transform c in t)
            {
                PrintTree(c, depth + 1, output);
            }
        }
    }
}
