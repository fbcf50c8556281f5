/*
 * Tests the asset-bundle loader, the app config reader and the streaming-assets exporter against a
 * fake player. Each test starts from TestEnv.Reset, then writes the files it needs.
 * PlayerLoop.RunFrame, RunFrames and RunUntil advance frames, since asynchronous loads, delayed
 * unloads and coroutines finish only as frames pass. The bundle manager is a singleton, so
 * MakeBundle disposes it to drop bundles cached by an earlier test.
 */
using System.Collections.Generic;
using System.IO;
using CommonUnity3D.TalraRia.LoadUtil;
using UnityEngine;
using Xunit;

namespace Tests.LoadUtil
{
    public class LoadUtilTests
    {
        private static string MakeBundle()
        {
            string dir = TestEnv.Reset();
            // The root path is set before the file is written under it, so bundle
            // ui/hero.assetbundle1 resolves to dir/StreamingAssets/Android/ui/hero.assetbundle1,
            // whose hero.txt holds the text checked below.
            TalraRiaABLoadAdapter.SetLoadRootPath("/StreamingAssets/Android");
            TestEnv.Write(dir + "/StreamingAssets/Android/ui/hero.assetbundle1/hero.txt", "hero data");
            TalraRiaAssetBundleManager.GetInstance().Dispose();
            return dir;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LoadsAnAssetFromABundleAndCachesTheBundle(bool async)
        {
            MakeBundle();
            TalraRiaLoadCallBackArg got = null;
            TalraRiaLoad load = new TalraRiaLoad("ui/hero.assetbundle1", typeof(TextAsset), a => got = a);
            load.SetUserData(7);
            load.Load(async, async);
            // With async true the call-back must not have run yet; with false it must already have
            // run inside Load.
            Assert.Equal(async, got == null);
            PlayerLoop.RunFrames(3);
            Assert.True(got.IsSuccess);
            Assert.Equal("hero data", ((TextAsset)got.asset).text);
            Assert.Equal(7, got.userData);
            Assert.Equal(1f, load.GetProgress());

            // The cached bundle answers the next load at once; an unload takes effect next frame.
            TalraRiaLoadCallBackArg again = null;
            new TalraRiaLoad("ui/hero.assetbundle1", typeof(TextAsset), "hero", a => again = a).Load(true, false);
            Assert.True(again.IsSuccess);
            TalraRiaAssetBundleManager.GetInstance().UnloadAssetBundle("ui/hero.assetbundle1", true);
            Assert.True(TalraRiaAssetBundleManager.GetInstance().ContainsBundle("ui/hero.assetbundle1"));
            PlayerLoop.RunFrame();
            Assert.False(TalraRiaAssetBundleManager.GetInstance().ContainsBundle("ui/hero.assetbundle1"));
        }

        // A second load of a bundle still loading joins the first one's adapter.
        [Fact]
        public void TwoLoadsOfABundleInFlightBothArrive()
        {
            MakeBundle();
            List<TalraRiaLoadCallBackArg> args = new List<TalraRiaLoadCallBackArg>();
            new TalraRiaLoad("ui/hero.assetbundle1", typeof(TextAsset), "hero", args.Add).Load(true, false);
            new TalraRiaLoad("ui/hero.assetbundle1", typeof(TextAsset), "hero", args.Add).Load(true, false);
            PlayerLoop.RunFrames(3);
            Assert.Equal(2, args.Count);
            Assert.True(args[1].IsSuccess);

            // Stopping the first load still brings the bundle to the load that joined it.
            TalraRiaAssetBundleManager.GetInstance().UnloadAssetBundleImmediate("ui/hero.assetbundle1", true);
            TalraRiaLoad first = new TalraRiaLoad("ui/hero.assetbundle1", typeof(TextAsset), "hero", args.Add);
            first.Load(true, false);
            new TalraRiaLoad("ui/hero.assetbundle1", typeof(TextAsset), "hero", args.Add).Load(true, false);
            first.Stop();
            PlayerLoop.RunFrames(3);
            // Two call-backs come from the first round and one from now: the stopped load adds
            // none, only the load that joined it.
            Assert.Equal(3, args.Count);
            Assert.True(args[2].IsSuccess);
        }

        [Fact]
        public void MissingBundleOrAssetFailsAndStopSilencesTheCallBack()
        {
            MakeBundle();
            List<TalraRiaLoadCallBackArg> args = new List<TalraRiaLoadCallBackArg>();
            // Load(false, false) reports at once, so both failures are counted without running a
            // frame. One names an unknown bundle, the other an unknown asset in a real bundle.
            new TalraRiaLoad("ui/none", typeof(TextAsset), "none", args.Add).Load(false, false);
            new TalraRiaLoad("ui/hero.assetbundle1", typeof(TextAsset), "absent", args.Add).Load(false, false);
            Assert.Equal(2, args.Count);
            Assert.False(args[0].IsSuccess);
            Assert.False(args[1].IsSuccess);

            TalraRiaLoad stopped = new TalraRiaLoad("ui/hero.assetbundle1", typeof(TextAsset), "hero", args.Add);
            stopped.Load(true, true);
            Assert.Equal(0.75f, stopped.GetProgress());
            stopped.Stop();
            PlayerLoop.RunFrames(3);
            // Still two after three frames: the stopped load never called back.
            Assert.Equal(2, args.Count);
            stopped.Dispose();
        }

        [Fact]
        public void AppConfigReadsTheAndroidSideAndDictParamFallsBack()
        {
            TestEnv.Reset();
            DictParam config = AppConfig.Instance;
            // These values come from the config.json that TestEnv.Reset writes; a missing key
            // falls back to the default given.
            Assert.True(config.GetBool("EnableLog"));
            Assert.Equal(1, config.GetInt("Channel"));
            Assert.Equal(5L, config.GetInt64("Missing", 5));

            DictParam p = new DictParam("{\"s\":\"text\",\"n\":2.5,\"b\":\"true\"}");
            Assert.Equal("text", p.GetString("s"));
            // n holds 2.5, which GetInt returns as 2 and GetFloat as 2.5; b is the string "true",
            // read as a bool.
            Assert.Equal(2, p.GetInt("n"));
            Assert.Equal(2.5f, p.GetFloat("n"));
            Assert.True(p.GetBool("b"));
            Assert.Equal("dflt", p.GetString("x", "dflt"));
            Assert.Equal(1.5, p.GetDouble("x", 1.5));

            DictParam broken = new DictParam("{not json");
            // Malformed JSON does not throw from the constructor; every getter then returns its
            // default, and no key exists.
            Assert.Equal(3, broken.GetInt("n", 3));
            Assert.False(broken.HasKey("n"));
        }

        /// <summary>
        /// Records what the exporter reports: each progress string in order, and the final message
        /// in over, which stays null until the export ends.
        /// </summary>
        public class ExportReceiver : MonoBehaviour
        {
            public List<string> progress = new List<string>();
            public string over;

            void copyProgress(string p)
            {
                progress.Add(p);
            }

            void copyOver(string msg)
            {
                over = msg;
            }
        }

        [Fact]
        public void ExportsTheStreamingAssetsOnceForEachAssetsVersion()
        {
            string dir = TestEnv.Reset();
            // The filesizes listed sum to 24 (0 + 8 + 16), the lengths of the lua file and
            // version.json, which is the figure the last progress report must carry.
            TestEnv.Write(dir + "/StreamingAssets/version.json", "{\"Version\": \"9\"}");
            TestEnv.Write(dir + "/StreamingAssets/lua/main.lua", "return 1");
            TestEnv.Write(dir + "/StreamingAssets/filelist.json",
                "[{\"filename\":\"lua/\",\"filesize\":0},{\"filename\":\"lua/main.lua\",\"filesize\":8},{\"filename\":\"version.json\",\"filesize\":16}]");
            // The receiver sits on a GameObject named ui_loading, made before the exporter, and
            // the test expects the exporter's reports to arrive there.
            ExportReceiver receiver = new GameObject("ui_loading").AddComponent<ExportReceiver>();

            bool[] need = new bool[1];
            new GameObject("check").AddComponent<Checker>().Run(need);
            Assert.True(PlayerLoop.RunUntil(() => Checker.done));
            // A fresh data folder has no export yet, so the first check must ask for one.
            Assert.True(need[0]);

            new GameObject("AssetsExporter").AddComponent<AssetsExporter>();
            Assert.True(PlayerLoop.RunUntil(() => receiver.over != null));
            // The export ends with an empty message, and the lua file is copied unchanged under
            // ProjectSystem.AssetsRoot.
            Assert.Equal(string.Empty, receiver.over);
            Assert.Equal("return 1", File.ReadAllText(ProjectSystem.AssetsRoot + "/lua/main.lua"));
            Assert.Equal("24", receiver.progress[receiver.progress.Count - 1]);
            // The stored AssetsVersion joins the player version and the assets version 9 from
            // version.json with a colon.
            Assert.Equal(VersionInfo.version + ":9", PlayerPrefs.GetString("AssetsVersion"));

            // Cleared first, so the assertion shows that the second check leaves it false on its
            // own now that AssetsVersion matches.
            need[0] = false;
            new GameObject("check").AddComponent<Checker>().Run(need);
            PlayerLoop.RunUntil(() => Checker.done);
            Assert.False(need[0]);
        }

        public class Checker : MonoBehaviour
        {
            /// <summary>
            /// Static so the test can poll it without a reference to the Checker; Run resets it, so
            /// only one Checker may run at a time.
            /// </summary>
            public static bool done;

            public void Run(bool[] need)
            {
                done = false;
                // A one-element array carries the result out, because iterator methods such as
                // Check cannot take ref or out parameters.
                StartCoroutine(Check(need));
            }

            private System.Collections.IEnumerator Check(bool[] need)
            {
                yield return StartCoroutine(AssetsExporter.checkNeedExport(need));
                done = true;
            }
        }
    }
}
