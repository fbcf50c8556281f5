/// <summary>
/// What the channel SDK is told about the role: dataType says on which event (login, level-up ...).
/// </summary>
public class UserExtraData
{
    public int dataType;
    public string roleID;
    public string roleName;
    public int roleLevel;
    public int serverID;
    public string serverName;
    public string roleCreateTime;
    public string roleLevelUpTime;
}
