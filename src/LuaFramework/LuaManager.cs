using UnityEngine;

namespace LuaFramework {
    public class LuaManager : MonoBehaviour {
    }
}
