using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression;

public class ZFileInfo
{
	public string name;

	public int cmpSize;
	public int rawSize;
	/// <summary>
	/// Reads the info at off; returns the offset after it.
	/// </summary>
	public int Load(byte[] data, int off)
	{
		name = ZlibFilesPack.readstr(data, ref off);
		cmpSize = ZlibFilesPack.readint(data, off);
		rawSize = ZlibFilesPack.readint(data, off + 4);
		return off + 8;
	}
	public void Save(Stream sm)
	{
		ZlibFilesPack.writestr(sm, name);
		ZlibFilesPack.writeint(sm, cmpSize);
		ZlibFilesPack.writeint(sm, rawSize);
	}
	internal int getsavedsize()
	{
		return 2 + Encoding.UTF8.GetByteCount(name) + 8;
	}
}

public class ZPackHeader
{
	public int infosSize;
	public int fileNum;
	/// <summary>
	/// Reads the header at off and the index after it; null when they pass the len bytes there.
	/// </summary>
	public ZFileInfo[] ReadInfos(byte[] data, int off, int len)
	{
		infosSize = ZlibFilesPack.readint(data, off);
		fileNum = ZlibFilesPack.readint(data, off + 4);
		if (8 + infosSize > len)
			return null;
		ZFileInfo[] infos = new ZFileInfo[fileNum];
		off += 8;
		for (int i = 0; i < fileNum; i++)
		{
			infos[i] = new ZFileInfo();
			off = infos[i].Load(data, off);
		}
		return infos;
	}
}

public class ZSourceData
{
	public string name;
	public byte[] data;

	internal byte[] cmpdata;

	internal void compress()
	{
		Deflater deflater = new Deflater(Deflater.BEST_COMPRESSION);
		deflater.SetInput(data);
		deflater.Finish();
		MemoryStream ms = new MemoryStream();
		byte[] buf = new byte[4096];
		while (!deflater.IsFinished)
			ms.Write(buf, 0, deflater.Deflate(buf));
		cmpdata = ms.ToArray();
	}

	internal ZFileInfo getinfo()
	{
		ZFileInfo info = new ZFileInfo();
		info.name = name;
		info.cmpSize = cmpdata.Length;
		info.rawSize = data.Length;
		return info;
	}
}

/// <summary>
/// A pack: header (infosSize, fileNum), the index (per file: name, cmpSize, rawSize), then each
/// file's zlib data in index order. Words (16 bits) and ints (32 bits) are little-endian; a string
/// is a word of its UTF-8 length, then the bytes.
/// </summary>
public  class ZlibFilesPack
{
	/// <summary>
	/// Caps the size of the file index region: 1024 * 10 = 10240 bytes.
	/// </summary>
	public const int MAX_INFO_SIZE = 1024 * 10;


	internal static int readword(byte[] data, int off)
	{
		return data[off] | data[off + 1] << 8;
	}
	internal static int readint(byte[] data, int off)
	{
		return readword(data, off) | readword(data, off + 2) << 16;
	}
	internal static string readstr(byte[] data, ref int off)
	{
		int len = readword(data, off);
		string s = Encoding.UTF8.GetString(data, off + 2, len);
		off += 2 + len;
		return s;
	}

	internal static void writeword(Stream sm, int wd)
	{
		sm.WriteByte((byte)wd);
		sm.WriteByte((byte)(wd >> 8));
	}

	internal static void writeint(Stream sm, int i)
	{
		writeword(sm, i);
		writeword(sm, i >> 16);
	}
	internal static void writestr(Stream sm, string s)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(s);
		writeword(sm, bytes.Length);
		sm.Write(bytes, 0, bytes.Length);
	}

	/// <summary>
	/// Writes the pack of zsrc to savepath; returns its length, or 0 (and writes nothing) when the
	/// index passes MAX_INFO_SIZE.
	/// </summary>
	public static long GeneratePack(string savepath, ZSourceData[] zsrc)
	{
		ZFileInfo[] infos = new ZFileInfo[zsrc.Length];
		int infosSize = 0;
		for (int i = 0; i < zsrc.Length; i++)
		{
			zsrc[i].compress();
			infos[i] = zsrc[i].getinfo();
			infosSize += infos[i].getsavedsize();
		}
		if (infosSize > MAX_INFO_SIZE)
			return 0;
		using (FileStream sm = File.Create(savepath))
		{
			writeint(sm, infosSize);
			writeint(sm, zsrc.Length);
			foreach (ZFileInfo info in infos)
				info.Save(sm);
			foreach (ZSourceData src in zsrc)
				sm.Write(src.cmpdata, 0, src.cmpdata.Length);
			return sm.Length;
		}
	}
}
