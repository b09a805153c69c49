/*
 * Registers rates per patient, lists one patient's rates for a day, and removes a rate by Guid.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IRateRepository
    {
        IList<RateInfo> GetRatesForPatientAndDay(Guid patientId, DateTime day);
        void RegisterRate(Guid patientId, RateInfo rate);
        void Remove(Guid id);
    }
}
