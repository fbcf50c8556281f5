using CommonUI.Editor.UI;
using CommonUI.Node;
using Xunit;

namespace Tests.CommonUI
{
    // The hero requests, reached from the start: the hero screen's stats tab raises the star and the
    // colour, puts equips on and off, seats and unseats attendants and activates the relation; its
    // summon button recruits the hero whose souls the bag holds. Refusals reach the exception callback.
    [Collection("GardeVan")]
    public class ReachHeroTests
    {
        static HeroData OpenHeroScreen()
        {
            BootEnv.MainCity();
            BootEnv.Run("click btn_wujiang\nframes 5");
            return Assert.Single(GameDataManager.Instance.roleData.heroList);
        }

        [Fact]
        public void StarUpRaisesTheStarUntilTheServerRefuses()
        {
            HeroData hero = OpenHeroScreen();
            Assert.Equal("370/20", BootEnv.Text("lbl_wuhun"));
            for (int star = 2; star <= 5; star++)
            {
                BootEnv.Run("click btn_shengxing");
                BootEnv.Until(() => hero.heroView.star == star);
                if (star == 2)
                {
                    // The server takes the star's souls and pushes the stack's new count.
                    Assert.Equal("350/50", BootEnv.Text("lbl_wuhun"));
                }
            }
            Assert.Equal("0/满星", BootEnv.Text("lbl_wuhun"));
            Assert.Equal("Silver, 5 star", BootEnv.Text("lbl_pinzhi"));
            Assert.Equal("Awaken", BootEnv.Text("btn_juexing"));
            Assert.Equal("500", BootEnv.Text("lbl_shengming"));
            // The card's skill icons are made anew at each star; the old ones go.
            Assert.Equal(hero.heroConfig.SkillParsed.Count, DisplayNode.GetReferenceList().FindAll(n => !n.IsDispose && n.Name == "ui_common_tubiao6060").Count);
            // The fight value grows with the star, in the hero and in the line-up's total.
            Assert.Equal(650, hero.heroView.compositeCombat);
            Assert.Equal(650, GameDataManager.Instance.formationData.GetDefaultFormation().CompositeCombat);
            string refused = "heroStarUp failed: com::GardeVan::Protocol::GameException code 4: star is at its top";
            Assert.Contains(refused, SessionEnv.CaptureUntil(() => BootEnv.Run("click btn_shengxing"), refused));
            // At the top star the soul window shows full stars for the need.
            BootEnv.Run("click btn_huoqu\nframes 2");
            Assert.Equal("(0/满星)", BootEnv.Text("lbl_shuliang"));
        }

        [Fact]
        public void AdvanceRaisesTheColour()
        {
            HeroData hero = OpenHeroScreen();
            BootEnv.Run("click btn_jinjiezi");
            BootEnv.Until(() => hero.heroView.qColor == 1);
            BootEnv.Run("click btn_jinjiezi");
            BootEnv.Until(() => BootEnv.Text("lbl_pinzhi") == "Blue, 1 star");
            // The advance props the server answers with (2, then 4) leave the bag.
            Assert.Equal(4, GameDataManager.Instance.itemData.GetItemById("i1").itemView.num);
            // The card's 3D button follows the colour too.
            Assert.Contains("btn_3d \"3D\" <ui_common_3db1>", BootEnv.Run("tree"));
            // Zhang Fei's page counts his souls in the bag, which his summon used up; his seat's hero
            // list shows Guan Yu in the blue frame.
            // Summoned from the skill tab, he is paged to at once.
            BootEnv.Run("click btn_jineng\nframes 2\nclick btn_zhaohuan");
            BootEnv.Until(() => GameDataManager.Instance.roleData.heros.Count == 2);
            BootEnv.Run("frames 2\nclick img_xiayige\nframes 2\nclick btn_shuxing\nframes 2");
            Assert.Equal("0/20", BootEnv.Text("lbl_wuhun"));
            BootEnv.Run("click btn_hushi0\nframes 2");
            Assert.Equal("frame_blue", (DisplayStage.Find("img_kuang") as UEImageBox)?.Layout.Image.Name);
        }

        [Fact]
        public void AnEquipSlotPutsOnAndTakesOffAnEquip()
        {
            HeroData hero = OpenHeroScreen();
            BootEnv.Run("click cav_equip0");
            BootEnv.Until(() => BootEnv.Text("lbl_equip0") == "Green Dragon Blade");
            Assert.Equal(new[] { "i3" }, hero.heroView.equips);
            // Off and on before either reply: each reply changes the list as it then stands.
            BootEnv.Run("click cav_equip0\nclick cav_equip1");
            BootEnv.Until(() => BootEnv.Text("lbl_equip0") == "Red Hare");
            Assert.Equal(new[] { "i4" }, hero.heroView.equips);
            BootEnv.Run("click cav_equip0");
            BootEnv.Until(() => hero.heroView.equips.Length == 0);
            Assert.Equal("", BootEnv.Text("lbl_equip0"));
        }

        [Fact]
        public void ASummonedHeroTakesAndLeavesAnAttendantSeat()
        {
            HeroData hero = OpenHeroScreen();
            BootEnv.Run("click btn_zhaohuan");
            BootEnv.Until(() => GameDataManager.Instance.roleData.heros.Count == 2);
            // Seat 1, so the seat the server is sent and answers with counts.
            BootEnv.Run("click btn_hushi1\nframes 2\nclick HeroViewCell");
            BootEnv.Until(() => BootEnv.Text("btn_hushi1") == "Zhang Fei");
            Assert.Equal("h6", hero.heroView.attendants[0].heroId);
            // The seats' red dot shows only while a hero is free to seat.
            Assert.Null(DisplayStage.Find("img_hongdian"));
            BootEnv.Run("click btn_hushi1");
            BootEnv.Until(() => BootEnv.Text("btn_hushi1") == "+");
            Assert.Empty(hero.heroView.attendants);
            Assert.NotNull(DisplayStage.Find("img_hongdian"));
        }

        [Fact]
        public void TheRelationButtonActivatesTheNextLevel()
        {
            OpenHeroScreen();
            BootEnv.Run("click btn_yuanfen");
            BootEnv.Until(() => BootEnv.Text("btn_yuanfen") == "Relation Lv.1");
            BootEnv.Run("click btn_yuanfen");
            BootEnv.Until(() => BootEnv.Text("btn_yuanfen") == "Relation Lv.2");
            // The relation's chain (yuanfen_buff_config 4, then 5) has two levels.
            BootEnv.Run("click btn_yuanfen\nframes 10");
            Assert.Equal("Relation Lv.2", BootEnv.Text("btn_yuanfen"));
        }
    }
}
