// Stand-in for the Facebook SDK for Unity (Facebook.Unity): only the InitError type that a using alias names.
namespace Facebook.Unity
{
    public enum InitError
    {
    }
}
