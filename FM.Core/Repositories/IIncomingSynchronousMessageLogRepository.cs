/*
 * Declares one call that logs an incoming request and response text pair with a success flag.
 */
namespace FM.Core.Repositories
{
	public interface IIncomingSynchronousMessageLogRepository
	{
		void LogSynchronousMessagePair(string requestMessage, string responseMessage, bool isResponseSuccessfull);
	}
}
