/*
 * Makes LuaFramework.GameManager callable from Lua. Two callbacks forward to the component in
 * stack slot 1 and push any result. op_Equality is bound as the __eq metamethod, so the Lua ==
 * operator compares wrapped objects with UnityEngine.Object's == operator instead of comparing the
 * Lua wrappers.
 */
using LuaInterface;
using System;
using Object = UnityEngine.Object;

public class LuaFramework_GameManagerWrap
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckExtractResource(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 1);
        // CheckUnityObject requires slot 1 to hold a GameManager, so buf:CheckExtractResource() on
        // any other object fails.
        LuaFramework.GameManager obj = (LuaFramework.GameManager)ToLua.CheckUnityObject(L, 1, typeof(LuaFramework.GameManager));
        bool o = obj.CheckExtractResource();
        LuaDLL.lua_pushboolean(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnResourceInited(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 1);
        LuaFramework.GameManager obj = (LuaFramework.GameManager)ToLua.CheckUnityObject(L, 1, typeof(LuaFramework.GameManager));
        obj.OnResourceInited();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 2);
        // ToObject is used without a type check, and both operands are cast to UnityEngine.Object.
        Object arg0 = (Object)ToLua.ToObject(L, 1);
        Object arg1 = (Object)ToLua.ToObject(L, 2);
        bool o = arg0 == arg1;
        LuaDLL.lua_pushboolean(L, o);
        return 1;
    }

    public static void Register(LuaState L)
    {
        // MonoBehaviour is named as the Lua base class.
        L.BeginClass(typeof(LuaFramework.GameManager), typeof(UnityEngine.MonoBehaviour));
        L.RegFunction("CheckExtractResource", CheckExtractResource);
        L.RegFunction("OnResourceInited", OnResourceInited);
        L.RegFunction("__eq", op_Equality);
        L.EndClass();
    }
}
