using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    // The developer tools, the battle close-up, the language popup and the sound switches, reached
    // from the program's start.
    [Collection("GardeVan")]
    public class ReachToolTests
    {
        // The scene's debug menu switches the FPS readout, the log and the battle log,
        // plays the opening story and drops the connection; the readouts draw their labels.
        [Fact]
        public void DebugMenuFromTheStart()
        {
            BootEnv.MainCity();
            string tree = BootEnv.Run("click Debug\nframes 2\ntree");
            Assert.Contains("GUI button \"显示FPS [off]\"", tree);
            Assert.Contains("GUI label \"FPS : ", tree);
            BootEnv.Run("click 显示FPS [off]\nframes 2\nclick Debug\nframes 2\nclick 开启Log [on]\nframes 2\nclick Debug\nframes 2\nclick 开启Battle Log [off]\nframes 2\nclick Debug\nframes 2\nclick 开篇剧情\nframes 2");
            Assert.True(GameObject.Find("Systems").GetComponent<FPSMono>().enabled);
            Assert.False(Util.BattleMgr.isEnableLog || FileLog.IsOn || Loader.Debuger.EnableLog);
            Assert.True(Util.BattleMgr.isShowLog);
            MMT.MobileMovieTexture movie = GameObject.Find("MobileMovieTexture").GetComponent<MMT.MobileMovieTexture>();
            Assert.True(movie.IsPlaying);
            Assert.Equal("opening.mp4", movie.Path);
            Assert.Contains("GUI label \"FPS:", BootEnv.Run("click Debug\nframes 2\nclick 断开连接\nframes 2\ntree"));
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            // The next request connects again and is answered.
            bool answered = false;
            HeroSession.getHeroSkillView(v => answered = true);
            BootEnv.Until(() => answered);
            Assert.Equal(GameSession.State.Connected, GameSession.Instance.state);
        }

        // Guan Yu alone against two fills his rage, and his ultimate opens the
        // close-up of the battle's FrontCamera for the skill's close-up time.
        [Fact]
        public void UltimateOpensTheCloseUp()
        {
            // Loading hands on to the scene's initState.
            BootEnv.Start("StateRunTime");
            Assert.Equal("StateLoading", ScreenViewMgr.Instance.currentState);
            BootEnv.Until(() => ScreenViewMgr.Instance.currentState == "StateRunTime");
            BootEnv.Run("frames 2\ntype ourFormate4 101\ntype enemyFormate4 102\ntype enemyFormate3 103\nclick btnPlayNormal");
            BootEnv.Until(() => FrontCamera.Get() != null && FrontCamera.Get().GetComponent<Camera>().enabled);
            UnitMono guanYu = Util.BattleMgr.clientBattle.Units.Values.Single(u => u.unit.TemplateID == 101);
            Assert.True(guanYu.XUnitDimic.IsInFeature);
            Assert.True(TransparentBlack.Instance.Visible);
            BootEnv.Until(() => !FrontCamera.Get().GetComponent<Camera>().enabled);
            Assert.False(guanYu.XUnitDimic.IsInFeature);
            Assert.False(TransparentBlack.Instance.gameObject.activeSelf);
        }

        // The scene's language popup lists the known languages and switches; the
        // choice is saved, and the next start shows the game's messages in it.
        [Fact]
        public void LanguagePopupSwitchesTheLanguage()
        {
            BootEnv.Start();
            string tree = BootEnv.Run("frames 2\ntype language English\ntree");
            Assert.Contains("UI Root/language: <English> Chinese,English", tree);
            Assert.Equal("English", PlayerPrefs.GetString("Language"));
            Player.Host.Start(null, BootEnv.Dir);
            Assert.Contains("lbl_banben \"Version: 1.0.0\"", BootEnv.Run("frames 100\ntree"));
        }

        // The main city's switches turn music and sound off, saved in the settings.
        [Fact]
        public void MainCitySoundSwitchesAreSaved()
        {
            BootEnv.MainCity();
            // The city plays its own music.
            AudioSource music = GameObject.Find("MusicMgrInstance").GetComponent<AudioSource>();
            BootEnv.Until(() => music.clip.name == "music_zhucheng");
            string tree = BootEnv.Run("click btn_yinyue\nclick btn_yinxiao\ntree");
            Assert.Contains("UEButton btn_yinyue \"Music off\"", tree);
            Assert.Contains("UEButton btn_yinxiao \"Sound off\"", tree);
            Assert.False(MusicMgr.Instance.IsPlayBg);
            Assert.False(MusicMgr.Instance.IsPlayEffect);
            Assert.Equal(0, PlayerPrefs.GetInt("BackgroundSound", 1));
            Assert.Equal(0, PlayerPrefs.GetInt("GameSound", 1));
        }
    }
}
