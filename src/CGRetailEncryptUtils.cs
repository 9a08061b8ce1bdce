public static class CGRetailEncryptUtils
{
    public static class CGIOSImageEncryption
    {
        /// <summary>
        /// The client's own image hiding on iOS: not reproduced here (only the "IOS" platform text reaches it).
        /// </summary>
        public static byte[] DecryptImage(byte[] data)
        {
            throw new System.NotSupportedException("CGIOSImageEncryption: the iOS image hiding is not reproduced");
        }
    }
}
