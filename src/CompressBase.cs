/*
 * Declares an abstract base implementing IDisposable, leaving each subclass to define Dispose.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000059")]
public abstract class CompressBase : IDisposable {
    public abstract void Dispose();
}
