namespace FM.Tests.Core
{
    using System.Linq;

    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// Local passwords hashed and checked by several requests at the same time.
    /// </summary>
    public class PasswordHashConcurrencyTests
    {
        /// <summary>
        /// A stored hash of the older form: one SHA-256 of the password and a six-byte salt, the salt after the hash.
        /// </summary>
        private static string OlderFormHash(string password, byte[] salt)
        {
            var hash = new System.Security.Cryptography.SHA256Managed().ComputeHash(System.Text.Encoding.UTF8.GetBytes(password).Concat(salt).ToArray());
            return System.Convert.ToBase64String(hash.Concat(salt).ToArray());
        }

        [Fact]
        public void PasswordsHashedAndVerifiedAtTheSameTimeAllVerify()
        {
            var failures = Enumerable.Range(0, 8).AsParallel().WithDegreeOfParallelism(8).Sum(worker =>
            {
                var failed = 0;
                for (var i = 0; i < 2000; i++)
                {
                    // New hashes are stretched and share nothing; the older form, which shares one
                    // SHA-256 instance, makes most of the load.
                    var password = $"passord-{worker}-{i}";
                    var hash = i % 100 == 0 ? PasswordHash.ComputeHash(password) : OlderFormHash(password, new byte[] { (byte)worker, (byte)i, 3, 4, 5, 6 });
                    if (!PasswordHash.VerifyHash(password, hash))
                    {
                        failed++;
                    }
                }

                return failed;
            });

            Assert.Equal(0, failures);
        }

        [Fact]
        public void ANewHashIsStretchedWithALongSaltAndVerifiesOnlyItsPassword()
        {
            var hash = PasswordHash.ComputeHash("passord");

            Assert.Equal(48, System.Convert.FromBase64String(hash).Length);
            Assert.True(PasswordHash.VerifyHash("passord", hash));
            Assert.False(PasswordHash.VerifyHash("Passord", hash));
        }

        [Fact]
        public void AStoredHashOfTheOlderFormStillVerifies()
        {
            var stored = OlderFormHash("passord", new byte[] { 1, 2, 3, 4, 5, 6 });

            Assert.True(PasswordHash.VerifyHash("passord", stored));
            Assert.False(PasswordHash.VerifyHash("Passord", stored));
        }
    }
}
