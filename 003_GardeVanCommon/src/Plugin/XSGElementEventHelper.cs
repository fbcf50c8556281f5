/*
 * Declares the three elements, numbered 0 to 2, and a byte-sized enum of None plus all ten
 * three-element combinations.
 */
using CommonAI.Zone.Checker;
using CommonAI.Zone.Instance;
using CommonAI.Zone;
using GardeVanCommon.Plugin;
namespace GardeVanCommon.Plugin
{
    public enum ElementType : int
    {
        Ice,
        Fire,
        Thunder
    }

    public enum ElementJoinType : byte
    {
        None,
        IceIceIce,
        IceFireFire,
        IceThunderThunder,
        IceFireThunder,
        FireFireFire,
        IceIceFire,
        FireThunderThunder,
        ThunderThunderThunder,
        IceIceThunder,
        FireFireThunder
    }


}
