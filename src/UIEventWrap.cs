/*
 * Exposes UIEvent's input-event handlers and an equality test to Lua. Register maps fifteen Lua
 * names, plus __eq, onto static wrappers. Each event wrapper checks for two stack values, converts
 * index 2 to an event-data type, takes the UIEvent at index 1 and calls the matching method.
 * Selection, cancel, submit and end-edit wrappers read BaseEventData, and pointer, drag, drop and
 * scroll wrappers read PointerEventData. OnMove reads AxisEventData.
 */
using System;
using LuaInterface;

public class UIEventWrap
{
	public static void Register(LuaState L)
	{
		// The second type passed to BeginClass is UILuaEvent, the same one UIEventDragWrap passes,
		// so both bindings name a common base.
		L.BeginClass(typeof(UIEvent), typeof(UILuaEvent));
		L.RegFunction("OnCancel", new LuaCSFunction(UIEventWrap.OnCancel));
		L.RegFunction("OnDeselect", new LuaCSFunction(UIEventWrap.OnDeselect));
		L.RegFunction("OnDrop", new LuaCSFunction(UIEventWrap.OnDrop));
		L.RegFunction("OnInitializePotentialDrag", new LuaCSFunction(UIEventWrap.OnInitializePotentialDrag));
		L.RegFunction("OnMove", new LuaCSFunction(UIEventWrap.OnMove));
		L.RegFunction("OnPointerClick", new LuaCSFunction(UIEventWrap.OnPointerClick));
		L.RegFunction("OnPointerDown", new LuaCSFunction(UIEventWrap.OnPointerDown));
		L.RegFunction("OnPointerEnter", new LuaCSFunction(UIEventWrap.OnPointerEnter));
		L.RegFunction("OnPointerExit", new LuaCSFunction(UIEventWrap.OnPointerExit));
		L.RegFunction("OnPointerUp", new LuaCSFunction(UIEventWrap.OnPointerUp));
		L.RegFunction("OnScroll", new LuaCSFunction(UIEventWrap.OnScroll));
		L.RegFunction("OnSelect", new LuaCSFunction(UIEventWrap.OnSelect));
		L.RegFunction("OnUpdateSelected", new LuaCSFunction(UIEventWrap.OnUpdateSelected));
		L.RegFunction("OnSubmit", new LuaCSFunction(UIEventWrap.OnSubmit));
		L.RegFunction("OnEndEdit", new LuaCSFunction(UIEventWrap.OnEndEdit));
		// Registering __eq as a metamethod makes Lua's == on two of these objects run op_Equality
		// instead of comparing references.
		L.RegFunction("__eq", new LuaCSFunction(UIEventWrap.op_Equality));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCancel(IntPtr L)
	{
		// The count includes the object itself: uievent:OnCancel(data) leaves 2 values, the
		// UIEvent at index 1 and the data at index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.BaseEventData baseEventData;
		// The out variable receives the converted index-2 value, and the generic argument must
		// match the handler's parameter type, here BaseEventData.
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.BaseEventData>(L, 2, out baseEventData);
		// The explicit cast throws InvalidCastException if index 1 holds some other non-null type.
		// If GetLuaObject yields null, the cast passes and the call on the next line throws
		// NullReferenceException.
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnCancel(baseEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDeselect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.BaseEventData baseEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.BaseEventData>(L, 2, out baseEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnDeselect(baseEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		// Drop, drag-start, pointer and scroll wrappers read index 2 as PointerEventData, a
		// subtype of BaseEventData, because their handlers take the richer type.
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnDrop(pointerEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnInitializePotentialDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		// OnInitializePotentialDrag gets the same PointerEventData conversion as OnDrop, and which
		// handler runs depends only on the Lua name that was called.
		uievent.OnInitializePotentialDrag(pointerEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.AxisEventData axisEventData;
		// OnMove is the only wrapper here that reads AxisEventData, the payload Unity uses for
		// directional move input.
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.AxisEventData>(L, 2, out axisEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnMove(axisEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		// Nothing from the handler call is pushed back to Lua, so the wrapper reports zero
		// results.
		uievent.OnPointerClick(pointerEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnPointerDown(pointerEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnPointerEnter(pointerEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnPointerExit(pointerEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnPointerUp(pointerEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnScroll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.PointerEventData pointerEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.PointerEventData>(L, 2, out pointerEventData);
		// Scroll input also arrives as PointerEventData, so the same conversion serves it.
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnScroll(pointerEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.BaseEventData baseEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.BaseEventData>(L, 2, out baseEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnSelect(baseEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateSelected(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.BaseEventData baseEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.BaseEventData>(L, 2, out baseEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnUpdateSelected(baseEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSubmit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.BaseEventData baseEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.BaseEventData>(L, 2, out baseEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnSubmit(baseEventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndEdit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.BaseEventData baseEventData;
		LuaScriptMgr.CheckType<UnityEngine.EventSystems.BaseEventData>(L, 2, out baseEventData);
		UIEvent uievent = (UIEvent)LuaScriptMgr.GetLuaObject(L, 1);
		uievent.OnEndEdit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		// __eq receives both operands, so the count is 2: for a == b, a is at index 1 and b at
		// index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object o = (UnityEngine.Object)LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Object o2 = (UnityEngine.Object)LuaScriptMgr.GetLuaObject(L, 2);
		// Both sides are typed as UnityEngine.Object so that Unity's overloaded == runs. That
		// operator also treats a destroyed object as equal to null, which a plain reference
		// comparison would not do.
		bool b = o == o2;
		// The bool is pushed and 1 is returned, so Lua gets exactly one result from the
		// comparison.
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
