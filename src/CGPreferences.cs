using System.Collections.Generic;

/// <summary>
/// The client's settings: paths, suffixes, folder names, platform text and the language table.
/// </summary>
public static class CGPreferences
{
    /// <summary>
    /// A table of texts by key.
    /// </summary>
    public class Language
    {
        private Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// The text for key, or the key itself when the table lacks it.
        /// </summary>
        public string Get(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }

    public static string downloadTextSuffix;
    public static Language language = new Language();
    public static string platformText;
    public static string resourceFileExtension;
    public static string resourceFolderName;
    public static string resourcePath;
    public static string scriptsFolderName;
    public static string zipPath;
}
