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
    }

    private void OnChange(string text)
    {
    }

    private void OnSubmit(string text)
    {
    }

    public void ClearListener()
    {
    }

    public void AddListener(LuaFunction luaFunction)
    {
    }
}
