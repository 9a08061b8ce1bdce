using UnityEngine;

/// <summary>
/// How much the screen is larger than the reference resolution, on each axis.
/// </summary>
public static class ScreenAdapter
{
    public static float uiScaleFactorX { get { return Screen.width / (float)CGPreferences.settings["referenceResolution"][0]; } }
    public static float uiScaleFactorY { get { return Screen.height / (float)CGPreferences.settings["referenceResolution"][1]; } }
}
