// Stand-in for the Unity engine (UnityEngine): textures, sprites, materials, shaders, fonts, audio clips and text assets as plain holders, so the client runs without Unity.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public enum TextureFormat
	{
		Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, RGBA4444 = 13, BGRA32 = 14, DXT1 = 10, DXT5 = 12, ETC_RGB4 = 34, ETC2_RGBA8 = 47
	}

	public class Texture : Object
	{
		protected int m_Width, m_Height;
		public virtual int width { get { return m_Width; } set { m_Width = value; } }
		public virtual int height { get { return m_Height; } set { m_Height = value; } }
	}

	public class Texture2D : Texture
	{
		Color32[] m_Pixels;
		public TextureFormat format { get; private set; }
		public bool isReadable { get { return true; } }

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true, false) { }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false) { }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
		{
			format = textureFormat;
			Resize(width, height, new Color32(205, 205, 205, 255));
		}

		internal void Resize(int width, int height, Color32 fill)
		{
			m_Width = Math.Max(width, 0); m_Height = Math.Max(height, 0);
			m_Pixels = new Color32[m_Width * m_Height];
			for (int i = 0; i < m_Pixels.Length; i++) m_Pixels[i] = fill;
		}
		internal void SetFormat(TextureFormat f) { format = f; }

		int Index(int x, int y)
		{
			x = Math.Max(0, Math.Min(x, m_Width - 1)); y = Math.Max(0, Math.Min(y, m_Height - 1));
			return y * m_Width + x;
		}
		public Color GetPixel(int x, int y) { return m_Pixels.Length == 0 ? Color.clear : (Color)m_Pixels[Index(x, y)]; }
		/// <summary>
		/// This stub returns the nearest pixel with no filtering. Unity interpolates between the
		/// four surrounding pixels. For example, u = 0.5 on a 4-wide texture reads column 2 alone.
		/// </summary>
		public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(u * m_Width), (int)(v * m_Height)); }
		public void SetPixel(int x, int y, Color color) { if (m_Pixels.Length > 0) m_Pixels[Index(x, y)] = color; }
		public Color[] GetPixels() { Color[] c = new Color[m_Pixels.Length]; for (int i = 0; i < c.Length; i++) c[i] = m_Pixels[i]; return c; }
		public void SetPixels(Color[] colors) { for (int i = 0; i < colors.Length && i < m_Pixels.Length; i++) m_Pixels[i] = colors[i]; }
		public Color32[] GetPixels32() { return (Color32[])m_Pixels.Clone(); }
		public void SetPixels32(Color32[] colors) { Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length)); }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
	}

	public static class ImageConversion
	{
		// Takes the size from a PNG (IHDR) or JPEG (SOF0/SOF2) header; the pixels are left opaque white.
		public static bool LoadImage(this Texture2D tex, byte[] data) { return LoadImage(tex, data, false); }
		/// <summary>
		/// markNonReadable is ignored, so the texture stays readable. In Unity, passing true makes
		/// the pixel data unreadable afterwards.
		/// </summary>
		public static bool LoadImage(this Texture2D tex, byte[] data, bool markNonReadable)
		{
			if (!ReadSize(data, out int w, out int h, out bool png)) return false;
			tex.SetFormat(png ? TextureFormat.RGBA32 : TextureFormat.RGB24);
			tex.Resize(w, h, new Color32(255, 255, 255, 255));
			return true;
		}

		internal static bool IsImage(byte[] data) { return ReadSize(data, out _, out _, out _); }

		static bool ReadSize(byte[] d, out int w, out int h, out bool png)
		{
			w = h = 0; png = false;
			if (d == null || d.Length < 24) return false;
			if (d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G' && d[12] == 'I' && d[13] == 'H' && d[14] == 'D' && d[15] == 'R')
			{
				w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
				h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
				png = true;
				return w > 0 && h > 0;
			}
			if (d[0] != 0xFF || d[1] != 0xD8) return false;
			int i = 2;
			while (i + 9 < d.Length)
			{
				if (d[i] != 0xFF) { i++; continue; }
				byte marker = d[i + 1];
				if (marker == 0xFF) { i++; continue; }
				if (marker == 0xD8 || marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7)) { i += 2; continue; }
				int len = (d[i + 2] << 8) | d[i + 3];
				if (marker == 0xC0 || marker == 0xC2)
				{
					h = (d[i + 5] << 8) | d[i + 6];
					w = (d[i + 7] << 8) | d[i + 8];
					return w > 0 && h > 0;
				}
				if (marker == 0xD9 || marker == 0xDA) return false;
				i += 2 + len;
			}
			return false;
		}
	}

	public sealed class RenderTexture : Texture { }

	public sealed class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Rect textureRect { get { return rect; } }
		// In pixels from the rect's bottom-left corner, as Unity gives it.
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; }
		public Vector4 border { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, name = texture == null ? "" : texture.name };
		}
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
		public static Shader Find(string name)
		{
			lock (s_Shaders)
			{
				// Any name gives a shader here, created on first request and cached. Unity's
				// Shader.Find returns null when no shader of that name exists.
				if (!s_Shaders.TryGetValue(name, out Shader s) || s == null) s_Shaders[name] = s = new Shader { name = name };
				return s;
			}
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
		public Shader shader { get; set; }

		public Material(Shader shader) { this.shader = shader; name = shader == null ? "" : shader.name; }
		public Material(Material source)
		{
			shader = source.shader; name = source.name;
			foreach (var kv in source.m_Floats) m_Floats[kv.Key] = kv.Value;
			foreach (var kv in source.m_Colors) m_Colors[kv.Key] = kv.Value;
			foreach (var kv in source.m_Textures) m_Textures[kv.Key] = kv.Value;
		}

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		/// <summary>
		/// This stub knows only the properties set so far on this material or its source. Unity
		/// answers from the shader's declared properties.
		/// </summary>
		public bool HasProperty(string name) { return m_Floats.ContainsKey(name) || m_Colors.ContainsKey(name) || m_Textures.ContainsKey(name); }
		public float GetFloat(string name) { return m_Floats.TryGetValue(name, out float v) ? v : 0f; }
		public void SetFloat(string name, float value) { m_Floats[name] = value; }
		public Color GetColor(string name) { return m_Colors.TryGetValue(name, out Color v) ? v : Color.white; }
		public void SetColor(string name, Color value) { m_Colors[name] = value; }
		public Texture GetTexture(string name) { return m_Textures.TryGetValue(name, out Texture v) ? v : null; }
		public void SetTexture(string name, Texture value) { m_Textures[name] = value; }
	}

	public class Font : Object
	{
		public delegate void FontTextureRebuildCallback();
		public static event Action<Font> textureRebuilt;
		public Font() { }
		public Font(string name) { this.name = name; }
		public Material material { get; set; }
		public int fontSize { get; set; } = 14;
		public bool dynamic { get { return true; } }
	}

	public sealed class AudioClip : Object
	{
		public delegate void PCMReaderCallback(float[] data);
		public delegate void PCMSetPositionCallback(int position);
		public float length { get; internal set; }
		public int samples { get; internal set; }
		public int channels { get; internal set; } = 1;
		public int frequency { get; internal set; } = 44100;
	}

	// No audio device here: a clip played is not heard.
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;
		public TextAsset() : this("") { }
		public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
		internal TextAsset(byte[] bytes, string name) { m_Bytes = bytes ?? new byte[0]; this.name = name; }
		public byte[] bytes { get { return m_Bytes; } }
		public string text
		{
			get
			{
				int bom = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_Bytes, bom, m_Bytes.Length - bom);
			}
		}
		public override string ToString() { return text; }
	}
}
