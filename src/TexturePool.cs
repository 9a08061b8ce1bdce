/*
 * Reuses Texture2D objects that match on exact width, height and format. Get keeps the caller's
 * texture if it already matches; otherwise it takes a matching pooled one or creates a new one.
 * Recycle puts a texture back in the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public static class TexturePool
{
    private static HashSet<Texture2D> poolTextures = new HashSet<Texture2D>();
    private static HashSet<Texture2D> usingTextures = new HashSet<Texture2D>();

    public static Texture2D Get(Texture2D texture, int width, int height, TextureFormat format)
    {
        if (texture == null || texture.width != width || texture.height != height || texture.format != format)
        {
            texture = null;
            // The first match wins, and removal waits until after the loop because changing a
            // HashSet during foreach throws.
            foreach (Texture2D pooled in poolTextures)
                if (pooled.width == width && pooled.height == height && pooled.format == format)
                {
                    texture = pooled;
                    break;
                }
            if (texture != null)
                poolTextures.Remove(texture);
            else
                texture = new Texture2D(width, height, format, false);
        }
        usingTextures.Add(texture);
        return texture;
    }
    public static void Recycle(Texture2D texture)
    {
        usingTextures.Remove(texture);
        // Since poolTextures is a HashSet, recycling the same texture twice stores it only once.
        poolTextures.Add(texture);
    }
    public static void Clear()
    {
        // Only pooled textures are destroyed; textures still in usingTextures are kept.
        foreach (Texture2D texture in poolTextures)
            Object.Destroy(texture);
        poolTextures.Clear();
    }
}
