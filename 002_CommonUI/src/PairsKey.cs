/// <summary>
/// A key of two ints, e.g. break level and direction.
/// </summary>
public class PairsKey
{
    public int id1;
    public int id2;
}
