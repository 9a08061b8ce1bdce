using System.Text;

/// <summary>
/// Encrypts the files the client keeps, through CryptUtils.
/// </summary>
public static class CGCrypt
{
    /// <summary>
    /// Key and IV, from the client's settings.
    /// </summary>
    public static byte[] key = Encoding.UTF8.GetBytes((string)CGPreferences.settings["cryptKey"]);
    public static byte[] iv = Encoding.UTF8.GetBytes((string)CGPreferences.settings["cryptIV"]);

    public static byte[] Encrypt(byte[] data)
    {
        return CryptUtils.EnCrypt(data, key, iv);
    }

    public static byte[] Decrypt(byte[] data)
    {
        return CryptUtils.DeCrypt(data, key, iv);
    }
}
