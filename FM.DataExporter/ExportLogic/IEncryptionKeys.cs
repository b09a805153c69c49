/*
 * Holds an RSA key, creates Aes objects and encrypts key bytes.
 */
using System.Security.Cryptography;

namespace FM.DataExporter.ExportLogic
{
    public interface IEncryptionKeys
    {
        RSA EncryptionKey { get; set; }

        Aes CreateCryptographicObject();

        byte[] EncryptKey(byte[] key);
    }
}
