/*
 * Copies a folder under the Unity project root into Assets, overwriting existing files. Files
 * directly in the folder go into Assets itself, and each nested folder is recreated at its
 * relative path, so project/Plugins/Sub/b.txt with path "Plugins" lands at Assets/Sub/b.txt.
 */
using UnityEngine;
using System.IO;

public class UnityCopyFolder {

	/// <summary>
	/// Computed once, when the instance is created.
	/// </summary>
	private string currentProjectFolder = UnityFolder.GetProjectPath();

	public void CopyProjectPathToAssets(string path)
	{
		string tempCurrentFolderPath = currentProjectFolder + "/" + path;
		
		string[] folderList = UnityFolder.GetAllFolderPath (tempCurrentFolderPath);
		
		UnityFolder.CopyAllFiles (tempCurrentFolderPath, UnityFolder.GetAssetsPath ());


		//创建文件夹
		for (int i = 0; i < folderList.Length; i++) {
			string tempCurrentChildPath = UnityFolder.ClipFolderPath (tempCurrentFolderPath, folderList [i]);
			string tempFolderpath = UnityFolder.GetPathUnderAssets(tempCurrentChildPath);
			if(!Directory.Exists(tempFolderpath))
				Directory.CreateDirectory(tempFolderpath);


			UnityFolder.CopyAllFiles(folderList[i],tempFolderpath);
		}


	} 

}
