/*
 * Extends Slider so Lua functions can hear value changes: the first AddListener creates the set
 * and hooks onValueChanged once, later calls only add.
 */
using LuaInterface;
using System.Collections.Generic;
using UnityEngine.UI;

// 扩展unity Slider组件
public class UISlider : Slider {
    /// <summary>
    /// 自定义参数
    /// </summary>
    public object parameter;
    /// <summary>
    /// lua函数队列
    /// </summary>
    private HashSet<LuaFunction> listeners;
    void Start() {

    }
    /// <summary>
    /// 添加监听
    /// </summary>
    /// <param name="luaFunction"></param>
    public void AddListener(LuaFunction luaFunction) {
        if (listeners == null) {
            listeners = new HashSet<LuaFunction>();
            onValueChanged.AddListener(OnValueChanged);
        }
        // Being a set, adding the same function twice still yields one call per change.
        listeners.Add(luaFunction);
    }
    /// <summary>
    /// 监听事件
    /// </summary>
    private void OnValueChanged(float value) {
        if (listeners == null)
            return;
        foreach (LuaFunction v in listeners)
            v.Call(new object[] { value });
    }
}
