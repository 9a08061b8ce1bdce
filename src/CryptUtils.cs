/*
 * Encrypts and decrypts byte arrays with Rijndael in CBC mode with PKCS7 padding, using the
 * caller's key and IV in both directions; null data returns null.
 */
using System.Security.Cryptography;
using UnityEngine;

public static class CryptUtils {
    public static byte[] EnCrypt(byte[] data, byte[] encryptKey, byte[] encryptIV)
    {
        if (data == null)
            return null;

        using (var crypter = new RijndaelManaged())
        {
            // 设置密钥和初始向量。  
            crypter.Key = encryptKey;
            crypter.IV = encryptIV;

            crypter.Mode = CipherMode.CBC;
            crypter.Padding = PaddingMode.PKCS7;

            ICryptoTransform ct = crypter.CreateEncryptor(crypter.Key, crypter.IV);

            // PKCS7 always adds padding, so with the default 16-byte block a 16-byte input gives
            // 32 bytes.
            byte[] result = ct.TransformFinalBlock(data, 0, data.Length);

            return result;
        }
    }

    public static byte[] DeCrypt(byte[] data, byte[] encryptKey, byte[] encryptIV)
    {
        if (data == null)
            return null;

        using (var crypter = new RijndaelManaged())
        {
			crypter.Key = encryptKey;
			crypter.IV = encryptIV;

			crypter.Mode = CipherMode.CBC;
			crypter.Padding = PaddingMode.PKCS7;

			// Needs the same key and IV that encrypted the data.
			var decryptor = crypter.CreateDecryptor (crypter.Key, crypter.IV);

			byte[] result = decryptor.TransformFinalBlock (data, 0, data.Length);

			return result;
		}
	}
}
