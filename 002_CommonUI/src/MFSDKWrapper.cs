using UnityEngine;

/// <summary>
/// The game's side of the channel SDK (stubs/Plugins MFSDK): sign-in, account switch, the
/// server entry check, push, exit and reboot. The SDK answers through MFSDKCallBack, which calls
/// the delegates set here.
/// </summary>
public class MFSDKWrapper
{
    public delegate void DelegateInitSuccess();
    public delegate void DelegateFail(string msg);
    public delegate void DelegateLoginSuccess(string username, string sign, string time);
    public delegate void DelegateLoginSelect(int serverID, bool enable);

    private static MFSDKWrapper sInstance;

    public DelegateFail onInitFailed;
    public DelegateInitSuccess onInitSuccess;
    public DelegateLoginSuccess onLoginSuccess;
    public DelegateLoginSelect onLoginSelect;
    public DelegateFail onLoginFailed;

    public static MFSDKWrapper Instance
    {
        get
        {
            if (sInstance == null)
            {
                CreateInstance();
            }
            return sInstance;
        }
    }

    public static void CreateInstance()
    {
        sInstance = new MFSDKWrapper();
    }

    /// <summary>The channel id from the app config (the SDK's own when the config has none).</summary>
    public int Channel { get; private set; }

    public string MacAddr
    {
        get { return MFSDK.MacAddr; }
    }

    /// <summary>Whether the SDK shows its own exit dialog; the stand-in has none.</summary>
    public bool IsUseSDKExit
    {
        get { return false; }
    }

    /// <summary>Reads the channel from the config and hands it to the SDK.</summary>
    public void load()
    {
        Channel = ((DictParam)AppConfig.Instance).GetInt("Channel", MFSDK.Channel);
        MFSDK.Channel = Channel;
        if (onInitSuccess != null)
        {
            onInitSuccess();
        }
    }

    public int getChannel()
    {
        return Channel;
    }

    public void Login()
    {
        MFSDK.Login();
    }

    public void SwitchAccount()
    {
        MFSDK.SwitchAccount();
    }

    /// <summary>Asks the channel whether the server may be entered; the answer comes to onLoginSelect.</summary>
    public void CanEnterAsync(int serverID, string serverName, string tag)
    {
        MFSDK.CanEnter(serverID);
    }

    public void startPush(string account)
    {
        MFSDK.StartPush(account);
    }

    public void Exit()
    {
        MFSDK.Exit();
    }

    public void Reboot()
    {
        MFSDK.Reboot();
    }
}
