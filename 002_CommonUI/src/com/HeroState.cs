/*
 * Lists hero placement states such as formation, support and attendant, warning 1591 suppressed.
 */
#pragma warning disable 1591

namespace com
{
namespace GardeVan
{

namespace Protocol
{

public enum HeroState
{
    InTheFormation,
    InTheSupport,
    Default,
    Attendant,
    PartnerShip
}

}

}

}
#pragma warning restore 1591
