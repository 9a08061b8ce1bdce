/// <summary>
/// A static class whose single method, Clear, does nothing when called.
/// </summary>
public static class CGBundleManager
{
    public static void Clear()
    {
    }
}
