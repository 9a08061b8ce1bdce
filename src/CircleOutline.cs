using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Shadows the mesh circleCount times at points on an ellipse whose semi-axes are effectDistance.x
/// and effectDistance.y.
/// </summary>
public class CircleOutline : ModifiedShadow
{
    [SerializeField]
    int m_circleCount;
    [SerializeField]
    int m_firstSample;
    [SerializeField]
    int m_sampleIncrement;

    public int circleCount
    {
        get
        {
            return this.m_circleCount;
        }
        set
        {
            this.m_circleCount = value;
        }
    }

    public int firstSample
    {
        get
        {
            return this.m_firstSample;
        }
        set
        {
            this.m_firstSample = value;
        }
    }

    public int sampleIncrement
    {
        get
        {
            return this.m_sampleIncrement;
        }
        set
        {
            this.m_sampleIncrement = value;
        }
    }

    public override void ModifyVertices(List<UIVertex> verts)
    {
        if (!IsActive())
            return;

        int circleCount = this.m_circleCount;
        int firstSample = this.m_firstSample;
        int sampleIncrement = this.m_sampleIncrement;
        int vertexCount = verts.Count;

        // Check for positive circleCount and that there already was at least one vertex in the verts buffer when it was handed off to the effects component.
        if (circleCount > 0 && verts.Count > 0)
        {
            // Sample n sits at (firstSample + n·sampleIncrement)·anglePerSample. For example,
            // count 8, first 1 and increment 2 give 45°, 135°, 225°, 315°, and then the angles
            // repeat.
            float anglePerSample = (360.0f / circleCount);

            // Instead of setting offsets, convert them to directions so that only two sin/cos calls are necessary.
            Vector2 effectDistance4Directions = effectDistance.normalized;
            float distance = effectDistance.magnitude;

            // We could rotate effectDistance and do another two multiplications inside the loop instead of four sin/cos calls,
            // but as far as I can tell that's just not worth the added complexity.
            for (int sampleNum = 0, sampleCount = firstSample; sampleNum < circleCount; sampleNum++, sampleCount += sampleIncrement)
            {
                float sampleRad = (anglePerSample * sampleCount) * Mathf.Deg2Rad;

                // The distance times the normalized parts equals (effectDistance.x·cos,
                // effectDistance.y·sin).
                Vector2 newOffset = distance * Mathf.Cos(sampleRad) * new Vector2(effectDistance4Directions.x, 0) +
                    distance * Mathf.Sin(sampleRad) * new Vector2(0, effectDistance4Directions.y);

                // Each pass shadows only the last vertexCount vertices, the copy of the original that
                // the previous pass appended, so N vertices become N·(circleCount + 1).
                ApplyShadowZeroAlloc(verts, effectColor, verts.Count - vertexCount, verts.Count, newOffset.x, newOffset.y);
            }
        }
    }
}
