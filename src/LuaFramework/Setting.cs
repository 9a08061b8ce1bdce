using System.Collections.Generic;

namespace LuaFramework {
    /// <summary>
    /// The client's settings that Lua checks through LuaHelper.
    /// </summary>
    public class Setting {
        /// <summary>
        /// The defines the client was built with: settings.json's compileDefine.
        /// </summary>
        public static List<string> compileDefine = CGPreferences.settings["compileDefine"].ToObject<List<string>>();
    }
}
