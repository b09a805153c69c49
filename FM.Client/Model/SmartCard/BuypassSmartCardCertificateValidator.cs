/*
 * Decides whether a smart card certificate is acceptable: it must be within its validity dates on
 * the clock's current day, have a key usage of exactly non-repudiation, have an issuer name
 * containing a fixed issuer text, and build a chain as of that day. Accepted certificates are
 * remembered by thumbprint for the life of the instance, so a later check of the same thumbprint
 * skips every test, including the date check.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using FM.Common.Framework;

namespace FM.Client.Model.SmartCard
{
	public class BuypassSmartCardCertificateValidator : ISmartCardCertificateValidator
	{
		private readonly IClock clock;
		private readonly ISet<string> okCertThumbprints = new HashSet<string>();

		public BuypassSmartCardCertificateValidator(IClock clock)
		{
			this.clock = clock;
		}

		public bool IsCertificateValid(X509Certificate2 cert)
		{
			if (okCertThumbprints.Contains(cert.Thumbprint))
			{
				return true;
			}

			// The checks stop at the first failure, so the chain is built only when the other
			// three checks pass.
			if (IsAValidCert(cert) && IsANonRepudiationCert(cert) && IsABuypassSmartCardCert(cert) && HasAValidChain(cert))
			{
				okCertThumbprints.Add(cert.Thumbprint);
				return true;
			}

			return false;
		}

		private bool IsAValidCert(X509Certificate2 cert)
		{
			var today = clock.Today;

			return cert.NotBefore <= today && today <= cert.NotAfter;
		}

		private bool HasAValidChain(X509Certificate2 cert)
		{
			var chain = new X509Chain();
			// The chain is judged as of the clock's date, matching the date used by IsAValidCert.
			chain.ChainPolicy.VerificationTime = clock.Today;
			return chain.Build(cert);
		}

		private bool IsANonRepudiationCert(X509Certificate2 cert)
		{
			foreach (var ext in cert.Extensions)
			{
				var keyUsageExtension = ext as X509KeyUsageExtension;

				// This is an equality test, not a flag test, so a key usage that combines
				// non-repudiation with digital signature does not match.
				if (keyUsageExtension != null && keyUsageExtension.KeyUsages == X509KeyUsageFlags.NonRepudiation)
				{
					return true;
				}
			}

			return false;
		}

		private bool IsABuypassSmartCardCert(X509Certificate2 cert)
		{
			if (cert.IssuerName.Name.Contains("Buypass Class 3"))
			{
				return true;
			}

			return false;
		}
	}
}
