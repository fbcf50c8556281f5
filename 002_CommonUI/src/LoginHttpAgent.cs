/*
 * Runs the HTTP side of logging in as Unity coroutines started on a singleton: it fetches the
 * login address and notices, signs in, enters an activation code and picks a server. Each request
 * shows a Loading indicator, gets a URL or posts a form through WWW, and stops the indicator once
 * the reply is in. It then reports through success or failure callbacks, most of them with a
 * localized message on network errors. GetNotices sets the LoginUrl base that GetLoginUrl puts
 * before the "login", "active", "select" and "announce" paths; until that happens, the configured
 * URL is used. LoginResponse, SelectResponse and NoticeData turn the MiniJSON replies into plain
 * objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

using UnityEngine;

using MiniJSON;
using MFUI;

public class LoginHttpAgent
{
    public LoginHttpAgent() { }

    /// <summary>
    /// Base URL for login requests. relpath is appended with no separator, so base "X/" plus
    /// "login" gives "X/login".
    /// </summary>
    public static string LoginUrl { get; set; }

    /// <summary>
    /// Reads the "LoginUrl" config entry. A missing entry gives an empty string, and the requests
    /// then go to the bare relative path.
    /// </summary>
    private static string GetAddrUrl()
    {
        return AppConfig.Instance.GetString("LoginUrl", string.Empty);
    }

    private static string GetLoginUrl(string relpath)
    {
        // The config's base URL is only the fallback until an address is known, such as the one
        // that GetNotices fetched.
        if (string.IsNullOrEmpty(LoginUrl))
        {
            LoginUrl = GetAddrUrl();
        }
        return LoginUrl + relpath;
    }

    #region login

    /// <summary>
    /// displayUserName receives the username the caller passed in, while account is the server's
    /// value. Either server list can be null when the reply lacks it.
    /// </summary>
    public delegate void LoginSucHandler(string displayUserName, string account, string sessionID, List<ServerInfo> totalServerList, List<ServerInfo> lastLogined, bool active, string announcement);
    public delegate void ResponseFailHandler(string errMsg);

    /// <summary>
    /// TestLogin uses fixed username, sign and time values, and TestLogin2 takes them from the
    /// caller. Both go through reqLogin with debug set.
    /// </summary>
    public static void TestLogin(LoginSucHandler onSuc, ResponseFailHandler onFail)
    {
        UnitySingleton.Instance.StartCoroutine(reqLogin(debug: true, username: "demo", sign: "234234234", time: "2354325423445432", onSuc: onSuc, onFail: onFail));
    }

    public static void TestLogin2(string username, string sign, string time, LoginSucHandler onSuc, ResponseFailHandler onFail)
    {
        UnitySingleton.Instance.StartCoroutine(reqLogin(debug: true, username: username, sign: sign, time: time, onSuc: onSuc, onFail: onFail));
    }
    
    /// <summary>
    /// The SDK's sign-in: the form sends sdk=mf, where the test entry points send sdk=develop.
    /// </summary>
    public static void Login(string username, string sign, string time, LoginSucHandler onSuc, ResponseFailHandler onFail)
    {
        UnitySingleton.Instance.StartCoroutine(reqLogin(debug: false, username: username, sign: sign, time: time, onSuc: onSuc, onFail: onFail));
    }

    /// <summary>
    /// Fetches the raw text at the config URL and hands it to sucCallback unparsed. On a network
    /// error only failedCallback runs, with no message.
    /// </summary>
    private static IEnumerator reqAddr(Action<string> sucCallback, Action failedCallback)
    {
        Loading loading = Loading.StartLoading();
        using (WWW www = new WWW( GetAddrUrl()))
        {
            yield return www;

            loading.Stop();
            if (www.error != null)
            {
                Debug.LogError("################" + GetAddrUrl());
                Debuger.Log("error:" + www.error);
                failedCallback();
                yield break;
            }

            string addr = www.text;

            sucCallback(addr);
        }
    }

    private static IEnumerator reqLogin(bool debug, string username, string sign, string time, LoginSucHandler onSuc, ResponseFailHandler onFail)
    {
        WWWForm form = new WWWForm();
        // pwd carries the sign argument and time the caller's time string, both sent as given.
        form.AddField("sdk", debug ? "develop" : "mf");
        form.AddField("userName", username);
        form.AddField("pwd", sign);
        form.AddField("time", time);

        LoginResponse response;

        // client is a JSON object serialized into one form field. channel becomes text by
        // concatenation with string.Empty, xmdmm carries PlatformHelper.GetApkSignMD5(), and xmamg
        // is the hash from getChannelVerifyStr.
        string clientStr = Json.Serialize(new Dictionary<string, string>() 
        { 
            { "version", AppConfig.Instance.GetString("Version", string.Empty) },
            { "channel", string.Empty + MFSDKWrapper.Instance.Channel}, 
            { "mac", MFSDKWrapper.Instance.MacAddr },
            { "xmdmm", PlatformHelper.GetApkSignMD5() }, 
            { "xmamg", getChannelVerifyStr(username, MFSDKWrapper.Instance.Channel) } 
        });

        form.AddField("client", clientStr);

        Loading loading = Loading.StartLoading();
        // The Loading indicator stops as soon as the reply arrives, before any branch, so every
        // outcome after the reply hides it.
        using (WWW www = new WWW(GetLoginUrl("login"), form) )
        {
            yield return www;
            loading.Stop();

            if (www.error != null)
            {
                Debug.LogError("################" + GetLoginUrl("login"));
                Debuger.Log("error:" + www.error);
                // A transport error is reported as the network_14 message; the raw WWW error only
                // goes to the log.
                onFail(LangManager.GetMsg(LangMsgType.ErrorMsg, "network_14"));
                yield break;
            }

            // Only a non-empty errorMsg routes to onFail; a reply that does not parse is a failure
            // too.
            response = LoginResponse.ParseFromJsonMini(www.text);

            if (response == null)
            {
                Debuger.Log("Server List Parse Error." + "original text is : " + www.text);
                onFail(LangManager.GetMsg(LangMsgType.ErrorMsg, "network_15"));
            }
            else if(response.ErrorMsg != null && response.ErrorMsg.Length > 0)
            {
                Debuger.Log(www.text);
                onFail(response.ErrorMsg);
            }
            else
            {
                onSuc(username, response.Account, response.SessionId, response.TotalServerList, response.LastLoginedServers, response.active, response.Announcement);
            }
        }
    }
    #endregion

    #region 渠道验证

    /// <summary>
    /// Builds the lowercase hex MD5 of the username, the channel in decimal and the AppKey config
    /// value, joined in that order. For username "u", channel 12 and AppKey "k", the input is the
    /// UTF-8 bytes of "u12k". BitConverter gives "0A-1B-..." and removing the dashes and lowering
    /// the case gives 32 characters such as "0a1b...". Changing the order or the case changes the
    /// result.
    /// </summary>
    private static string getChannelVerifyStr(string username, int channel)
    {
        string appKEY = AppConfig.Instance.GetString("AppKey", string.Empty);
        string allKEY = username + channel + appKEY;
        byte[] array = Encoding.UTF8.GetBytes(allKEY);
        
        // CryptoConfig.CreateFromName returns object, hence the cast to HashAlgorithm.
        byte[] resultarray = ((HashAlgorithm)CryptoConfig.CreateFromName("MD5")).ComputeHash(array);

        string myString = BitConverter.ToString(resultarray).Replace("-", string.Empty).ToLowerInvariant();
        return myString;
    }
    #endregion

    #region active
    /// <summary>
    /// suc true always comes with a null msg. false carries the text to show: either a localized
    /// message or the server's errorMsg.
    /// </summary>
    public delegate void ActiveHandler(bool suc, string msg);
    public static void Active(string sessionId, string activeCode, ActiveHandler callback)
    {
        UnitySingleton.Instance.StartCoroutine(reqActive(sessionId, activeCode, callback));
    }

    /// <summary>
    /// callback may be null; every branch checks it before calling.
    /// </summary>
    private static IEnumerator reqActive(string sessionId, string activeCode, ActiveHandler callback)
    {
        WWWForm form = new WWWForm();
        form.AddField("sessionId", sessionId);
        form.AddField("activeCode", activeCode);

        Loading loading = Loading.StartLoading();
        using (WWW www = new WWW(GetLoginUrl("active"), form))
        {
            yield return www;
            loading.Stop();

            if (www.error != null)
            {
                Debug.LogError("################" + GetLoginUrl("active"));
                Debuger.Log("error:" + www.error);
                if (callback != null)
                {
                    callback(false, LangManager.GetMsg(LangMsgType.ErrorMsg, "network_14"));
                }
                yield break;
            }

            Debuger.Log("www.text:" + www.text);
            var resp = Json.Deserialize(www.text) as Dictionary<string,object>;
            object msgObj = null;
            // A reply that is not a JSON object is a failure, as a network error is.
            if (resp == null)
            {
                msgObj = LangManager.GetMsg(LangMsgType.ErrorMsg, "network_14");
            }
            else
            {
                // Only an absent or JSON-null errorMsg counts as success. An empty string still
                // fails here, while login needs a non-empty errorMsg to fail.
                resp.TryGetValue("errorMsg", out msgObj);
            }

            if (msgObj != null)
            {
                if (callback != null)
                {
                    callback(false, msgObj.ToString());
                }
            }
            else
            {
                if (callback != null)
                {
                    callback(true, null);
                }
            }
        }
    }
    #endregion

    public delegate void SelectSucHandler(string token);
    public static void Select(int serverID, string sessionID, SelectSucHandler onSuc, ResponseFailHandler onFail)
    {
        UnitySingleton.Instance.StartCoroutine(reqSelect(serverID, sessionID, onSuc, onFail));
    }

    private static IEnumerator reqSelect(int serverID, string sessionID, SelectSucHandler onSuc, ResponseFailHandler onFail)
    {
        WWWForm form = new WWWForm();
        // AddField with an int sends it as decimal text.
        form.AddField("serverId", serverID);
        form.AddField("sessionId", sessionID);

        Loading loading = Loading.StartLoading();
        using (WWW www = new WWW(GetLoginUrl("select"), form) )
        {
            yield return www;

            loading.Stop();
            if (www.error != null)
            {
                Debug.LogError("################" + GetLoginUrl("select"));
                Debuger.Log("error:" + www.error);
                // Response headers are logged only when present; they do not change the outcome.
                if (www.responseHeaders != null)
                {
                    foreach (var element in www.responseHeaders)
                    {
                        Debuger.Log(element.Key + ":" + element.Value);
                    }
                }
                onFail(LangManager.GetMsg(LangMsgType.ErrorMsg, "network_14"));
                yield break;
            }

            SelectResponse response = SelectResponse.ParseFromJsonMini(www.text);
            // When parsing fails, response is null.
            if (response == null || !response.Success)
            {
                Debuger.Log("Select Response Parse Error.original text is : " + www.text);
                // The token "timeout" means the login session has expired. The saved login session
                // is cleared, so the user has to log in again.
                // response is null when the reply does not parse, which is reported as a failure.
                string token = response == null ? string.Empty : response.Token;
                if (token == "timeout")
                {
                    onFail(LangManager.GetMsg(LangMsgType.ErrorMsg, "network_16"));
                    LoginSession.Instance.Clear();
                }
                else 
                {
                    onFail(LangManager.GetMsg(LangMsgType.ErrorMsg, "network_17") + token);
                }
            }
            else
            {
                Debuger.Log("Select Response Parse Suc.");
                // This branch is reached only when the reply parsed and Success is true.
                onSuc(response.Token);
            }
        }
    }

    #region Notice
    /// <summary>
    /// Resolves the login base before fetching notices. The address reply may be "base#tag": for
    /// "A#B", LoginUrl becomes "A" and LoginSession.Instance.Tag becomes "B", and with no '#' the
    /// Tag is left as it was. If the address request fails, LoginUrl falls back to the configured
    /// URL. Notices are fetched in both cases.
    /// </summary>
    public static void GetNotices(Action<NoticeData> onSuc, Action<string> onFail)
    {
        UnitySingleton.Instance.StartCoroutine(reqAddr((loginUrl) =>
        {
            var strs = loginUrl.Split('#');
            LoginUrl = strs[0];
            if(strs.Length > 1)
                LoginSession.Instance.Tag = strs[1];

            Debuger.Log("The curr login url is " + LoginUrl);
            UnitySingleton.Instance.StartCoroutine(reqNotices(onSuc, onFail));
        }, () =>
        {
            LoginUrl = GetAddrUrl();
            Debuger.Log("The curr login url is " + LoginUrl);
            UnitySingleton.Instance.StartCoroutine(reqNotices(onSuc, onFail));
        }));
    }

    /// <summary>
    /// onSuc runs inside the try, so an exception from parsing or from onSuc itself is logged and
    /// reported through onFail with network_18. A transport error reports network_14 instead.
    /// </summary>
    private static IEnumerator reqNotices(Action<NoticeData> onSuc, Action<string> onFail)
    {
        Loading loading = Loading.StartLoading();
        using (WWW www = new WWW(GetLoginUrl("announce") ))
        {
            yield return www;
            loading.Stop();
            try
            {
                if (www.error != null)
                {
                    Debug.LogError("################" + GetLoginUrl("announce"));
                    Debuger.Log("error:" + www.error);
                    if (www.responseHeaders != null)
                    {
                        foreach (var element in www.responseHeaders)
                        {
                            Debuger.Log(element.Key + ":" + element.Value);
                        }
                    }
                    onFail(LangManager.GetMsg(LangMsgType.ErrorMsg, "network_14"));
                    yield break;
                }
                Debuger.Log("The notice content is " + www.text);
                // A reply that is not a JSON array gives a NoticeData with a null noticeList, and
                // that still goes to onSuc.
                var noticeData = NoticeData.ParseFromJsonMini(www.text);
                onSuc(noticeData);
            }
            catch (Exception ex)
            {
                Debuger.LogWarning(ex);
                onFail(LangManager.GetMsg(LangMsgType.ErrorMsg, "network_18"));
            }
        }
    }
    #endregion
}

/// <summary>
/// Parsed login reply. When ErrorMsg is non-empty, the other properties are left unset.
/// </summary>
public class LoginResponse
{
    public LoginResponse() { }

    //原始字段，必有
    public string Account { get; set; }

    //原始字段，必有
    public string SessionId { get; set; }

    //原始字段，有可能
    public string ErrorMsg { get; set; }

    //从原始字段转换，根据情况有可能为null
    public List<ServerInfo> LastLoginedServers { get; set; }

    //从原始字段转换，根据情况有可能为null
    public List<ServerInfo> TotalServerList { get; set; }

    //是否有公告，原始字段，可能
    public string Announcement { get; set; }

    //是否激活码验证
    public bool active { get; set; }

    /// <summary>
    /// Strict parser: only a missing errorMsg is tolerated, and it is logged. A missing account,
    /// sessionId, announcement or serverList key throws KeyNotFoundException, as does a serverList
    /// object without lastLogin or totalList. A reply that is not a JSON object leaves data null,
    /// and the first lookup throws.
    /// </summary>
    public static LoginResponse ParseFromJson(string json)
    {
        var data = Json.Deserialize(json) as Dictionary<string, object>;

        var response = new LoginResponse();
        try
        {
            // An errorMsg that is present but empty falls through to the normal fields.
            response.ErrorMsg = data["errorMsg"].ToString();
            if (response.ErrorMsg.Length > 0)
            {
                return response;
            }
        }
        catch (KeyNotFoundException ex)
        {
            SafeLogger.LogError(ex.ToString());
        }
        response.Account = data["account"].ToString();
        response.SessionId = data["sessionId"].ToString();
        response.Announcement = data["announcement"].ToString();

        var serverList = data["serverList"] as Dictionary<string, object>;
        if (serverList != null)
        {
            // MiniJSON makes List<object> of Dictionary<string, object>, so each list is
            // converted element by element.
            var lastLogin = (serverList["lastLogin"] as List<object>)?.ConvertAll(o => o as Dictionary<string, object>);
            var totalList = (serverList["totalList"] as List<object>)?.ConvertAll(o => o as Dictionary<string, object>);

            if (lastLogin != null)
            {
                response.LastLoginedServers = new List<ServerInfo>();
                for (int i = 0; i < lastLogin.Count; i++)
                {
                    response.LastLoginedServers.Add(parseServerInfo(lastLogin[i]));
                }
            }
            if (totalList != null)
            {
                response.TotalServerList = new List<ServerInfo>();
                for (int i = 0; i < totalList.Count; i++)
                {
                    response.TotalServerList.Add(parseServerInfo(totalList[i]));
                }
            }
        }
        return response;
    }

    /// <summary>
    /// Lenient parser used by login. Missing fields become empty strings or false. A non-empty
    /// errorMsg returns right away with only ErrorMsg set. A reply that is not a JSON object gives
    /// null.
    /// </summary>
    public static LoginResponse ParseFromJsonMini(string json)
    {
        var data = Json.Deserialize(json) as Dictionary<string, object>;
        if (data == null)
        {
            return null;
        }

        var response = new LoginResponse();
        object err = null;
        data.TryGetValue("errorMsg", out err);
        // A present but empty errorMsg counts as no error, and parsing goes on.
        if (err != null && ((string)err).Length > 0)
        {
            response.ErrorMsg = (string)err;
            return response;
        }

        object account = null;
        object sessionId = null;
        object announcement = null;
        object active = null;

        data.TryGetValue("account", out account);
        data.TryGetValue("sessionId", out sessionId);
        data.TryGetValue("announcement", out announcement);
        data.TryGetValue("active", out active);

        response.Account = account == null ? string.Empty : account.ToString();
        response.SessionId = sessionId == null ? string.Empty : sessionId.ToString();
        response.Announcement = announcement == null ? string.Empty : announcement.ToString();
        // MiniJSON gives JSON true as a bool whose ToString is "True", which bool.Parse accepts. A
        // string "true" also parses, but any other text throws FormatException.
        response.active = active == null ? false : bool.Parse(active.ToString());

        object serverListObj = null;
        data.TryGetValue("serverList", out serverListObj);
        // Each list stays null when its key is missing, but becomes an empty list when the key
        // holds an empty array.
        if (serverListObj != null)
        {
            var serverList = serverListObj as Dictionary<string, object>;

            object lastLoginObj = null;
            serverList.TryGetValue("lastLogin", out lastLoginObj);

            if (lastLoginObj != null)
            {
                var lastLogin = lastLoginObj as List<object>;
                response.LastLoginedServers = new List<ServerInfo>();
                foreach (var lastLoginie in lastLogin)
                {
                    var item = lastLoginie as Dictionary<string, object>;
                    var serverInfo = parseServerInfo(item);
                    response.LastLoginedServers.Add(serverInfo);
                }
            }

            object totalListObj = null;
            serverList.TryGetValue("totalList", out totalListObj);

            if (totalListObj != null)
            {
                var totalList = totalListObj as List<object>;
                response.TotalServerList = new List<ServerInfo>();
                foreach (var totalListie in totalList)
                {
                    var item = totalListie as Dictionary<string, object>;
                    var serverInfo = parseServerInfo(item);
                    response.TotalServerList.Add(serverInfo);
                }
            }
        }

        return response;
    }

    /// <summary>
    /// Fields missing from the entry keep ServerInfo's defaults. Numbers go through ToString and
    /// int.Parse. MiniJSON gives whole numbers as long, so 8080 becomes "8080" and parses, while a
    /// value with a fraction, such as 1.5, throws FormatException.
    /// </summary>
    static ServerInfo parseServerInfo(Dictionary<string, object> data)
    {
        var serverInfo = new ServerInfo();

        object id = null;
        object name = null;
        object ip = null;
        object port = null;
        object state = null;
        object isNew = null;
        object showId = null;

        data.TryGetValue("id", out id);
        data.TryGetValue("name", out name);
        data.TryGetValue("ip", out ip);
        data.TryGetValue("port", out port);
        data.TryGetValue("state", out state);
        data.TryGetValue("isNew", out isNew);
        data.TryGetValue("showId", out showId);

        if (id != null)
        {
            serverInfo.ID = int.Parse(id.ToString());
        }

        if (name != null)
        {
            serverInfo.Name = name.ToString();
        }

        if (ip != null)
        {
            serverInfo.IP = ip.ToString();
        }

        if (port != null)
        {
            serverInfo.Port = int.Parse(port.ToString());
        }

        if (state != null)
        {
            serverInfo.State = int.Parse(state.ToString());
        }

        if (isNew != null)
        {
            serverInfo.IsNew = bool.Parse(isNew.ToString());
        }

        if (showId != null)
        {
            serverInfo.showId = int.Parse(showId.ToString());
        }
        return serverInfo;
    }
}

public class SelectResponse
{
    public SelectResponse() { }

    public bool Success { get; set; }

    public string Token { get; set; }

    /// <summary>
    /// Strict form: a missing success or token key throws KeyNotFoundException, and a token that is
    /// not a string fails the cast.
    /// </summary>
    public static SelectResponse ParseFromJson(string json)
    {
        var data = Json.Deserialize(json) as Dictionary<string, object>;

        return new SelectResponse()
        {
            Success = (bool)data["success"],
            Token = (string)data["token"]
        };
    }

    public static SelectResponse ParseFromJsonMini(string json)
    {
        var data = Json.Deserialize(json);

        var response = new SelectResponse();

        var select = data as Dictionary<string, object>;
        // A reply that is not a JSON object does not parse: null, as the caller expects.
        if (select == null)
        {
            return null;
        }
        object suc = null;
        object token = null;
        select.TryGetValue("success", out suc);
        select.TryGetValue("token", out token);
        Debuger.Log("suc:" + suc);
        // Without a success key, Success stays false, so the caller reports a failure; without a
        // token key, Token stays null.
        if (suc != null)
        {
            response.Success = bool.Parse(suc.ToString());
        }

        if (token != null)
        {
            response.Token = token.ToString();
        }

        return response;
    }
}

public class NoticeData
{
    public NoticeData() { }

    public List<Notice> noticeList { get; set; }

    /// <summary>
    /// Expects a top-level JSON array of objects with title and content. A reply that is not an
    /// array, or an empty array, leaves noticeList null. A non-empty array gives a list, which may
    /// itself be empty, since entries without content are skipped. A missing title becomes an empty
    /// string.
    /// </summary>
    public static NoticeData ParseFromJsonMini(string json)
    {
        var data = Json.Deserialize(json);

        var response = new NoticeData();

        var select = data as List<object>;
        if (select != null && select.Count > 0)
        {
            response.noticeList = new List<Notice>();
            foreach (var obj in select)
            {
                var item = obj as Dictionary<string, object>;
                Notice notice = new Notice();
                object notice_title = null;
                object notice_content = null;

                item.TryGetValue("title", out notice_title);
                item.TryGetValue("content", out notice_content);

                if (notice_content == null)//It has no notice content.
                    continue;

                notice.title = notice_title == null ? string.Empty : notice_title.ToString();
                notice.content = notice_content.ToString();

                response.noticeList.Add(notice);
            }
        }

        return response;
    }
}

public class Notice
{
    public Notice() { }

    public string title { get; set; }
    public string content { get; set; }
}
