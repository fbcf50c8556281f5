using System;
using System.IO;
using GardeVanCommon.Client;
using Tests.GardeVanCommon;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    /// <summary>
    /// DataEnv's scene with what a battle shows on: the models' bundles, the panels' layouts, the
    /// UI root, the main and UI effect cameras, and 003's data root handed to BattleMgr.
    /// </summary>
    public static class BattleEnv
    {
        public static string Reset()
        {
            string dir = Bundles.Reset();
            foreach (string model in new[] { "hero/101", "hero/102", "hero/103", "scene/black_transparent", "effect/diaoluobaoxiang", "scene/map_a", "scene/map_b" })
            {
                Bundles.Write(dir, "/res/xSanguo/" + model + ".assetBundles", Path.GetFileName(model) + ".prefab", new byte[0]);
            }
            Directory.CreateDirectory(dir + "/Resources");
            foreach (string f in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "data/Resources")))
            {
                File.Copy(f, dir + "/Resources/" + Path.GetFileName(f));
            }
            BattleMgr.DataRoot = World.Root;
            new GameObject("UI Root").AddComponent<UIRoot>();
            GameObject cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            new GameObject("UiEffectCamera").AddComponent<Camera>();
            PanelHeadTips.Show();
            // As entering the sandbox state does.
            Util.BattleMgr.LoadTemplates();
            PlayerLoop.RunFrame();
            return dir;
        }

        public static void Click(string path)
        {
            Assert.True(UICamera.Click(path), path);
        }

        public static void Type(string path, string text)
        {
            GameObject.Find(path).GetComponent<UIInput>().value = text;
        }

        /// <summary>
        /// Runs frames until the battle being shown is over.
        /// </summary>
        public static void RunBattle()
        {
            Assert.True(PlayerLoop.RunUntil(() => Util.BattleMgr.clientBattle.IsOver, 120f));
        }
    }
}
