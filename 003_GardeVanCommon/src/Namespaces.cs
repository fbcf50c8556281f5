// The plug-in's files import these namespaces; nothing of the shown code lives in them yet.
namespace GardeVanCommon.Zone.Component
{
}

namespace GardeVanCommon.Zone.XSGEffect
{
}

namespace GardeVanCommon.Plugin.XSGEffect
{
}
