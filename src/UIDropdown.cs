/*
 * Wraps the Unity Dropdown so Lua code can set options and receive the selected index. The first
 * AddListener hooks onValueChanged once, and OnTrigged then calls every stored Lua function with
 * the current value.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine.UI;

public class UIDropdown: Dropdown
{
    HashSet<LuaFunction> listeners = new HashSet<LuaFunction>();

    public new int value {
        get {
        
            return base.value;
        }

        set {
            base.value = value;
        }
    }

    public void ClearOption()
    {
        ClearOptions();
    }

    public void AddOption(string option)
    {
        AddOptions(new List<string> { option });
    }

    /// <summary>
    /// onValueChanged is hooked on the first AddListener; each function is kept once.
    /// </summary>
    public void AddListener(LuaFunction luaFunction)
    {
        // Count is zero only before the first Add, because nothing removes entries, so the Unity
        // hook is added once.
        if (listeners.Count == 0)
            onValueChanged.AddListener(delegate { OnTrigged(); });
        listeners.Add(luaFunction);
    }

    public void SetInteractable(bool b)
    {
        interactable = b;
    }

    void OnTrigged()
    {
        // HashSet order is not defined, so the Lua functions may run in any order.
        foreach (LuaFunction listener in listeners)
            listener.Call(value);
    }

    protected override void DestroyDropdownList(GameObject dropdownList)
    {
        base.DestroyDropdownList(dropdownList);
    }
}
