// Stand-in for the sspack sprite-sheet packer (sspack.ImagePacker): only the AtlasInfo type a field names.
namespace sspack
{
    public class ImagePacker
    {
        public class AtlasInfo
        {
        }
    }
}
