/*
 * Exposes UiEffect_GradientColor, a BaseMeshEffect subclass, to Lua. ModifyMesh and Refresh
 * forward calls on the component at index 1, __eq uses Unity's object equality, and six properties
 * get read-write pairs. Getters push the field with a typed Push and return 1. Setters read index
 * 2 with a converter that matches the field type and return 0: GetEnum for direction, GetColor for
 * the four colors and GetFloat for curve.
 */
using System;
using LuaInterface;

public class UiEffect_GradientColorWrap
{
	public static void Register(LuaState L)
	{
		// BaseMeshEffect is passed as the base type, so the class is registered as a subtype of
		// Unity's mesh-effect component.
		L.BeginClass(typeof(UiEffect_GradientColor), typeof(UnityEngine.UI.BaseMeshEffect));
		L.RegFunction("ModifyMesh", new LuaCSFunction(UiEffect_GradientColorWrap.ModifyMesh));
		L.RegFunction("Refresh", new LuaCSFunction(UiEffect_GradientColorWrap.Refresh));
		L.RegFunction("__eq", new LuaCSFunction(UiEffect_GradientColorWrap.op_Equality));
		L.RegVar("direction", new LuaCSFunction(UiEffect_GradientColorWrap.get_direction), new LuaCSFunction(UiEffect_GradientColorWrap.set_direction));
		L.RegVar("colorTop", new LuaCSFunction(UiEffect_GradientColorWrap.get_colorTop), new LuaCSFunction(UiEffect_GradientColorWrap.set_colorTop));
		L.RegVar("colorBottom", new LuaCSFunction(UiEffect_GradientColorWrap.get_colorBottom), new LuaCSFunction(UiEffect_GradientColorWrap.set_colorBottom));
		L.RegVar("colorLeft", new LuaCSFunction(UiEffect_GradientColorWrap.get_colorLeft), new LuaCSFunction(UiEffect_GradientColorWrap.set_colorLeft));
		L.RegVar("colorRight", new LuaCSFunction(UiEffect_GradientColorWrap.get_colorRight), new LuaCSFunction(UiEffect_GradientColorWrap.set_colorRight));
		L.RegVar("curve", new LuaCSFunction(UiEffect_GradientColorWrap.get_curve), new LuaCSFunction(UiEffect_GradientColorWrap.set_curve));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ModifyMesh(IntPtr L)
	{
		// ModifyMesh is called here with no arguments, so the only stack value is the component:
		// effect:ModifyMesh() gives a count of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UiEffect_GradientColor uiEffect_GradientColor = (UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1);
		uiEffect_GradientColor.ModifyMesh();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Refresh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UiEffect_GradientColor uiEffect_GradientColor = (UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1);
		uiEffect_GradientColor.Refresh();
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
	private static int get_direction(IntPtr L)
	{
		// The Push overload used here is chosen at compile time from the field's type.
		LuaScriptMgr.Push(L, ((UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1)).direction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_colorTop(IntPtr L)
	{
		LuaScriptMgr.Push(L, ((UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1)).colorTop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_colorBottom(IntPtr L)
	{
		LuaScriptMgr.Push(L, ((UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1)).colorBottom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_colorLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, ((UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1)).colorLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_colorRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ((UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1)).colorRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curve(IntPtr L)
	{
		// curve is pushed the same way, and its setter reads it back with GetFloat.
		LuaScriptMgr.Push(L, ((UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1)).curve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_direction(IntPtr L)
	{
		// A property assignment such as effect.direction = v arrives here with the object at index
		// 1 and v at index 2.
		UiEffect_GradientColor luaObject = (UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1);
		UiEffect_GradientColor.Direction direction;
		// GetEnum fills the local from index 2, and only after that is the component's direction
		// changed.
		LuaScriptMgr.GetEnum(L, 2, out direction);
		luaObject.direction = direction;
		// Zero is returned because an assignment gives nothing back to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_colorTop(IntPtr L)
	{
		UiEffect_GradientColor luaObject = (UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1);
		// GetColor reads index 2 as a Color, and each of the four color setters follows this
		// pattern with its own field.
		luaObject.colorTop = LuaScriptMgr.GetColor(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_colorBottom(IntPtr L)
	{
		UiEffect_GradientColor luaObject = (UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1);
		luaObject.colorBottom = LuaScriptMgr.GetColor(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_colorLeft(IntPtr L)
	{
		UiEffect_GradientColor luaObject = (UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1);
		luaObject.colorLeft = LuaScriptMgr.GetColor(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_colorRight(IntPtr L)
	{
		UiEffect_GradientColor luaObject = (UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1);
		luaObject.colorRight = LuaScriptMgr.GetColor(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curve(IntPtr L)
	{
		UiEffect_GradientColor luaObject = (UiEffect_GradientColor)LuaScriptMgr.GetLuaObject(L, 1);
		// curve is stored as a float read from index 2, so effect.curve = 0.5 assigns 0.5.
		luaObject.curve = LuaScriptMgr.GetFloat(L, 2);
		return 0;
	}
}
