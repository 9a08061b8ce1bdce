/// <summary>
/// Holds an image's full width and height, an offset and size for a data region (all zero by
/// default), and a raw byte array.
/// </summary>
public class Bmp
{
    public int width, height;
    public int dataOffsetX = 0, dataOffsetY = 0;
    public int dataWidth = 0, dataHeight = 0;
    public byte[] data;
}
