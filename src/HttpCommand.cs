using System.Text;

/// <summary>
/// Asks the game server (CGGlueMethod.domain) through CGHttp.
/// </summary>
public static class HttpCommand
{
    public static string RequestSite(string site)
    {
        return CGHttp.Get(CGGlueMethod.instance.domain + site);
    }

    public static string RequestSite(string site, byte[] parameter)
    {
        return CGHttp.Post(CGGlueMethod.instance.domain + site, Encoding.UTF8.GetString(parameter));
    }
}
