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
