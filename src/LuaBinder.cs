/*
 * Registers each of the fifteen binding classes listed in Bind on the given Lua state, one after
 * another.
 */
using LuaInterface;

/// <summary>
/// Registers every Lua binding (*Wrap) of the client on a Lua state.
/// </summary>
public static class LuaBinder
{
    /// <summary>
    /// LuaManager.Awake calls this after starting the state and before SetMainState.
    /// </summary>
    public static void Bind(LuaState L)
    {
        KochavaSDKWrap.Register(L);
        Kochava_EventWrap.Register(L);
        LuaFramework_DataBufferWrap.Register(L);
        LuaFramework_GameManagerWrap.Register(L);
        LuaFramework_LuaBehaviourWrap.Register(L);
        UILuaEventWrap.Register(L);
        UIEventWrap.Register(L);
        UIEventDragWrap.Register(L);
        UIFocusEffectWrap.Register(L);
        UIInputFieldWrap.Register(L);
        UIPolygonWrap.Register(L);
        UIRawImageWrap.Register(L);
        UIRawImageExWrap.Register(L);
        UIRawImageRaycastMaskWrap.Register(L);
        UiEffect_GradientColorWrap.Register(L);
    }
}
