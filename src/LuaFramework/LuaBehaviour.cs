using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// Lets Lua hang click functions on the buttons of its GameObjects.
    /// </summary>
    public class LuaBehaviour : Behaviour {
        private Dictionary<GameObject, UnityAction> clicks = new Dictionary<GameObject, UnityAction>();

        /// <summary>
        /// A click on go's Button calls luafunc with go; it replaces the function added before.
        /// </summary>
        public void AddClick(GameObject go, LuaFunction luafunc) {
            RemoveClick(go);
            UnityAction click = delegate { luafunc.Call(go); };
            clicks[go] = click;
            go.GetComponent<Button>().onClick.AddListener(click);
        }

        public void RemoveClick(GameObject go) {
            UnityAction click;
            if (clicks.TryGetValue(go, out click)) {
                go.GetComponent<Button>().onClick.RemoveListener(click);
                clicks.Remove(go);
            }
        }

        public void ClearClick() {
            foreach (GameObject go in new List<GameObject>(clicks.Keys)) RemoveClick(go);
        }
    }
}
