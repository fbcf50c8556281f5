using CommonUI.Editor.UI;
using CommonUI.Node;
using MFUI;
using Xunit;

namespace Tests.CommonUI
{
    // The UI widgets reached from the program's start: the game server's notices in the main city,
    // the skill tip of the skill tab, and the star-up bubbles of the hero screen (the server
    // picker's grids are LoginTests').
    [Collection("GardeVan")]
    public class ReachUITests
    {
        // The server's mail note, come while loading, shows the main menu's badge.
        [Fact]
        public void ServerNotesShowTheMainMenuBadge()
        {
            BootEnv.MainCity();
            BootEnv.Until(() => DisplayStage.Find("img_hongdian_youjian").Visible);
            Assert.True(RedDotManager.Instance.isMenuOpen(RedDotManager.TYPE_MAIL));
        }

        // The server's announcement scrolls across the marquee.
        [Fact]
        public void ServerAnnouncementScrollsInTheMarquee()
        {
            BootEnv.MainCity();
            BootEnv.Until(() => BootEnv.Text("tbh_zoumadeng") == "Server maintenance tonight at 02:00.");
            Assert.Contains("UETextBoxHtml tbh_zoumadeng \"Server maintenance tonight at 02:00.\"", BootEnv.Run("tree"));
            Assert.Same(UIStage.Instance.AlertLayer, MFUISclAnnounce.Instance.Parent);
        }

        // A tap on a skill's icon shows its tip, which follows a level-up; the next tap
        // takes it away.
        [Fact]
        public void SkillIconOpensTheSkillTip()
        {
            BootEnv.MainCity();
            // The level-up counts the skill points, which the tab asks the server for.
            BootEnv.Run("click btn_wujiang\nframes 5\nclick btn_jineng");
            BootEnv.Until(() => GameDataManager.Instance.roleData.skillData != null);
            BootEnv.Run("frames 5\nclick img_jineng");
            Assert.Contains("UETextBoxHtml  \"Whirlwind Lv.1\"", BootEnv.Run("tree"));
            BootEnv.Run("click btn_shengji");
            BootEnv.Until(() => BootEnv.Text("lbl_dengji") == "Lv.2");
            Assert.Contains("UETextBoxHtml  \"Whirlwind Lv.2\"", BootEnv.Run("tree"));
            BootEnv.Run("click img_jineng");
            Assert.DoesNotContain("SkillTip", BootEnv.Run("tree"));
        }

        // A star-up lists the stat gains as Lua bubbles rising as fly text over the
        // card, which then takes its overlay away; the star row grows.
        [Fact]
        public void StarUpBubblesRiseAsFlyText()
        {
            BootEnv.MainCity();
            BootEnv.Run("click btn_wujiang\nframes 5\nclick btn_shengxing");
            string tree = null;
            BootEnv.Until(() => (tree = BootEnv.Run("tree")).Contains("MFUIFlyText"));
            Assert.Contains("UELabel  \"生命+100\"", tree);
            // The bubble's label is as wide as its text at the bubble's font size.
            UELabel label = (UELabel)DisplayNode.GetReferenceList().Find(n => n is MFUIFlyText && !n.IsDispose).GetChildAt(0);
            Assert.Equal(label.Text.StringWidth(26)[0] + 10, label.Width);
            BootEnv.Until(() => BootEnv.Run("tree").Contains("img_zhe [hidden]"));
            Assert.Equal(2, DisplayStage.Find("cav_xingxing").GetChildAt(0).GetChildAt(0).NumChildren);
            // A tab change during the tips takes their overlay with them.
            BootEnv.Run("click btn_shengxing");
            BootEnv.Until(() => !BootEnv.Run("tree").Contains("img_zhe [hidden]"));
            Assert.Contains("img_zhe [hidden]", BootEnv.Run("click btn_jineng\nframes 5\ntree"));
        }
    }
}
