using System.Collections;

/// <summary>
/// Runs the Lua entry script.
/// </summary>
public class CGLuaSubsystem
{
    public static CGLuaSubsystem instance = new CGLuaSubsystem();

    /// <summary>
    /// The Lua files the loader can serve.
    /// </summary>
    public static string[] AllFiles = new string[0];

    public void Initialized()
    {
    }

    public void loadLuaGameMain()
    {
    }

    public IEnumerator loadLuaGameMainNew()
    {
        yield break;
    }
}
