#region Using Directives

using System;
using System.Collections.Generic;

#endregion

public class StringUtils
{
    public static string FormatMoney(long value)
    {
        return string.Format("{0:#,0}",value);
    }

    public StringUtils()
    {
    }

	/// <summary>
	/// 解析int[] 类型的数据
	/// </summary>
	/// <param name="text">文本以‘,’分割</param>
	/// <returns>返回int数组</returns>
	public static int[] ParseIntArray(string text)
	{
		// A null or empty string, or any entry that is not an int, gives null, for example "1,,2".
		try 
		{
			if (string.IsNullOrEmpty (text)) 
			{
				return null;
			}
			string[] strList = text.Split (',');
			int[] list = new int[strList.Length];
			for (int i = 0; i < strList.Length; i++)
			{
				list [i] = int.Parse(strList[i]);
			}
			return list;
		} 
		catch (Exception ex) 
		{
			return null;
		}

	}

	/// <summary>
	/// Parses the name of the int array first.
	/// </summary>
	/// <returns>The int array first.</returns>
	/// <param name="text">Text.</param>
	public static int[] ParseIntArrayFirst(string text) {
		try 
		{
			if (string.IsNullOrEmpty (text)) 
			{
				return null;
			}
			// Each ';' entry must look like "{12,34}": the chars between the first char and the
			// first ',' are parsed, giving 12. An entry with no comma makes the whole result null.
			string[] strList = text.Split (';');
			int[] list = new int[strList.Length];
			for (int i = 0; i < strList.Length; i++)
			{
					int firstFlag = strList[i].IndexOf(",");
					string number = strList[i].Substring(1,firstFlag - 1);
					list [i] = int.Parse(number);

			}
			return list;
		} 
		catch (Exception ex) 
		{
			return null;
		}

	}
	/// <summary>
	/// 解析double[] 类型的数据
	/// </summary>
	/// <param name="text">文本以‘,’分割</param>
	/// <returns>返回double数组</returns>
	public static double[] ParseNumberArray(string text)
	{

		// Unlike ParseIntArray, a bad number throws here instead of giving null.
		if (string.IsNullOrEmpty (text)) 
		{
			return null;
		}
		string[] strList = text.Split (',');
		double[] list = new double[strList.Length];
		for (int i = 0; i < strList.Length; i++)
		{
			// Config texts write '.' as the point, whatever the device's culture.
			list [i] = double.Parse(strList[i], System.Globalization.CultureInfo.InvariantCulture);
		}
		return list;


	}


    public static string[] ParseString(string text)
    {

        // Braces also split, so "{a,b}" yields "", "a", "b", "".
        string[] strList = text.Split(',', '{', '}');

        return strList;
    }

    public static string FormatIntArray(int[] intArray)
    {
        string[] strArray = new string[intArray.Length];
        for (int i = 0; i < strArray.Length; i++)
        {
            strArray[i] = intArray[i].ToString();
        }
        return String.Join(",", strArray);
    }
    
    /// <summary>
    /// Rounds to two decimals, then trims trailing zeros and the point: 1.50 gives "1.5", 2.00
    /// gives "2".
    /// </summary>
    public static string FormatDoubleDisplay(double val)
    {
        // Formatted with the invariant culture, so the trailing point is trimmed under any
        // culture.
        string a = val.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        if (a[a.Length - 1] == '0')
        {
            a = a.Substring(0, a.Length - 1);
        }
        if (a[a.Length - 1] == '0')
        {
            a = a.Substring(0, a.Length - 1);
        }
        if (a[a.Length - 1] == '.')
        {
            a = a.Substring(0, a.Length - 1);
        }

        return a;
    }


	/// <summary>
	/// When isContainNullEmpty is true, a null item makes the dictionary throw; the order of the
	/// result follows the dictionary's key order.
	/// </summary>
	public static List<string> UnitqueList(List<string> list, bool isContainNullEmpty=false)
	{
		 Dictionary<string,string> dic = new Dictionary<string, string> ();
		foreach (var item in list)
		{
			if(!isContainNullEmpty)
			{
				if(string.IsNullOrEmpty(item))
				{
					continue;
				}
			}
			dic [item] = item;

		} 
		return new List<string>(dic.Keys);

	}
	/// <summary>
	/// 解析int List
	/// </summary>
	/// <returns>The int list.</returns>
	/// <param name="text">Text.</param>
	public static List<int> ParseIntList(string text, bool isUnique=false) {
		// On a parse error, the ints parsed so far are returned and the error is logged.
		List<int> ret = new List<int>();
		try 
		{
			if (!string.IsNullOrEmpty (text)) {
				string[] strList = text.Split (',');

				for (int i = 0; i < strList.Length; i++)
				{
					int idValue = int.Parse(strList[i]);
					if (isUnique) {
						// The Contains check makes the unique mode O(n²) in the number of entries.
						if (ret.Contains (idValue)) {
							continue;
						}
					}
					ret.Add (idValue);
				}
			}
		} 
		catch (Exception ex) 
		{
			Debuger.LogError(ex);
		}
		return ret;
	}

	/// <summary>
	/// 将字符串装换为字符串格式,用","分割
	/// </summary>
	/// <returns>The list to string.</returns>
	/// <param name="resNameList">Res name list.</param>
	public static string ParseListToString(List<string> resNameList) {
		string str = string.Empty;
		if (resNameList != null && resNameList.Count > 0) {
			foreach (var val in resNameList) {
				if (!string.IsNullOrEmpty (str)) {
					str += ',';
				}
				str += val;
			}
		}
		return str;
	}
}
