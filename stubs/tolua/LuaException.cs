// Stand-in for tolua's runtime (LuaInterface), written over the KeraLua package: small types of the LuaInterface namespace.
using System;

namespace LuaInterface
{
    /// <summary>A Lua error seen from C#; Message is the Lua error message.</summary>
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    /// <summary>Marks a method handed to Lua as a C function (kept for the wraps; no effect here).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    /// <summary>Bytes that reach Lua as a Lua string.</summary>
    public class LuaByteBuffer
    {
        public byte[] buffer;
    }

    /// <summary>Activation record of a Lua debug hook (only named by LuaHookFunc).</summary>
    public struct Lua_Debug
    {
    }

    /// <summary>Converts a Lua value to T for the wraps (T may be any type that ToLua.CheckObject takes).</summary>
    public static class StackTraits<T>
    {
        public static T Check(IntPtr L, int pos)
        {
            return (T)ToLua.CheckObject(L, pos, typeof(T));
        }
    }
}
