/*
 * Declares ObjectPoolManager, a MonoBehaviour component with no members of its own.
 */
using UnityEngine;

namespace LuaFramework {
    public class ObjectPoolManager : MonoBehaviour {
    }
}
