// Stand-in for the B83 BMP loader library (B83.Image.BMP.BMPLoader, BitmapInfoHeader): the types the code holds, with no members, as nothing calls any.
namespace B83.Image.BMP
{
    public struct BitmapInfoHeader
    {
    }

    public class BMPLoader
    {
    }
}
