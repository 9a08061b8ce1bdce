using UnityEngine;
using UnityEngine.UI;

public static class UIDragHelper
{
    /// <summary>
    /// Whether item's rect lies inside scrollRect's viewport.
    /// </summary>
    public static bool isWithinRange(RectTransform item, ScrollRect scrollRect)
    {
        return isWithinRange(item, scrollRect, false);
    }

    /// <summary>
    /// With onePageClosePoint, only the item's centre point has to lie inside.
    /// </summary>
    public static bool isWithinRange(RectTransform item, ScrollRect scrollRect, bool onePageClosePoint)
    {
        RectTransform view = scrollRect.viewport != null ? scrollRect.viewport : scrollRect.GetComponent<RectTransform>();
        Vector3[] v = new Vector3[4], c = new Vector3[4];
        view.GetWorldCorners(v);
        item.GetWorldCorners(c);
        if (onePageClosePoint)
            c[0] = c[2] = (c[0] + c[2]) / 2f;
        const float e = 0.01f;
        return c[0].x >= v[0].x - e && c[0].y >= v[0].y - e && c[2].x <= v[2].x + e && c[2].y <= v[2].y + e;
    }
}
