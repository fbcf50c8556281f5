/*
 * Holds a string-keyed dictionary built from JSON text or copied from a Lua table, and SLua
 * exposes the class to Lua. Typed getters return the given default only when the key is absent. A
 * present value goes through System.Convert, so a value of the wrong kind throws instead of
 * falling back.
 */
using MiniJSON;
using SLua;
using System;
using System.Collections.Generic;

[CustomLuaClass]
public class DictParam
{
    public Dictionary<string, object> data;

    public DictParam()
    {
        this.data = new Dictionary<string, object>();
    }

    public DictParam(LuaTable tbl)
    {
        this.data = new Dictionary<string, object>();
        // Keys are cast with "as string", so a non-string key becomes null, which Dictionary.Add
        // rejects with an exception.
        foreach (LuaTable.TablePair t in tbl)
        {
            this.data.Add(t.key as string, t.value);
        }
    }

    public DictParam(string stringJson)
    {
        this.Parse(stringJson);
    }

    public override string ToString()
    {
        return Json.Serialize(this.data);
    }

    /// <summary>
    /// On any failure the error is logged, the data becomes an empty dictionary, and false is
    /// returned.
    /// </summary>
    public bool Parse(string stringJson)
    {
        try
        {
            // MiniJSON answers null for text that is not a JSON object, which counts as a parse error.
            this.data = (Json.Deserialize(stringJson) as Dictionary<string, object>) ?? throw new FormatException("not a JSON object");
        }
        catch (Exception exception)
        {
            UnityEngine.Debug.LogError(exception.ToString());
            this.data = new Dictionary<string, object>();
            return false;
        }
        return true;
    }

    public bool HasKey(string key)
    {
        return this.data.ContainsKey(key);
    }

    public string GetString(string key, string defaultValue = "")
    {
        object o;
        if (this.data.TryGetValue(key, out o))
        {
            return Convert.ToString(o);
        }
        return defaultValue;
    }

    public int GetInt(string key, int defaultValue = 0)
    {
        object o;
        if (this.data.TryGetValue(key, out o))
        {
            // MiniJSON yields long or double for numbers; Convert rounds doubles to even, so 2.5
            // gives 2 and 3.5 gives 4, and a value beyond the int range throws OverflowException.
            return Convert.ToInt32(o);
        }
        return defaultValue;
    }

    public long GetInt64(string key, int defaultValue = 0)
    {
        object o;
        if (this.data.TryGetValue(key, out o))
        {
            return Convert.ToInt64(o);
        }
        return (long)defaultValue;
    }

    public bool GetBool(string key, bool defaultValue = false)
    {
        object o;
        if (this.data.TryGetValue(key, out o))
        {
            // Strings must read "true" or "false" in any case, and a number is true when nonzero.
            return Convert.ToBoolean(o);
        }
        return defaultValue;
    }

    public float GetFloat(string key, float defaultValue = 0f)
    {
        object o;
        if (this.data.TryGetValue(key, out o))
        {
            return Convert.ToSingle(o);
        }
        return defaultValue;
    }

    public double GetDouble(string key, double defaultValue = 0)
    {
        object o;
        if (this.data.TryGetValue(key, out o))
        {
            return Convert.ToDouble(o);
        }
        return defaultValue;
    }
}
