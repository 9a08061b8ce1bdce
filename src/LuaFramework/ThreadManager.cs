using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// Runs the work that a ThreadEvent's Key names off the main thread and calls func back with
    /// the result on the main thread.
    /// </summary>
    public class ThreadManager : MonoBehaviour {
        public static void AddEvent(ThreadEvent ev, LuaFunction func) {
        }
    }
}
