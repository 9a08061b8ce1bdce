/*
 * Gunzips a whole byte array in memory and returns it; ThreadManager uses it for UPDATE_EXTRACT
 * events.
 */
using System.IO;
using System.IO.Compression;

public static class CGGZip
{
    public static byte[] Decompress(byte[] data)
    {
        using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
        using (var output = new MemoryStream())
        {
            input.CopyTo(output);
            return output.ToArray();
        }
    }
}
