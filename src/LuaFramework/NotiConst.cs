namespace LuaFramework {
    /// <summary>
    /// Keys of the ThreadEvents that ThreadManager runs.
    /// </summary>
    public class NotiConst {
        /// <summary>
        /// Extract the bytes of evData.
        /// </summary>
        public const string UPDATE_EXTRACT = "UpdateExtract";
        /// <summary>
        /// Read the file that evParams names.
        /// </summary>
        public const string LIST_READFILE = "ListReadFile";
    }
}
