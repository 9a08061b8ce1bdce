/*
 * Holds int flags that each set one separate bit, so they can be combined with bitwise OR; for
 * example Point | Transform gives 4 + 16 = 20.
 */
namespace LuaInterface {
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000168")]
	public class RaycastBits {
		// Fields
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003B7")]
		public const int Collider = 1;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003B8")]
		public const int Normal = 2;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003B9")]
		public const int Point = 4;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003BA")]
		public const int Rigidbody = 8;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003BB")]
		public const int Transform = 16;
		/// <summary>
		/// ALL is 31, which is 1 | 2 | 4 | 8 | 16, so it sets every flag above.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003BC")]
		public const int ALL = 31;
	}
}
