using System;
using UnityEngine;

/// <summary>
/// The bridge to the iOS side of the client.
/// </summary>
public static class iOSPlatformHelper
{
    /// <summary>
    /// The iOS version on an iPhone, an empty string elsewhere.
    /// </summary>
    public static string CheckIosVersion()
    {
        return Application.platform == RuntimePlatform.IPhonePlayer ? Environment.OSVersion.Version.ToString() : string.Empty;
    }

    public static void InitAliPayListener()
    {
    }

    public static void CallAlipayWithExtUtils(string appid, string seller, string key, string notifyUrl, string outTradeNo, string title, string body, string totalFee)
    {
    }
}
