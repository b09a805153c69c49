/*
 * Mutable holder for an operation's outcome, value, exception, retry action and error texts; it
 * has no logic, so every field holds whatever the producer assigned.
 */
using FM.Common;

namespace FM.Client.Framework
{
	public class Result<T> : IResult<T>
	{
		public bool Successful{ get; set; }

		public T Value { get; set; }

		public System.Exception Exception { get; set; }

		public bool Handled { get; set; }

		public System.Action Retry { get; set; }

		public bool CanRetry { get; set; }

		public string ErrorTitle { get; set; }

		public string ErrorMessage { get; set; }

		public string ErrorDetails { get; set; }
	}
}
