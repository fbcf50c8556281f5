using UnityEngine;
using System.Collections.Generic;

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

    public SDKInterface sdkInterface = new SDKInterface();
    public string checkAppUpdateResult;
    public string channelUsername;
    public string sdkChannelId;
    public string SDKUserID;
    public int LoginType;
    /// <summary>The data handed to the channel (SubmitExtraData), last first.</summary>
    public List<UserExtraData> submitted = new List<UserExtraData>();
    /// <summary>The open session's account, or null.</summary>
    public string sessionAccount;

    /// <summary>The app's id with the channel, from the app config.</summary>
    public string AppId
    {
        get { return ((DictParam)AppConfig.Instance).GetString("AppId", "xsanguo"); }
    }

    /// <summary>Whether a payment needs an order id from the game server first.</summary>
    public bool IsNeedOrderID()
    {
        return true;
    }

    public void init()
    {
        sdkChannelId = getChannelName();
        load();
    }

    /// <summary>Signs in with a custom account name, without the SDK's dialog.</summary>
    public void LoginCustom(string account)
    {
        MFSDK.Account = account;
        MFSDK.Login();
    }

    public bool HasAccountCenter()
    {
        return sdkInterface.HasAccountCenter;
    }

    public void ShowAccountCenter()
    {
        if (HasAccountCenter())
        {
            MFSDK.SwitchAccount();
        }
    }

    public void SubmitExtraData(UserExtraData data)
    {
        submitted.Insert(0, data);
    }

    /// <summary>The stand-in channel shares nowhere.</summary>
    public bool supportShare(string platform)
    {
        return false;
    }

    public void shareTo(string platform, DictParam content)
    {
        Debug.Log("share to " + platform + " is not supported");
    }

    public void share(DictParam content)
    {
        shareTo(null, content);
    }

    public void Logout()
    {
        SessionClose();
        SDKUserID = null;
        MFSDK.SwitchAccount();
    }

    /// <summary>Hands an order to the channel's billing (which answers unpaid).</summary>
    public void Pay(PayParams pay)
    {
        MFSDK.Pay(pay.extension ?? pay.productId);
    }

    public void SessionOpen(string account)
    {
        sessionAccount = account;
    }

    public void SessionClose()
    {
        sessionAccount = null;
    }

    /// <summary>Tells the channel a paid order has been delivered.</summary>
    public void CompleteTransaction(string orderId)
    {
        Debug.Log("transaction done " + orderId);
    }

    public string getChannelName()
    {
        return sdkInterface.Name + "_" + Channel;
    }

    public void OpenURL(string url)
    {
        Application.OpenURL(url);
    }

    public void NativeLog(string msg)
    {
        Debug.Log(msg);
    }
}
