using Xunit;

namespace Tests.CommonUI
{
    // From the program's start: the PvE screen on the stage picked where souls are got, and the
    // main city's line-up screen with the role's formation as the game server sends it, whose
    // heroes are dragged between cells.
    [Collection("GardeVan")]
    public class ReachFormationTests
    {
        // The PvE progress loaded with the role; hero screen, where to get
        // souls, the open elite stage with the game server's challenges left.
        [Fact]
        public void SoulSourceOpensThePvEScreenOnItsStage()
        {
            BootEnv.MainCity();
            Assert.Equal(3, GameDataManager.Instance.pveData.GetStageView(Constants.PvEDifficultyType.DIFF_ELITE, 21).smallView.maxTime);
            string tree = BootEnv.Run("click btn_wujiang\nframes 5\nclick btn_huoqu\nframes 5\nclick cav_tujing\nframes 30\ntree");
            Assert.Equal("StatePvE", ScreenViewMgr.Instance.currentState);
            Assert.Equal(21, GameDataManager.Instance.pveData.targetStageID);
            Assert.Equal(("Hulao Pass", "精英", "0/3", "Gate"), (BootEnv.Text("lbl_zhangjie"), BootEnv.Text("lbl_nandu"), BootEnv.Text("lbl_xingshu"), BootEnv.Text("lbl_guanka")));
            Assert.Contains("UELabel lbl_cishu \"(3/3)\"", tree);
            BootEnv.Run("click btn_guanbi\nframes 2");
            Assert.Equal("StateMainMenu", ScreenViewMgr.Instance.currentState);
        }

        // The formation and its buff item loaded with the role; the screen
        // shows the line-up from FormationDetail and the item's level, exp and next-level money.
        [Fact]
        public void MainCityOpensTheLineUp()
        {
            BootEnv.MainCity();
            Formation f = GameDataManager.Instance.formationData.GetDefaultFormation();
            Assert.Equal("fb1", f.currFormationBuff.info.id);
            BootEnv.Run("click btn_buzhen\nframes 5");
            Assert.Equal("StateZhenfa", ScreenViewMgr.Instance.currentState);
            Assert.Equal(("Guan Yu", "Guan Yu"), (BootEnv.Text("lbl_pos4"), BootEnv.Text("lbl_zhenrong")));
            Assert.Equal(("Crane Wing", "Lv.1", "30/200", "200"), (BootEnv.Text("lbl_zhenfa"), BootEnv.Text("lbl_dengji"), BootEnv.Text("lbl_jingyan"), BootEnv.Text("lbl_jinqian")));
            BootEnv.Run("click btn_fanhui\nframes 2");
            Assert.Equal("StateMainMenu", ScreenViewMgr.Instance.currentState);
        }

        // A hero dragged to another cell moves there; dropped off the grid it leaves
        // the line-up.
        [Fact]
        public void DragMovesAHeroBetweenCells()
        {
            BootEnv.MainCity();
            BootEnv.Run("click btn_buzhen\nframes 5\ndrag cav_pos4 cav_pos0");
            Formation f = GameDataManager.Instance.formationData.GetDefaultFormation();
            Assert.Equal(new[] { Constants.HeroPositionType.Pos0 }, f.PosInfo.Keys);
            Assert.Equal(("Guan Yu", ""), (BootEnv.Text("lbl_pos0"), BootEnv.Text("lbl_pos4")));
            BootEnv.Run("drag cav_pos0 lbl_zhenfa");
            Assert.True(f.IsNoneHeros());
            Assert.Equal("", BootEnv.Text("lbl_zhenrong"));
        }
    }
}
