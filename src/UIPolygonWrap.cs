/*
 * Exposes UIPolygon, a Graphic subclass, to Lua through tolua, so scripts can compare instances
 * and read or write Thickness, Sides, Rotation and VerticesDistances. Register wires each property
 * to a getter and setter pair below. Getters expect only the polygon on the stack and push one
 * value, while setters read the new value from slot 2 and the polygon from slot 1. Bad arguments
 * and thrown C# exceptions both end as Lua errors.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class UIPolygonWrap
{
	/// <summary>
	/// Naming Graphic as the base lets Lua reach inherited Graphic members through this class
	/// table. All registrations must come between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIPolygon), typeof(Graphic), null);
		L.RegFunction("__eq", new LuaCSFunction(UIPolygonWrap.op_Equality));
		L.RegVar("Thickness", new LuaCSFunction(UIPolygonWrap.get_Thickness), new LuaCSFunction(UIPolygonWrap.set_Thickness));
		L.RegVar("Sides", new LuaCSFunction(UIPolygonWrap.get_Sides), new LuaCSFunction(UIPolygonWrap.set_Sides));
		L.RegVar("Rotation", new LuaCSFunction(UIPolygonWrap.get_Rotation), new LuaCSFunction(UIPolygonWrap.set_Rotation));
		L.RegVar("VerticesDistances", new LuaCSFunction(UIPolygonWrap.get_VerticesDistances), new LuaCSFunction(UIPolygonWrap.set_VerticesDistances));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so comparing with a non-Unity value
			// throws and becomes a Lua error. The overloaded == also treats destroyed objects as
			// null.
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
	private static int get_Thickness(IntPtr L)
	{
		int result;
		try
		{
			// Only a single stack value, the polygon, is accepted; a property read passes exactly
			// that.
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIPolygon uipolygon = obj as UIPolygon;
				if (uipolygon != null)
				{
					ToLua.Push(L, uipolygon.Thickness);
				}
				else
				{
					// Raises a Lua type error naming UIPolygon as the type expected in slot 1.
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIPolygon)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIPolygon.Thickness");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Sides(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIPolygon uipolygon = obj as UIPolygon;
				if (uipolygon != null)
				{
					ToLua.Push(L, uipolygon.Sides);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIPolygon)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIPolygon.Sides");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Rotation(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIPolygon uipolygon = obj as UIPolygon;
				if (uipolygon != null)
				{
					ToLua.Push(L, uipolygon.Rotation);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIPolygon)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIPolygon.Rotation");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_VerticesDistances(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UIPolygon uipolygon = obj as UIPolygon;
				if (uipolygon != null)
				{
					ToLua.Push(L, uipolygon.VerticesDistances);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UIPolygon)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UIPolygon.VerticesDistances");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Thickness(IntPtr L)
	{
		int result;
		try
		{
			// Slot 2 is checked before the polygon. The Lua double is narrowed to float, so very
			// precise values lose digits.
			float thickness = (float)LuaDLL.luaL_checknumber(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UIPolygon uipolygon = obj as UIPolygon;
			if (uipolygon != null)
			{
				uipolygon.Thickness = thickness;
				// SetBack hands obj back to slot 1, which matters for value-type targets.
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				// Reached when slot 1 holds something other than a UIPolygon.
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIPolygon.Thickness");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Sides(IntPtr L)
	{
		int result;
		try
		{
			// The int cast truncates toward zero, so 5.9 sets 5 sides and -2.5 sets -2. No range
			// check is made here.
			int sides = (int)LuaDLL.luaL_checknumber(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UIPolygon uipolygon = obj as UIPolygon;
			if (uipolygon != null)
			{
				uipolygon.Sides = sides;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIPolygon.Sides");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Rotation(IntPtr L)
	{
		int result;
		try
		{
			float rotation = (float)LuaDLL.luaL_checknumber(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UIPolygon uipolygon = obj as UIPolygon;
			if (uipolygon != null)
			{
				uipolygon.Rotation = rotation;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIPolygon.Rotation");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_VerticesDistances(IntPtr L)
	{
		int result;
		try
		{
			// The new value must pass a type check against float[]. A value that fails raises an
			// error before the polygon is looked up.
			float[] verticesDistances = (float[])ToLua.CheckObject(L, 2, typeof(float[]));
			object obj = ToLua.ToObject(L, 1);
			UIPolygon uipolygon = obj as UIPolygon;
			if (uipolygon != null)
			{
				uipolygon.VerticesDistances = verticesDistances;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UIPolygon.VerticesDistances");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
