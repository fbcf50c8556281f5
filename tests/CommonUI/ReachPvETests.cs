using com.GardeVan.Protocol;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class ReachPvETests
    {
        // A chapter loaded with a won stage: its stars count, the next stage opens, the resets
        // price the next reset.
        [Fact]
        public void LoadedStarsOpenTheNextStage()
        {
            DataEnv.Reset();
            PvEData pve = new PvEData();
            pve.LoadChapter(new BigCopyView { chapterId = 1, resetTimes = 2, copies = new[] { new CopyDetail { stageId = 11, star = 2 } } });
            PvEChapterConfig chapter = GameConfigManager.Instance.pveConfig.GetPvEChapter(1);
            Assert.Equal((2, true, 150), (pve.GetTotalStar(Constants.PvEDifficultyType.DIFF_NORMAL, 1), pve.IsStageOpen(Constants.PvEDifficultyType.DIFF_NORMAL, 12), pve.GetResetRmbyNum(Constants.PvEDifficultyType.DIFF_NORMAL, chapter)));
        }
    }
}
