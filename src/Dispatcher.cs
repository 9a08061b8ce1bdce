/*
 * Declares the resource-load callback signature, which takes the asset name, the loaded Unity
 * object and any extra arguments.
 */
using LuaFramework;
using LuaInterface;

public delegate void CGResourceLoadCallback(string assetName, UnityEngine.Object asset, params object[] args);
