/*
 * Declares NetworkManager, a MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;

namespace LuaFramework {
    public class NetworkManager : MonoBehaviour {
    }
}
