using UnityEngine;

namespace LuaFramework {
    public class SoundManager : MonoBehaviour {
    }
}
