/// <summary>
/// Holds the game server's address.
/// </summary>
public class CGGlueMethod
{
    public static CGGlueMethod instance = new CGGlueMethod();

    public string domain;
}
