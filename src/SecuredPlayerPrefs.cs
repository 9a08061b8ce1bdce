using System;
using System.Text;
using Newtonsoft.Json;

/// <summary>
/// Reads the data kept on the device from its stored form: base64 of the CGCrypt-encrypted JSON.
/// </summary>
public static class SecuredPlayerPrefs
{
    public static T FromStreamingBase64String<T>(string s)
    {
        return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(CGCrypt.Decrypt(Convert.FromBase64String(s))));
    }
}
