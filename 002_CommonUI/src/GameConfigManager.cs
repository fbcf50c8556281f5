/*
 * Instance creates the single object on first read. The area managers are built together with it,
 * while the role manager and the parsed-row table wait for their first read. Dispose touches only
 * the static slot, not the managers the object already holds.
 */
using System.Collections.Generic;

/// <summary>
/// The config tables, read from StaticDatabase when first asked for. Dispose drops them, so the
/// next login reads them again.
/// </summary>
public class GameConfigManager
{
    private static GameConfigManager sInstance;

    public YuanfenConfigManager yuanfenConfig = new YuanfenConfigManager();
    public FormationConfigManager formationConfig = new FormationConfigManager();
    public QualityMapConfigManager qualityMapConfig = new QualityMapConfigManager();
    public PropsConfigManager propsConfig = new PropsConfigManager();
    public PveConfigManager pveConfig = new PveConfigManager();
    public HeroConfigManager heroConfig = new HeroConfigManager();
    public SkillConfigManager skillConfig = new SkillConfigManager();
    public NotifyConfigManager notifyConfig = new NotifyConfigManager();
    public EquipConfigManager equipConfig = new EquipConfigManager();
    private RoleConfigManager mRoleConfig;
    private Dictionary<string, Dictionary<int, object>> mConfigDict;

    public static GameConfigManager Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new GameConfigManager();
            }
            return sInstance;
        }
    }

    public RoleConfigManager roleConfig
    {
        get
        {
            if (mRoleConfig == null)
            {
                mRoleConfig = new RoleConfigManager();
            }
            return mRoleConfig;
        }
    }

    /// <summary>
    /// Parsed rows by XSanguoSerialType name, then by row number.
    /// </summary>
    public Dictionary<string, Dictionary<int, object>> configDict
    {
        get
        {
            if (mConfigDict == null)
            {
                // The table is assigned before it is filled, so a query or Parse that throws
                // leaves a partly filled table that later reads return as it is.
                mConfigDict = new Dictionary<string, Dictionary<int, object>>();
                Dictionary<int, object> breaks = new Dictionary<int, object>();
                foreach (XSanguoUnitDimic row in StaticDatabase.Instance.queryData<XSanguoUnitDimic>("SELECT * FROM formation_break_config"))
                {
                    // A break row is parsed from the key its Parse reads.
                    SortedDictionary<int, XSanguoUnitDimic> dicts = new SortedDictionary<int, XSanguoUnitDimic>();
                    dicts[73204475] = row;
                    FormationBreakConfig cfg = new FormationBreakConfig();
                    cfg.Parse(dicts);
                    // Keys run 0, 1, 2 in the order the query returns rows, so three rows give
                    // keys 0 to 2.
                    breaks[breaks.Count] = cfg;
                }
                // The outer key is the enum member's name string, so readers must index with the
                // same ToString form.
                mConfigDict[XSanguoSerialType.sFormationBreakConfig.ToString()] = breaks;
            }
            return mConfigDict;
        }
    }

    public void Dispose()
    {
        // Only the current singleton clears the slot, so disposing a stale instance leaves the
        // live one in place, and nothing on this object is released.
        if (sInstance == this)
        {
            sInstance = null;
        }
    }
}
