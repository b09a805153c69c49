/*
 * Extension that turns a string into its SHA-256 digest written as 64 uppercase hex characters.
 */
namespace FM.Common.Framework
{
	using System.Security.Cryptography;
	using System.Text;

	public static class HashHelper
	{
		public static string CalculateSha256Hash(this string input)
		{
			var hashAlgorithm = SHA256.Create();
			var inputBytes = Encoding.ASCII.GetBytes(input);
			var hashResult = hashAlgorithm.ComputeHash(inputBytes);

			var output = new StringBuilder();
			for (var index = 0; index < hashResult.Length; index++)
			{
				// The X2 format gives two uppercase hex digits per byte, e.g. 0x0A becomes "0A".
				output.Append(hashResult[index].ToString("X2"));
			}
			return output.ToString();
		}
	}
}
