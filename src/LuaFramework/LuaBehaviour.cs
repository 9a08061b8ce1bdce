using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// Lets Lua hang click functions on the buttons of its GameObjects.
    /// </summary>
    public class LuaBehaviour : Behaviour {
        public void AddClick(GameObject go, LuaFunction luafunc) {
        }

        public void RemoveClick(GameObject go) {
        }

        public void ClearClick() {
        }
    }
}
