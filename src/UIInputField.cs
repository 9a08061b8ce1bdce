/*
 * Extends InputField so Lua functions receive the text and the stored parameter on each edit, at
 * end of edit, or both, as onChangeEvent and onEndEvent choose. Start hooks both Unity events once
 * and the flags are read on every call, so they can change later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// UI输入框
/// </summary>
public class UIInputField : InputField
{
    HashSet<LuaFunction> listeners;
    public object parameter;
    public bool onChangeEvent;
    public bool onEndEvent;

    private void Start()
    {
        onValueChanged.AddListener(OnChange);
        onEndEdit.AddListener(OnSubmit);
    }

    private void OnChange(string text)
    {
        if (onChangeEvent)
            Call(text);
    }

    private void OnSubmit(string text)
    {
        if (onEndEvent)
            Call(text);
    }

    private void Call(string text)
    {
        if (listeners != null)
            foreach (LuaFunction listener in listeners)
                listener.Call(text, parameter);
    }

    public void ClearListener()
    {
        // Drops the whole set; the next AddListener creates a new one.
        listeners = null;
    }

    public void AddListener(LuaFunction luaFunction)
    {
        if (listeners == null)
            listeners = new HashSet<LuaFunction>();
        listeners.Add(luaFunction);
    }
}
