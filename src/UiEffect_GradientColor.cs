/*
 * Recolours its Graphic's UI mesh along one axis. ModifyMesh(VertexHelper) finds the span of the
 * vertex coordinates on that axis, maps each vertex into 0..1 over it, raises that value to the
 * power curve and blends the two end colours. ModifyMesh() and Refresh only mark the vertices
 * dirty, so the mesh is rebuilt and recoloured.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Colours its Graphic's mesh with a gradient.
/// </summary>
public class UiEffect_GradientColor : BaseMeshEffect
{
    public enum Direction
    {
        Vertical,
        Horizontal,
    }

    public Direction direction;
    public Color colorTop = Color.white;
    public Color colorBottom = Color.white;
    public Color colorLeft = Color.white;
    public Color colorRight = Color.white;
    public float curve = 1f;

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;
        UIVertex v = new UIVertex();
        float min = float.MaxValue, max = float.MinValue;
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref v, i);
            min = Mathf.Min(min, direction == Direction.Vertical ? v.position.y : v.position.x);
            max = Mathf.Max(max, direction == Direction.Vertical ? v.position.y : v.position.x);
        }
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref v, i);
            // If every vertex has the same coordinate, t is 0 and all of them take the bottom or
            // left colour, which avoids dividing by zero.
            float t = max > min ? ((direction == Direction.Vertical ? v.position.y : v.position.x) - min) / (max - min) : 0;
            // With curve 2, a vertex halfway along the span gets t 0.25 instead of 0.5.
            t = (float)System.Math.Pow(t, curve);
            v.color = direction == Direction.Vertical ? Color.Lerp(colorBottom, colorTop, t) : Color.Lerp(colorLeft, colorRight, t);
            vh.SetUIVertex(v, i);
        }
    }

    public void ModifyMesh()
    {
        if (graphic != null)
            graphic.SetVerticesDirty();
    }

    public void Refresh()
    {
        ModifyMesh();
    }
}
