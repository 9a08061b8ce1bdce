/*
 * Declares an empty static class, so it has no instances.
 */
using Il2CppDummyDll;
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x200005A")]
public static class CompressManager {
}
