/// <summary>
/// Encrypts the files the client keeps, through CryptUtils.
/// </summary>
public static class CGCrypt
{
    /// <summary>
    /// Key and IV, set from the client's settings.
    /// </summary>
    public static byte[] key;
    public static byte[] iv;

    public static byte[] Encrypt(byte[] data)
    {
        return CryptUtils.EnCrypt(data, key, iv);
    }

    public static byte[] Decrypt(byte[] data)
    {
        return CryptUtils.DeCrypt(data, key, iv);
    }
}
