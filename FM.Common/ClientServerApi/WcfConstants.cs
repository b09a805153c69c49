/*
 * Fixed strings shared across the API: the contract namespace, a signed-document user name marker,
 * and two markers named as EPJ and local password prefixes.
 */
namespace FM.Common.ClientServerApi
{
	public static class ApiConstants
	{
		public const string Namespace = "http://www.prescribing-vendor.example/schemas/eResept/forskrivningsmodul/api#1";
		public const string SignedDocumentUserName = "__$$SignedDocumentUserName$$__";
		public const string EpjPasswordPrefix = "__$$EpjAuthentication$$__";
		public const string LocalPasswordPrefix = "__$$LocalAuthentication$$__";
	}
}
