using CommonUI.Editor.UI;
using CommonUI.Node;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class HeroAcquireTests
    {
        // Where to get Guan Yu's souls (s101), opened from the stats tab of the hero screen.
        static HeroInfoUI Open(string account)
        {
            HeroData hero;
            return Open(account, out hero);
        }

        static HeroInfoUI Open(string account, out HeroData hero)
        {
            hero = HeroEnv.Start(account);
            HeroInfoUI ui = new HeroInfoUI(hero, (byte)HeroInfoUI.TAB_HEROVALUE);
            ui.Show();
            HeroEnv.Click("btn_huoqu");
            return ui;
        }

        static string Label(UERoot row, string name)
        {
            return ((UELabel)row.GetUI(name)).Text;
        }

        // The stages that drop the item, open ones first with their challenges, locked ones
        // marked, then the other sources of souls.
        [Fact]
        public void AcquireListsStagesAndSources()
        {
            HeroData hero;
            Open("get1", out hero);
            Assert.Equal("Guan Yu的武魂", BootEnv.Text("lbl_wuhunming"));
            Assert.Equal("prop_p2", (DisplayStage.Find("img_tb8888") as UEImageBox)?.Layout.Image.Name);
            Assert.Equal("(0/" + hero.getNeedSoulNum() + ")", BootEnv.Text("lbl_shuliang"));
            UERoot gate = HeroEnv.Row("lbl_zhongguanming", "Gate");
            UERoot camp = HeroEnv.Row("lbl_zhongguanming", "Camp");
            Assert.Equal(new[] { "精英", "Hulao Pass", "(5/5)" }, new[] { Label(gate, "lbl_nandu"), Label(gate, "lbl_tujing"), Label(gate, "lbl_cishu") });
            Assert.Equal(new[] { "普通", "未开启" }, new[] { Label(camp, "lbl_nandu"), Label(camp, "lbl_cishu") });
            Assert.True(gate.Y < camp.Y);
            // The stage's picture goes into a copy of the frame; the frame keeps its own image.
            UEImageBox frame = (UEImageBox)gate.GetUI("img_kuang");
            Assert.Equal("stage_21", ((UEImageBox)frame.GetChildAt(0)).Layout.Image.Name);
            Assert.NotEqual("stage_21", frame.Layout.Image?.Name);
            Assert.Equal("Duel for soul coins", Label(HeroEnv.Row("lb_rwname", "Arena"), "lbl_rwms"));
            Assert.NotNull(HeroEnv.Row("lb_rwname", "Merchant"));
            Assert.Null(HeroEnv.Row("lb_rwname", "Mall"));
            Assert.False(DisplayStage.Find("scl_tujing") == null);
        }

        // An open stage goes to the PvE state on that stage, a locked one only says so,
        // and a feature goes to its state; the popup and the hero screen close on the way.
        [Fact]
        public void GoingToASourceNavigatesToItsState()
        {
            HeroInfoUI ui = Open("get2");
            UERoot camp = HeroEnv.Row("lbl_zhongguanming", "Camp");
            camp.GetUI("cav_tujing").OnTouchClick(camp);
            Assert.Equal("未开启", BootEnv.Text("lbl_tishiwenzi"));
            Assert.Equal("StateMainMenu", ScreenViewMgr.Instance.currentState);

            UERoot gate = HeroEnv.Row("lbl_zhongguanming", "Gate");
            gate.GetUI("cav_tujing").OnTouchClick(gate);
            Assert.Equal(21, GameDataManager.Instance.pveData.targetStageID);
            Assert.Equal("StatePvE", ScreenViewMgr.Instance.currentState);
            UIEnv.Seconds(1);
            Assert.True(ui.IsDispose);
            Assert.Null(DisplayStage.Find("lbl_wuhunming"));

            // A feature whose state this client does not hold (the merchant's StateShop, the arena's
            // StatePvP) leaves the player on the main menu.
            Open("get3");
            HeroEnv.Row("lb_rwname", "Merchant").GetUI("btn_qianwang").OnTouchClick(null);
            Assert.Equal("StateMainMenu", ScreenViewMgr.Instance.currentState);
            Open("get4");
            HeroEnv.Row("lb_rwname", "Arena").GetUI("btn_qianwang").OnTouchClick(null);
            Assert.Equal("StateMainMenu", ScreenViewMgr.Instance.currentState);
        }
    }
}
