using LuaInterface;

/// <summary>
/// The Lua functions a purchase reports to.
/// </summary>
public class LuaFunctionList
{
    public LuaFunction success;
    public LuaFunction fail;
    public LuaFunction query;
}
