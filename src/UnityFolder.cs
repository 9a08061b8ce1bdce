/*
 * Path and file helpers built on Application.dataPath: they derive the project and Assets paths,
 * list every nested folder, and copy or delete the files that sit directly in one folder.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class UnityFolder {
	static public string GetProjectPath()
	{
		// Drops the last '/' segment of dataPath: "C:/Game/Assets" splits into C:, Game and Assets
		// and is rebuilt as "C:/Game".
		string tempPath = Application.dataPath;
		string[] tempStringList = tempPath.Split('/');
		string rPath = tempStringList[0];
		for (int i = 1; i < tempStringList.Length - 1; i++) {
		
			rPath += "/" + tempStringList[i];
		}
		return rPath;
	}
	static public string GetAssetsPath()
	{
		return Application.dataPath;
	}
	static public string GetPathUnderProject(string path)
	{
		return GetProjectPath() + "/" + path;
	}
	static public string GetPathUnderAssets(string path)
	{
		return GetAssetsPath() + "/" + path;
	}
	static public string[] GetAllFolderPath(string path)
	{
		return Directory.GetDirectories(path, "*", SearchOption.AllDirectories);
	}
	static public string ClipFolderPath(string parenrPath , string fullPath)
	{
		// Removes every occurrence of the parent path, then the first character, taken as the
		// separator: parent "P/Src" and full "P/Src/Sub" give "/Sub", then "Sub".
		string tempFolderPath = fullPath.Replace(parenrPath, "");
		string rPath = tempFolderPath.Remove(0,1);
		return rPath;
	}
	static public void CopyAllFiles(string sourcePath,string destinationPath)
	{
		DirectoryInfo info = new DirectoryInfo(sourcePath);
		foreach (FileSystemInfo fsinfo in info.GetFileSystemInfos())
		{
			// Only files are copied, not subfolders, and a file of the same name at the
			// destination is overwritten.
			if (fsinfo is FileInfo) File.Copy(fsinfo.FullName, destinationPath + "/" + fsinfo.Name, true);
		}
	}
	static public void DeleteFolder(string folderPath)
	{
		DirectoryInfo dirInfo = new DirectoryInfo (folderPath);
		// Deletes only the files directly in the folder; subfolders and the folder itself remain.
		FileInfo[] fileInfos = dirInfo.GetFiles ();
		foreach (FileInfo item in fileInfos) {
			File.Delete(item.FullName);
		}
	} 

}
