/// <summary>
/// Holds the game server's address, read from the settings.
/// </summary>
public class CGGlueMethod
{
    public static CGGlueMethod instance = new CGGlueMethod();

    public string domain = (string)CGPreferences.settings["domain"];
}
