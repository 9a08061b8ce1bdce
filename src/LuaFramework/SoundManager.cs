using UnityEngine;

namespace LuaFramework {
    public class SoundManager : MonoBehaviour {
        /// <summary>
        /// Plays the clip at path, under the resource folder, once.
        /// </summary>
        public void PlaySound(string path) {
            AudioSource.PlayClipAtPoint(CGResourceManager.ResourceLoadAudioClip(path), Vector3.zero);
        }
    }
}
