// Stand-in for CMPLib, the maker's small helper library: the extension methods the client calls
// without naming a namespace.

/// <summary>
/// Extension helpers on arrays.
/// </summary>
public static class CMPLibExtensions
{
    /// <summary>
    /// True when the array is not null and has an element.
    /// </summary>
    public static bool IsNotEmpty<T>(this T[] array)
    {
        return array != null && array.Length > 0;
    }
}
