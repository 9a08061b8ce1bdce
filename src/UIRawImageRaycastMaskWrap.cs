/*
 * Lets Lua scripts call UIRawImageRaycastMask.IsRaycastLocationValid and compare instances through
 * tolua. Register attaches both to a class table whose base is MonoBehaviour.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class UIRawImageRaycastMaskWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIRawImageRaycastMask), typeof(MonoBehaviour), null);
		L.RegFunction("IsRaycastLocationValid", new LuaCSFunction(UIRawImageRaycastMaskWrap.IsRaycastLocationValid));
		L.RegFunction("__eq", new LuaCSFunction(UIRawImageRaycastMaskWrap.op_Equality));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsRaycastLocationValid(IntPtr L)
	{
		int result;
		try
		{
			// Exactly three values are required: the mask, a screen point read as a Vector2, and a
			// Camera that must pass a type check. The single pushed boolean is why 1 is returned.
			ToLua.CheckArgsCount(L, 3);
			UIRawImageRaycastMask uirawImageRaycastMask = (UIRawImageRaycastMask)ToLua.CheckObject<UIRawImageRaycastMask>(L, 1);
			Vector2 sp = ToLua.ToVector2(L, 2);
			Camera eventCamera = (Camera)ToLua.CheckObject<Camera>(L, 3);
			bool b = uirawImageRaycastMask.IsRaycastLocationValid(sp, eventCamera);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			// A non-Unity operand makes the cast throw, and a destroyed object compares equal to
			// null.
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			LuaDLL.lua_pushboolean(L, x == y);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
