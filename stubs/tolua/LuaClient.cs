// Stand-in for tolua's runtime (global LuaClient), written over the KeraLua package: only the main-state access that src uses.
using LuaInterface;

/// <summary>
/// Holds the client's main Lua state. The start chain sets it with SetMainState; until then the
/// first LuaState created is the main one. Disposing the main state clears it.
/// </summary>
public static class LuaClient
{
    static LuaState mainState;

    public static LuaState GetMainState()
    {
        return mainState;
    }

    public static void SetMainState(LuaState state)
    {
        mainState = state;
    }
}
