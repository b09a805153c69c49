/*
 * Passes rate registration, day lookup and removal for a patient straight through to the rate
 * repository, adding only a loop that registers a list of rates one by one.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    public class WcfRateService : IWcfRateService
    {
        private readonly IRateRepository rateRepository;

        public WcfRateService(IRateRepository rateRepository)
        {
            this.rateRepository = rateRepository;
        }

        /// <summary>
        /// Each rate is a separate repository call; if one throws, the loop stops and later rates
        /// in the list are not registered.
        /// </summary>
        public void RegisterRate(Guid patientId, IList<FM.Common.DataModel.RateInfo> rates)
        {
            foreach (var rate in rates)
            {
                rateRepository.RegisterRate(patientId, rate);
            }
        }

       
        public IList<FM.Common.DataModel.RateInfo> GetRatesForPatientAndDay(Guid patientId, DateTime day)
        {
            return rateRepository.GetRatesForPatientAndDay(patientId, day);
        }

        public void Remove(Guid id)
        {
            rateRepository.Remove(id);
        }
    }
}
