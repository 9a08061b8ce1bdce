// Stand-in for the MyCard payment SDK. Payments are not rebuilt: it keeps the order it was handed and answers the receiver GameObject, at the next frame, that nothing was paid.
using UnityEngine;

public static class MyCardSDK
{
    public static string authCode;
    public static bool sandBoxMode;

    public static void StartPay(string receiverName, string authCode, bool sandBoxMode)
    {
        MyCardSDK.authCode = authCode;
        MyCardSDK.sandBoxMode = sandBoxMode;
        Frames.Post(() =>
        {
            GameObject receiver = GameObject.Find(receiverName);
            if (receiver != null)
                foreach (MonoBehaviour mb in receiver.GetComponents<MonoBehaviour>())
                    Messages.Send(mb, "PayCompleted", "{\"ReturnCode\":\"1\",\"ReturnMsg\":\"not paid\",\"PayResult\":\"0\"}");
        });
    }
}
