using System.Collections.Generic;
using System.Linq;
using CommonUI.Editor.UI;
using CommonUI.Node;
using SLua;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    // The hero screens start the Lua engine, which sets the plug-in's LuaFactory.Instance.
    [Collection("GardeVan")]
    public class HeroScreenTests
    {
        static HeroInfoUI Open(HeroData hero, int tab)
        {
            HeroInfoUI ui = new HeroInfoUI(hero, (byte)tab);
            ui.Show();
            return ui;
        }

        static string ImageName(UERoot root, string name)
        {
            return ((UEImageBox)root.GetUI(name)).Layout.Image.Name;
        }

        // The hero list screen opens on the card, which shows the hero's model, frame,
        // stars, skills and country; the star bought on the server plays the star-up effect,
        // which ends with the stat tips.
        [Fact]
        public void HeroCardShowsTheHeroAndPlaysStarUp()
        {
            HeroData hero = HeroEnv.Start("card1");
            ScreenViewMgr.Instance.NavTo("StateHeroView");
            HeroInfoUI ui = ((StateHeroView)ScreenViewMgr.Instance.currentView).heroInfoUI;
            UERoot card = HeroEnv.Row("lbl_shengming", "100").GetUI("cav_wujiangkapai").GetChildAt(0).GetChildAt(0) as UERoot;
            Assert.Equal("ui_common_tulv", ImageName(card, "img_waikuang"));
            Assert.Equal("ui_common_shu", ImageName(card, "img_guojia"));
            Assert.Equal(new[] { "skill_1002", "skill_1003" }, card.GetUI("cav_jineng").GetChildren().Select(n => ImageName((UERoot)n, "img_tb6060")));
            Assert.Equal(1, ((MFUIStars)card.GetUI("cav_xingxing").GetChildAt(0)).imgStars.Length);
            Assert.Single(card.GetUI("cav_tujian").GetChildren().OfType<UEHero3D>());

            HeroEnv.Click("btn_shengxing");
            BootEnv.Until(() => hero.heroView.star == 2 && card.GetUI("img_shengxingtx").Visible);
            Assert.True(ui.root.GetUI("img_zhe").Visible == false);
            UIEnv.Seconds(1);
            Assert.False(card.GetUI("img_shengxingtx").Visible);
            Assert.Equal("200", BootEnv.Text("lbl_shengming"));
            Assert.True(ui.root.GetUI("img_zhe").Visible);
            LuaTable shown = (LuaTable)XSanguoLuaEngine.Lua.doString("return BubbleTips.shown[1]");
            Assert.Equal("攻击+20", shown["text"]);
        }

        // The card detail hands the hero to its Lua module.
        [Fact]
        public void CardDetailCallsItsLuaModule()
        {
            HeroData hero = HeroEnv.Start("detail1");
            Open(hero, HeroInfoUI.TAB_HEROVALUE);
            HeroEnv.Click("btn_xiangqing");
            Assert.Same(hero, XSanguoLuaEngine.Lua.doString("return HeroCardDetailModule.hero"));
            Assert.Equal(1, System.Convert.ToInt32(XSanguoLuaEngine.Lua.doString("return HeroCardDetailModule.count")));
        }

        // Slip: each update of the card made a new 3D model and kept the old one with its effect
        // camera.
        [Fact]
        public void CardUpdateReleasesTheOldModel()
        {
            HeroData hero = HeroEnv.Start("card2");
            MFUIHeroCard card = new MFUIHeroCard(hero);
            card.Update(hero);
            card.Update(hero);
            Assert.Single(DisplayNode.GetReferenceList().OfType<UEHero3D>().Where(h => !h.IsDispose));
            PlayerLoop.RunFrame();
            Assert.Single(Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().Where(c => c.name.StartsWith(EffectCameraManager.CAMERA_PREFIX)));

            // More skills than the row holds shrink it; a hero with fewer has it at full size again.
            List<SkillConfig> skills = hero.heroConfig.SkillParsed;
            int n = skills.Count;
            skills.AddRange(Enumerable.Repeat(skills[0], 5 - n));
            DisplayNode row = ((UERoot)card.GetChildAt(0)).GetUI("cav_jineng");
            card.Update(hero);
            Assert.Equal(0.8f, row.ScaleX, 3);
            skills.RemoveRange(n, 5 - n);
            card.Update(hero);
            Assert.Equal(1f, row.ScaleX, 3);
            card.Dispose();
        }
    }
}
