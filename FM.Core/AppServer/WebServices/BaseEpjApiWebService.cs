/*
 * Runs an EPJ API call inside a RequestScope and turns any exception it throws into a response of
 * the caller's type. HandleError logs the exception, then returns a new T holding the message, the
 * stack trace and ReturnCode.InternalSystemError, so callers get errors back as a T rather than as
 * an exception.
 */
using System;
using System.Diagnostics;
using FM.Common.DataModel.ApiCodes;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using StructureMap;

namespace FM.Core.AppServer.WebServices
{
	public class BaseEpjApiWebService
	{
		private readonly ILog log;

		public BaseEpjApiWebService()
		{
			log = ObjectFactory.GetInstance<ILog>();
		}

		private T HandleError<T>(Exception ex)
			where T : IEpjApiWebServiceSvar, new()
		{
			log.TraceException(TraceEventType.Error, "An error occured when calling the epj web service.", ex);

			return new T { Feilmelding = ex.Message, InternFeilmelding = ex.StackTrace, Returkode = ReturnCode.InternalSystemError };
		}

		public T Execute<T>(Func<T> action)
			where T : IEpjApiWebServiceSvar, new()
		{
			try
			{
				using (new RequestScope())
					return action();
			}
			catch (Exception ex)
			{
				return HandleError<T>(ex);
			}
		}
	}
}
