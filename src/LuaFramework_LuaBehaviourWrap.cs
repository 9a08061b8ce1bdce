/*
 * Exposes the click-handler calls of LuaFramework.LuaBehaviour to Lua, each forwarding to the
 * component in stack slot 1. AddClick passes a GameObject and a Lua function, RemoveClick passes
 * only the GameObject, and ClearClick passes nothing besides the behaviour. An __eq metamethod
 * makes Lua's == compare wrapped objects with UnityEngine.Object's == operator.
 */
using LuaInterface;
using System;
using UnityEngine;

public class LuaFramework_LuaBehaviourWrap
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddClick(IntPtr L)
    {
        // Three slots are needed: the behaviour, the target GameObject and the handler.
        ToLua.CheckArgsCount(L, 3);
        LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckUnityObject(L, 1, typeof(LuaFramework.LuaBehaviour));
        GameObject arg0 = (GameObject)ToLua.CheckUnityObject(L, 2, typeof(GameObject));
        // CheckLuaFunction requires a Lua function in slot 3 and wraps it as a LuaFunction object
        // that C# code can hold.
        LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
        obj.AddClick(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveClick(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 2);
        LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckUnityObject(L, 1, typeof(LuaFramework.LuaBehaviour));
        // Only the GameObject is given here, so that object alone identifies what RemoveClick acts
        // on.
        GameObject arg0 = (GameObject)ToLua.CheckUnityObject(L, 2, typeof(GameObject));
        obj.RemoveClick(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearClick(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 1);
        LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckUnityObject(L, 1, typeof(LuaFramework.LuaBehaviour));
        obj.ClearClick();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 2);
        // Both sides go through ToObject and a cast without a type check before Unity's == decides
        // the result.
        UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
        UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
        bool o = arg0 == arg1;
        LuaDLL.lua_pushboolean(L, o);
        return 1;
    }

    public static void Register(LuaState L)
    {
        // LuaFramework.Behaviour is registered as the base class in Lua.
        L.BeginClass(typeof(LuaFramework.LuaBehaviour), typeof(LuaFramework.Behaviour));
        L.RegFunction("AddClick", AddClick);
        L.RegFunction("RemoveClick", RemoveClick);
        L.RegFunction("ClearClick", ClearClick);
        L.RegFunction("__eq", op_Equality);
        L.EndClass();
    }
}
