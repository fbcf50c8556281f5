using CommonUI.Editor.UI;
using CommonUI.Node;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    // The widgets, reached from the start (the bag's paged grid and zooming ingots are in
    // ReachBagTests): the bag's dotted description line, the line-up's fight value in image
    // digits, the hero list's hero tip.
    [Collection("GardeVan")]
    public class ReachWidgetTests
    {
        // The picked prop's description is a numbered dotted line, 20 characters a row.
        [Fact]
        public void TheBagShowsTheDescriptionAsADottedLine()
        {
            BootEnv.MainCity();
            string tree = BootEnv.Run("click btn_beibao\nframes 2\nclick item_i2\ntree");
            Assert.Contains("MFUIDotTextLine \n          UELabel  \"1\"\n          UELabel  \"Holds five Ingot Pou\"\n          UELabel  \"ches and an equip.\"", tree.Replace("\r", ""));
        }

        // The line-up's fight value 130 is drawn as three digit images.
        [Fact]
        public void TheLineUpDrawsTheFightValueInImageDigits()
        {
            BootEnv.MainCity();
            string tree = BootEnv.Run("click btn_buzhen\nframes 5\ntree");
            Assert.Contains("cav_zhanli\n          UEImageBox  <ui_common_shuzi1>\n          UEImageBox  <ui_common_shuzi3>\n          UEImageBox  <ui_common_shuzi0>\n", tree.Replace("\r", ""));
        }

        // A hero icon held down in the hero list shows the hero tip (the hero's depiction,
        // 15 characters a row); lifting takes it away.
        [Fact]
        public void AHeldHeroIconShowsTheHeroTip()
        {
            BootEnv.MainCity();
            // The seat's hero list holds the summoned hero only once the summon's reply is in.
            BootEnv.Run("click btn_wujiang\nframes 5\nclick btn_zhaohuan");
            BootEnv.Until(() => GameDataManager.Instance.roleData.heros.Count == 2);
            BootEnv.Run("frames 5\nclick btn_hushi0\nframes 2");
            string tree = BootEnv.Run("press cav_wujiang001\ntree");
            Assert.Contains("MFUIHeroTip", tree);
            Assert.Contains("UETextBox  \"The serpent spe\nar.\"", tree.Replace("\r", ""));
            Assert.DoesNotContain("MFUIHeroTip", BootEnv.Run("click cav_wujiang001\ntree"));
        }

        // The hero card's model (its box has no name) spins away from its 150
        // degree pose on a drag.
        [Fact]
        public void TheHeroCardModelSpinsOnADrag()
        {
            BootEnv.MainCity();
            BootEnv.Run("click btn_wujiang\nframes 5");
            GameObject model = ((UEHero3D)DisplayStage.Find("UEHero3D")).heroObject;
            Assert.Equal(150, model.transform.localRotation.eulerAngles.y, 1);
            BootEnv.Run("drag UEHero3D btn_shengxing");
            Assert.NotEqual(150, model.transform.localRotation.eulerAngles.y, 1);
        }
    }
}
