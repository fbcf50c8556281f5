/*
 * Lists loading rank kinds: arena, ladder, worship, fame, combat and faction, with warning 1591
 * suppressed.
 */
#pragma warning disable 1591

namespace com
{
namespace GardeVan
{

namespace Protocol
{

public enum LoadingRankType
{
    LoadingRankArean,
    LoadingLadder,
    LoadingRankworship,

    LoadingRankFame,
    LoadingRankCombat,
    LoadingRankFaction
}

}

}

}
#pragma warning restore 1591
