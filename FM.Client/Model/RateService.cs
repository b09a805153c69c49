/*
 * Synchronous registration, lookup and removal of rates for a patient, each forwarded to the
 * injected IWcfRateService through ExecuteAsyncAndWaitForReturn.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
	/// <summary>
	/// Implements IWcfRateService as well as IRateService, so an instance can be used where the
	/// service interface itself is expected while still delegating to the injected one.
	/// </summary>
	public class RateService : ModelServiceBase, IRateService, IWcfRateService
	{
		private readonly IWcfRateService service;

		public RateService(IWcfRateService service)
		{
			this.service = service;
		}

		public void RegisterRate(Guid patientId, IList<RateInfo> rates)
		{
			ExecuteAsyncAndWaitForReturn(() => service.RegisterRate(patientId, rates));
		}

		public IList<RateInfo> GetRatesForPatientAndDay(Guid patientId, DateTime day)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.GetRatesForPatientAndDay(patientId, day));
		}

		public void Remove(Guid id)
		{
			ExecuteAsyncAndWaitForReturn(() => service.Remove(id));
		}
	}
}
