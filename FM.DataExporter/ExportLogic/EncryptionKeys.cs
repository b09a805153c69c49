using System.Security.Cryptography;

namespace FM.DataExporter.ExportLogic
{
    /// <summary>
    /// The public key of the certificate chosen for the export (set by EncryptionHandler). Each
    /// exported file is encrypted with a fresh AES key, which is itself encrypted with this key so
    /// that only the holder of the certificate's private key can read the export.
    /// </summary>
    public class EncryptionKeys : IEncryptionKeys
    {
        public RSA EncryptionKey { get; set; }

        /// <summary>
        /// A new AES-256 (CBC) object with its own random key and IV.
        /// </summary>
        public Aes CreateCryptographicObject()
        {
            var aes = Aes.Create();
            aes.KeySize = 256;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.GenerateKey();
            aes.GenerateIV();
            return aes;
        }

        /// <summary>
        /// Encrypts an AES key with the certificate's public key (OAEP padding).
        /// </summary>
        public byte[] EncryptKey(byte[] key)
        {
            return EncryptionKey.Encrypt(key, RSAEncryptionPadding.OaepSHA1);
        }
    }
}
