/*
 * Declares an empty MonoBehaviour subclass that can be added to a GameObject but defines no
 * behaviour.
 */
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.UI;

[Il2CppDummyDll.TokenAttribute(Token = "0x200002B")]
public class TestDownload : MonoBehaviour {
}
