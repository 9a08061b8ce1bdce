/*
 * Exposes UIFocusEffect, registered with MonoBehaviour as its base, to Lua. Play and Reset forward
 * calls, __eq compares through Unity's object equality, and focusMaterial is a read-write property
 * whose getter and setter take the component at index 1.
 */
using System;
using LuaInterface;

public class UIFocusEffectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIFocusEffect), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Play", new LuaCSFunction(UIFocusEffectWrap.Play));
		L.RegFunction("Reset", new LuaCSFunction(UIFocusEffectWrap.Reset));
		L.RegFunction("__eq", new LuaCSFunction(UIFocusEffectWrap.op_Equality));
		L.RegVar("focusMaterial", new LuaCSFunction(UIFocusEffectWrap.get_focusMaterial), new LuaCSFunction(UIFocusEffectWrap.set_focusMaterial));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		// Three stack values are needed: the component, a Vector3 from index 2 and a float from
		// index 3, as in effect:Play(pos, 0.5).
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIFocusEffect uifocusEffect = (UIFocusEffect)LuaScriptMgr.GetLuaObject(L, 1);
		uifocusEffect.Play(LuaScriptMgr.GetVector3(L, 2), LuaScriptMgr.GetFloat(L, 3));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		// Reset takes only the component itself, so the count is 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIFocusEffect uifocusEffect = (UIFocusEffect)LuaScriptMgr.GetLuaObject(L, 1);
		uifocusEffect.Reset();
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
	private static int get_focusMaterial(IntPtr L)
	{
		// The Material is pushed as an object reference, and returning 1 tells Lua that one value
		// was returned.
		LuaScriptMgr.PushObject(L, ((UIFocusEffect)LuaScriptMgr.GetLuaObject(L, 1)).focusMaterial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_focusMaterial(IntPtr L)
	{
		((UIFocusEffect)LuaScriptMgr.GetLuaObject(L, 1)).focusMaterial = (UnityEngine.Material)LuaScriptMgr.GetLuaObject(L, 2);
		return 0;
	}
}
