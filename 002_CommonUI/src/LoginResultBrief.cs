/// <summary>
/// A sign-in result the SDK hands over: the account and its sign and time.
/// </summary>
public class LoginResultBrief
{
    public string username;
    public string sign;
    public string time;
}
