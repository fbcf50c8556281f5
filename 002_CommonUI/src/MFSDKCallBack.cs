using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

/// <summary>
/// The object the channel SDK sends its answers to, by name, as messages with a JSON argument.
/// It hands them to MFSDKWrapper's delegates and to the login screen.
/// </summary>
public class MFSDKCallBack : MonoBehaviour
{
    private static MFSDKCallBack sInstance;

    public static MFSDKCallBack GetInstance()
    {
        if (sInstance == null)
        {
            GameObject go = new GameObject(MFSDK.CallbackObject);
            DontDestroyOnLoad(go);
            sInstance = go.AddComponent<MFSDKCallBack>();
        }
        return sInstance;
    }

    void OnDestroy()
    {
        if (sInstance == this)
        {
            sInstance = null;
        }
    }

    void OnLoginSuccess(string json)
    {
        Dictionary<string, object> data = Json.Deserialize(json) as Dictionary<string, object>;
        if (MFSDKWrapper.Instance.onLoginSuccess != null)
        {
            MFSDKWrapper.Instance.onLoginSuccess(data["username"].ToString(), data["sign"].ToString(), data["time"].ToString());
        }
    }

    void OnLoginFailed(string msg)
    {
        if (MFSDKWrapper.Instance.onLoginFailed != null)
        {
            MFSDKWrapper.Instance.onLoginFailed(msg);
        }
    }

    void OnLoginSelect(string json)
    {
        Dictionary<string, object> data = Json.Deserialize(json) as Dictionary<string, object>;
        if (MFSDKWrapper.Instance.onLoginSelect != null)
        {
            MFSDKWrapper.Instance.onLoginSelect(int.Parse(data["serverId"].ToString()), (bool)data["enable"]);
        }
    }

    /// <summary>
    /// The SDK signed in another account: the login screen replays it. In the game the player goes
    /// back to the login screen, which signs the new account in (LoginUI's switch arguments).
    /// </summary>
    void OnSwitchAccount(string json)
    {
        Dictionary<string, object> data = Json.Deserialize(json) as Dictionary<string, object>;
        LoginResultBrief result = new LoginResultBrief
        {
            username = data["username"].ToString(),
            sign = data["sign"].ToString(),
            time = data["time"].ToString(),
        };
        StateLogin login = ScreenViewMgr.Instance.currentView as StateLogin;
        if (login != null)
        {
            login.OnUserSwitchAccountSuc(result);
        }
        else
        {
            ScreenViewMgr.Instance.NavToWithArgs("StateLogin", true, result);
        }
    }

    /// <summary>
    /// The SDK signed out. In the game the player goes back to the login screen, which opens the
    /// SDK's account switch.
    /// </summary>
    void OnLogout(string msg)
    {
        StateLogin login = ScreenViewMgr.Instance.currentView as StateLogin;
        if (login != null)
        {
            login.OnUserLogout();
        }
        else
        {
            ScreenViewMgr.Instance.NavToWithArgs("StateLogin", true);
        }
    }
}
