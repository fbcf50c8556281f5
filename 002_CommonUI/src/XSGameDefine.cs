// The game's definitions namespace: AnimaterMono names it, and the unit action types it uses
// (UnitActionStatus, UnitActionData) are the battle engine's, in CommonAI.Zone.
namespace XSGameDefine
{
    internal static class NamespaceMarker
    {
    }
}
