using CommonAI.Zone;
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Zone
{
    /// <summary>
    /// A spell of the plug-in; it flies and strikes as the engine's spell does.
    /// </summary>
    public class GardeVanSpell : InstanceSpell
    {
        public GardeVanSpell(InstanceZone zone, SpellTemplate data, LaunchSpell launch, InstanceUnit launcher, InstanceZoneObject sender, int chainLevel)
            : base(zone, data, launch, launcher, sender, chainLevel)
        {
        }
    }
}
