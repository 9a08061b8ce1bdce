/*
 * Resolves Lua module names to script bytes on disk. ReadFile turns a dotted module name into a
 * relative path, then probes each directory from folders in order and returns the first match.
 */
using UnityEngine;
using System.IO;
using LuaInterface;

namespace LuaFramework {
    public class LuaLoader : LuaFileUtils {
        private ResourceManager m_resMgr;

        private ResourceManager resMgr {
            get {
                return m_resMgr;
            }
        }

        public LuaLoader() {
            instance = this;
            
        }

        /// <summary>
        /// Add a Resource Bundle to the Loader
        /// </summary>
        public void AddBundle(string bundleName) {
           
        }

        /// <summary>
        /// 读取Lua文件
        /// </summary>
        /// <returns>The file.</returns>
        /// <param name="fileName">File name.</param>
        public override byte[] ReadFile(string fileName) {
            byte[] ret = null;
            // Strips an explicit extension so its dot is not turned into a path separator:
            // "ui.main.lua" becomes "ui.main", and the next line turns that into "ui/main.lua".
            if (fileName.EndsWith(".lua")) fileName = fileName.Substring(0, fileName.Length - 4);
            fileName = fileName.Replace('.', '/') + ".lua";
            // Earlier folders take precedence; if no folder holds the file, ret stays null and
            // null is returned.
            foreach (string folder in folders) {
                string path = Path.Combine(folder, fileName);
                if (File.Exists(path)) {
                    ret = File.ReadAllBytes(path);
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The scripts folder CGPreferences names, then lua/ next to the binaries.
        /// </summary>
        public static string[] folders {
            get {
                string lua = Application.dataPath + "/lua";
                // With no scripts folder configured, only the lua directory under
                // Application.dataPath is searched; otherwise the configured folder is tried
                // first, so its scripts shadow those in lua.
                if (CGPreferences.scriptsFolderName == null) return new string[] { lua };
                return new string[] { string.Format("{0}/{1}/{2}", CGPreferences.resourcePath, CGPreferences.zipPath, CGPreferences.scriptsFolderName), lua };
            }
        }
    }
}
