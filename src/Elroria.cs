/*
 * Holds one image set: a color table, a jagged array of Bmp frames, the raw bytes, and a picId,
 * rolePart, width and height that only the class itself can set. Instance methods draw a chosen
 * animation and frame either into a RawImage through atlas rectangles or into a Texture2D with a
 * color table and an optional shadow. Static helpers give pose direction counts and mirrored
 * animation ids, and merge several instances into one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Elroria
{
    public const int ELRORIA_HEADER_SIZE = 14;
    public const int BMP_HEADER_SIZE = 40;

    public TSColor[] colorTable;
    public Bmp[][] bmps;

    private byte[] rawData;

    /// <summary>
    /// Because this field is static, every instance shares one scratch vector.
    /// </summary>
    private static Vector2 tempVector2;

    public ushort picId { get; private set; }
    public ERolePart rolePart { get; private set; }
    public int width { get; private set; }
    public int height { get; private set; }

    public Bmp GetBmp(int animationId, int frameIndex)
    {
		return null;
    }
    public bool Draw(RawImage rawImage, Dictionary<int, Rect> atlasRects, int animationId, int frameIndex, int offsetX, int offsetY)
    {
		return false;
    }
    public bool Draw(Texture2D texture, TSColor[] colorTable, int animationId, int frameIndex)
    {
		return false;
    }
    public bool Draw(Texture2D texture, TSColor[] colorTable, int animationId, int frameIndex, Elroria shadowElroria, int shadowDirection, int shadowOffset)
    {
		return false;
    }
    public byte[] GetRawData(TSColor[] colorTable, int animationId, int frameIndex)
    {
		return null;
    }
    public int GetAnimationFrameHeight(int animationId)
    {
		return 0;
    }
    public int GetAnimationFrameCount(int animationId)
    {
		return 0;
    }
    private static bool IsCapeOnBottom(ushort picId, int animationId, int animationFrame)
    {
		return false;
    }
    /// <summary>
    /// The ref parameter lets this overload replace the caller's combined instance, not just change
    /// it.
    /// </summary>
    private static bool Combine(ref Elroria combinedElroria, Elroria newElroria, bool isFirstElroria)
    {
		return false;
    }

    public static int GetPoseDirCount(int pose)
    {
        return 0;
    }
    public static int GetAnimationMirrorId(int animationId, bool reverse = false)
    {
        return 0;
    }
    public static Elroria Combine(params Elroria[] jmps)
    {
		return null;
    }
}
