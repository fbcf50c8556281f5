// Stand-in for the maker's CommonLang base library: placeholder until the CommonAI stand-in is written.
namespace CommonLang
{
    internal static class Placeholder
    {
    }
}
