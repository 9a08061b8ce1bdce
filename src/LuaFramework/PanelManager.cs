/*
 * Declares PanelManager, a MonoBehaviour component with no members of its own.
 */
using UnityEngine;

namespace LuaFramework {
    public class PanelManager : MonoBehaviour {
    }
}
