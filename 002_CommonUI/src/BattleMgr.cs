using CommonAI.Zone;
using GardeVanCommon.Plugin;
using UnityEngine;

/// <summary>
/// The battle system on the "Systems" object; here the battle templates and the battle tuning
/// (HP rate, max anger) that building a hero's battle stats reads.
/// </summary>
public class BattleMgr : MonoBehaviour
{
    public bool isShowLog;

    /// <summary>Whether logging is on; the config's EnableLog overrides it at boot.</summary>
    public bool isEnableLog;

    /// <summary>Where the loader reads assets from; boot sets MPQ.</summary>
    public LoaderSourceType LOADER_SOURCE_TYPE;

    /// <summary>Whether a runtime (replayed) battle is on; tutorials keep away from it.</summary>
    public bool isRunTimeBattle;

    /// <summary>The battle templates, set when the battle data is loaded.</summary>
    public TemplateManager TemplatesMgr;

    /// <summary>The kind of battle being set up; its row of battle_hp_config tunes it.</summary>
    public BattleConfigType BattleType = BattleConfigType.Defalut;

    /// <summary>
    /// The unit template's properties of a hero template id.
    /// </summary>
    public GardeVanUnitProperties GetUnitProp(int templateId)
    {
        return TemplatesMgr.getUnit(templateId).Properties as GardeVanUnitProperties;
    }

    /// <summary>
    /// Leaves the battle under way, if any (login calls it to start clean).
    /// </summary>
    public void BattleExit()
    {
        isRunTimeBattle = false;
    }

    /// <summary>
    /// HP scale of the current battle; 1 when the table has no row for it.
    /// </summary>
    public float GetBattleHPRate()
    {
        BattleHpConfig cfg = BattleHpConfig.GetInstance().GetData(BattleType);
        return cfg == null ? 1f : cfg.HPRatio;
    }

    /// <summary>
    /// Max anger of the current battle; 0 when the table has no row for it.
    /// </summary>
    public int GetBattleMaxMP()
    {
        BattleHpConfig cfg = BattleHpConfig.GetInstance().GetData(BattleType);
        return cfg == null ? 0 : cfg.angerMax;
    }
}
