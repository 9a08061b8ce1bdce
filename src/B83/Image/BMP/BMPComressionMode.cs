/*
 * Lists BMP compression modes as numbers, implicit 0 through 6 and then explicit 11 through 13.
 */
namespace B83.Image.BMP
{  
    public enum BMPComressionMode
    {
        BI_RGB,
        BI_RLE8,
        BI_RLE4,
        BI_BITFIELDS,
        BI_JPEG,
        BI_PNG,
        BI_ALPHABITFIELDS,
        BI_CMYK = 11,
        BI_CMYKRLE8 = 12,
        BI_CMYKRLE4 = 13
    }
}
