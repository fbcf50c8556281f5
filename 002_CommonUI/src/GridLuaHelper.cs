/*
 * Turns C# enumerables and Lua tables into plain object lists for grid code.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SLua;


public class GridLuaHelper {
	
	public static List<object> ParseDataFromCSharp(object data)
	{
		List<object> listData = new List<object>();
		// Input that is not an IEnumerable, null included, yields an empty list.
		var enumerator = data as System.Collections.IEnumerable;
		if (enumerator != null)
		{
			foreach (var item in enumerator)
			{
				listData.Add(item);
			}
		}
		return listData;
	}

	public static List<object> ParseDataFromLua(LuaTable data)
	{
		List<object> listData = new List<object>();
		// Only values are kept, and the keys are dropped.
		foreach (LuaTable.TablePair item in data)
		{
			listData.Add(item.value);
		}
		return listData;
	}
}
