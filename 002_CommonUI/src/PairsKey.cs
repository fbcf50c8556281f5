/// <summary>
/// A key of two ints, e.g. break level and direction.
/// </summary>
public class PairsKey
{
    public int id1;
    public int id2;

    public PairsKey(int id1, int id2)
    {
        this.id1 = id1;
        this.id2 = id2;
    }
}
