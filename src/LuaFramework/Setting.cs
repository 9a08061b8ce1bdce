using System.Collections.Generic;

namespace LuaFramework {
    /// <summary>
    /// The client's settings that Lua checks through LuaHelper.
    /// </summary>
    public class Setting {
        /// <summary>
        /// The defines the client was built with.
        /// </summary>
        public static List<string> compileDefine = new List<string>();
    }
}
