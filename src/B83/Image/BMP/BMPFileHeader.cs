/*
 * Holds the four fields of a BMP file header: the magic value, the file size, a reserved field and
 * the data offset.
 */
namespace B83.Image.BMP
{
    public struct BMPFileHeader
    {
        public ushort magic;
        public uint filesize;
        public uint reserved;
        public uint offset;
    }
}
