using System;
using System.Collections.Generic;

/// <summary>
/// A row of named values that a config parses its fields from.
/// </summary>
public class XSanguoUnitDimic
{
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
