/*
 * Binds UIRawImage, a Graphic subclass, into Lua via tolua. Register publishes six methods, the
 * __eq metamethod and the shiftUV, shiftCount and shiftInterval properties. Each callback checks
 * the component in slot 1, converts any later slots to the C# types the target member expects, and
 * returns how many values it pushed. Getters push one value; setters and methods push none. Thrown
 * C# exceptions are caught and turned into Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class UIRawImageWrap
{
	/// <summary>
	/// Graphic as the base lets Lua fall through to inherited Graphic members. The calls must stay
	/// between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIRawImage), typeof(Graphic), null);
		L.RegFunction("ShiftUV", new LuaCSFunction(UIRawImageWrap.ShiftUV));
		L.RegFunction("SetLoopEndCallBack", new LuaCSFunction(UIRawImageWrap.SetLoopEndCallBack));
		L.RegFunction("StopShiftUV", new LuaCSFunction(UIRawImageWrap.StopShiftUV));
		L.RegFunction("ClearUV", new LuaCSFunction(UIRawImageWrap.ClearUV));
		L.RegFunction("ChangeUV", new LuaCSFunction(UIRawImageWrap.ChangeUV));
		L.RegFunction("ChangeOrder", new LuaCSFunction(UIRawImageWrap.ChangeOrder));
		L.RegFunction("__eq", new LuaCSFunction(UIRawImageWrap.op_Equality));
		L.RegVar("shiftUV", new LuaCSFunction(UIRawImageWrap.get_shiftUV), new LuaCSFunction(UIRawImageWrap.set_shiftUV));
		L.RegVar("shiftCount", new LuaCSFunction(UIRawImageWrap.get_shiftCount), new LuaCSFunction(UIRawImageWrap.set_shiftCount));
		L.RegVar("shiftInterval", new LuaCSFunction(UIRawImageWrap.get_shiftInterval), new LuaCSFunction(UIRawImageWrap.set_shiftInterval));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShiftUV(IntPtr L)
	{
		int result;
		try
		{
			// Exactly five values are required: the image, then int, int, float and int.
			ToLua.CheckArgsCount(L, 5);
			UIRawImage uirawImage = (UIRawImage)ToLua.CheckObject<UIRawImage>(L, 1);
			// The arguments are read left to right inside the call, so a failed check stops before
			// ShiftUV runs. Each int cast truncates toward zero, so 1.5 in slot 2 arrives as 1.
			uirawImage.ShiftUV((int)LuaDLL.luaL_checknumber(L, 2), (int)LuaDLL.luaL_checknumber(L, 3), (float)LuaDLL.luaL_checknumber(L, 4), (int)LuaDLL.luaL_checknumber(L, 5));
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLoopEndCallBack(IntPtr L)
	{
		int result;
		try
		{
			// Chosen by stack size: the image alone passes null to SetLoopEndCallBack, and image
			// plus a Lua function passes that function.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				UIRawImage uirawImage = (UIRawImage)ToLua.CheckObject<UIRawImage>(L, 1);
				uirawImage.SetLoopEndCallBack(null);
				result = 0;
			}
			else if (num == 2)
			{
				UIRawImage uirawImage2 = (UIRawImage)ToLua.CheckObject<UIRawImage>(L, 1);
				LuaFunction callback = ToLua.CheckLuaFunction(L, 2);
				uirawImage2.SetLoopEndCallBack(callback);
				result = 0;
			}
			else
			{
				// Zero values, or three or more, raise a Lua error naming the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UIRawImage.SetLoopEndCallBack");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopShiftUV(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIRawImage uirawImage = (UIRawImage)ToLua.CheckObject<UIRawImage>(L, 1);
			uirawImage.StopShiftUV();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearUV(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIRawImage uirawImage = (UIRawImage)ToLua.CheckObject<UIRawImage>(L, 1);
			uirawImage.ClearUV();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeUV(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIRawImage uirawImage = (UIRawImage)ToLua.CheckObject<UIRawImage>(L, 1);
			uirawImage.ChangeUV();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeOrder(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIRawImage uirawImage = (UIRawImage)ToLua.CheckObject<UIRawImage>(L, 1);
			// The order value is truncated toward zero before ChangeOrder sees it, so 3.9 becomes
			// 3.
			uirawImage.ChangeOrder((int)LuaDLL.luaL_checknumber(L, 2));
			result = 0;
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
			// Non-Unity operands make the cast throw, which becomes a Lua error. Destroyed objects
			// compare equal to null under Unity's ==.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shiftUV(IntPtr L)
	{
		int result;
		try
		{
			// A property read passes only the image; any other count raises a Lua error.
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIRawImage uirawImage = obj as UIRawImage;
				if (uirawImage != null)
				{
					LuaDLL.lua_pushboolean(L, uirawImage.shiftUV);
				}
				else
				{
					// Raises a Lua type error naming UIRawImage as the type expected in slot 1.
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIRawImage)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIRawImage.shiftUV");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shiftCount(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIRawImage uirawImage = obj as UIRawImage;
				if (uirawImage != null)
				{
					LuaDLL.lua_pushinteger(L, uirawImage.shiftCount);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIRawImage)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIRawImage.shiftCount");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shiftInterval(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIRawImage uirawImage = obj as UIRawImage;
				if (uirawImage != null)
				{
					LuaDLL.lua_pushnumber(L, uirawImage.shiftInterval);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIRawImage)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIRawImage.shiftInterval");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shiftUV(IntPtr L)
	{
		int result;
		try
		{
			// luaL_checkboolean rejects nil, numbers and every other non-boolean value.
			bool shiftUV = LuaDLL.luaL_checkboolean(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UIRawImage uirawImage = obj as UIRawImage;
			if (uirawImage != null)
			{
				uirawImage.shiftUV = shiftUV;
				// SetBack hands obj back to slot 1, which matters for value-type targets.
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIRawImage.shiftUV");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shiftCount(IntPtr L)
	{
		int result;
		try
		{
			// Truncation toward zero applies, so shiftCount = 6.7 stores 6.
			int shiftCount = (int)LuaDLL.luaL_checknumber(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UIRawImage uirawImage = obj as UIRawImage;
			if (uirawImage != null)
			{
				uirawImage.shiftCount = shiftCount;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIRawImage.shiftCount");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shiftInterval(IntPtr L)
	{
		int result;
		try
		{
			// The Lua double is narrowed to float.
			float shiftInterval = (float)LuaDLL.luaL_checknumber(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UIRawImage uirawImage = obj as UIRawImage;
			if (uirawImage != null)
			{
				uirawImage.shiftInterval = shiftInterval;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				// Reached when slot 1 is not a UIRawImage.
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIRawImage.shiftInterval");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
