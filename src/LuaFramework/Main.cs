/*
 * Drives startup as a state machine advanced from Update. Start begins resource loading; Update
 * waits for CGResourceManager.loaded, creates the LuaManager, waits for it to report started, then
 * calls AppFacade.Instance.StartUp once and settles at Complete. Restart rewinds the same static
 * state so the sequence runs again.
 */
using UnityEngine;
using calnobex;


namespace LuaFramework {
    public class Main : MonoBehaviour {
        public enum EState : byte {
            None = 0,
            ResourceInitializing = 1,
            LuaInitializing = 2,
            GameInitializing = 3,
            Complete = 4,
        }

        /// <summary>
        /// Static, so Restart can reset it without an instance and other code can read progress;
        /// only this class writes it.
        /// </summary>
        public static EState state { get; private set; }

        private LuaManager luaManager;

        void Start() {
            state = EState.ResourceInitializing;
            CGResourceManager.Initialize();
        }

        void Update() {
            switch (state) {
                case EState.ResourceInitializing:
                    // Polled every frame; nothing advances until resources report loaded.
                    if (!CGResourceManager.loaded) break;
                    luaManager = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
                    state = EState.LuaInitializing;
                    break;
                case EState.LuaInitializing:
                    if (luaManager.started) state = EState.GameInitializing;
                    break;
                case EState.GameInitializing:
                    AppFacade.Instance.StartUp();
                    state = EState.Complete;
                    break;
            }
        }

        /// <summary>
        /// Destroys the managers with the Lua state and loads again from the first stage.
        /// </summary>
        public static void Restart() {
            Main main = FindObjectOfType<Main>();
            if (main.luaManager != null) Destroy(main.luaManager.gameObject);
            state = EState.ResourceInitializing;
            // Cleared before reloading so the ResourceInitializing case waits for the new load
            // instead of seeing the previous true. The stale luaManager field is reassigned in
            // that case before LuaInitializing reads it.
            CGResourceManager.loaded = false;
            CGResourceManager.LoadAllAssets();
        }

        void OnApplicationFocus(bool focus) {

        }

        void OnApplicationPause(bool pause) {

        }

        void OnApplicationQuit() {
            // Null if the app quits before resources finish loading, since the manager is only
            // created in Update.
            if (luaManager != null) luaManager.Close();
        }
    }
}
