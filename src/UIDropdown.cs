using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine.UI;

public class UIDropdown: Dropdown
{
    HashSet<LuaFunction> listeners = new HashSet<LuaFunction>();

    public new int value {
        get {
        
            return 0;
        }

        set {

        }
    }

    public void ClearOption()
    {
    }

    public void AddOption(string option)
    {
    }

    public void AddListener(LuaFunction luaFunction)
    {
    }

    public void SetInteractable(bool b)
    {
    }

    void OnTrigged()
    {
    }

    protected override void DestroyDropdownList(GameObject dropdownList)
    {
    }
}
