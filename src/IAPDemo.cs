/// <summary>
/// The iOS in-app purchase glue over StoreKit.
/// </summary>
public class IAPDemo
{
    public static IAPDemo Instance = new IAPDemo();

    public static string kProductIDPoint1;
    public static string kProductIDPoint2;
    public static string kProductIDPoint3;
    public static string kProductIDPoint4;
    public static string kProductIDPoint5;

    public string[] mProductNames;
    public LuaFunctionList luafunctions;
    public bool btnBuy_isPressed;
    public string base64EncodedPublicKey;

    public void BuyProductID(string productId)
    {
    }
}
