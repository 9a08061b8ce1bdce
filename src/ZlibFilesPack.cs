using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression;

public class ZFileInfo
{
	public string name;

	public int cmpSize;
	public int rawSize;
	public int Load(byte[] data, int off)
	{
		return 0;
	}
	public void Save(Stream sm)
	{
	}
	internal int getsavedsize()
	{
		return 0;
	}
}

public class ZPackHeader
{
	public int infosSize;
	public int fileNum;
	public ZFileInfo[] ReadInfos(byte[] data, int off, int len)
	{
		return null;
	}
}

public class ZSourceData
{
	public string name;
	public byte[] data;

	internal byte[] cmpdata;

	internal void compress()
	{
	}

	internal ZFileInfo getinfo()
	{
		return null;
	}
}

public  class ZlibFilesPack
{
	/// <summary>
	/// Caps the size of the file index region: 1024 * 10 = 10240 bytes.
	/// </summary>
	public const int MAX_INFO_SIZE = 1024 * 10;


	internal static int readword(byte[] data, int off)
	{
		return 0;
	}
	internal static int readint(byte[] data, int off)
	{
		return 0;
	}
	internal static string readstr(byte[] data, ref int off)
	{
		return null;
	}

	internal static void writeword(Stream sm, int wd)
	{
	}

	internal static void writeint(Stream sm, int i)
	{
	}
	internal static void writestr(Stream sm, string s)
	{
	}

	public static long GeneratePack(string savepath, ZSourceData[] zsrc)
	{
        return 0;
	}
}
