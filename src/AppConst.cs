using UnityEngine;

/// <summary>
/// The client's constants and its way to resources by name.
/// </summary>
public static class AppConst
{
    /// <summary>
    /// Folder under Resources that holds the images.
    /// </summary>
    public static string ImagePath = "Images/";

    public static T GetResource<T>(string name, string path) where T : Object
    {
        return Resources.Load<T>(path + name);
    }
}
