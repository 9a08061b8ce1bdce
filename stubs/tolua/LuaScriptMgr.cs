// Stand-in for the older tolua/uLua API (LuaInterface.LuaScriptMgr) that five wraps use, written over the KeraLua package; it hands on to ToLua.
using System;
using UnityEngine;

namespace LuaInterface
{
    public static class LuaScriptMgr
    {
        public static void CheckArgsCount(IntPtr L, int count)
        {
            ToLua.CheckArgsCount(L, count);
        }

        public static void CheckType<T>(IntPtr L, int pos, out T value)
        {
            value = (T)ToLua.CheckObject(L, pos, typeof(T));
        }

        public static void GetEnum<T>(IntPtr L, int pos, out T value)
        {
            value = (T)ToLua.CheckObject(L, pos, typeof(T));
        }

        public static object GetLuaObject(IntPtr L, int pos)
        {
            return ToLua.ToObject(L, pos);
        }

        public static LuaFunction GetLuaFunction(IntPtr L, int pos)
        {
            return ToLua.CheckLuaFunction(L, pos);
        }

        public static bool GetBoolean(IntPtr L, int pos)
        {
            return LuaDLL.luaL_checkboolean(L, pos);
        }

        public static float GetFloat(IntPtr L, int pos)
        {
            return (float)LuaDLL.luaL_checknumber(L, pos);
        }

        public static Color GetColor(IntPtr L, int pos)
        {
            return ToLua.ToColor(L, pos);
        }

        public static Vector3 GetVector3(IntPtr L, int pos)
        {
            return ToLua.ToVector3(L, pos);
        }

        public static void Push(IntPtr L, object o)
        {
            ToLua.Push(L, o);
        }

        public static void PushObject(IntPtr L, object o)
        {
            ToLua.Push(L, o);
        }
    }
}
