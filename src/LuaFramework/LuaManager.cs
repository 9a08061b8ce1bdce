using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// Holds the client's one Lua state: makes the loader and the state, binds the C# classes,
    /// runs files and global functions, and closes the state when destroyed.
    /// </summary>
    public class LuaManager : MonoBehaviour {
        private LuaState lua;

        /// <summary>
        /// Whether the entry script Main.lua has run.
        /// </summary>
        public bool started { get; private set; }

        void Awake() {
            new LuaLoader();
            lua = new LuaState();
            lua.Start();
            LuaBinder.Bind(lua);
            LuaClient.SetMainState(lua);
        }

        /// <summary>
        /// Runs Main.lua, then its global function Main when it has one.
        /// </summary>
        public void StartMain() {
            DoFile("Main");
            CallFunction("Main");
            started = true;
        }

        public void DoFile(string filename) {
            lua.DoFile(filename);
        }

        public object[] CallFunction(string funcName, params object[] args) {
            LuaFunction func = lua.GetFunction(funcName);
            if (func == null) return null;
            object[] ret = func.Call(args);
            func.Dispose();
            return ret;
        }

        public void Close() {
            if (lua != null) lua.Dispose();
            lua = null;
        }

        void OnDestroy() {
            Close();
        }
    }
}
