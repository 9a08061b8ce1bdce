/*
 * Declares one string constant, Pool, whose value is "PoolManager".
 */
namespace LuaFramework {
    public class PoolManagerName {
        public const string Pool = "PoolManager";
    }
}
