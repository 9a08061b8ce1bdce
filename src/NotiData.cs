/*
 * Pairs an event name with one untyped parameter.
 */
using LuaInterface;
using UnityEngine;
using ProtoBuf;
using InitError = Facebook.Unity.InitError;
using B83.Image.BMP;

public class NotiData {
    public string evName;
    public object evParam;
}
