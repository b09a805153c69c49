namespace FM.Core.Framework.Compression
{
    /// <summary>
    ///  Defines the <strong> non-generic </strong> generalized method of compressing and decompressing messages.
    /// </summary>
    public interface ICompressManager
    {
        /// <summary>
        /// Compress message with registered algorithm.
        /// </summary>
        /// <param name="value">Value to be compressed.</param>
        /// <returns> compressed value as byte array. </returns>
        byte[] Compress(string value);

        /// <summary>
        /// Decompress message with provided decompression algorithm. 
        /// </summary>
        /// <param name="value">Value to be decompressed.</param>
        /// <param name="compressType">Method used for compression.</param>
        /// <returns> Decompressed string. </returns>
        string DeCompress(byte[] value, string compressType);

        /// <summary>
        /// Name of the registered compression algorithm.
        /// </summary>
        string CompressionAlgorithm { get; }
    }

}
