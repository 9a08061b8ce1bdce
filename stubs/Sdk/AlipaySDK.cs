// Stand-in for the Alipay SDK's payment call. Payments are not rebuilt: it keeps the order it was handed and refuses it to the listener at the next frame.
using System;
using UnityEngine;

public static class AlipaySDK
{
    public static Action<string> listener;
    public static string lastOrder;

    public static void Pay(string outTradeNo, string title, string body, string totalFee)
    {
        lastOrder = outTradeNo + " " + title + " " + body + " " + totalFee;
        Frames.Post(() =>
        {
            if (listener != null)
                listener(outTradeNo + ": refused, not paid");
        });
    }
}
