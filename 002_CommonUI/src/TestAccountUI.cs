/*
 * Shows a modal test-login window over a touch-blocking layer and remembers the last account name
 * in PlayerPrefs. The login button passes the typed name to LoginUI's test login, and the window
 * closes on either outcome. testlogin reports success straight to onLoginSuccess. sdklogin and
 * sdkregister post nearly the same form to the URL configured as YhtUrl, and sdklogin reports the
 * JSON reply through onLoginFailed or onLoginSuccess.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class TestAccountUI : MonoBehaviour
{
    public delegate void DelegateLoginSuccess(string name, string sign, string time);
    public delegate void DelegateLoginFailed(string errmsg);

    public DelegateLoginFailed onLoginFailed = null;
    public DelegateLoginSuccess onLoginSuccess = null;

    public string appid;
    public string appkey;
    public int channelid;

    private CommonUI.Node.DisplayNode mfui_masknode;
    const string PREF_KEY_NAME = "mfsdk_name";
    const string PREF_KEY_PASSWORD = "mfsdk_password";

    /// <summary>
    /// Used as the window title, so it shows login progress.
    /// </summary>
    string label_status = "测试登陆";

    string text_password = string.Empty;
    string text_account = string.Empty;

    private void Awake()
    {
        text_account = PlayerPrefs.GetString(PREF_KEY_NAME);
    }

    private void Start()
    {
        // The empty display node stops touches from reaching UI below while the window is open;
        // OnDestroy removes it, so every close path must go through Destroy.
        mfui_masknode = new CommonUI.Node.DisplayNode(string.Empty);
        MFUI.UIStage.Instance.UIAlertLayerAddChild(mfui_masknode);
        mfui_masknode.TouchStopHere = true;
    }

    void OnDestroy()
    {
        mfui_masknode.RemoveFromParent(true);
    }

    public void OnGUI()
    {
        // On an 800x600 screen the window's top-left corner is at (160, 100).
        GUI.ModalWindow(1, new Rect((Screen.width - 480) / 2, (Screen.height - 400) / 2, 480, 300),
            (int windowID) =>
            {
                text_account = GUI.TextField(new Rect(60, 150, 360, 32), text_account);

                // The close button at the top right destroys only this component, which also
                // removes the touch mask.
                if (GUI.Button(new Rect(430, 0, 50, 50), "X"))
                {
                    Destroy(this);
                }

                if (GUI.Button(new Rect(140, 200, 200, 50), "登录"))
                {
                    // The name is saved before the request, so it is prefilled next time even if
                    // login fails.
                    PlayerPrefs.SetString(PREF_KEY_NAME, text_account);
                    label_status = "正在登录...";
                    LoginUI.Inst.TestLogin(text_account, "123123", System.DateTime.Now.ToString(), delegate()
                    {
                        Destroy(this);
                    }, delegate()
                    {
                        Destroy(this);
                    });
                }
            }, label_status);
    }

    public void testlogin()
    {
        if (onLoginSuccess != null)
        {
            onLoginSuccess.Invoke(text_account, "_test_", string.Empty);
        }
        // Sends the fixed sign "_test_" and an empty time instead of server-issued values.
        Destroy(this);
    }

    public IEnumerator sdklogin()
    {
        string password = string.Empty;

        PlayerPrefs.SetString(PREF_KEY_NAME, text_account);

        WWWForm form = new WWWForm();
        form.AddField("appid", appid);                  // 游戏ID
        form.AddField("mac", "android-mac");            // 设备唯一ID
        form.AddField("channel", channelid);            // 渠道ID
        form.AddField("type", 2);                       // 行为类型，1表示注册，2表示登陆
        form.AddField("logintype", 0);                  // 账号类型。0表示游戏内自有账号，1表示第三方账号。注册只能是0，登陆二者皆可以。
        form.AddField("ostype", 5);                     // 操作系统类型。1表示IOS, 2表示android, 3表示WP8。 4,5表示android平板，5表示mfsdk
        form.AddField("username", text_account);        // 账户名。如果是注册，表示即将注册的账号；如果是登陆，表示账号
        form.AddField("password", password);            // 账户密码。不需要验证账户的情况，可以设置为空字符串
        form.AddField("noservlist", 1);                 // 是否需要拉取服务器列表
        form.AddField("returntype", 1);                 // 是否需要直接返回成功的登陆令牌

        string url = ((DictParam)AppConfig.Instance).GetString("YhtUrl", string.Empty);
        // The using block disposes the request only after the coroutine has resumed and handled
        // the reply; callers must run this with StartCoroutine.
        using (WWW www = new WWW(url, form))
        {
            yield return www;
            // A transport error passes its text to onLoginFailed; a reply that isn't a JSON object
            // fails with a fixed message instead.
            if (www.error != null)
            {
                Debuger.Log("Login Info :: " + www.error);
                if (onLoginFailed != null)
                {
                    onLoginFailed.Invoke(www.error);
                }
                label_status = "未登录";
            }
            else
            {
                Debuger.Log("Login Info :: response received");

                var dict = MiniJSON.Json.Deserialize(www.text) as Dictionary<string, object>;
                if (dict == null)
                {
                    Debuger.LogError("mf sign parse error. original text is : " + www.text);
                    label_status = "未登录";
                    if (onLoginFailed != null)
                    {
                        onLoginFailed.Invoke("登录失败");
                    }
                }
                else
                {
                    // The reply must carry status, and message on failure, as JSON strings; only
                    // the string "1" counts as success, and a missing key or non-string value
                    // throws.
                    if ((string)dict["status"] != "1")
                    {
                        if (onLoginFailed != null)
                        {
                            onLoginFailed.Invoke((string)dict["message"]);
                        }
                        label_status = "未登录";
                    }
                    else
                    {
                        PlayerPrefs.SetString(PREF_KEY_PASSWORD, text_password);
                        if (onLoginSuccess != null)
                        {
                            onLoginSuccess.Invoke((string)dict["username"], (string)dict["sign"], (string)dict["time"]);
                        }
                        // Destroy takes effect at the end of the frame, so the status assignment
                        // after it still runs.
                        Destroy(this);
                        label_status = "已登录";
                    }
                }
            }
        }
    }

    private void button1_Click(object sender, System.EventArgs e)
    {
        StartCoroutine(sdkregister());
    }

    IEnumerator sdkregister()
    {
        string password = string.Empty;

        WWWForm form = new WWWForm();
        form.AddField("appid", appid);                  // 游戏ID
        // Registration differs from sdklogin only in type 1 and a different mac value.
        form.AddField("mac", "23432432AECB989435C");    // 设备唯一ID
        form.AddField("channel", channelid);            // 渠道ID
        form.AddField("type", 1);                       // 行为类型，1表示注册，2表示登陆
        form.AddField("logintype", 0);                  // 账号类型。0表示游戏内自有账号，1表示第三方账号。注册只能是0，登陆二者皆可以。
        form.AddField("ostype", 5);                     // 操作系统类型。1表示IOS, 2表示android, 3表示WP8。 4,5表示android平板，5表示mfsdk
        form.AddField("username", text_account);        // 账户名。如果是注册，表示即将注册的账号；如果是登陆，表示账号
        form.AddField("password", password);            // 账户密码。不需要验证账户的情况，可以设置为空字符串
        form.AddField("noservlist", 1);                 // 是否需要拉取服务器列表
        form.AddField("returntype", 1);                 // 是否需要直接返回成功的登陆令牌

        string url = ((DictParam)AppConfig.Instance).GetString("YhtUrl", string.Empty);
        using (WWW www = new WWW(url, form))
        {
            yield return www;
            if (www.error != null)
            {
                Debuger.Log("Register Failed");
            }
            else
            {
                Debuger.Log("Register Info :: response received");

                var dict = MiniJSON.Json.Deserialize(www.text) as Dictionary<string, object>;
                // Registration only logs its outcome; a reply that isn't a JSON object is ignored
                // and no callback fires.
                if (dict != null)
                {
                    if ((string)dict["status"] != "1")
                    {
                        Debuger.Log("Register Failed");
                    }
                    else
                    {
                        Debuger.Log("Register Success");
                    }
                }
            }
        }
    }
}
