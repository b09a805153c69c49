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
        [Fact]
        public void PasswordsHashedAndVerifiedAtTheSameTimeAllVerify()
        {
            // Eight workers each hash and verify 2000 passwords, 16000 pairs in all. Every
            // password is unique, and any failure is counted.
            var failures = Enumerable.Range(0, 8).AsParallel().WithDegreeOfParallelism(8).Sum(worker =>
            {
                var failed = 0;
                for (var i = 0; i < 2000; i++)
                {
                    var password = $"passord-{worker}-{i}";
                    if (!PasswordHash.VerifyHash(password, PasswordHash.ComputeHash(password)))
                    {
                        failed++;
                    }
                }

                return failed;
            });

            Assert.Equal(0, failures);
        }
    }
}
