/// <summary>
/// What the payment SDK is told about a purchase and the role that makes it.
/// </summary>
public class PayParams
{
    public string roleId;
    public string roleName;
    public int roleLevel;
    public string vip;
    public string serverId;
    public string serverName;
    public int coinNum;
    public string productId;
    public string productName;
    public string productFullName;
    public int price;
    public int buyNum;
    public string extension;
}
