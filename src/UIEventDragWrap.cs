/*
 * Exposes UIEventDrag's three drag callbacks and an equality test to Lua scripts. Register binds
 * each Lua name to a static wrapper. Each wrapper reads its arguments off the Lua stack, with the
 * target object at index 1, and forwards the call.
 */
using System;
using LuaInterface;

public class UIEventDragWrap
{
	public static void Register(LuaState L)
	{
		// Registrations between BeginClass and EndClass attach to UIEventDrag, with UILuaEvent
		// passed as its base type.
		L.BeginClass(typeof(UIEventDrag), typeof(UILuaEvent));
		L.RegFunction("OnBeginDrag", new LuaCSFunction(UIEventDragWrap.OnBeginDrag));
		L.RegFunction("OnDrag", new LuaCSFunction(UIEventDragWrap.OnDrag));
		L.RegFunction("OnEndDrag", new LuaCSFunction(UIEventDragWrap.OnEndDrag));
		L.RegFunction("__eq", new LuaCSFunction(UIEventDragWrap.op_Equality));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBeginDrag(IntPtr L)
	{
		// A colon call such as drag:OnBeginDrag(data) puts two values on the stack, the object and
		// the event data, so the count is 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEventDrag uieventDrag = (UIEventDrag)LuaScriptMgr.GetLuaObject(L, 1);
		uieventDrag.OnBeginDrag(pointerEventData);
		// Returning 0 tells Lua that the wrapper pushed no results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEventDrag uieventDrag = (UIEventDrag)LuaScriptMgr.GetLuaObject(L, 1);
		uieventDrag.OnDrag(pointerEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEventDrag uieventDrag = (UIEventDrag)LuaScriptMgr.GetLuaObject(L, 1);
		uieventDrag.OnEndDrag(pointerEventData);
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
}
