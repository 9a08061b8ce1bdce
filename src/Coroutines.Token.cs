using Il2CppDummyDll;
using UnityEngine;

/// <summary>
/// Coroutines started on this host stop when its GameObject is deactivated or destroyed.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000051")]
public partial class Coroutines : MonoBehaviour {
}
