// Stand-in for tolua's runtime (LuaInterface.LuaDLL), written over the KeraLua package: the Lua C API calls that src makes.
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// The raw Lua API as the wraps call it. Errors are never raised with lua_error here (a
    /// longjmp across managed frames is unsafe): luaL_throw and the check functions throw a
    /// LuaException, toluaL_exception records the message, and the dispatcher of LuaState turns
    /// either into a Lua error once the C# function has returned.
    /// </summary>
    public static class LuaDLL
    {
        internal static Lua Get(IntPtr L)
        {
            return Lua.FromIntPtr(L);
        }

        public static int lua_gettop(IntPtr L)
        {
            return Get(L).GetTop();
        }

        public static void lua_settop(IntPtr L, int newTop)
        {
            Get(L).SetTop(newTop);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Get(L).PushBoolean(value);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            Get(L).PushInteger(n);
        }

        public static void lua_pushnumber(IntPtr L, double n)
        {
            Get(L).PushNumber(n);
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null)
                Get(L).PushNil();
            else
                Get(L).PushString(s);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return Get(L).ToBoolean(index);
        }

        public static string lua_tostring(IntPtr L, int index)
        {
            return Get(L).ToString(index, false);
        }

        public static bool lua_isfunction(IntPtr L, int index)
        {
            return Get(L).IsFunction(index);
        }

        public static bool luaL_checkboolean(IntPtr L, int n)
        {
            Lua lua = Get(L);
            if (!lua.IsBoolean(n))
                luaL_typerror(L, n, "boolean");
            return lua.ToBoolean(n);
        }

        public static double luaL_checknumber(IntPtr L, int n)
        {
            double? d = Get(L).ToNumberX(n);
            if (d == null)
                luaL_typerror(L, n, "number");
            return d.Value;
        }

        /// <summary>A Lua integer exactly, a float truncated toward zero as luaL_checknumber gives it.</summary>
        public static long tolua_checkint64(IntPtr L, int n)
        {
            Lua lua = Get(L);
            if (lua.IsInteger(n))
                return lua.ToInteger(n);
            return (long)luaL_checknumber(L, n);
        }

        public static void luaL_traceback(IntPtr L, IntPtr L1, string msg, int level)
        {
            Get(L).Traceback(Get(L1), msg, level);
        }

        /// <summary>Raises a Lua error with the message (never returns).</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            throw new LuaException(message);
        }

        /// <summary>Raises "bad argument #narg to 'f' (tname expected, got t)" (never returns).</summary>
        public static int luaL_typerror(IntPtr L, int narg, string tname)
        {
            Lua lua = Get(L);
            string got = lua.TypeName(lua.Type(narg));
            throw new LuaException(string.Format("bad argument #{0} to '{1}' ({2} expected, got {3})", narg, LuaState.CurrentFunction, tname, got));
        }

        /// <summary>Turns the exception into the Lua error that the running C# function raises.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            LuaState.SetPendingError(msg + LuaState.ErrorText(e));
            return 0;
        }
    }
}
