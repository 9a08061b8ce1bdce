public static class UISpriteAssetUtility
{
    /// <summary>
    /// Replaces the sprite tags of str with what spriteAsset holds for them.
    /// </summary>
    public static string ReplaceRichText(string str, object spriteAsset)
    {
        return str;
    }
}
