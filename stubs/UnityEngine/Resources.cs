// Stand-in for the Unity engine (UnityEngine): Resources, AssetBundle and AsyncOperation over plain files, so the client runs without Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		// Everything here loads at once, so an operation is done when it is handed out.
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
		public event Action<AsyncOperation> completed { add { value?.Invoke(this); } remove { } }
	}

	// Turns a file into the asset Unity would give for it.
	static class AssetFiles
	{
		static readonly string[] s_Text = { ".txt", ".bytes", ".json", ".lua", ".xml", ".csv", ".html", ".htm", ".yaml" };
		static readonly string[] s_Image = { ".png", ".jpg", ".jpeg" };
		static readonly string[] s_Audio = { ".mp3", ".ogg", ".wav", ".aif", ".aiff" };

		internal static GameObject Placeholder(string name)
		{
			// A prefab asset: outside the scene until instantiated.
			GameObject go = new GameObject(name, false);
			go.m_Transform = new Transform { m_GameObject = go };
			go.m_Components.Add(go.m_Transform);
			return go;
		}

		internal static Object FromFile(string file, string assetName, Type type)
		{
			string ext = (Path.GetExtension(assetName).Length > 0 ? Path.GetExtension(assetName) : Path.GetExtension(file)).ToLowerInvariant();
			string name = Path.GetFileNameWithoutExtension(assetName);
			if (type == typeof(GameObject) || ext == ".prefab" || Directory.Exists(file))
				return type.IsAssignableFrom(typeof(GameObject)) ? Placeholder(name) : null;
			byte[] bytes = File.ReadAllBytes(file);
			if (typeof(Texture).IsAssignableFrom(type) || type == typeof(Sprite) || (type == typeof(Object) && (s_Image.Contains(ext) || ImageConversion.IsImage(bytes))))
			{
				if (!type.IsAssignableFrom(typeof(Texture2D)) && type != typeof(Sprite)) return null;
				Texture2D tex = new Texture2D(2, 2, TextureFormat.RGBA32, false) { name = name };
				if (!tex.LoadImage(bytes)) return null;
				return type == typeof(Sprite) ? Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f)) : (Object)tex;
			}
			if (type == typeof(AudioClip) || (type == typeof(Object) && s_Audio.Contains(ext))) return new AudioClip { name = name };
			if (type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(bytes, name);
			return null;
		}
	}

	public sealed class Resources
	{
		static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		static string Root
		{
			get
			{
				string v = Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH");
				return string.IsNullOrEmpty(v) ? Path.Combine(Application.dataPath, "Resources") : v;
			}
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		// path has no extension, as in Unity; the first file of that name under the Resources folder is taken.
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path)) return null;
			string full = Path.Combine(Root, path.Replace('\\', '/'));
			string dir = Path.GetDirectoryName(full), file = Path.GetFileName(full);
			if (!Directory.Exists(dir)) return null;
			string key = full + "|" + systemTypeInstance.FullName;
			lock (s_Loaded)
				if (s_Loaded.TryGetValue(key, out Object cached) && cached != null) return cached;
			string found = Directory.Exists(full) ? full : null;
			if (found == null)
				foreach (string f in Directory.GetFiles(dir, file + ".*").OrderBy(f => f, StringComparer.Ordinal))
					if (Path.GetFileNameWithoutExtension(f) == file && !f.EndsWith(".meta")) { found = f; break; }
			if (found == null) return null;
			Object asset = AssetFiles.FromFile(found, file, systemTypeInstance);
			if (asset != null) lock (s_Loaded) s_Loaded[key] = asset;
			return asset;
		}

		internal static void Clear() { lock (s_Loaded) s_Loaded.Clear(); }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
		/// <summary>
		/// The body is empty here, so nothing is released. Unity unloads the given asset from
		/// memory.
		/// </summary>
		public static void UnloadAsset(Object assetToUnload) { }
	}

	// A bundle is one file here: its assets are that file read as the type asked for.
	public class AssetBundle : Object
	{
		string m_Path;
		public static AssetBundle LoadFromFile(string path)
		{
			if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
			return new AssetBundle { m_Path = path, name = Path.GetFileName(path) };
		}
		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
		public Object LoadAsset(string name, Type type)
		{
			if (m_Path == null || !File.Exists(m_Path)) return null;
			return AssetFiles.FromFile(m_Path, name ?? "", type);
		}
		/// <summary>
		/// This stub returns at most one asset, which is the file read under the bundle's own name.
		/// Unity returns every asset the bundle holds.
		/// </summary>
		public Object[] LoadAllAssets() { Object o = LoadAsset(name, typeof(Object)); return o == null ? new Object[0] : new[] { o }; }
		public T[] LoadAllAssets<T>() where T : Object { T o = LoadAsset<T>(name); return o == null ? new T[0] : new[] { o }; }
		/// <summary>
		/// Here the bundle only forgets its file, and the argument is ignored. In Unity, passing
		/// true also destroys the objects already loaded from the bundle.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects) { m_Path = null; }
	}
}
