using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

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

    private static readonly HttpClient http = new HttpClient();
    private static int requests;

    public static string[] GetPackageFiles()
    {
        return GetList((string)CGPreferences.settings["packageListFile"]);
    }

    public static string[] GetResourcePackedFiles()
    {
        return GetList((string)CGPreferences.settings["resourceListFile"]);
    }

    // A list file on the server: one package file a line.
    private static string[] GetList(string listFile)
    {
        string list = HttpCommand.RequestSite(listFile);
        if (list == null)
            Debug.LogError("CGDataPacker: no list " + listFile);
        return (list ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// The bytes of an unpacked file; a bare name is looked up in the resource path. Null when absent.
    /// </summary>
    public static byte[] GetPackageFromCache(string path)
    {
        if (!Path.IsPathRooted(path))
            path = CGResourceManager.GetResourcePath(path);
        return File.Exists(path) ? File.ReadAllBytes(path) : null;
    }

    public static string GetPackageAsTextFromCache(string path, Encoding encoding)
    {
        byte[] bytes = GetPackageFromCache(path);
        return bytes == null ? null : encoding.GetString(bytes);
    }

    public static void LoadPackage(string packageName, Action onDone)
    {
        accessFiles[packageName] = false;
        CGResourceManager.instance.StartCoroutine(Request(packageName, http.GetByteArrayAsync(GetUrl(packageName)), delegate (byte[] data)
        {
            Unpack(data);
            accessFiles[packageName] = true;
            onDone();
        }));
    }

    public static void SendDataPackageSzie(string packageName, Action onDone)
    {
        SendDataPackageSzie(packageName, onDone, null);
    }

    public static void SendDataPackageSzie(string packageName, Action onDone, string folderName)
    {
        CGResourceManager.instance.StartCoroutine(Request(packageName, GetSize(GetUrl(packageName)), delegate (long size)
        {
            totalDownloadSize += (int)size;
            onDone();
        }));
    }

    public static void SetDownloadUrls(string[] urls)
    {
        currentDownloadSize = 0;
        decompressProgress = 0;
        decompressFileCount = 0;
    }

    public static void SetPackageDownloadSizeInfo(Dictionary<string, int> sizes)
    {
        totalDownloadSize = 0;
    }

    private static string GetUrl(string packageName)
    {
        return CGGlueMethod.instance.domain + packageName + (string)CGPreferences.settings["packageExtension"];
    }

    private static async Task<long> GetSize(string url)
    {
        using (HttpResponseMessage answer = await http.SendAsync(new HttpRequestMessage(HttpMethod.Head, url)))
            return answer.EnsureSuccessStatusCode().Content.Headers.ContentLength ?? 0;
    }

    // Waits for the server over frames; a failed request is reported and calls nothing back.
    private static IEnumerator Request<T>(string packageName, Task<T> task, Action<T> onAnswer)
    {
        requests++;
        isRequestState = true;
        isDone = false;
        while (!task.IsCompleted)
            yield return null;
        isRequestState = --requests > 0;
        isDone = !isRequestState;
        if (task.IsFaulted)
            Debug.LogError(string.Format("CGDataPacker {0}: {1}", packageName, task.Exception.InnerException.Message));
        else
            onAnswer(task.Result);
    }

    private static void Unpack(byte[] data)
    {
        currentDownloadSize += data.Length;
        using (ZipFile zip = new ZipFile(new MemoryStream(data)))
        {
            decompressFileCount += (int)zip.Count;
            foreach (ZipEntry entry in zip)
            {
                if (entry.IsFile)
                {
                    string path = CGResourceManager.GetResourcePath(entry.Name);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = File.Create(path))
                        input.CopyTo(output);
                }
                decompressProgress++;
            }
        }
    }
}
