/*
 * Exception for failed printing; the wrapping constructor reuses the inner exception's message as
 * its own.
 */
using System;

namespace FM.Client.Model.Printing
{
	public class PrintingFailedException : Exception
	{
		public PrintingFailedException(string message)
			: base(message)
		{
		}

		public PrintingFailedException(Exception innerException)
			: base(innerException.Message, innerException)
		{
		}
	}
}
