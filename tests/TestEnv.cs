/*
 * Gives each test a fresh temp data folder with a config.json and restarts the fake player on it.
 * The assembly attribute runs all tests one at a time, since they share that global state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // A fresh data folder and an empty scene for each test; the Android side is the player's own.
    public static class TestEnv
    {
        public const string Config = "{\"EnableLog\": true, \"OpenCustomSplash\": 0, \"Channel\": 1}";

        public static string Reset()
        {
            PlayerLoop.Reset();
            string dir = Path.Combine(Path.GetTempPath(), "client-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir + "/StreamingAssets");
            File.WriteAllText(dir + "/config.json", Config);
            // The host stops before dataPath changes and registers again after it, then one frame
            // runs before Reset returns.
            Player.Host.Stop();
            Application.dataPath = dir;
            Player.Host.RegisterAndroid();
            PlayerLoop.RunFrame();
            return dir;
        }

        public static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
    }
}
