using UnityEngine;
using LuaInterface;

/// <summary>
/// UIAnimationEvent.
/// Comunicate between c# and lua.
/// </summary>
public class UIAnimationEvent : MonoBehaviour {

    /// <summary>
    /// The parameter.
    /// </summary>
    public object parameter;

    /// <summary>
    /// The lua dels.
    /// </summary>
    private LuaFunction luaCallBack;

    /// <summary>
    /// Sets the animate call back.
    /// </summary>
    /// <param name="callBack">callBack.</param>
    public void SetAnimateCallBck(LuaFunction callBack)
    {
        this.luaCallBack = callBack;
    }

    /// <summary>
    /// Animates the call lua.
    /// </summary>
    public void AnimateCallLua()
    {
        // The callback fires once: it is disposed and cleared after it runs, so later animation
        // events do nothing until a new one is set.
        if (this.luaCallBack != null)
        {
            this.luaCallBack.Call(this.parameter);
            this.luaCallBack.Dispose();
            this.luaCallBack = null;
        }
    }
}
