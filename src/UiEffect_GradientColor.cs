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
    }

    public void ModifyMesh()
    {
    }

    public void Refresh()
    {
    }
}
