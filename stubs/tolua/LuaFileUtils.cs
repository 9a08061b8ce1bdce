// Stand-in for tolua's runtime (LuaInterface.LuaFileUtils), written over the KeraLua package: where Lua scripts are read from.
using System;
using System.IO;

namespace LuaInterface
{
    /// <summary>
    /// Reads the Lua scripts that LuaState runs and requires: require("a.b") asks for "a/b.lua",
    /// DoFile("Main") for "Main.lua". This base looks in the current folder, then in lua/ beside
    /// the binaries; a loader that replaces instance reads them its own way.
    /// </summary>
    public class LuaFileUtils
    {
        public static LuaFileUtils instance = new LuaFileUtils();

        public virtual byte[] ReadFile(string fileName)
        {
            foreach (string dir in new string[] { "", Path.Combine(AppContext.BaseDirectory, "lua") })
            {
                string path = Path.Combine(dir, fileName);
                if (File.Exists(path))
                    return File.ReadAllBytes(path);
            }
            return null;
        }
    }
}
