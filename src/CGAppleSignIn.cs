/*
 * Declares an empty public class with no fields, methods or base type.
 */
using Il2CppDummyDll;
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x200001F")]
public class CGAppleSignIn {
}
