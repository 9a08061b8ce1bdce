/*
 * Exposes the instance methods of KochavaSDK to Lua scripts through the tolua binding layer.
 * Register adds each static wrapper to the type's class table. When Lua calls a wrapper, it reads
 * the receiver from stack slot 1 and the arguments from the slots after it, calls the matching
 * instance method and returns 0, because none of these methods push a result. Overloads are chosen
 * by counting the stack with lua_gettop, and fixed-arity calls use CheckArgsCount instead. Any
 * .NET exception thrown while checking or calling is caught and raised as a Lua error, so nothing
 * unwinds through the native Lua caller.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

public class KochavaSDKWrap
{
    /// <summary>
    /// The calls between BeginClass and EndClass place every function into the table built for the
    /// KochavaSDK type, with no base type given. The Lua-side names are the same as the C# method
    /// names, so scripts call sdk:SendEvent(ev) and so on.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(KochavaSDK), null);
        L.RegFunction("Initialize", Initialize);
        L.RegFunction("SetAppGuid", SetAppGuid);
        L.RegFunction("SetLogLevel", SetLogLevel);
        L.RegFunction("SetAppLimitAdTracking", SetAppLimitAdTracking);
        L.RegFunction("SetRetrieveAttribution", SetRetrieveAttribution);
        L.RegFunction("SetCustomKeyValuePair", SetCustomKeyValuePair);
        L.RegFunction("SendEvent", SendEvent);
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets this static method be passed to native Lua as a callback on ahead-of-time
    /// compiled platforms, and every wrapper here carries it for that reason. Only the receiver is
    /// allowed, so scripts must use colon syntax, as in sdk:Initialize(). A dot call without self,
    /// or a call with extra arguments, fails the count check.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Initialize(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
            obj.Initialize();
            return 0;
        }
        catch (Exception e)
        {
            // Turns the caught exception into a Lua error instead of letting it cross the native
            // boundary. The same pattern ends every wrapper in both files.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetAppGuid(IntPtr L)
    {
        try
        {
            // The count includes self, so 2 means one string argument and 3 means two. Any other
            // count falls to the error below.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.SetAppGuid(arg0);
                return 0;
            }
            else if (count == 3)
            {
                KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                string arg1 = ToLua.CheckString(L, 3);
                obj.SetAppGuid(arg0, arg1);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: KochavaSDK.SetAppGuid");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetLogLevel(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
                // The Lua number is truncated toward zero on the cast, so 2.9 becomes log level 2.
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                obj.SetLogLevel(arg0);
                return 0;
            }
            else if (count == 3)
            {
                KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                string arg1 = ToLua.CheckString(L, 3);
                obj.SetLogLevel(arg0, arg1);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: KochavaSDK.SetLogLevel");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetAppLimitAdTracking(IntPtr L)
    {
        try
        {
            // Requires exactly self and one value. luaL_checkboolean raises a type error for nil
            // or a number in slot 2 rather than reading it as false.
            ToLua.CheckArgsCount(L, 2);
            KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetAppLimitAdTracking(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetRetrieveAttribution(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
            obj.SetRetrieveAttribution();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCustomKeyValuePair(IntPtr L)
    {
        try
        {
            // Slots 2 and 3 are type-checked before the count, so a wrong-typed value is reported
            // even when the count is also wrong. Slot 3 is read as a wrapped Dictionary<string,
            // object> object reference.
            string arg0 = ToLua.CheckString(L, 2);
            Dictionary<string, object> arg1 = (Dictionary<string, object>)ToLua.CheckObject(L, 3, typeof(Dictionary<string, object>));
            ToLua.CheckArgsCount(L, 3);
            KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
            obj.SetCustomKeyValuePair(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SendEvent(IntPtr L)
    {
        try
        {
            // With two slots the event is sent alone. With three, slot 3 must be a Lua boolean and
            // is passed as the second parameter of the other SendEvent overload.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
                Kochava.Event arg0 = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 2);
                obj.SendEvent(arg0);
                return 0;
            }
            else if (count == 3)
            {
                KochavaSDK obj = (KochavaSDK)ToLua.CheckObject<KochavaSDK>(L, 1);
                Kochava.Event arg0 = (Kochava.Event)ToLua.CheckObject<Kochava.Event>(L, 2);
                bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
                obj.SendEvent(arg0, arg1);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: KochavaSDK.SendEvent");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
