/*
 * Collects the managers' string names as constants, so every caller uses the same spelling.
 */
namespace LuaFramework
{
    public class ManagerName
    {
        /// <summary>
        /// These values are const, so they are copied into callers at compile time, and changing
        /// one means rebuilding those callers.
        /// </summary>
        public const string Lua = "LuaManager";
        public const string Game = "GameManager";
        /// <summary>
        /// The constant is named Timer, but its value is "TimeManager", so match that exact string.
        /// </summary>
        public const string Timer = "TimeManager";
        public const string Sound = "SoundManager";
        public const string Panel = "PanelManager";
        public const string Network = "NetworkManager";
        public const string Resource = "ResourceManager";
        public const string Thread = "ThreadManager";
        public const string ObjectPool = "ObjectPoolManager";

        public const string CGResource = "CGResourceManager";
    }
}
