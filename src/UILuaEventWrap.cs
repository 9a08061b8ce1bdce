/*
 * Exposes the UILuaEvent component to Lua scripts through tolua. Register builds a Lua class table
 * whose functions and properties point at the static callbacks below, and Lua then invokes those
 * callbacks with the raw Lua state. Each callback reads the component from stack slot 1 and its
 * arguments from the later slots, forwards the call or field access, pushes any result and returns
 * the number of values pushed. A thrown C# exception is caught in every callback and turned into a
 * Lua error, so none unwinds through native code. Register must run before any Lua code touches
 * the type.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UILuaEventWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass. Naming
	/// MonoBehaviour as the base lets Lua lookups that miss this table fall through to inherited
	/// Unity members. Each RegVar pairs a getter with a setter, so all five properties are writable
	/// from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILuaEvent), typeof(MonoBehaviour), null);
		L.RegFunction("ClearListener", new LuaCSFunction(UILuaEventWrap.ClearListener));
		L.RegFunction("SetColor", new LuaCSFunction(UILuaEventWrap.SetColor));
		L.RegFunction("SetListener", new LuaCSFunction(UILuaEventWrap.SetListener));
		L.RegFunction("SetPassEvent", new LuaCSFunction(UILuaEventWrap.SetPassEvent));
		L.RegFunction("ClearPassEvent", new LuaCSFunction(UILuaEventWrap.ClearPassEvent));
		L.RegFunction("PlayAudio", new LuaCSFunction(UILuaEventWrap.PlayAudio));
		L.RegFunction("StartScale", new LuaCSFunction(UILuaEventWrap.StartScale));
		L.RegFunction("EndScale", new LuaCSFunction(UILuaEventWrap.EndScale));
		// __eq is the Lua equality metamethod, so the == operator between two wrapped components
		// is answered by op_Equality.
		L.RegFunction("__eq", new LuaCSFunction(UILuaEventWrap.op_Equality));
		L.RegVar("latestEventTime", new LuaCSFunction(UILuaEventWrap.get_latestEventTime), new LuaCSFunction(UILuaEventWrap.set_latestEventTime));
		L.RegVar("clickAudioPath", new LuaCSFunction(UILuaEventWrap.get_clickAudioPath), new LuaCSFunction(UILuaEventWrap.set_clickAudioPath));
		L.RegVar("clickScale", new LuaCSFunction(UILuaEventWrap.get_clickScale), new LuaCSFunction(UILuaEventWrap.set_clickScale));
		L.RegVar("parameter", new LuaCSFunction(UILuaEventWrap.get_parameter), new LuaCSFunction(UILuaEventWrap.set_parameter));
		L.RegVar("eventData", new LuaCSFunction(UILuaEventWrap.get_eventData), new LuaCSFunction(UILuaEventWrap.set_eventData));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets native Lua code call this static method under ahead-of-time
	/// compilation such as IL2CPP. Returning 0 tells Lua the call leaves no results on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearListener(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one value, the component, must be on the stack. Calling with a dot instead
			// of a colon passes zero values and fails here.
			ToLua.CheckArgsCount(L, 1);
			UILuaEvent uiluaEvent = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
			uiluaEvent.ClearListener();
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error, and its return value is
			// handed straight back to Lua.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILuaEvent uiluaEvent = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
			// Slot 2 is read as a Unity Color value.
			Color color = ToLua.ToColor(L, 2);
			uiluaEvent.SetColor(color);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetListener(IntPtr L)
	{
		int result;
		try
		{
			// The overload is chosen by argument count alone, and the component itself fills slot
			// 1. For example, ev:SetListener(t, f, "x") puts 4 values on the stack and takes the
			// string form, while adding a fifth value selects the form with the flag.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UILuaEvent uiluaEvent = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
				// The trigger type arrives as a boxed enum object and is checked against
				// EventTriggerType before the cast.
				UnityEngine.EventSystems.EventTriggerType state = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
				LuaFunction luaFunction = ToLua.CheckLuaFunction(L, 3);
				uiluaEvent.SetListener(state, luaFunction);
				result = 0;
			}
			else if (num == 4)
			{
				UILuaEvent uiluaEvent2 = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
				UnityEngine.EventSystems.EventTriggerType state2 = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
				LuaFunction luaFunction2 = ToLua.CheckLuaFunction(L, 3);
				string s = ToLua.CheckString(L, 4);
				uiluaEvent2.SetListener(state2, luaFunction2, s);
				result = 0;
			}
			else if (num == 5)
			{
				UILuaEvent uiluaEvent3 = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
				UnityEngine.EventSystems.EventTriggerType state3 = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
				LuaFunction luaFunction3 = ToLua.CheckLuaFunction(L, 3);
				string s2 = ToLua.CheckString(L, 4);
				// lua_toboolean follows Lua truth rules: nil and false give false, and any other
				// value, including 0, gives true. This slot is therefore never rejected.
				bool scale = LuaDLL.lua_toboolean(L, 5);
				uiluaEvent3.SetListener(state3, luaFunction3, s2, scale);
				result = 0;
			}
			else
			{
				// Any other count, such as 2 or 6, raises a Lua error naming the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UILuaEvent.SetListener");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPassEvent(IntPtr L)
	{
		int result;
		try
		{
			// Takes the component plus one trigger type and nothing else.
			ToLua.CheckArgsCount(L, 2);
			UILuaEvent uiluaEvent = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
			UnityEngine.EventSystems.EventTriggerType state = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			uiluaEvent.SetPassEvent(state);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearPassEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UILuaEvent uiluaEvent = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
			uiluaEvent.ClearPassEvent();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayAudio(IntPtr L)
	{
		int result;
		try
		{
			// The sound path in slot 2 must pass a string check before PlayAudio runs.
			ToLua.CheckArgsCount(L, 2);
			UILuaEvent uiluaEvent = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
			string soundPath = ToLua.CheckString(L, 2);
			uiluaEvent.PlayAudio(soundPath);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UILuaEvent uiluaEvent = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
			uiluaEvent.StartScale();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EndScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UILuaEvent uiluaEvent = (UILuaEvent)ToLua.CheckObject<UILuaEvent>(L, 1);
			uiluaEvent.EndScale();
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
			// Both slots are cast to UnityEngine.Object, so comparing against a value of any other
			// type makes the cast throw, and the catch reports it as a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == treats a destroyed object as equal to a null
			// reference. One boolean is pushed, hence the result of 1.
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
	private static int get_latestEventTime(IntPtr L)
	{
		int result;
		try
		{
			// A property read passes only the object. Any other stack size raises a Lua error.
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UILuaEvent uiluaEvent = obj as UILuaEvent;
				if (uiluaEvent != null)
				{
					// latestEventTime is static, so every UILuaEvent returns the same value, and
					// the instance only has to pass the type check.
					ToLua.Push(L, UILuaEvent.latestEventTime);
				}
				else
				{
					// luaL_typerror raises a Lua type error that names UILuaEvent as the type
					// expected in slot 1.
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UILuaEvent)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UILuaEvent.latestEventTime");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clickAudioPath(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UILuaEvent uiluaEvent = obj as UILuaEvent;
				if (uiluaEvent != null)
				{
					ToLua.Push(L, uiluaEvent.clickAudioPath);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UILuaEvent)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UILuaEvent.clickAudioPath");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clickScale(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UILuaEvent uiluaEvent = obj as UILuaEvent;
				if (uiluaEvent != null)
				{
					LuaDLL.lua_pushboolean(L, uiluaEvent.clickScale);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UILuaEvent)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UILuaEvent.clickScale");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_parameter(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UILuaEvent uiluaEvent = obj as UILuaEvent;
				if (uiluaEvent != null)
				{
					ToLua.Push(L, uiluaEvent.parameter);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UILuaEvent)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UILuaEvent.parameter");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_eventData(IntPtr L)
	{
		int result;
		try
		{
			if (LuaDLL.lua_gettop(L) == 1)
			{
				object obj = ToLua.ToObject(L, 1);
				UILuaEvent uiluaEvent = obj as UILuaEvent;
				if (uiluaEvent != null)
				{
					// eventData goes out through PushObject, the general object push, rather than
					// a typed Push overload.
					ToLua.PushObject(L, uiluaEvent.eventData);
				}
				else
				{
					LuaDLL.luaL_typerror(L, 1, ToLua.GetTypeStr(typeof(UILuaEvent)));
				}
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to property UILuaEvent.eventData");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_latestEventTime(IntPtr L)
	{
		int result;
		try
		{
			// The value in slot 2 is checked first, so a non-number fails before the target is
			// examined. The Lua double is narrowed to float.
			float latestEventTime = (float)LuaDLL.luaL_checknumber(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UILuaEvent uiluaEvent = obj as UILuaEvent;
			if (uiluaEvent != null)
			{
				// This assigns the static field, so the new time applies to all UILuaEvent
				// instances, not only the one in slot 1.
				UILuaEvent.latestEventTime = latestEventTime;
				// SetBack hands obj back to slot 1. This carries changes into Lua for value-type
				// targets and is part of every setter's pattern here.
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				// Reached when slot 1 holds something other than a UILuaEvent; the assignment is
				// refused with a Lua error.
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UILuaEvent.latestEventTime");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clickAudioPath(IntPtr L)
	{
		int result;
		try
		{
			string clickAudioPath = ToLua.CheckString(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UILuaEvent uiluaEvent = obj as UILuaEvent;
			if (uiluaEvent != null)
			{
				uiluaEvent.clickAudioPath = clickAudioPath;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UILuaEvent.clickAudioPath");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clickScale(IntPtr L)
	{
		int result;
		try
		{
			// luaL_checkboolean accepts only a Lua boolean, unlike the lua_toboolean used in
			// SetListener, so 0 or nil raise an error here.
			bool clickScale = LuaDLL.luaL_checkboolean(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UILuaEvent uiluaEvent = obj as UILuaEvent;
			if (uiluaEvent != null)
			{
				uiluaEvent.clickScale = clickScale;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UILuaEvent.clickScale");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_parameter(IntPtr L)
	{
		int result;
		try
		{
			// ToVarObject converts any Lua value into a C# object, so parameter can hold numbers,
			// strings, tables or userdata.
			object arg = ToLua.ToVarObject(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UILuaEvent uiluaEvent = obj as UILuaEvent;
			if (uiluaEvent != null)
			{
				uiluaEvent.parameter = arg;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UILuaEvent.parameter");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_eventData(IntPtr L)
	{
		int result;
		try
		{
			object arg = ToLua.ToVarObject(L, 2);
			object obj = ToLua.ToObject(L, 1);
			UILuaEvent uiluaEvent = obj as UILuaEvent;
			if (uiluaEvent != null)
			{
				// The cast throws for an object that is not a BaseEventData, and the catch reports
				// it as a Lua error.
				uiluaEvent.eventData = (UnityEngine.EventSystems.BaseEventData)arg;
				ToLua.SetBack(L, 1, obj);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "assign value to undefined field UILuaEvent.eventData");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
