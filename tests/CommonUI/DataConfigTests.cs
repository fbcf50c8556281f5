/*
 * Resets the test data and then reads the static configuration through StaticDatabase's SQLite
 * queries, the typed config classes and the GameConfigManager and GameDataManager singletons.
 * After that it checks that disposing or releasing them makes the next Instance access build a
 * fresh, ready object.
 */
using System;
using System.IO;
using Xunit;

namespace Tests.CommonUI
{
    public class DataConfigTests
    {
        // The SQL script loads into SQLite; rows map to properties by column name with
        // type conversion; the configs read their tables; Dispose and release read them anew.
        [Fact]
        public void TablesLoadAndMapToConfigs()
        {
            DataEnv.Reset();
            Assert.True(StaticDatabase.Instance.isReady);
            BattleHpConfig arena = BattleHpConfig.QueryConfig(1);
            // The tuple compares the four mapped columns in one assert, and a failure shows all
            // four values.
            Assert.Equal((2.0f, 1000, true, false), (arena.HPRatio, arena.angerMax, arena.isSpeedUp, arena.OneOnOne));
            // The query's @p0 parameter is filled from the string "101".
            Assert.Equal("Guan Yu Soul", StaticDatabase.Instance.queryData<PropsConfig>("SELECT * FROM props_config WHERE PropValue = @p0", "101")[0].Name);

            // The instance is fetched only for its side effect; after it, BattleHpConfig's GetData
            // answers by config type, and gives null for an id like 99 that has no row.
            Singleton<PreloadSqlitData>.GetInstance();
            Assert.Equal(1.5f, BattleHpConfig.GetInstance().GetData(BattleConfigType.PVEDuplicate).HPRatio);
            Assert.Null(BattleHpConfig.GetInstance().GetData(99));

            GameConfigManager configs = GameConfigManager.Instance;
            Assert.Equal("s101", configs.propsConfig.GetPropsTemplateByPropValue("101").ItemID);
            Assert.Equal(("frame_violet_1b", "frame_violet", "vip_violet"), (configs.qualityMapConfig.GetQualityPlusName(3, 1, 1), configs.qualityMapConfig.GetQualityPlusName(3, 2, 0), configs.qualityMapConfig.GetVIPQuality(com.GardeVan.Protocol.QualityColor.Violet)));
            Assert.Equal(new[] { 12, 21 }, configs.pveConfig.GetBigStageByItemID("s101").ConvertAll(s => s.ID));
            Assert.Equal(Constants.PvEDifficultyType.DIFF_ELITE, configs.pveConfig.GetBigStageByItemID("s101")[1].DiffType);
            Assert.Equal("Hulao Pass", configs.pveConfig.GetPvEChapter(2).SceneName);
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, configs.roleConfig.starupConfig.ConvertAll(s => s.Star));
            Assert.Equal("Face my blade!", GameDataManager.Instance.getHeroVoiceLinesConfig(101).Lines);

            // One day for all three lines, should midnight pass between them.
            DateTime today = DateTime.Today;
            // At 13:00 the 12:00 line has already passed, so it moves to 12:00 tomorrow, while
            // 18:30 is still ahead today; the keys 1 and 2 pick those lines.
            GameDataManager.Instance.serverTime = today.AddHours(13);
            configs.notifyConfig.UpdateFixtimeNotifications();
            Assert.Equal(today.AddDays(1).AddHours(12), configs.notifyConfig.scheduled[1]);
            Assert.Equal(today.AddHours(18.5), configs.notifyConfig.scheduled[2]);

            configs.Dispose();
            Assert.NotSame(configs, GameConfigManager.Instance);
            StaticDatabase db = StaticDatabase.Instance;
            // The released instance stays not ready, while the Instance getter gives a new one
            // that has read its script again.
            db.ReleaseAllConnections();
            Assert.False(db.isReady);
            Assert.True(StaticDatabase.Instance.isReady);
        }

        // Without its script the database is not ready and queries give no rows.
        [Fact]
        public void MissingScriptLeavesDatabaseNotReady()
        {
            string dir = DataEnv.Reset();
            // The script is deleted before the release, so the instance created next starts
            // without it.
            File.Delete(dir + "/StreamingAssets/config.sql");
            StaticDatabase.Instance.ReleaseAllConnections();
            Assert.False(StaticDatabase.Instance.isReady);
            Assert.Empty(StaticDatabase.Instance.queryData<PropsConfig>("SELECT * FROM props_config"));
        }
    }
}
