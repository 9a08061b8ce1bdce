using UnityEngine;


namespace LuaFramework {
    public class Main : MonoBehaviour {
        /// <summary>
        /// Stages are listed in startup order, from None to Complete.
        /// </summary>
        public enum EState : byte {
            None = 0,
            ResourceInitializing = 1,
            LuaInitializing = 2,
            GameInitializing = 3,
            Complete = 4,
        }

        /// <summary>
        /// Static so any code can read the stage; only Main can set it.
        /// </summary>
        public static EState state { get; private set; }

        private LuaManager luaManager;

        void Start() {
           
        }

        void Update() {
           
        }

        public static void Restart() {

        }

        void OnApplicationFocus(bool focus) {

        }

        void OnApplicationPause(bool pause) {

        }

        void OnApplicationQuit() {
           
        }
    }
}
