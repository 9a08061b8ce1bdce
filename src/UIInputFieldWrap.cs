/*
 * Exposes UIInputField, registered with UnityEngine.UI.InputField as its base, to Lua.
 * ClearListener and AddListener manage callbacks, __eq uses Unity's object equality, and
 * parameter, onChangeEvent and onEndEvent are read-write properties. Getters push the field from
 * the object at index 1, and setters write the index-2 value into it.
 */
using System;
using LuaInterface;

public class UIInputFieldWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIInputField), typeof(UnityEngine.UI.InputField));
		L.RegFunction("ClearListener", new LuaCSFunction(UIInputFieldWrap.ClearListener));
		L.RegFunction("AddListener", new LuaCSFunction(UIInputFieldWrap.AddListener));
		L.RegFunction("__eq", new LuaCSFunction(UIInputFieldWrap.op_Equality));
		L.RegVar("parameter", new LuaCSFunction(UIInputFieldWrap.get_parameter), new LuaCSFunction(UIInputFieldWrap.set_parameter));
		L.RegVar("onChangeEvent", new LuaCSFunction(UIInputFieldWrap.get_onChangeEvent), new LuaCSFunction(UIInputFieldWrap.set_onChangeEvent));
		L.RegVar("onEndEvent", new LuaCSFunction(UIInputFieldWrap.get_onEndEvent), new LuaCSFunction(UIInputFieldWrap.set_onEndEvent));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearListener(IntPtr L)
	{
		// ClearListener takes nothing beyond the field itself, hence a count of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIInputField uiinputField = (UIInputField)LuaScriptMgr.GetLuaObject(L, 1);
		uiinputField.ClearListener();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIInputField uiinputField = (UIInputField)LuaScriptMgr.GetLuaObject(L, 1);
		// The value at index 2 is read as a Lua function and handed to AddListener, so a script
		// calls field:AddListener(fn), which gives a count of 2.
		uiinputField.AddListener(LuaScriptMgr.GetLuaFunction(L, 2));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object o = (UnityEngine.Object)LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Object o2 = (UnityEngine.Object)LuaScriptMgr.GetLuaObject(L, 2);
		bool b = o == o2;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_parameter(IntPtr L)
	{
		// parameter is pushed as a general object rather than through a typed Push overload.
		LuaScriptMgr.PushObject(L, ((UIInputField)LuaScriptMgr.GetLuaObject(L, 1)).parameter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onChangeEvent(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, ((UIInputField)LuaScriptMgr.GetLuaObject(L, 1)).onChangeEvent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onEndEvent(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, ((UIInputField)LuaScriptMgr.GetLuaObject(L, 1)).onEndEvent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_parameter(IntPtr L)
	{
		((UIInputField)LuaScriptMgr.GetLuaObject(L, 1)).parameter = LuaScriptMgr.GetLuaObject(L, 2);
		// The value assigned above is taken from index 2 without a cast, so parameter accepts any
		// object GetLuaObject produces. Zero results are returned.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onChangeEvent(IntPtr L)
	{
		((UIInputField)LuaScriptMgr.GetLuaObject(L, 1)).onChangeEvent = LuaScriptMgr.GetBoolean(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onEndEvent(IntPtr L)
	{
		((UIInputField)LuaScriptMgr.GetLuaObject(L, 1)).onEndEvent = LuaScriptMgr.GetBoolean(L, 2);
		return 0;
	}
}
