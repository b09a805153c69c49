/*
 * Results of connection tests against outside services. Each subtype adds a read-only ErrorMessage
 * to the shared TestConnectionResult, along with a settable code from an enum nested in its
 * concrete class.
 */
namespace FM.Common.ClientServerApi.Admin
{
	public interface ITestConnectionResult
	{
		TestConnectionResult Result { get; }
	}

	public interface ITestHpRegistryConnectionResult : ITestConnectionResult
	{
		string ErrorMessage { get; }
		TestHpRegistryConnectionResult.ResultCode HpRegistryResult { get; set; }
	}

	/// <summary>
	/// Besides its code, the RF test also carries a message id and a separate certificate code.
	/// </summary>
	public interface ITestRfConnectionResult : ITestConnectionResult
	{
		string MessageId { get; set; }
		string ErrorMessage { get; }
		TestRfConnectionResult.ResultCode RfResult { get; set; }
		TestRfConnectionResult.ResultCertificateCode CertificateCode { get; set; }
	}

	public interface ITestArConnectionResult : ITestConnectionResult
	{
		string ErrorMessage { get; }
		TestArConnectionResult.ResultCode ArResult { get; set; }
	}

}
