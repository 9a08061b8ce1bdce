/// <summary>
/// Holds one RGB colour as byte channels plus a privately set data array; static Copy and Tint work
/// on whole colour tables passed by ref, so they may replace the caller's array.
/// </summary>
public class TSColor
{
    public const int COLOR_TABLE_SIZE = 256;
    public const int COLOR_BASE = 25;
    public const int COLOR_PART_SIZE = 16;
    public byte r { get; set; }
    public byte g { get; set; }
    public byte b { get; set; }
    public byte[] data { get; private set; }
    public static void Copy(TSColor[] sourceTable, ref TSColor[] destTable) { }
    public static void Tint(ref TSColor[] destTable, TSColor[] sourceTable, int colorPart, int tintR, int tintG, int tintB) { }
    public static void Tint(ref TSColor[] colorTable, EColorPart colorPart, int colorTint1, int colorTint2, int colorTint3, int colorTint4, int colorTint5) { }
}
