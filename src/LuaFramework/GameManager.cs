using System.IO;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// The game's manager that Lua asks about the resources.
    /// </summary>
    public class GameManager : MonoBehaviour {
        /// <summary>
        /// Whether the packed resources still need extracting into the resource path.
        /// </summary>
        public bool CheckExtractResource() {
            return Directory.Exists(Application.streamingAssetsPath) && !Directory.Exists(CGPreferences.resourcePath);
        }

        /// <summary>
        /// Tells the start that the resources are ready.
        /// </summary>
        public void OnResourceInited() {
            CGResourceManager.loaded = true;
        }
    }
}
