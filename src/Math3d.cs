using UnityEngine;

public static class Math3d
{
    /// <summary>
    /// Puts go and its children on layer.
    /// </summary>
    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.transform)
            SetLayer(child.gameObject, layer);
    }
}
