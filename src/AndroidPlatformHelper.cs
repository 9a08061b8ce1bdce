using UnityEngine;

/// <summary>
/// The bridge to the Android side of the client.
/// </summary>
public static class AndroidPlatformHelper
{
    public static void InitAliPayListener()
    {
        AlipaySDK.listener = result => Debug.Log("AliPay result: " + result);
    }

    public static void CallAlipayWithExtUtils(string appid, string seller, string key, string notifyUrl, string outTradeNo, string title, string body, string totalFee)
    {
        Alipay.Buy(appid, seller, key, notifyUrl, outTradeNo, title, body, totalFee);
        AlipaySDK.Pay(outTradeNo, title, body, totalFee);
    }
}
