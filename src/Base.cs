using UnityEngine;
using LuaInterface;

/// <summary>
/// Base of the panels, views and managers.
/// </summary>
public class Base : MonoBehaviour
{
    /// <summary>
    /// Put before each widget's name when it is published into the panel's Lua module.
    /// </summary>
    public string var_prefix = "";
    public LuaFunction onInit;
    public object[] arguments;
}
