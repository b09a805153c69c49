namespace FM.Core.Framework.Compression
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Text;

    /// <summary>
    /// Compresses the stored documents with the algorithm the server configuration names
    /// (System.CompressionAlgorithm, a one-character code stored with each document in its Compression column)
    /// and decompresses each document with the algorithm its own code names, so documents stored under an
    /// older algorithm stay readable.
    /// Codes: "0" - no compression (the text as UTF-8; also what a document without a code is read as),
    /// "1" - GZip over the UTF-8 text. A server without the setting stores with "0".
    /// </summary>
    public class CompressManager : ICompressManager
    {
        public const string NoCompression = "0";
        public const string GZip = "1";

        private static readonly IDictionary<string, ICompressor> Compressors = new Dictionary<string, ICompressor>
        {
            { NoCompression, new NoCompressor() },
            { GZip, new GZipCompressor() },
        };

        private readonly IServerConfiguration serverConfiguration;

        public CompressManager(IServerConfiguration serverConfiguration)
        {
            this.serverConfiguration = serverConfiguration;
        }

        public string CompressionAlgorithm
        {
            get
            {
                var configured = serverConfiguration.CompressionAlgorithm;
                return string.IsNullOrEmpty(configured) ? NoCompression : configured;
            }
        }

        public byte[] Compress(string value)
        {
            return CompressorFor(CompressionAlgorithm).Compress(value);
        }

        public string DeCompress(byte[] value, string compressType)
        {
            return CompressorFor(string.IsNullOrEmpty(compressType) ? NoCompression : compressType).DeCompress(value);
        }

        private static ICompressor CompressorFor(string code)
        {
            ICompressor compressor;
            if (!Compressors.TryGetValue(code, out compressor))
            {
                throw new NotSupportedException(string.Format("Unknown compression algorithm '{0}'.", code));
            }
            return compressor;
        }
    }

    /// <summary>Code "0": the text as UTF-8 bytes.</summary>
    public class NoCompressor : ICompressor
    {
        public byte[] Compress(string value)
        {
            return value == null ? null : Encoding.UTF8.GetBytes(value);
        }

        public string DeCompress(byte[] value)
        {
            return value == null ? null : Encoding.UTF8.GetString(value);
        }
    }

    /// <summary>Code "1": GZip over the UTF-8 text.</summary>
    public class GZipCompressor : ICompressor
    {
        public byte[] Compress(string value)
        {
            if (value == null)
            {
                return null;
            }
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    var bytes = Encoding.UTF8.GetBytes(value);
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return output.ToArray();
            }
        }

        public string DeCompress(byte[] value)
        {
            if (value == null)
            {
                return null;
            }
            using (var gzip = new GZipStream(new MemoryStream(value), CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
