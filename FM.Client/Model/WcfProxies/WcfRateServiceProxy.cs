/*
 * Client-side proxy for the rate service: each method forwards its arguments unchanged through the
 * inherited Execute to the matching IWcfRateService operation.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfRateServiceProxy : WcfServiceProxy<IWcfRateService>, IWcfRateService
    {
        public WcfRateServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public void RegisterRate(Guid patientId, IList<RateInfo> rates)
        {
            // RegisterRate and Remove pass no result back to the caller; Execute is used here only
            // to make the call.
            Execute(x => x.RegisterRate(patientId, rates));
        }

        public IList<RateInfo> GetRatesForPatientAndDay(Guid patientId, DateTime day)
        {
            return Execute(x => x.GetRatesForPatientAndDay(patientId, day));
        }

        public void Remove(Guid id)
        {
            Execute(x => x.Remove(id));
        }
    }
}
