/*
 * Builds the hook mask bits by shifting 1 left by each hook event's number, so masks can be ORed
 * together.
 */
namespace LuaInterface
{/*
        LUA_MASKCALL,当调用函数时的掩码 
        LUA_MASKRET,当从函数函数返回时的掩码 
        LUA_MASKLINE,开始执行新行时的掩码 
        LUA_MASKCOUNT，指定数量的指令后执行的掩码  */
    public enum LuaMask {
        LUA_MASKCALL = 1 << (int)LuaHookFlag.LUA_HOOKCALL,
        LUA_MASKRET = 1 << (int)LuaHookFlag.LUA_HOOKRET,
        /// <summary>
        /// LUA_HOOKLINE is 2, so this is 1 &lt;&lt; 2 = 4; the others come out as 1, 2 and 8, and
        /// LUA_HOOKTAILRET gets no mask.
        /// </summary>
        LUA_MASKLINE = 1 << (int)LuaHookFlag.LUA_HOOKLINE,
        LUA_MASKCOUNT = 1 << (int)LuaHookFlag.LUA_HOOKCOUNT
    }
}
