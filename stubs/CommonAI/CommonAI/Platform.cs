// Stand-in for the maker's platform layer: the screen-state base and the client's game-logic
// namespace, named by Util.cs's using directives.
namespace CommonPlatform
{
    /// <summary>Base of a screen state; Util only names it in an alias.</summary>
    public abstract class ComStateBase
    {
    }
}

namespace CommonAIClient.GameLogic
{
    /// <summary>Keeps the namespace present; nothing in 002 calls into it.</summary>
    internal static class GameLogicNamespace
    {
    }
}
