// Stand-in for the maker's helper library (CMPLib): the null, emptiness and text-width checks that
// the game calls as extension methods, in the global namespace as the callers use them.
public static class StringExtensions
{
    // A destroyed engine object counts as null, as Unity's own comparison says.
    public static bool IsNull(this object o)
    {
        UnityEngine.Object u = o as UnityEngine.Object;
        return ReferenceEquals(u, null) ? o == null : u == null;
    }

    public static bool IsNotNull(this object o)
    {
        return !IsNull(o);
    }

    public static bool IsNotEmpty(this string s)
    {
        return !string.IsNullOrEmpty(s);
    }

    // Width and height in pixels of the text at the font size: a wide (CJK) character takes the full
    // size, any other half of it; each line is one size high.
    public static float[] StringWidth(this string text, int fontSize)
    {
        float width = 0;
        float line = 0;
        int lines = 1;
        foreach (char c in text ?? string.Empty)
        {
            if (c == '\n')
            {
                lines++;
                line = 0;
                continue;
            }
            line += c >= 0x2E80 ? fontSize : fontSize / 2f;
            if (line > width)
            {
                width = line;
            }
        }
        return new float[] { width, lines * fontSize };
    }
}
