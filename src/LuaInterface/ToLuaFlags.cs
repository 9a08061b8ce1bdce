/*
 * Holds two flags on separate bits, 1 and 2, so OR-ing both gives 3.
 */
namespace LuaInterface {
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000155")]
	public static class ToLuaFlags {
		// Fields
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000386")]
		public const int INDEX_ERROR = 1;
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000387")]
		public const int USE_INT64 = 2;
	}
}
