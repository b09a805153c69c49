/*
 * Encrypts a short XML payload through CryptoManager with only the public half of an RSA key, then
 * takes the output apart by hand to show it is recovered with the private half. The output is read
 * back as length-prefixed fields (the "zip" tag, the RSA-wrapped AES key, the IV) followed by the
 * AES ciphertext.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using FM.DataExporter.ExportLogic;
using Xunit;

namespace FM.Tests.DataExporter
{
    // Every file the XML exporter writes (ExportData.dat, the patients' archives, the report
    // printouts) goes through CryptoManager with the key of the certificate chosen at export.
    public class ExportEncryptionTests
    {
        [Fact]
        public void An_exported_file_can_be_read_back_only_with_the_certificate_private_key()
        {
            using (var certificateKey = RSA.Create())
            {
                certificateKey.KeySize = 2048;
                var keys = new EncryptionKeys { EncryptionKey = RSA.Create() };
                // The export key gets only the public parameters (false), so the exporter's key
                // cannot decrypt; the private key stays with certificateKey.
                keys.EncryptionKey.ImportParameters(certificateKey.ExportParameters(false));
                var content = Encoding.UTF8.GetBytes("<ExportImport>patients and users</ExportImport>");
                var file = new MemoryStream();

                // The bytes are read only after this stream is disposed, so whatever it writes on
                // close is included.
                using (var encrypting = CryptoManager.PrepareAndReturnAesEncryptionStream(keys, file, "zip"))
                {
                    encrypting.Write(content, 0, content.Length);
                }

                var reader = new BinaryReader(new MemoryStream(file.ToArray()));
                // Each header field is an Int32 byte count followed by that many bytes; the first
                // holds the extension passed in.
                Assert.Equal("zip", Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32())));
                var encryptedKey = reader.ReadBytes(reader.ReadInt32());
                var iv = reader.ReadBytes(reader.ReadInt32());
                // A count larger than what remains just reads to the end of the stream, which is
                // all ciphertext.
                var encryptedContent = reader.ReadBytes(int.MaxValue / 2);
                Assert.NotEqual(content, encryptedContent);

                using (var aes = Aes.Create())
                {
                    // The padding must match the one used to wrap the key; with another padding
                    // this decrypt fails.
                    var key = certificateKey.Decrypt(encryptedKey, RSAEncryptionPadding.OaepSHA1);
                    var decrypted = aes.CreateDecryptor(key, iv).TransformFinalBlock(encryptedContent, 0, encryptedContent.Length);
                    Assert.Equal(content, decrypted);
                }
            }
        }
    }
}
