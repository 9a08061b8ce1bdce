/// <summary>
/// Reads the data kept on the device from its stored form.
/// </summary>
public static class SecuredPlayerPrefs
{
    public static T FromStreamingBase64String<T>(string s)
    {
        return default(T);
    }
}
