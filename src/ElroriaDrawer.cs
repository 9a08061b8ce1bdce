/*
 * Shows an Elroria character animation on the RawImage beside it by picking rectangles from a
 * packed atlas texture. GenerateAndDraw takes equipment picture ids and color tints for the atlas.
 * AtlasCallback receives the result, and its signature matches ElroriaAtlasMaker.AtlasCallback.
 * Frames step forward over time at frameInterval, and a Lua function can be kept as a listener.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

/// <summary>
/// Unity adds a RawImage when this component is added in the editor, and it blocks removing that
/// RawImage while this component remains.
/// </summary>
[RequireComponent(typeof(RawImage))]
public class ElroriaDrawer : MonoBehaviour
{
    /// <summary>
    /// At 0.2 per frame, each 1.0 of animationTime covers five frames.
    /// </summary>
    private const float frameInterval = 0.2f;

    private static Vector2 tempVector2;
    private static Vector3 tempVector3;

    public bool active
    {
        get
        {
            return default(bool);
        }
    }
    public Color color
    {
        get
        {
            return Color.clear;
        }
        set
        {
            
        }
    }
    public RawImage rawImage;
    private RectTransform rectTransform;
    private string atlasKey;
    public Texture2D atlas;
    private Dictionary<int, AtlasRect> atlasRects;
    private Dictionary<int, AtlasRect> specialRects;
    public LuaFunction luaListener;

    private int animationId;
    private int animationFrame;
    private float animationTime;
    public int offsetX;
    public int offsetY;

    private void Awake()
    {
        
    }
    private void Update()
    {
        
    }
    public int Draw(int animationId, int animationFrame)
    {
		return 0;
    }
    public int Draw(int animationId, int animationFrame, bool mirror)
    {
		return 0;
    }
    public void DrawSpecial(Texture2D texture, int width, int height, Dictionary<int, AtlasRect> rects)
    {
        
    }
    public void DrawDefault()
    {
        
    }
    /// <summary>
    /// Takes nine picture ids and five color tints; actions is params, so it may be empty.
    /// </summary>
    public void GenerateAndDraw(ushort bodyPicId, ushort hairPicId, ushort helmPicId, ushort wristPicId, ushort bootsPicId, ushort clothesPicId, ushort equipPicId, ushort weaponPicId, ushort capePicId,
         int colorTint1, int colorTint2, int colorTint3, int colorTint4, int colorTint5, params int[] actions)
    {
        
    }
    private void AtlasCallback(int width, int height, TextureFormat format, byte[] rawData, Dictionary<int, AtlasRect> rects)
    {
        
    }
    public int GetFrameCount(int animationId)
    {
		return 0;
    }
    public int GetHeight(int animationId)
    {
		return 0;
    }
    public bool Disable()
    {
		return false;
    }
}
