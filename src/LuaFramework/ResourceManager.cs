/*
 * Declares ResourceManager, a MonoBehaviour component with no members of its own.
 */
using UnityEngine;

namespace LuaFramework {
    public class ResourceManager : MonoBehaviour {
    }
}
