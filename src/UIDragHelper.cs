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

    public static bool isWithinRange(RectTransform item, ScrollRect scrollRect, bool onePageClosePoint)
    {
        return false;
    }
}
