/*
 * Draws a polygon shape as a UI graphic: a filled regular background polygon, a line from the
 * centre to each corner, a data polygon whose corner i sits at VerticesDistances[i] of the radius,
 * and a small square on each data corner. OnPopulateMesh resets the background fields and size,
 * then adds the quad lists in that order. DrawAttribute fills Dot, which DrawDot reads, so
 * DrawAttribute must run first. Size is half the shorter rect side, and all points are placed
 * around the rect centre.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class UIPolygon : MaskableGraphic
{
    [SerializeField]
    public float Thickness;

    [SerializeField]
    [Range(3, 1000)]
    public int Sides;

    [SerializeField]
    [Range(-Mathf.PI, Mathf.PI)]
    public float Rotation;

    [SerializeField]
    [Range(0,1)]
    public float[] VerticesDistances;

    private float Size;
    private float BackgroundThickness;
    private int BackgroundSides;
    private float BackgroundRotation;
    private float[] BackgroundVerticesDistances;
    private float BackgroundSize;
    private Vector2[] Dot;
    /// <summary>
    /// One UV per quad corner, in the order SetVbo assigns them.
    /// </summary>
    private static readonly Vector2[] uvs = { Vector2.zero, new Vector2(0, 1), Vector2.one, new Vector2(1, 0) };

    protected UIVertex[] SetVbo(Vector2[] vertices, Vector2[] uvs, Color32 color)
    {
        // Callers pass four corners, matching this four-entry array and the four uvs.
        UIVertex[] vbo = new UIVertex[4];
        for (int i = 0; i < vertices.Length; i++)
        {
            UIVertex vert = UIVertex.simpleVert;
            vert.color = color;
            vert.position = vertices[i];
            vert.uv0 = uvs[i];
            vbo[i] = vert;
        }
        return vbo;
    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        vh.Clear();
        Size = Mathf.Min(rectTransform.rect.width, rectTransform.rect.height) / 2;
        BackgroundSize = Size;
        BackgroundSides = Sides;
        BackgroundRotation = Rotation;
        // Background lines are 1 unit wide, and the dots use twice this as a half-width, so each
        // dot is a 4 by 4 square.
        BackgroundThickness = 1;
        BackgroundVerticesDistances = new float[Sides];
        for (int i = 0; i < Sides; i++)
            BackgroundVerticesDistances[i] = 1;
        foreach (List<UIVertex[]> quads in new[] { DrawBackground(), DrawBackgroundLine(), DrawAttribute(), DrawDot() })
            foreach (UIVertex[] quad in quads)
                vh.AddUIVertexQuad(quad);
    }

    private Vector2 Point(float radius, int sides, float rotation, int i)
    {
        // Corner 0 is rotation radians from +x; with Sides 4 and Rotation 0 the corners are at 0,
        // 90, 180 and 270 degrees.
        float angle = rotation + i * 2 * Mathf.PI / sides;
        return rectTransform.rect.center + radius * new Vector2(Mathf.Cos(angle), Mathf.Sin(angle));
    }

    // Thickness 0 fills the polygon, else only an edge that wide is drawn.
    private List<UIVertex[]> DrawPolygon(float size, float thickness, int sides, float rotation, float[] distances)
    {
        List<UIVertex[]> quads = new List<UIVertex[]>();
        for (int i = 0; i < sides; i++)
        {
            // j wraps so the last edge joins corner sides-1 back to 0.
            int j = (i + 1) % sides;
            float ri = size * distances[i], rj = size * distances[j];
            // Each quad runs inner i, outer i, outer j, inner j. With thickness 0 both inner
            // points are the centre, so the quads become triangles that fill the polygon; with
            // thickness 5 and ri 50 the inner point sits at radius 45.
            quads.Add(SetVbo(new[] { Point(thickness > 0 ? ri - thickness : 0, sides, rotation, i), Point(ri, sides, rotation, i),
                Point(rj, sides, rotation, j), Point(thickness > 0 ? rj - thickness : 0, sides, rotation, j) }, uvs, color));
        }
        return quads;
    }

    private List<UIVertex[]> DrawDot()
    {
        List<UIVertex[]> quads = new List<UIVertex[]>();
        // d is the half-width of each square around a data corner.
        float d = BackgroundThickness * 2;
        foreach (Vector2 p in Dot)
            quads.Add(SetVbo(new[] { p + new Vector2(-d, -d), p + new Vector2(-d, d), p + new Vector2(d, d), p + new Vector2(d, -d) }, uvs, color));
        return quads;
    }

    private List<UIVertex[]> DrawAttribute()
    {
        Dot = new Vector2[Sides];
        for (int i = 0; i < Sides; i++)
            Dot[i] = Point(Size * VerticesDistances[i], Sides, Rotation, i);
        return DrawPolygon(Size, Thickness, Sides, Rotation, VerticesDistances);
    }

    private List<UIVertex[]> DrawBackground()
    {
        return DrawPolygon(BackgroundSize, 0, BackgroundSides, BackgroundRotation, BackgroundVerticesDistances);
    }

    private List<UIVertex[]> DrawBackgroundLine()
    {
        List<UIVertex[]> quads = new List<UIVertex[]>();
        for (int i = 0; i < BackgroundSides; i++)
        {
            // Rotating by a quarter turn and subtracting the centre gives a vector of length
            // BackgroundThickness/2 perpendicular to spoke i; offsetting the spoke by plus and
            // minus n makes a strip that wide.
            Vector2 n = Point(BackgroundThickness / 2, BackgroundSides, BackgroundRotation + Mathf.PI / 2, i) - rectTransform.rect.center;
            Vector2 c = rectTransform.rect.center, p = Point(BackgroundSize, BackgroundSides, BackgroundRotation, i);
            quads.Add(SetVbo(new[] { c - n, p - n, p + n, c + n }, uvs, color));
        }
        return quads;
    }
}
