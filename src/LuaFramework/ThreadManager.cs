using System.IO;
using System.Threading.Tasks;
using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// Runs the work that a ThreadEvent's Key names off the main thread and calls func back with
    /// the result on the main thread.
    /// </summary>
    public class ThreadManager : MonoBehaviour {
        public static void AddEvent(ThreadEvent ev, LuaFunction func) {
            Task.Run(() => Execute(ev)).ContinueWith(t => Frames.Post(() => func.Call(t.Result)));
        }

        /// <summary>
        /// UPDATE_EXTRACT: the gunzipped bytes of evData; LIST_READFILE: the text of the file evParams[0] names.
        /// </summary>
        static object Execute(ThreadEvent ev) {
            if (ev.Key == NotiConst.UPDATE_EXTRACT)
                return new LuaByteBuffer { buffer = CGGZip.Decompress(ev.evData) };
            return File.ReadAllText((string)ev.evParams[0]);
        }
    }
}
