using System.Collections.Generic;

/// <summary>
/// Interim: the member of IceConvertHelper (declared in HeroSession.cs, brought in by issue 7) that
/// the player data files call, copied from there. Delete this file when HeroSession.cs compiles.
/// </summary>
public class IceConvertHelper
{
    /// <summary>
    /// 将 com.GardeVan.Protocol.IntIntPair[] 转为 Dictionary&lt;int,int&gt;
    /// </summary>
    public static Dictionary<int, int> ConvertIntIntPairs(com.GardeVan.Protocol.IntIntPair[] data)
    {
        Dictionary<int, int> result = new Dictionary<int, int>();
        if (data != null)
        {
            foreach (var item in data)
            {
                result.Add(item.first, item.second);
            }
        }
        return result;
    }
}
