/*
 * Derives a GUID from a string and treats null and empty GUIDs alike.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FM.Common.Utilities
{
	public static class GuidUtils
	{
		public static Guid GetDeterministicGuid(string input)
		{
			// The 16-byte MD5 hash fills the Guid exactly; the same input gives the same GUID only
			// where Encoding.Default yields the same bytes.
			var cryptoServiceProvider = new MD5CryptoServiceProvider();
			var encodedBytes = Encoding.Default.GetBytes(input);
			var guidData = cryptoServiceProvider.ComputeHash(encodedBytes);
			return new Guid(guidData);
		}

		public static bool IsNullOrEmpty(this Guid? guid)
		{
			return guid == null || guid.Value.IsEmpty();
		}

		public static bool IsEmpty(this Guid guid)
		{
			return guid == Guid.Empty;
		}

		public static Guid GetValueOrDefaultIfNullOrEmpty(this Guid? guid, Guid? defaultGuid = null)
		{
			// Null and Guid.Empty both fall back to defaultGuid, and a missing default yields
			// Guid.Empty.
			if (!guid.HasValue)
			{
				return defaultGuid.GetValueOrDefault();
			}

			return guid.GetValueOrDefault().GetValueOrDefaultIfNullOrEmpty(defaultGuid);
		}

		public static Guid GetValueOrDefaultIfNullOrEmpty(this Guid guid, Guid? defaultGuid = null)
		{
			return !guid.IsEmpty() ? guid : defaultGuid.GetValueOrDefault();
		}
	}
}
