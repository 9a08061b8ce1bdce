using System.Collections;
using System.IO;
using System.Linq;
using LuaFramework;
using calnobex;

/// <summary>
/// Runs the Lua entry script.
/// </summary>
public class CGLuaSubsystem
{
    public static CGLuaSubsystem instance = new CGLuaSubsystem();

    /// <summary>
    /// The Lua files the loader can serve, as they are when read.
    /// </summary>
    public static string[] AllFiles
    {
        get { return LuaLoader.folders.Where(Directory.Exists).SelectMany(d => Directory.GetFiles(d, "*.lua", SearchOption.AllDirectories)).ToArray(); }
    }

    // AllFiles is read from the folders each time, so there is nothing to take here.
    public void Initialized()
    {
    }

    public void loadLuaGameMain()
    {
        Initialized();
        AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua).StartMain();
    }

    /// <summary>
    /// Waits for Main's Lua stage, then runs the entry script.
    /// </summary>
    public IEnumerator loadLuaGameMainNew()
    {
        while (Main.state != Main.EState.LuaInitializing)
            yield return null;
        loadLuaGameMain();
    }
}
