public static class CGRetailEncryptUtils
{
    public static class CGIOSImageEncryption
    {
        public static byte[] DecryptImage(byte[] data)
        {
            return data;
        }
    }
}
