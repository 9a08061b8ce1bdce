/// <summary>
/// Holds one static method, CloseBGBase, whose body does nothing when called.
/// </summary>
public static class BackgroundBaseSprite
{
    public static void CloseBGBase()
    {
    }
}
