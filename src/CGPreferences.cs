using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// The client's settings: paths, suffixes, folder names, platform text and the language table.
/// </summary>
public static class CGPreferences
{
    /// <summary>
    /// The client's one settings file, settings.json next to the binaries.
    /// </summary>
    public static readonly JObject settings = JObject.Parse(File.ReadAllText(Path.Combine(Application.dataPath, "settings.json")));

    /// <summary>
    /// A table of texts by key, read from the language file the settings name.
    /// </summary>
    public class Language
    {
        private JObject texts = JObject.Parse(File.ReadAllText(Path.Combine(Application.dataPath, (string)settings["languageFile"])));

        /// <summary>
        /// The text for key, or the key itself when the table lacks it.
        /// </summary>
        public string Get(string key)
        {
            return (string)texts[key] ?? key;
        }
    }

    public static string downloadTextSuffix = (string)settings["downloadTextSuffix"];
    public static Language language = new Language();
    public static string platformText = (string)settings["platformText"];
    public static string resourceFileExtension = (string)settings["resourceFileExtension"];
    public static string resourceFolderName = (string)settings["resourceFolderName"];
    /// <summary>
    /// The device's storage (Application.persistentDataPath).
    /// </summary>
    public static string resourcePath = Application.persistentDataPath;
    public static string scriptsFolderName = (string)settings["scriptsFolderName"];
    public static string zipPath = (string)settings["zipPath"];
}
