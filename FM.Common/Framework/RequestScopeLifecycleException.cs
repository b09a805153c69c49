/*
 * Raised when the request-scoped lifecycle is used with no active RequestScope.
 */
namespace FM.Common.Framework
{
	using System;

	public class RequestScopeLifecycleException : Exception
	{
		public RequestScopeLifecycleException(string message)
			: base(message)
		{
		}
	}
}
