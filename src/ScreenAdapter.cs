/// <summary>
/// How much the screen is larger than the reference resolution, on each axis.
/// </summary>
public static class ScreenAdapter
{
    public static float uiScaleFactorX = 1f;
    public static float uiScaleFactorY = 1f;
}
