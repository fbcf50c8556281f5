// Stand-in for the MF channel SDK (sign-in, server entry check, push, reboot, exit, billing). Sign-in
// answers success for the configured account (the player's `account` command sets another) and
// failure without one; billing answers unpaid.
// As the SDK does, it replies by message to the game's MFSDKCallBack object.
using System;
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

public static class MFSDK
{
    public const string CallbackObject = "MFSDKCallBack";

    // The account the sign-in answers for, and its password (sent on as the sign).
    public static string Account;
    public static string Password;

    public static int Channel = 1;
    public static string MacAddr = "02:00:00:00:00:00";

    // The account push messages go to, the reboots asked for.
    public static string PushAccount;
    public static int Reboots;

    public static void Login()
    {
        if (string.IsNullOrEmpty(Account))
        {
            Send("OnLoginFailed", "no account signed in");
            return;
        }
        Send("OnLoginSuccess", SignResult());
    }

    // Signs out and in again with the configured account.
    public static void SwitchAccount()
    {
        if (string.IsNullOrEmpty(Account))
        {
            Send("OnLogout", string.Empty);
            return;
        }
        Send("OnSwitchAccount", SignResult());
    }

    // The channel allows every server.
    public static void CanEnter(int serverId)
    {
        Send("OnLoginSelect", Json.Serialize(new Dictionary<string, object> { { "serverId", serverId }, { "enable", true } }));
    }

    // Billing: nothing is ever paid.
    public static void Pay(string orderId)
    {
        Send("OnPayFailed", orderId);
    }

    public static void StartPush(string account)
    {
        PushAccount = account;
    }

    public static void Reboot()
    {
        Reboots++;
    }

    // The SDK's exit closes the app.
    public static void Exit()
    {
        Application.Quit();
    }

    private static string SignResult()
    {
        return Json.Serialize(new Dictionary<string, object>
        {
            { "username", Account },
            { "sign", Password ?? string.Empty },
            { "time", DateTime.UtcNow.Ticks.ToString() },
        });
    }

    private static void Send(string method, string arg)
    {
        GameObject receiver = GameObject.Find(CallbackObject);
        if (receiver != null)
        {
            receiver.SendMessage(method, arg);
        }
    }
}
