namespace FM.Core.Repositories
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Computes and verifies salted password hashes
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/questions/2138429/hash-and-salt-passwords-in-c-sharp
    /// </remarks>
    public sealed class PasswordHash
    {
        /// <summary>
        /// Note that  this is hardcoded for SHA256Managed
        /// </summary>
        private static readonly HashAlgorithm HashProvider = new SHA256Managed();         

        /// <summary>
        /// Number of bytes used for salt.
        /// </summary>
        private const int SaltLength = 16;

        /// <summary>
        /// Number of salt bytes of the older single SHA-256 hashes, which still verify.
        /// </summary>
        private const int LegacySaltLength = 6;

        /// <summary>
        /// PBKDF2 (HMAC-SHA256) iterations of new hashes.
        /// </summary>
        private const int Iterations = 10000;

        private const int HashLengthInBytes = 32;

        /// <summary>
        /// Uses a string as input and returns the salted hash as a base64 string
        /// </summary>
        /// <remarks>
        /// http://stackoverflow.com/questions/2138429/hash-and-salt-passwords-in-c-sharp
        /// </remarks>
        public static string ComputeHash(string password)
        {
            byte[] salt = CreateSalt();
            byte[] passwordAsBytes = Encoding.UTF8.GetBytes(password);

            byte[] saltedHash = CalculatePbkdf2Hash(salt, passwordAsBytes);
            
            return Convert.ToBase64String(saltedHash);
        }

        public static bool VerifyHash(string passwordToVerify, string hashWithSalt)
        {
            if (hashWithSalt == null || hashWithSalt.Length < HashLengthInBytes)
            {
                return false;
            }

            byte[] hashWithSaltAsBytes = Convert.FromBase64String(hashWithSalt);

            if (hashWithSaltAsBytes.Length != HashLengthInBytes + SaltLength && hashWithSaltAsBytes.Length != HashLengthInBytes + LegacySaltLength)
            {
                return false;
            }

            byte[] salt = new byte[hashWithSaltAsBytes.Length - HashLengthInBytes];
            Array.Copy(hashWithSaltAsBytes, HashLengthInBytes, salt, 0, salt.Length);

            byte[] passwordAsByte = Encoding.UTF8.GetBytes(passwordToVerify);

            byte[] saltedHashToVerify = salt.Length == LegacySaltLength ? CalculateHash(salt, passwordAsByte) : CalculatePbkdf2Hash(salt, passwordAsByte);

            return hashWithSaltAsBytes.SequenceEqual(saltedHashToVerify);
        }

        /// <summary>
        /// Create a byte array of random data with known length
        /// </summary>
        /// <remarks>
        /// http://stackoverflow.com/questions/2138429/hash-and-salt-passwords-in-c-sharp
        /// </remarks>
        private static byte[] CreateSalt()
        {
            var data = new byte[SaltLength];

            var cryptoService = new RNGCryptoServiceProvider();
            cryptoService.GetBytes(data);

            return data;
        }

        /// <summary>
        /// Computes a salted PBKDF2 hash. The salt is appended after the resulting hash.
        /// </summary>
        private static byte[] CalculatePbkdf2Hash(byte[] salt, byte[] password)
        {
            byte[] hash;
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, Iterations, HashAlgorithmName.SHA256))
            {
                hash = pbkdf2.GetBytes(HashLengthInBytes);
            }

            byte[] hashWithSalt = new byte[hash.Length + SaltLength];
            Array.Copy(hash, hashWithSalt, hash.Length);
            Array.Copy(salt, 0, hashWithSalt, hash.Length, SaltLength);
            return hashWithSalt;
        }

        /// <summary>
        /// Computes an older single SHA-256 salted hash. The salt is appended after the resulting hash.
        /// </summary>
        /// <remarks>
        /// http://stackoverflow.com/questions/2138429/hash-and-salt-passwords-in-c-sharp
        /// </remarks>
        private static byte[] CalculateHash(byte[] salt, byte[] password)
        {
            byte[] passwordWithSalt = new byte[password.Length + LegacySaltLength];
            Array.Copy(password, passwordWithSalt, password.Length);
            Array.Copy(salt, 0, passwordWithSalt, password.Length, LegacySaltLength);

            byte[] hash;
            lock (HashProvider)
            {
                hash = HashProvider.ComputeHash(passwordWithSalt);
            }

            byte[] hashWithSalt = new byte[hash.Length + LegacySaltLength];
            Array.Copy(hash, hashWithSalt, hash.Length);
            Array.Copy(salt, 0, hashWithSalt, hash.Length, LegacySaltLength);
            return hashWithSalt;
        }
    }
}
