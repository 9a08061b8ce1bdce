using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Base of the framework's behaviours that Lua reaches (registered as LuaBehaviour's Lua base).
    /// </summary>
    public class Behaviour : MonoBehaviour {
    }
}
