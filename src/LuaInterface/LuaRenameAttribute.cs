/*
 * Defines a sealed attribute whose only data is a public Name string, which can be set as a named
 * argument wherever the attribute is applied.
 */
using System;

namespace LuaInterface {
	[Il2CppDummyDll.TokenAttribute(Token = "0x200014B")]
	[Il2CppDummyDll.AttributeAttribute(Name = "AttributeUsageAttribute", RVA = "0x9E5F54", Offset = "0x9E5F54")]
	public sealed class LuaRenameAttribute : Attribute {
		// Fields
		[Il2CppDummyDll.TokenAttribute(Token = "0x400034D")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public string Name;
	}
}
