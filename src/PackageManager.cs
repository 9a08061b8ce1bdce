/// <summary>
/// Loads assets through CGResourceManager.
/// </summary>
public static class PackageManager
{
    public delegate void LoadAssetCallback(string assetName, UnityEngine.Object asset, object[] parameters);

    public static void LoadAsset(string assetName, string lockName, LoadAssetCallback callback, object[] parameters, bool asyncLoad, bool cache)
    {
        CGResourceManager.Load(assetName, lockName, new CGResourceLoadCallback(callback), parameters);
    }
}
