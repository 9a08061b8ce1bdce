/*
 * Gives the signature of a C# function that Lua can call: it takes the Lua state pointer and
 * returns how many results it pushed, as in the Lua C API.
 */
using System;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr luaState);
}
