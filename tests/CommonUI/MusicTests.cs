using System;
using System.IO;
using System.Reflection;
using CommonUnity3D.TalraRia.LoadUtil;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    /// <summary>
    /// A fresh data folder with an empty object pool and music player, and bundles written into it.
    /// </summary>
    public static class Bundles
    {
        public static string Reset()
        {
            string dir = DataEnv.Reset();
            TalraRiaABLoadAdapter.SetLoadRootPath("/StreamingAssets/Android");
            TalraRiaAssetBundleManager.GetInstance().Dispose();
            ObjectPoolMgr.Instance.Dispose();
            SettingData.Instance.LoadSettings();
            // The music player lives for the whole program; a test scene starts without it.
            typeof(MusicMgr).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return dir;
        }

        // A bundle folder at url holding one asset file.
        public static void Write(string dir, string url, string file, byte[] bytes)
        {
            string path = dir + "/StreamingAssets/Android" + url + "/" + file;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
        }

        // A silent 8 kHz 8-bit mono WAV of the given length.
        public static byte[] Wav(float seconds)
        {
            int n = (int)(8000 * seconds);
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write("RIFF".ToCharArray()); w.Write(36 + n); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
            w.Write("data".ToCharArray()); w.Write(n); w.Write(new byte[n]);
            return ms.ToArray();
        }
    }

    public class MusicTests
    {
        // Login music from Resources, city music and effects from bundles of the data folder.
        [Fact]
        public void PlaysLoginCityAndEffectMusic()
        {
            string dir = Bundles.Reset();
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data/Resources/music_login.wav"), dir + "/Resources/music_login.wav");
            Bundles.Write(dir, "/res/xSanguo/sound/bg/music_zhucheng.assetBundles", "music_zhucheng.wav", Bundles.Wav(2));
            Bundles.Write(dir, "/res/xSanguo/sound/common/ui_anniu.assetBundles", "ui_anniu.wav", Bundles.Wav(0.5f));

            MusicMgr music = MusicMgr.Instance;
            music.PlayBackgroundLogin();
            GameObject host = GameObject.Find("MusicMgrInstance");
            AudioSource bg = host.GetComponent<AudioSource>();
            Assert.Equal("music_login", bg.clip.name);
            Assert.True(bg.isPlaying && bg.loop);

            music.PlayBackgroundMusic("music_zhucheng");
            PlayerLoop.RunFrames(3);
            Assert.Equal("music_zhucheng", bg.clip.name);
            Assert.True(bg.isPlaying);

            // An effect gets its own source, gone once the clip has played.
            music.PlayUIEffectMusic("ui_anniu");
            PlayerLoop.RunFrames(3);
            Assert.Equal(2, host.GetComponents<AudioSource>().Length);
            PlayerLoop.RunFrames(20);
            Assert.Single(host.GetComponents<AudioSource>());

            // A voice ducks the music while it plays and reports its start and end.
            float started = -1;
            bool done = false;
            Assert.True(music.PlayMusic("common", "ui_anniu", (len, src) => started = len, () => done = true));
            PlayerLoop.RunFrames(3);
            Assert.Equal(0.5f, started);
            Assert.Equal(0.3f, bg.volume);
            Assert.False(done);
            PlayerLoop.RunFrames(20);
            Assert.True(done);
            Assert.Equal(1f, bg.volume);
        }

        // The switches are saved in SettingData, and the music player follows them.
        [Fact]
        public void SwitchesAreSavedAndFollowed()
        {
            string dir = Bundles.Reset();
            Bundles.Write(dir, "/res/xSanguo/sound/common/ui_anniu.assetBundles", "ui_anniu.wav", Bundles.Wav(0.5f));
            Bundles.Write(dir, "/res/xSanguo/sound/bg/music_zhucheng.assetBundles", "music_zhucheng.wav", Bundles.Wav(2));
            SettingData.Instance.BackgroundSound = false;
            SettingData.Instance.GameSound = false;
            SettingData.Instance.ResetPrefs();
            Assert.True(SettingData.Instance.BackgroundSound);
            SettingData.Instance.LoadSettings();
            Assert.False(SettingData.Instance.BackgroundSound);
            Assert.False(SettingData.Instance.GameSound);

            // As StateLogin applies them.
            MusicMgr music = MusicMgr.Instance;
            Assert.False(music.IsPlayBg);
            music.SetEffectMusicOnOff(SettingData.Instance.GameSound);
            music.PlayBackgroundMusic("music_zhucheng");
            music.PlayUIEffectMusic("ui_anniu");
            PlayerLoop.RunFrames(3);
            AudioSource[] sources = GameObject.Find("MusicMgrInstance").GetComponents<AudioSource>();
            Assert.Single(sources);
            Assert.Equal("music_zhucheng", sources[0].clip.name);
            Assert.False(sources[0].isPlaying);
            music.SetBgMusicOnOff(true);
            Assert.True(sources[0].isPlaying);
            music.SetBgMusicOnOff(false);
            Assert.False(sources[0].isPlaying);
        }
    }
}
