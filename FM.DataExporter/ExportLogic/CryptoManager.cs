using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace FM.DataExporter.ExportLogic
{
    /// <summary>
    /// Writes an encrypted export file. The file starts with a header, each part prefixed by its
    /// length as a 32-bit little-endian integer: the kind of content ("zip", "xps") in UTF-8, the AES
    /// key encrypted with the export certificate's public key, and the IV. The AES-CBC encrypted
    /// content follows.
    /// </summary>
    public static class CryptoManager
    {
        /// <summary>
        /// Writes the header to output and returns the stream to write the content through.
        /// Disposing the returned stream writes the last block and closes output.
        /// </summary>
        public static CryptoStream PrepareAndReturnAesEncryptionStream(IEncryptionKeys encryptionKeys, Stream output, string contentType)
        {
            using (var aes = encryptionKeys.CreateCryptographicObject())
            {
                var writer = new BinaryWriter(output);
                WritePart(writer, Encoding.UTF8.GetBytes(contentType ?? string.Empty));
                WritePart(writer, encryptionKeys.EncryptKey(aes.Key));
                WritePart(writer, aes.IV);
                writer.Flush();

                return new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);
            }
        }

        private static void WritePart(BinaryWriter writer, byte[] part)
        {
            writer.Write(part.Length);
            writer.Write(part);
        }
    }
}
