using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Data.Sqlite;
using UnityEngine;

/// <summary>
/// The config tables in an in-memory SQLite database, loaded from the SQL script config.sql in the
/// streaming assets. Rows come back as objects whose properties are named after the columns.
/// </summary>
public class StaticDatabase
{
    private static StaticDatabase sInstance;

    private SqliteConnection mConnection;

    public static StaticDatabase Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new StaticDatabase();
                sInstance.Load();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// True once the script has been loaded.
    /// </summary>
    public bool isReady
    {
        get { return mConnection != null; }
    }

    private void Load()
    {
        string path = Application.streamingAssetsPath + "/config.sql";
        if (!File.Exists(path))
        {
            Debuger.LogError("config database script not found: " + path);
            return;
        }
        SqliteConnection connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        using (SqliteCommand command = connection.CreateCommand())
        {
            command.CommandText = File.ReadAllText(path);
            command.ExecuteNonQuery();
        }
        mConnection = connection;
    }

    /// <summary>
    /// Runs a query; args bind to @p0, @p1 ... Each row becomes a T whose properties of the
    /// column names (any case) take the column values; an XSanguoUnitDimic keeps them all by
    /// name. Empty when the database is not ready.
    /// </summary>
    public List<T> queryData<T>(string sql, params object[] args) where T : new()
    {
        List<T> result = new List<T>();
        if (mConnection == null)
        {
            return result;
        }
        using (SqliteCommand command = mConnection.CreateCommand())
        {
            command.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                PropertyInfo[] props = new PropertyInfo[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    props[i] = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                }
                while (reader.Read())
                {
                    T row = new T();
                    XSanguoUnitDimic dimic = row as XSanguoUnitDimic;
                    for (int i = 0; i < props.Length; i++)
                    {
                        if (dimic != null)
                        {
                            // A dimic row keeps every column by name.
                            dimic.values[reader.GetName(i)] = reader.GetValue(i);
                        }
                        if (props[i] != null && props[i].CanWrite && !reader.IsDBNull(i))
                        {
                            props[i].SetValue(row, ConvertTo(reader.GetValue(i), props[i].PropertyType));
                        }
                    }
                    result.Add(row);
                }
            }
        }
        return result;
    }

    private static object ConvertTo(object value, Type type)
    {
        if (type.IsEnum)
        {
            return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, Convert.ToInt64(value));
        }
        if (type == typeof(bool) && value is string)
        {
            string s = (string)value;
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
        return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Closes the database; the next use of Instance loads it again.
    /// </summary>
    public void ReleaseAllConnections()
    {
        if (mConnection != null)
        {
            mConnection.Dispose();
            mConnection = null;
        }
        if (sInstance == this)
        {
            sInstance = null;
        }
    }

    /// <summary>
    /// Makes the database known to Lua: its type, with Instance and isReady, so scripts can wait
    /// for the tables as doloading does.
    /// </summary>
    public static void registerLua()
    {
        IntPtr l = XSanguoLuaEngine.Lua.L;
        SLua.LuaObject.getTypeTable(l, "StaticDatabase");
        SLua.LuaObject.addMember(l, "Instance", get_Instance, null, false);
        SLua.LuaObject.addMember(l, "isReady", get_isReady, null, true);
        SLua.LuaObject.createTypeMetatable(l, null, typeof(StaticDatabase));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Instance(IntPtr l)
    {
        SLua.LuaObject.pushValue(l, Instance);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_isReady(IntPtr l)
    {
        SLua.LuaObject.pushValue(l, ((StaticDatabase)SLua.LuaObject.checkSelf(l)).isReady);
        return 1;
    }
}
