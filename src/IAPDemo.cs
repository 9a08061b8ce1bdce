/// <summary>
/// The iOS in-app purchase glue over StoreKit.
/// </summary>
public class IAPDemo
{
    /// <summary>
    /// Made when the class is first used. Its constructor subscribes to the StoreKit events once.
    /// </summary>
    public static IAPDemo Instance = new IAPDemo();

    /// <summary>
    /// Product IDs are read from mProductNames by index and are null when it is unset or too short,
    /// so three names make kProductIDPoint4 null.
    /// </summary>
    public static string kProductIDPoint1 { get { return ProductID(0); } }
    public static string kProductIDPoint2 { get { return ProductID(1); } }
    public static string kProductIDPoint3 { get { return ProductID(2); } }
    public static string kProductIDPoint4 { get { return ProductID(3); } }
    public static string kProductIDPoint5 { get { return ProductID(4); } }

    public string[] mProductNames;
    public LuaFunctionList luafunctions = new LuaFunctionList();
    public bool btnBuy_isPressed;
    public string base64EncodedPublicKey;

    IAPDemo()
    {
        // Each StoreKit event passes its arguments to the matching Lua function in luafunctions:
        // success, fail or query.
        StoreKitEventListener.purchaseSucceededEvent += (productId, transactionIdentifier) => Report(luafunctions.success, productId, transactionIdentifier);
        StoreKitEventListener.purchaseFailedEvent += productId => Report(luafunctions.fail, productId);
        StoreKitEventListener.purchaseInProgressEvent += transactionIdentifier => Report(luafunctions.query, transactionIdentifier);
    }

    static string ProductID(int index)
    {
        string[] names = Instance.mProductNames;
        return names != null && index < names.Length ? names[index] : null;
    }

    static void Report(LuaInterface.LuaFunction func, params object[] args)
    {
        // An unset Lua function is skipped and nothing is reported.
        if (func != null)
            func.Call(args);
    }

    public void BuyProductID(string productId)
    {
        StoreKitEventListener.purchaseProduct(productId);
    }
}
