using Xunit;

namespace Tests.CommonUI
{
    // The screens reached from the program's start: after login, the main loading screen loads the
    // role and its heroes and opens the main city, whose hero button opens the hero screen (the
    // scene's initState, entered after loading, is in ReachToolTests).
    [Collection("GardeVan")]
    public class ReachTests
    {
        [Fact]
        public void AfterLoginTheMainCityOpensTheHeroScreen()
        {
            BootEnv.MainCity();
            // The role as the game server holds it: a new role, with its first hero.
            RoleData role = GameDataManager.Instance.roleData;
            Assert.Equal("player1", role.roleView.id);
            Assert.Equal(100, role.roleView.yuanbao);
            Assert.Equal(101, Assert.Single(role.heroList).heroView.templateId);
            Assert.NotNull(GameDataManager.Instance.itemData);

            string tree = BootEnv.Run("click btn_wujiang\nframes 5\ntree");
            Assert.Equal("StateHeroView", ScreenViewMgr.Instance.currentState);
            Assert.Contains("UERoot ui_wujiang_xinxi_shuxing", tree);
            Assert.DoesNotContain("btn_wujiang", tree);
            // The hero card's model, loaded from its bundle under an effect camera.
            Assert.NotNull(UnityEngine.GameObject.Find("MFUIEffectCamera0/101").GetComponent<AnimaterMono>());
            // Closing the hero screen goes back to the main city.
            Assert.Contains("UEButton btn_wujiang", BootEnv.Run("click btn_guanbi\nframes 2\ntree"));
            Assert.Equal("StateMainMenu", ScreenViewMgr.Instance.currentState);
        }
    }
}
