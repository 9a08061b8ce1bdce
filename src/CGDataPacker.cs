/*
 * Downloads zip packages from the game server, unpacks their files into the resource path and
 * reads them back. Each request runs as a coroutine on CGResourceManager.instance, and Request
 * polls its Task once a frame while a shared counter drives isRequestState and isDone. On success,
 * LoadPackage unpacks and then calls onDone, and SendDataPackageSzie adds the HEAD size to
 * totalDownloadSize. On failure, the error is logged, CGResourceManager.state is set to an error
 * stage and no callback runs. Calling SetDownloadUrls marks a new round, and the next LoadPackage
 * zeroes the progress counters.
 */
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
    /// <summary>
    /// Maps a package name to false while it is loading and true once unpacked; a package that
    /// fails stays false.
    /// </summary>
    public static Dictionary<string, bool> accessFiles = new Dictionary<string, bool>();
    /// <summary>
    /// Bytes of the packages downloaded this round. Unpack adds them before it tries the zip, so a
    /// package that then fails still counts.
    /// </summary>
    public static double currentDownloadSize;
    /// <summary>
    /// Sum of the HEAD Content-Length values, or 0 when a header is missing. Only
    /// SetPackageDownloadSizeInfo resets it, not a new round.
    /// </summary>
    public static int totalDownloadSize;
    /// <summary>
    /// decompressProgress counts every entry handled, directories included, and decompressFileCount
    /// sums zip.Count, so two packages of 10 and 5 entries give a count of 15.
    /// </summary>
    public static int decompressProgress;
    public static int decompressFileCount;
    /// <summary>
    /// True while no package is being fetched or unpacked.
    /// </summary>
    public static bool isDone = true;
    public static bool isRequestState;

    private static readonly HttpClient http = new HttpClient();
    /// <summary>
    /// Requests still in flight; it is incremented when Request starts and decremented when its
    /// Task completes.
    /// </summary>
    private static int requests;
    private static bool newRound = true;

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
        // A missing list gives an empty array. Splitting on both CR and LF with empty entries
        // removed turns "a\r\nb\r\n" into ["a", "b"].
        return (list ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// The bytes of an unpacked file; a bare name is looked up in the resource path. Null when absent.
    /// </summary>
    public static byte[] GetPackageFromCache(string path)
    {
        // A rooted path is read as it stands.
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
        // Zeroes the counters only for the first package after SetDownloadUrls, so later packages
        // in the round add to them.
        if (newRound)
            currentDownloadSize = decompressProgress = decompressFileCount = 0;
        newRound = false;
        accessFiles[packageName] = false;
        // GetByteArrayAsync starts the download at once, and the coroutine only waits for it.
        CGResourceManager.instance.StartCoroutine(Request(packageName, http.GetByteArrayAsync(GetUrl(packageName)), delegate (byte[] data)
        {
            // Fail has already set the error state, so returning here leaves accessFiles false and
            // skips onDone.
            if (!Unpack(packageName, data))
                return;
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

    // Ends the round of requests: its progress stays readable until the next round's first package.
    public static void SetDownloadUrls(string[] urls)
    {
        newRound = true;
    }

    public static void SetPackageDownloadSizeInfo(Dictionary<string, int> sizes)
    {
        totalDownloadSize = 0;
    }

    private static string GetUrl(string packageName)
    {
        // For a domain D, the name "ui" and the extension ".zip", this gives D + "ui.zip".
        return CGGlueMethod.instance.domain + packageName + (string)CGPreferences.settings["packageExtension"];
    }

    private static async Task<long> GetSize(string url)
    {
        // EnsureSuccessStatusCode throws on a non-success status, which faults the Task, and
        // Request then reports it as LoadDataError.
        using (HttpResponseMessage answer = await http.SendAsync(new HttpRequestMessage(HttpMethod.Head, url)))
            return answer.EnsureSuccessStatusCode().Content.Headers.ContentLength ?? 0;
    }

    // Waits for the server over frames; a failed request is reported, shows the LoadDataError dialog and calls nothing back.
    private static IEnumerator Request<T>(string packageName, Task<T> task, Action<T> onAnswer)
    {
        requests++;
        isRequestState = true;
        isDone = false;
        while (!task.IsCompleted)
            yield return null;
        // With two requests in flight, the first to finish leaves requests at 1 and isDone false;
        // the second brings it to 0 and sets isDone true.
        isRequestState = --requests > 0;
        isDone = !isRequestState;
        if (task.IsFaulted)
            Fail(packageName, task.Exception.InnerException, CGResourceManager.EState.LoadDataError);
        else
            onAnswer(task.Result);
    }

    private static void Fail(string packageName, Exception error, CGResourceManager.EState state)
    {
        Debug.LogError(string.Format("CGDataPacker {0}: {1}", packageName, error.Message));
        CGResourceManager.state = state;
    }

    // A package that can't be unpacked shows the DepressError dialog, a file that can't be written SaveDataError.
    private static bool Unpack(string packageName, byte[] data)
    {
        currentDownloadSize += data.Length;
        // Reading the zip or an entry's stream reports DepressError. Only the span from resolving
        // the path to writing the file reports SaveDataError.
        CGResourceManager.EState failure = CGResourceManager.EState.DepressError;
        try
        {
            using (ZipFile zip = new ZipFile(new MemoryStream(data)))
            {
                decompressFileCount += (int)zip.Count;
                foreach (ZipEntry entry in zip)
                {
                    if (entry.IsFile)
                    {
                        MemoryStream content = new MemoryStream();
                        using (Stream input = zip.GetInputStream(entry))
                            input.CopyTo(content);
                        failure = CGResourceManager.EState.SaveDataError;
                        string path = CGResourceManager.GetResourcePath(entry.Name);
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllBytes(path, content.ToArray());
                        failure = CGResourceManager.EState.DepressError;
                    }
                    decompressProgress++;
                }
            }
            return true;
        }
        catch (Exception e)
        {
            Fail(packageName, e, failure);
            return false;
        }
    }
}
