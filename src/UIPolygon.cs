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

    protected UIVertex[] SetVbo(Vector2[] vertices, Vector2[] uvs, Color32 color)
    {
        return null;
    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
    }

    private List<UIVertex[]> DrawDot()
    {
        return null;
    }

    private List<UIVertex[]> DrawAttribute()
    {
        return null;
    }

    private List<UIVertex[]> DrawBackground()
    {
        return null;
    }

    private List<UIVertex[]> DrawBackgroundLine()
    {
        return null;
    }
}
