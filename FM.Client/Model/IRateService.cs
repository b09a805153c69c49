using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    /// <summary>
    /// Today's rates (takst) registered for a patient; RateService forwards to the server.
    /// </summary>
    public interface IRateService
    {
        void RegisterRate(Guid patientId, IList<RateInfo> rates);
        IList<RateInfo> GetRatesForPatientAndDay(Guid patientId, DateTime day);
        void Remove(Guid id);
    }
}
