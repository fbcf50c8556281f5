/// <summary>
/// Plain holder of a friend's name, VIP level and level.
/// </summary>
public class FriendData
{
    public FriendData()
    {
    }
    public string Name { get; set; }
    public int VipLevel { get; set; }
    public int Level { get; set; }
}
