/*
 * Binds UIRawImageEx, a Graphic subclass, into Lua via tolua. Register publishes five methods, the
 * __eq metamethod and three read-write properties. Method callbacks check the component in slot 1,
 * convert the following slots to C# types in the order the target method declares them, and return
 * 0 results. Getters push one value and setters store slot 2 into the field. A thrown C# exception
 * inside any callback is reported as a Lua error instead of unwinding through native code.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class UIRawImageExWrap
{
	/// <summary>
	/// Naming Graphic as the base lets missed lookups reach inherited Graphic members. Every
	/// registration must sit between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIRawImageEx), typeof(Graphic), null);
		L.RegFunction("ContinuedPlay", new LuaCSFunction(UIRawImageExWrap.ContinuedPlay));
		L.RegFunction("SetLoopEndCallBack", new LuaCSFunction(UIRawImageExWrap.SetLoopEndCallBack));
		L.RegFunction("StopChangeTexture", new LuaCSFunction(UIRawImageExWrap.StopChangeTexture));
		L.RegFunction("ChangeTexture", new LuaCSFunction(UIRawImageExWrap.ChangeTexture));
		L.RegFunction("ChangeOrder", new LuaCSFunction(UIRawImageExWrap.ChangeOrder));
		L.RegFunction("__eq", new LuaCSFunction(UIRawImageExWrap.op_Equality));
		L.RegVar("isContinued", new LuaCSFunction(UIRawImageExWrap.get_isContinued), new LuaCSFunction(UIRawImageExWrap.set_isContinued));
		L.RegVar("TextureCount", new LuaCSFunction(UIRawImageExWrap.get_TextureCount), new LuaCSFunction(UIRawImageExWrap.set_TextureCount));
		L.RegVar("changeInterval", new LuaCSFunction(UIRawImageExWrap.get_changeInterval), new LuaCSFunction(UIRawImageExWrap.set_changeInterval));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContinuedPlay(IntPtr L)
	{
		int result;
		try
		{
			// Exactly six stack values are required: the component, then a string, two integers, a
			// float and another integer, in that order.
			ToLua.CheckArgsCount(L, 6);
			UIRawImageEx uirawImageEx = (UIRawImageEx)ToLua.CheckObject<UIRawImageEx>(L, 1);
			// C# evaluates the arguments left to right, so a bad slot raises its error before
			// ContinuedPlay runs. Each int cast truncates, so 2.8 passed in slot 3 arrives as 2.
			uirawImageEx.ContinuedPlay(ToLua.CheckString(L, 2), (int)LuaDLL.luaL_checknumber(L, 3), (int)LuaDLL.luaL_checknumber(L, 4), (float)LuaDLL.luaL_checknumber(L, 5), (int)LuaDLL.luaL_checknumber(L, 6));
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
			// The overload is picked by stack size. With only the component, SetLoopEndCallBack
			// receives null; with a second value, that value must be a Lua function.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				UIRawImageEx uirawImageEx = (UIRawImageEx)ToLua.CheckObject<UIRawImageEx>(L, 1);
				uirawImageEx.SetLoopEndCallBack(null);
				result = 0;
			}
			else if (num == 2)
			{
				UIRawImageEx uirawImageEx2 = (UIRawImageEx)ToLua.CheckObject<UIRawImageEx>(L, 1);
				LuaFunction callback = ToLua.CheckLuaFunction(L, 2);
				uirawImageEx2.SetLoopEndCallBack(callback);
				result = 0;
			}
			else
			{
				// Zero values, or three or more, raise a Lua error naming the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UIRawImageEx.SetLoopEndCallBack");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopChangeTexture(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the component; extra arguments are rejected.
			ToLua.CheckArgsCount(L, 1);
			UIRawImageEx uirawImageEx = (UIRawImageEx)ToLua.CheckObject<UIRawImageEx>(L, 1);
			uirawImageEx.StopChangeTexture();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeTexture(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIRawImageEx uirawImageEx = (UIRawImageEx)ToLua.CheckObject<UIRawImageEx>(L, 1);
			uirawImageEx.ChangeTexture();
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
			UIRawImageEx uirawImageEx = (UIRawImageEx)ToLua.CheckObject<UIRawImageEx>(L, 1);
			// The order argument is truncated toward zero, so 3.9 becomes 3.
			uirawImageEx.ChangeOrder((int)LuaDLL.luaL_checknumber(L, 2));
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
			// A non-Unity operand makes the cast throw, which becomes a Lua error. The overloaded
			// == counts a destroyed object as null.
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
	private static int get_isContinued(IntPtr L)
	{
		int result;
		try
		{
			// A property read passes only the object; any other stack size is an error.
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIRawImageEx uirawImageEx = obj as UIRawImageEx;
				if (uirawImageEx != null)
				{
					LuaDLL.lua_pushboolean(L, uirawImageEx.isContinued);
				}
				else
				{
					// Raises a Lua type error naming UIRawImageEx as the type expected in slot 1.
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIRawImageEx)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIRawImageEx.isContinued");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TextureCount(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIRawImageEx uirawImageEx = obj as UIRawImageEx;
				if (uirawImageEx != null)
				{
					LuaDLL.lua_pushinteger(L, uirawImageEx.TextureCount);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIRawImageEx)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIRawImageEx.TextureCount");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_changeInterval(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIRawImageEx uirawImageEx = obj as UIRawImageEx;
				if (uirawImageEx != null)
				{
					LuaDLL.lua_pushnumber(L, uirawImageEx.changeInterval);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIRawImageEx)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIRawImageEx.changeInterval");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isContinued(IntPtr L)
	{
		int result;
		try
		{
			// Only a real Lua boolean is accepted, so nil or 0 raise an error.
			bool isContinued = LuaDLL.luaL_checkboolean(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UIRawImageEx uirawImageEx = obj as UIRawImageEx;
			if (uirawImageEx != null)
			{
				uirawImageEx.isContinued = isContinued;
				// SetBack hands obj back to slot 1, which matters for value-type targets.
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIRawImageEx.isContinued");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TextureCount(IntPtr L)
	{
		int result;
		try
		{
			// Truncation applies here, so setting TextureCount = 4.5 from Lua stores 4.
			int textureCount = (int)LuaDLL.luaL_checknumber(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UIRawImageEx uirawImageEx = obj as UIRawImageEx;
			if (uirawImageEx != null)
			{
				uirawImageEx.TextureCount = textureCount;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIRawImageEx.TextureCount");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_changeInterval(IntPtr L)
	{
		int result;
		try
		{
			// The Lua double is narrowed to float before it reaches changeInterval.
			float changeInterval = (float)LuaDLL.luaL_checknumber(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UIRawImageEx uirawImageEx = obj as UIRawImageEx;
			if (uirawImageEx != null)
			{
				uirawImageEx.changeInterval = changeInterval;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				// Reached when slot 1 holds something other than a UIRawImageEx.
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIRawImageEx.changeInterval");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
