using System.Collections.Generic;
using UnityEngine;

public static class TexturePool
{
    private static HashSet<Texture2D> poolTextures = new HashSet<Texture2D>();
    private static HashSet<Texture2D> usingTextures = new HashSet<Texture2D>();

    public static Texture2D Get(Texture2D texture, int width, int height, TextureFormat format)
    {
		return null;
    }
    public static void Recycle(Texture2D texture)
    {
        
    }
    public static void Clear()
    {
        
    }
}
