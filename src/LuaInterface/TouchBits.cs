/*
 * Holds int flags that each set one separate bit, so they combine with bitwise OR, as in Position
 * | RawPosition = 6.
 */
namespace LuaInterface {
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000167")]
	public class TouchBits {
		// Fields
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003B3")]
		public const int DeltaPosition = 1;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003B4")]
		public const int Position = 2;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003B5")]
		public const int RawPosition = 4;
		/// <summary>
		/// ALL is 7, which is 1 | 2 | 4, covering all three flags above.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40003B6")]
		public const int ALL = 7;
	}
}
