using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// Turns protocol containers into plain ones.
/// </summary>
public static class IceConvertHelper
{
    /// <summary>
    /// Pairs as a dictionary of first to second; a later pair with the same first wins.
    /// </summary>
    public static Dictionary<int, int> ConvertIntIntPairs(IntIntPair[] pairs)
    {
        Dictionary<int, int> dict = new Dictionary<int, int>();
        if (pairs != null)
        {
            foreach (IntIntPair pair in pairs)
            {
                dict[pair.first] = pair.second;
            }
        }
        return dict;
    }
}
