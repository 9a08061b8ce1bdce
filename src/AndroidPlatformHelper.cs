/// <summary>
/// The bridge to the Android side of the client.
/// </summary>
public static class AndroidPlatformHelper
{
    public static void InitAliPayListener()
    {
    }

    public static void CallAlipayWithExtUtils(string appid, string seller, string key, string notifyUrl, string outTradeNo, string title, string body, string totalFee)
    {
    }
}
