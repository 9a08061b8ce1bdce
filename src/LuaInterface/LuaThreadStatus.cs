/*
 * Lists thread status codes as int values 1 through 5, each value used once; no member has value
 * 0, so default(LuaThreadStatus) matches none of them.
 */
namespace LuaInterface {
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000150")]
	public enum LuaThreadStatus : int {
		// Fields
		[Il2CppDummyDll.TokenAttribute(Token = "0x400036F")]
		LUA_YIELD = 1,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000370")]
		LUA_ERRRUN = 2,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000371")]
		LUA_ERRSYNTAX = 3,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000372")]
		LUA_ERRMEM = 4,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000373")]
		LUA_ERRERR = 5,
	}
}
