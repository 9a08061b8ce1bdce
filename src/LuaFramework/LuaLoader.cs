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
            // Replaces the shared LuaFileUtils instance, so script reads made through it reach
            // this loader's ReadFile. Constructing another loader takes that role over.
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
          

            return ret;
        }
    }
}
