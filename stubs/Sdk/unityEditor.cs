// Stand-in for the disk-space and editor-panel plugins (unityEditor.SimpleDiskUtils, unityEditor.UnityEditorWindow): free space of the data path's drive; the panels answer with the path they propose from their arguments, as no dialog can be shown.
using System.IO;
using UnityEngine;

namespace unityEditor
{
    public static class SimpleDiskUtils
    {
        public static bool isPlugIn = true;

        /// <summary>
        /// Free space of the data path's drive, in MB.
        /// </summary>
        public static int getAvailableSpace()
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(Application.dataPath)));
            return (int)(drive.AvailableFreeSpace / (1024 * 1024));
        }
    }

    public static class UnityEditorWindow
    {
        public static string SaveFilePanel(string title, string directory, string defaultName, string extension)
        {
            return Path.Combine(directory, string.IsNullOrEmpty(extension) ? defaultName : defaultName + "." + extension);
        }

        public static string OpenFolderPanel(string title, string folder, string defaultName)
        {
            return Path.Combine(folder, defaultName);
        }
    }
}
