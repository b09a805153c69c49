namespace FM.Core.Framework.Compression
{
    /// <summary> 
    /// Defines the generalized compression methods
    /// </summary> 
    public interface ICompressor
    {
        /// <summary>
        /// Compress 
        /// </summary>
        /// <param name="value"></param>
        /// <returns> </returns>
        byte[] Compress(string value);

        /// <summary>
        /// DeCompress 
        /// </summary>
        /// <param name="value"></param>
        /// <returns> </returns>
        string DeCompress(byte[] value);
    }
}
