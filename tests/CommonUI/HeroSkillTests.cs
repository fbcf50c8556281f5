using System.Linq;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using com.GardeVan.Protocol;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class HeroSkillTests
    {
        // The skill tab of Guan Yu open on his screen (StateHeroInfo), once the server's skill
        // points came.
        static TabUISkillPro Open(string account, out HeroData hero)
        {
            hero = HeroEnv.Start(account);
            ScreenViewMgr.Instance.NavToWithArgs("StateHeroInfo", hero, HeroInfoUI.TAB_SKILL);
            TabUISkillPro tab = (TabUISkillPro)DisplayStage.Find("TabUISkillPro");
            BootEnv.Until(() => tab.mHeroSkillPoint != null);
            return tab;
        }

        static UERoot Row(int skill)
        {
            return (UERoot)DisplayStage.Find("skill_" + skill).GetChildAt(0);
        }

        static string Toast()
        {
            return BootEnv.Text("lbl_tishiwenzi");
        }

        // The tab lists the hero's skills (the locked one without its button) and counts
        // down to the next skill point.
        [Fact]
        public void SkillTabListsSkillsAndCountsDown()
        {
            HeroData hero;
            TabUISkillPro tab = Open("skill1", out hero);
            Assert.Equal("10", BootEnv.Text("lbl_jjdszhi"));
            Assert.Equal(new[] { "Whirlwind", "Second Life" }, new[] { 1002, 1003 }.Select(s => ((UELabel)Row(s).GetUI("lbl_jinengming")).Text));
            Assert.True(Row(1002).GetUI("btn_shengji").Visible);
            Assert.False(Row(1003).GetUI("btn_shengji").Visible);
            // The server counts from the role's creation in wall-clock seconds: 300 left, or less
            // when this machine took a second or more from the login to the tab. The tab shows
            // one second below it.
            int left = tab.mHeroSkillPoint.LeftTimeSecsNow;
            Assert.InRange(left, 290, 300);
            Assert.Equal(string.Format("{0:00}:{1:00}", (left - 1) / 60, (left - 1) % 60), BootEnv.Text("lbl_cdtime"));
            UIEnv.Seconds(2);
            Assert.Equal(string.Format("{0:00}:{1:00}", (left - 3) / 60, (left - 3) % 60), BootEnv.Text("lbl_cdtime"));
            // The list scrolls only up and down, as the tab sets it: a slanted drag moves no row aside.
            BootEnv.Run("drag skill_1002 lbl_cdtime");
            Assert.Equal(0, tab.mListContainer.GetmContainer().X);
        }

        // A level-up goes through heroSkillLevelUp; the level, the points and the ingots
        // follow the server.
        [Fact]
        public void SkillLevelsUpOnTheServer()
        {
            HeroData hero;
            TabUISkillPro tab = Open("skill2", out hero);
            Assert.Equal("20", ((UELabel)Row(1002).GetUI("lbl_xiaohao")).Text);
            HeroEnv.Click("btn_shengji");
            BootEnv.Until(() => hero.heroSkillLevels[1002] == 2);
            Assert.Equal("Lv.2", ((UELabel)Row(1002).GetUI("lbl_dengji")).Text);
            Assert.Equal("9", BootEnv.Text("lbl_jjdszhi"));
            Assert.Equal(80, GameDataManager.Instance.roleData.roleView.yuanbao);
            Assert.Equal(9, SessionEnv.Call<HeroSkillPointView>(k => HeroSession.getHeroSkillView(v => k(v))).skillPoint);
            // Level 3 has no level-up row, so it stays shut and the skill stays open.
            HeroEnv.Click("btn_shengji");
            Assert.Equal("技能未开启", Toast());
            Assert.False(Row(1002).GetUI("lbl_weikaiqi").Visible);
        }

        // Buying points asks through HeroSkillConfirmUI, then buyHeroSkillPoint; the new
        // count comes back from the server.
        [Fact]
        public void SkillPointsAreBoughtThroughTheConfirmPopup()
        {
            HeroData hero;
            TabUISkillPro tab = Open("skill3", out hero);
            HeroEnv.Click("btn_goumai");
            Assert.Equal("技能点不足", BootEnv.Text("lbl_tishilan"));
            Assert.Equal("是否花费20元宝购买10技能点？", BootEnv.Text("tbx_wenben"));
            Assert.Equal("2/2", BootEnv.Text("tbh_ky002"));
            int ingots = GameDataManager.Instance.roleData.roleView.yuanbao;
            HeroEnv.Click("btn_queding");
            // The toast comes with the buy's reply and lasts two seconds; the new count comes
            // later, with a second request's reply.
            BootEnv.Until(() => Toast() == "购买技能点成功");
            BootEnv.Until(() => BootEnv.Text("lbl_jjdszhi") == "20");
            BootEnv.Until(() => GameDataManager.Instance.roleData.roleView.yuanbao == ingots - 20);
            Assert.Equal(1, tab.mHeroSkillPoint.AlreadyBuyCount);
            UIEnv.Seconds(1);
            Assert.Null(DisplayStage.Find("btn_queding"));

            // Spent from the cap, the next point comes a full interval later.
            Assert.Null(DisplayStage.Find("lbl_cdtime"));
            HeroEnv.Click("btn_shengji");
            BootEnv.Until(() => hero.heroSkillLevels[1002] == 2);
            UIEnv.Seconds(2);
            Assert.Equal("19", BootEnv.Text("lbl_jjdszhi"));
            Assert.Equal("04:58", BootEnv.Text("lbl_cdtime"));
        }

        // No points, too few ingots, full points and the day's purchases used up each show
        // their message, and nothing goes to the server.
        [Fact]
        public void ShortOfPointsOrMoneyShowsItsMessage()
        {
            HeroData hero;
            TabUISkillPro tab = Open("skill4", out hero);
            tab.SkillPoint = 0;
            HeroEnv.Click("btn_shengji");
            Assert.Equal("技能点不足", Toast());
            tab.SkillPoint = 10;
            GameDataManager.Instance.roleData.ChangeYuanbao(-95);
            Assert.Equal(0xFF0000FFu, ((UELabel)Row(1002).GetUI("lbl_xiaohao")).FontColor);
            HeroEnv.Click("btn_shengji");
            Assert.Equal("元宝不足", Toast());
            UIEnv.Seconds(0.5f);
            Assert.Equal(1, hero.heroSkillLevels[1002]);

            tab.SkillPoint = 20;
            HeroEnv.Click("btn_goumai");
            Assert.Equal("技能点已满", Toast());
            tab.SkillPoint = 10;
            tab.mHeroSkillPoint.AlreadyBuyCount = 2;
            HeroEnv.Click("btn_goumai");
            Assert.Equal("今日购买次数已用完", BootEnv.Text("lbl_tishi"));
            Assert.Equal("充值", BootEnv.Text("btn_queding"));
            Assert.Equal("取消", BootEnv.Text("btn_quxiao"));
            Assert.Null(DisplayStage.Find("tbx_wenben"));
        }

        // A role that has not had the skill guide gets it on the level-up button.
        [Fact]
        public void SkillTabStartsItsGuide()
        {
            HeroData hero = HeroEnv.Start("skill6");
            GameDataManager.Instance.roleData.roleView.completedGuides = null;
            ScreenViewMgr.Instance.NavToWithArgs("StateHeroInfo", hero, HeroInfoUI.TAB_SKILL);
            Assert.NotNull(DisplayStage.Find(UETutoialRenderLayer.HOT_AREA_NAME));
            // Its step frames the first level-up button, and tapping it completes the guide.
            Assert.Equal(DisplayStage.Find("btn_shengji").LocalToGlobal(new Point2D(0, 0)).x, DisplayStage.Find(UETutoialRenderLayer.HOT_AREA_NAME).LocalToGlobal(new Point2D(0, 0)).x, 1);
            Assert.True(DisplayStage.Click(UETutoialRenderLayer.HOT_AREA_NAME));
            Assert.False(GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL"));
        }

        // Slip: the one-argument constructor left ParentUI null, and the exception swallowed in
        // Init left the tab without its skill rows.
        [Fact]
        public void TabWithoutParentIsFullyBuilt()
        {
            HeroData hero = HeroEnv.Start("skill5");
            TabUISkillPro tab = new TabUISkillPro(hero);
            MFUI.UIStage.Instance.UILayer.AddChild(tab);
            BootEnv.Until(() => tab.mHeroSkillPoint != null);
            // Its own rows: a reply that an earlier test's tab asked for may still come in.
            Assert.Equal(2, DisplayNode.GetReferenceList().OfType<MFUISkillItem>().Count(n => !n.IsDispose && Under(n, tab)));
            Assert.False(tab.mRoot.GetUI("img_shangyige").Visible);
            Assert.Equal("10", BootEnv.Text("lbl_jjdszhi"));
        }

        static bool Under(DisplayNode node, DisplayNode root)
        {
            for (; node != null; node = node.Parent)
            {
                if (node == root)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
