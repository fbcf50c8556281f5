using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Interim (issue 56 owns MFSDKWrapper): the members the Lua wrapper binds, over the MFSDK
/// stand-in: login, payment (which the stand-in never completes), sharing, data for the channel.
/// </summary>
public partial class MFSDKWrapper
{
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
