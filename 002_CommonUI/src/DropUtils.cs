/*
 * Turns dropped item views into client records and appends them to the game's data stores by item
 * type. Default items go to the props list, equipment to the equip list, and formation buffs to
 * the formation buff list. Each record pairs the received view with the config template looked up
 * by its template id. Items of any other type match no case and are passed over without notice.
 */
using System.Collections.Generic;
using com.GardeVan.Protocol;

internal static class DropUtils
{
    public static void ParseDropItems(ItemView[] items)
    {
        // A null array means nothing dropped, and every store is left as it was.
        if (items == null)
        {
            return;
        }
        foreach (var item in items)
        {
            // Each case builds its record in its own braces, so the local names stay separate
            // across cases.
            switch (item.iType)
            {
                case ItemType.DefaultItemType:
                {
                    PropsItemData propsItemData = new PropsItemData();
                    propsItemData.itemView = item;
                    propsItemData.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(item.templateId);
                    // A drop without a props template is skipped; the drops after it are still
                    // added.
                    if (propsItemData.propsConfig == null)
                    {
                        continue;
                    }
 #region delete
                    if(propsItemData.propsConfig.ItemTypeID == 0){
                        // 没用处不加入道具背包
                        continue;
                    }
#endregion delete
                    // The props list may not exist yet, so it is created on first use to give the
                    // Add below a target.
                    if (GameDataManager.Instance.itemData.items == null)
                    {
                        GameDataManager.Instance.itemData.items = new List<PropsItemData>();
                    }
                    // Entries are appended, not merged: dropping the same template twice gives two
                    // separate entries.
                    GameDataManager.Instance.itemData.items.Add(propsItemData);
                }
                    break;
                case ItemType.EquipItemType:
                {
                    EquipsItemData equipsItemData = new EquipsItemData();
                    equipsItemData.equipView = new EquipView(item);
                    equipsItemData.equipsConfig = GameConfigManager.Instance.equipConfig.GetEquipById(item.templateId);

                    if (GameDataManager.Instance.equipData.items == null)
                    {
                        GameDataManager.Instance.equipData.items = new List<EquipsItemData>();
                    }
                    GameDataManager.Instance.equipData.items.Add(equipsItemData);
                }
                    break;
                case ItemType.FormationBuffItemType:
                {
                    FormationBuffItem formationBuffItem = new FormationBuffItem();
                    formationBuffItem.info = new FormationBuffView(item);
                    formationBuffItem.config = GameConfigManager.Instance.formationConfig.GetFormationBuffByID(item.templateId);
                    GameDataManager.Instance.formationData.FormationBuffList.Add(formationBuffItem);
                }
                    break;
            }
            

        }
    }
}
