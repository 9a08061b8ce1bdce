/*
 * Keeps static caches keyed by name of textures and bitmap data, with each entry recording which
 * use types still hold it. A TextureAsset adds a user as it hands out its texture or assigns it to
 * a RawImage, and drops the texture once the last use type releases it. SimpleTextureData does the
 * same for bitmap data. Fight and UI accesses stamp an entry with the current real time, while any
 * other use type resets that stamp to zero.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using B83.Image.BMP;


public class TextureManager
{
	private class TextureAsset : System.IDisposable
	{
		private int assetCost;
		private Texture2D texture;
		/// <summary>
		/// A set, so repeated requests from one use type count once, and a single UnUse of that
		/// type removes it.
		/// </summary>
		private HashSet<ETextureUseType> users;
		/// <summary>
		/// SetTexture adds each RawImage it assigns this texture to, holding each image once.
		/// </summary>
		public HashSet<UnityEngine.UI.RawImage> refs;
		public bool canRemove
		{
			get
			{
				return false;
			}
		}
		public bool uiUseOnly
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Real-time seconds of the last Fight or UI access, or 0 after an access by any other use
		/// type.
		/// </summary>
		public float verTime
		{
			get;
			private set;
		}
		public string name
		{
			get;
			private set;
		}

		/// <summary>
		/// Dropping the reference makes IsEnable false, after which SetTexture and UnUse stop
		/// tracking users.
		/// </summary>
		public void Dispose()
		{
			if (texture != null)
			{
				texture = null;
			}
		}

		/// <summary>
		/// Unlike SetTexture, this records the user even when the texture is gone, and then returns
		/// null.
		/// </summary>
		public Texture2D GetTexture(ETextureUseType useType)
		{
			if (useType == ETextureUseType.Fight || useType == ETextureUseType.UI)
			{
				verTime = Time.realtimeSinceStartup;
			}
			else
			{
				verTime = 0;
			}

			users.Add(useType);
			return texture;
		}

		public void SetTexture(ETextureUseType useType, RawImage refImage)
		{
			if (useType == ETextureUseType.Fight || useType == ETextureUseType.UI)
				verTime = Time.realtimeSinceStartup;
			else
				verTime = 0;

			// On a disposed asset, UnUse returns at once, so no user is tracked and refImage keeps
			// whatever texture it had.
			if (IsEnable() == false)
			{
				UnUse(useType);
				return;
			}

			users.Add(useType);
			if (refImage)
			{
				refImage.texture = this.texture;
				refs.Add(refImage);
			}
		}

		public void UnUse(ETextureUseType useType)
		{
			if (IsEnable() == false)
			{
				return;
			}

			users.Remove(useType);

			// Example: Fight and UI both hold the asset; releasing Fight leaves one user, and
			// releasing UI then empties the set and disposes.
			if (users.Count == 0)
			{
				Dispose();
			}
		}


		public bool IsEnable()
		{
			return this.texture != null;
		}
	}

	public class ImageInfo
	{
		public string filePath;
		public string name;
		public int position;
		public int size;
	}

	private class SimpleTextureData
	{
		private SimpleBmpData imageData;
		private HashSet<ETextureUseType> users;

		public SimpleBmpData GetImageData(ETextureUseType useType)
		{
			users.Add(useType);
			return imageData;
		}

		public void UnUse(ETextureUseType useType)
		{
			// Once imageData is null, further releases are ignored, though GetImageData still adds
			// users and returns null.
			if (imageData == null)
				return;
			users.Remove(useType);

			if (users.Count == 0)
			{
				imageData = null;
			}
		}

		public bool canRemove
		{
			get
			{
				return false;
			}
		}
	}

	public static readonly string PMG_PACKEDNAME;
	public static readonly string JMG_PACKEDNAME;
	private static readonly int maxAssetSize_L;
	private static readonly int maxAssetSize_M;
	private static readonly int maxAssetSize_S;
	public static B83.Image.BMP.BMPLoader BmpLoader = new B83.Image.BMP.BMPLoader();
	protected static Dictionary<string, ImageInfo> jpgInfos = null;
	protected static Dictionary<string, ImageInfo> bmpInfos = null;
	protected static Dictionary<string, ImageInfo> pngInfos = null;
	private static Dictionary<string, TextureAsset> textureAssetDic = new Dictionary<string, TextureAsset>();
	private static Dictionary<string, SimpleTextureData> simpleTextureDatas = new Dictionary<string, SimpleTextureData>();
	private static Dictionary<string, string> bmpImages = null;
	private static System.IO.FileStream jpgStream = null;
	private static System.IO.FileStream bmpStream = null;
	private static System.IO.FileStream pngStream = null;
	private static int maxAssetSize;
	private static int totalUICost = 0;
	public static void Init()
	{
	}

	public static void Clear()
	{
		// Only the texture cache is emptied; simpleTextureDatas, bmpImages and the stream fields
		// are left as they are.
		textureAssetDic.Clear();
	}

	private static int GetAssetSize()
	{
		return 0;
	}

	public static void CheckTextureCost()
	{
	}

	private static void UnUesTestureAsset(string texName, ETextureUseType useType)
	{
	}

	// 读取jpg
	public static UnityEngine.Texture2D GetJpg(ETextureUseType useType, string name)
	{
		return null;
	}

	// 读取bmp
	public static UnityEngine.Texture2D GetBmp(ETextureUseType useType, string name)
	{
		return null;
	}

	//以异步方式读取bmp
	public static void GetBmpByCallBack(ETextureUseType useType, string name, LuaFunction callback)
	{
	}


	public static void SetPng(ETextureUseType useType, string name, RawImage rawImage)
	{
	}

	public static void SetPngByCallBack(ETextureUseType useType, string name, RawImage rawImage, LuaFunction callback)
	{
	}

	public static void GetPngSingleTexture(string name, LuaFunction callback)
	{
	}

	// 释放指定类型的纹理使用
	public static void ClearUseType(ETextureUseType useType)
	{
	}

	// 从原始位图自动数据中解析出指定图像数据（start - 指定从图像数据中获取纹理数据的正确起始地址）
	private static byte[] GetSinglePicData(B83.Image.BMP.BitmapInfoHeader info, byte[] data, int start, int page)
	{
		return null;
	}

	//构建单独图片数据
	private static void GenerateSinglePic(SimpleBmpData bmpData, int idx, int page)
	{
	}

	// 由原始图像数据创建2D纹理
	public static void DrawSimpleBmp(Texture2D tex, SimpleBmpData bmpData, int start, int page)
	{
	}

	public static void DrawTexture(Texture2D tex, byte[] rawData)
	{
	}

	public static SimpleBmpData GetSimpleBmpData(ETextureUseType useType, string name)
	{
		return null;
	}

	//从bmp对应数据中抽取color32数据
	static byte[] Read32Bitbytes(SimpleBmpData bmpData, int start, int page)
	{
		return null;
	}

	static byte[] Read24Bitbytes(SimpleBmpData bmpData, int start, int page)
	{
		return null;
	}
	static byte[] Read16Bitbytes(SimpleBmpData bmpData, int start, int page)
	{
		return null;
	}

	static byte[] ReadIndexBytes(SimpleBmpData bmpData, int start, int page)
	{
		return null;
	}

	private static int GetShiftCount(uint mask)
	{
		return 0;
	}
}
