/*
 * Resets the test data, sets up empty bags on GameDataManager, and feeds hand-built ItemView drops
 * to DropUtils.ParseDropItems. The tests then check which bag each drop lands in, what config it
 * is joined to, and that a drop with no known template is skipped without stopping the rest.
 */
using com.GardeVan.Protocol;
using Xunit;

namespace Tests.CommonUI
{
    public class DataDropTests
    {
        /// <summary>
        /// Each drop gets the id "d" plus its template id and a count of 1, which is why the
        /// asserts expect ids like "dE100".
        /// </summary>
        private static ItemView Drop(ItemType type, string templateId)
        {
            return new ItemView { id = "d" + templateId, iType = type, templateId = templateId, num = 1 };
        }

        // Each drop goes into its bag: props with their config, equips, formation buffs;
        // a prop of no use stays out.
        [Fact]
        public void DropsGoIntoTheirBags()
        {
            DataEnv.Reset();
            GameDataManager data = GameDataManager.Instance;
            data.itemData = new ItemData();
            data.itemData.LoadConfig();
            data.equipData = new EquipData();
            data.formationData = new FormationData();
            DropUtils.ParseDropItems(new[]
            {
                Drop(ItemType.DefaultItemType, "s101"),
                Drop(ItemType.DefaultItemType, "P3"),
                Drop(ItemType.EquipItemType, "E100"),
                Drop(ItemType.FormationBuffItemType, "B1"),
            });
            // Assert.Single fails if P3 was added too, so it checks that the prop of no use stayed
            // out.
            PropsItemData soul = Assert.Single(data.itemData.items);
            Assert.Equal(("Guan Yu Soul", PropsType.PROPS_TYPE_SOUL, QualityColor.Violet), (soul.propsConfig.Name, (PropsType)soul.propsConfig.ItemTypeID, soul.propsConfig.qualityColor));
            EquipsItemData equip = Assert.Single(data.equipData.items);
            Assert.Equal(("dE100", "Green Dragon Blade"), (equip.equipView.id, equip.equipsConfig.Name));
            FormationBuffItem buff = Assert.Single(data.formationData.FormationBuffList);
            Assert.Equal(("dB1", "Crane Wing"), (buff.info.id, buff.config.Name));
            // The lookup by drop id must return the same object the bag holds, not a copy.
            Assert.Same(buff, data.formationData.GetFormationBuff("dB1"));
        }

        // A drop without a template is skipped and the drops after it still land; the first
        // equip starts the equip bag.
        [Fact]
        public void UnknownDropSkippedAndEquipBagStarted()
        {
            DataEnv.Reset();
            GameDataManager data = GameDataManager.Instance;
            data.itemData = new ItemData();
            data.equipData = new EquipData();
            // P9 has no template and comes first, so this checks that P1 and E101 after it still
            // land.
            DropUtils.ParseDropItems(new[] { Drop(ItemType.DefaultItemType, "P9"), Drop(ItemType.DefaultItemType, "P1"), Drop(ItemType.EquipItemType, "E101") });
            Assert.Equal("Iron Ore", Assert.Single(data.itemData.items).propsConfig.Name);
            Assert.Equal("Red Hare", Assert.Single(data.equipData.items).equipsConfig.Name);
        }
    }
}
