using System;
using System.Collections.Generic;
using GardeVanCommon.Plugin;
using GardeVanCommon.Zone;

/// <summary>
/// A row of named values that a config parses its fields from; in a battle, one unit of a
/// formation: its template, side and slot, and the zone unit it became.
/// </summary>
public class XSanguoUnitDimic
{
    public int templateID;
    public GardeVanUnitProperties prop;
    /// <summary>
    /// Speed the unit moves at in the battle (0 keeps the template's).
    /// </summary>
    public float FormateSpeed;
    public int force;
    /// <summary>
    /// Slot in the formation: 0 to 8 in the line, 9 and up for rescue units.
    /// </summary>
    public int index;
    public int rescueIndex;
    /// <summary>
    /// The zone object id, once the unit is on the field.
    /// </summary>
    public int ID;
    public U3DZoneUnit unit;
    public GardeVanUnit XUnit;
    public bool IsInFeature;

    public bool isValidateTemplateID
    {
        get { return prop != null; }
    }

    public float HPPercent
    {
        get { return unit == null || unit.MaxHP <= 0 ? 0 : (float)unit.HP / unit.MaxHP; }
    }

    public float MPercent
    {
        get { return unit == null || unit.MaxMP <= 0 ? 0 : (float)unit.MP / unit.MaxMP; }
    }

    // What the battle screens show of the unit: its hero, looks and the fight's tallies.
    public int level;
    public int exp;
    public string name;
    public string iconName;
    public int qualityColor;
    public int qualityPlus;
    public byte qualityBreakLevel;
    public byte starCount;
    public bool IsAwaken;
    public int AwakenTemID;
    public int monsterID;
    public bool isBoss;
    public bool isSolo;
    public bool isEnableFeature;
    public bool isEnterAddBuff;
    public float ModelScale = 1f;
    public int InitHP;
    public int MaxHP;
    /// <summary>The share of HP left when the last fight ended (1 when it is not known).</summary>
    public float remainPercent = 1f;
    public long selfDamage;
    public long enemyDamage;
    public long generateHealing;
    public long receiveHealing;
    public int killUnitCount;

    /// <summary>The template the unit shows as (its awakened one once awakened).</summary>
    public int TemplateID
    {
        get { return IsAwaken && AwakenTemID != 0 ? AwakenTemID : templateID; }
    }

    /// <summary>In the line (slots 0 to 8), not a rescue unit.</summary>
    public bool IsFormate
    {
        get { return index < Formation.FirstHelpPos; }
    }

    /// <summary>A rescue unit that rushes in (it has a rescue slot).</summary>
    public bool IsScudRescue
    {
        get { return !IsFormate && rescueIndex > 0; }
    }

    /// <summary>HP left: the live unit's, else the share kept from the last fight.</summary>
    public int RemainHP
    {
        get { return unit != null ? unit.HP : (int)(MaxHP * remainPercent); }
    }

    /// <summary>Time between the unit's skills, from its properties (ms; 0 when unknown).</summary>
    public int SkillInterval
    {
        get { return prop != null ? prop.LaunchSkillInterval : 0; }
    }

    public int RemainMP()
    {
        return unit != null ? unit.MP : 0;
    }

    /// <summary>Clears the fight's tallies and the zone unit, for the next fight.</summary>
    public void Reset()
    {
        unit = null;
        XUnit = null;
        ID = 0;
        IsInFeature = false;
        selfDamage = 0;
        enemyDamage = 0;
        generateHealing = 0;
        receiveHealing = 0;
        killUnitCount = 0;
        isEnterAddBuff = false;
    }

    public Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Sets value from the named column; a missing or empty column leaves it as it was.
    /// </summary>
    public void GetIntValue(string name, ref int value)
    {
        object v;
        if (values.TryGetValue(name, out v) && v != null && !(v is DBNull) && v.ToString() != "")
        {
            value = Convert.ToInt32(v);
        }
    }

    public void GetString(string name, ref string value)
    {
        object v;
        if (values.TryGetValue(name, out v) && v != null && !(v is DBNull))
        {
            value = v.ToString();
        }
    }
}
