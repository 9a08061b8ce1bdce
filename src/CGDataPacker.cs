using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Downloads the data and resource packages from the server, unpacks them and serves their files.
/// </summary>
public static class CGDataPacker
{
    public static Dictionary<string, bool> accessFiles = new Dictionary<string, bool>();
    public static double currentDownloadSize;
    public static int totalDownloadSize;
    public static int decompressProgress;
    public static int decompressFileCount;
    /// <summary>
    /// True while no package is being fetched or unpacked.
    /// </summary>
    public static bool isDone = true;
    public static bool isRequestState;

    public static string[] GetPackageFiles()
    {
        return new string[0];
    }

    public static string[] GetResourcePackedFiles()
    {
        return new string[0];
    }

    public static byte[] GetPackageFromCache(string path)
    {
        return null;
    }

    public static string GetPackageAsTextFromCache(string path, Encoding encoding)
    {
        return null;
    }

    public static void LoadPackage(string packageName, Action onDone)
    {
    }

    public static void SendDataPackageSzie(string packageName, Action onDone)
    {
    }

    public static void SendDataPackageSzie(string packageName, Action onDone, string folderName)
    {
    }

    public static void SetDownloadUrls(string[] urls)
    {
    }

    public static void SetPackageDownloadSizeInfo(Dictionary<string, int> sizes)
    {
    }
}
