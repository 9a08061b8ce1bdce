using UnityEngine;

public static class ExtensionMethods
{
    public static void LogDebug(this string message)
    {
        Debug.Log(message);
    }

    public static void LogErrorFormat(this object sender, string format, params object[] args)
    {
        Debug.LogError(string.Format(format, args));
    }

    /// <summary>
    /// Keeps obj when the scene changes if value is true.
    /// </summary>
    public static void DontDestroyOnLoad(this Object obj, bool value)
    {
        if (value)
            Object.DontDestroyOnLoad(obj);
    }

    public static RectTransform GetRectTransform(this GameObject go)
    {
        return go.transform as RectTransform;
    }

    /// <summary>
    /// The RectTransform of t's GameObject; a plain Transform is turned into one.
    /// </summary>
    public static RectTransform GetRectTransform(this Transform t)
    {
        return t as RectTransform ?? t.gameObject.AddComponent<RectTransform>();
    }

    /// <summary>
    /// Puts go under parent, keeping its local position, rotation and scale.
    /// </summary>
    public static void SetParentNormal(this GameObject go, GameObject parent)
    {
        go.transform.SetParent(parent.transform, false);
    }
}
