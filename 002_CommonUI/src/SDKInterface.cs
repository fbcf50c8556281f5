/// <summary>
/// The channel SDK the game runs on: its name and whether it has an account center.
/// </summary>
public class SDKInterface
{
    public string Name = "MFSDK";
    public bool HasAccountCenter;
}
