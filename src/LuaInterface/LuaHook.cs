/*
 * Lists the Lua debug hook events as codes 0 to 4, in the C API's order, and declares the hook
 * callback, which takes the state pointer and a Lua_Debug record by reference.
 */
using System;

namespace LuaInterface
{/*
        LUA_HOOKCALL,代表的意思是函数被调用时
        LUA_HOOKRET,代表的意思是函数返回时
        LUA_HOOKLINE,代表的意思是进入新的一行开始执行时
        LUA_HOOKCOUNT,代表的意思是执行一定数量的指令后
        LUA_HOOKTAILRET,代表的意思是函数返回，但函数是一个尾调用*/
    public enum LuaHookFlag {
        /// <summary>
        /// LuaMask uses these values 0 to 4 as shift counts, so reordering them would change every
        /// mask bit.
        /// </summary>
        LUA_HOOKCALL,
        LUA_HOOKRET,
        LUA_HOOKLINE,
        LUA_HOOKCOUNT,
        LUA_HOOKTAILRET,
    }
    public delegate void LuaHookFunc(IntPtr L, ref Lua_Debug ar);
}
