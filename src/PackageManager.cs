/// <summary>
/// Loads prefab assets (assetName + ".prefab") through CGResourceManager and calls back with the name asked for.
/// </summary>
public static class PackageManager
{
    public delegate void LoadAssetCallback(string assetName, UnityEngine.Object asset, object[] parameters);

    public static void LoadAsset(string assetName, string lockName, LoadAssetCallback callback, object[] parameters, bool asyncLoad, bool cache)
    {
        CGResourceManager.Load(assetName + ".prefab", lockName, (CGResourceLoadCallback)((name, asset, args) => callback(assetName, asset, parameters)), parameters);
    }
}
