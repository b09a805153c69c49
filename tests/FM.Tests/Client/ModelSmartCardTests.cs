/*
 * Checks the smart card certificate validator against three embedded certificates, using a
 * settable clock instead of the system time. Under the default clock the validator accepts only
 * the first of the three certificates. The validity case reuses one validator instance across
 * calls to show that an acceptance is remembered. Fresh instances in that case show the outcome
 * from the dates alone. Every use decodes the base64 text into a new X509Certificate2.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using FM.Client.Model.SmartCard;
using FM.Common.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The smart card's signing certificate: only a certificate within its validity, whose key usage is
    /// non-repudiation alone, issued by Buypass Class 3 or Commfides, may sign prescriptions.
    /// </summary>
    public class ModelSmartCardTests
    {
        // Test certificates made for this test (EC P-256, self-issued, valid 2026-12-13 to 2036-12-10).
        private const string BuypassNonRepudiation = "MIIBwTCCAWegAwIBAgIUMDNSvK3uBLXS1llo29ZYiGLSVS8wCgYIKoZIzj0EAwIwMTENMAsGA1UECgwEVGVzdDEgMB4GA1UEAwwXQnV5cGFzcyBDbGFzcyAzIFRlc3QgQ0EwHhcNMjYxMjEzMTYwNDQwWhcNMzYxMjEwMTYwNDQwWjAxMQ0wCwYDVQQKDARUZXN0MSAwHgYDVQQDDBdCdXlwYXNzIENsYXNzIDMgVGVzdCBDQTBZMBMGByqGSM49AgEGCCqGSM49AwEHA0IABIGEWbVUZ7jDswG386X5h5JeIdgXDCnjYqOGion6DBPRVYq1zLQv1/9bYTXiI/B9JCmwkh3jJoZ8Jn1WWThK1jajXTBbMB0GA1UdDgQWBBTWjlZvHrOEoynFkaZSMV1KD5f8pTAfBgNVHSMEGDAWgBTWjlZvHrOEoynFkaZSMV1KD5f8pTAOBgNVHQ8BAf8EBAMCBkAwCQYDVR0TBAIwADAKBggqhkjOPQQDAgNIADBFAiBcwgCpIPSr5g74BDPjThMuw0UvBhq28FZl1aLr5DcLagIhAKN5U6p2zfOhB504izfagn2Rx5hEhdDbYo5W86VYxSfL";
        /// <summary>
        /// Refused by a fresh validator under the same clock that lets the constant above pass.
        /// </summary>
        private const string BuypassSigningAndNonRepudiation = "MIIBwTCCAWegAwIBAgIUN9rAk4xSI/6Tva+B1C2/sklnq/YwCgYIKoZIzj0EAwIwMTENMAsGA1UECgwEVGVzdDEgMB4GA1UEAwwXQnV5cGFzcyBDbGFzcyAzIFRlc3QgQ0EwHhcNMjYxMjEzMTYwNDQwWhcNMzYxMjEwMTYwNDQwWjAxMQ0wCwYDVQQKDARUZXN0MSAwHgYDVQQDDBdCdXlwYXNzIENsYXNzIDMgVGVzdCBDQTBZMBMGByqGSM49AgEGCCqGSM49AwEHA0IABJmXG8aDypfj+C9cj9CqB7Bbe7FDQwCW17TcOG8yTLmjWnhtUy/uhtE6mPgw3M5227+MP/APx7DweMO4YvJcjIujXTBbMB0GA1UdDgQWBBS5nUVJd4GfhmnuUM0xa91DROPi0jAfBgNVHSMEGDAWgBS5nUVJd4GfhmnuUM0xa91DROPi0jAOBgNVHQ8BAf8EBAMCBsAwCQYDVR0TBAIwADAKBggqhkjOPQQDAgNIADBFAiEA8sFFKVvxqycIFAtJwBwp9fr+1GV0L96JKSevC6NkWmkCIErwS0FlZX6/dM2bH578I7tSFAqnWl/TN+JPbmLc6xwI";
        /// <summary>
        /// Also refused under that clock, so the date alone does not decide the first case.
        /// </summary>
        private const string OtherIssuerNonRepudiation = "MIIBtjCCAVugAwIBAgIUaIdwasYY6sJN4Y5y2cHaQ+G5D4QwCgYIKoZIzj0EAwIwKzENMAsGA1UECgwEVGVzdDEaMBgGA1UEAwwRQW5uZW4gVXRzdGVkZXIgQ0EwHhcNMjYxMjEzMTYwNDQwWhcNMzYxMjEwMTYwNDQwWjArMQ0wCwYDVQQKDARUZXN0MRowGAYDVQQDDBFBbm5lbiBVdHN0ZWRlciBDQTBZMBMGByqGSM49AgEGCCqGSM49AwEHA0IABGxF9rT510zsMoYzG1XgOCkOWF5MJoCS7/mFaiq46iZy9NrXbu5HTES1oofRAVydUY0W04cV80c6s2phstlL47SjXTBbMB0GA1UdDgQWBBTYfHFCybAdrlQCJmM7JXcJWnF14jAfBgNVHSMEGDAWgBTYfHFCybAdrlQCJmM7JXcJWnF14jAOBgNVHQ8BAf8EBAMCBkAwCQYDVR0TBAIwADAKBggqhkjOPQQDAgNJADBGAiEA5Tioml9JkkElsn5iXctZDZMDwMchWh/gBlxfRF28IBMCIQCRAjSGHH1wKAW3i+tlLQ329tThMlyPiPAf5TCHWkraAA==";

        private class Clock : IClock
        {
            /// <summary>
            /// The default time lies within the validity of the accepted certificate, since the
            /// first case accepts it under this clock.
            /// </summary>
            public DateTime Now { get; set; } = new DateTime(2030, 6, 1);
            public DateTime Today => Now.Date;
        }

        /// <summary>
        /// Decodes the base64 DER text into a new certificate object on each call. Because the
        /// remembered acceptance below holds for such a new object, it does not depend on object
        /// identity.
        /// </summary>
        private static X509Certificate2 Cert(string base64) => new X509Certificate2(Convert.FromBase64String(base64));

        [Fact]
        public void Only_a_valid_non_repudiation_certificate_from_a_known_issuer_may_sign()
        {
            // A fresh validator per case, so nothing is remembered from earlier checks.
            var validator = new SmartCardCertificateValidator(new Clock());

            Assert.True(validator.IsCertificateValid(Cert(BuypassNonRepudiation)));
            Assert.False(validator.IsCertificateValid(Cert(BuypassSigningAndNonRepudiation)));
            Assert.False(validator.IsCertificateValid(Cert(OtherIssuerNonRepudiation)));
        }

        [Fact]
        public void A_certificate_outside_its_validity_is_refused_unless_already_accepted()
        {
            var clock = new Clock();
            var validator = new SmartCardCertificateValidator(clock);
            // This first acceptance is what the same validator remembers after the clock moves.
            Assert.True(validator.IsCertificateValid(Cert(BuypassNonRepudiation)));

            // A time after the validity: a fresh validator refuses the certificate at this time,
            // as shown below.
            clock.Now = new DateTime(2037, 1, 1);

            // An accepted certificate is remembered by the validator; a new validator checks the dates again.
            Assert.True(validator.IsCertificateValid(Cert(BuypassNonRepudiation)));
            // A new validator has nothing remembered, so it checks the dates and refuses.
            Assert.False(new SmartCardCertificateValidator(clock).IsCertificateValid(Cert(BuypassNonRepudiation)));
            // A time before the validity is refused as well, by a fresh validator with its own
            // clock.
            Assert.False(new SmartCardCertificateValidator(new Clock { Now = new DateTime(2026, 1, 1) }).IsCertificateValid(Cert(BuypassNonRepudiation)));
        }
    }
}
