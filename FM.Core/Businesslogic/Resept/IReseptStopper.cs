/*
 * Stops a prescription by id with reason text, coded reason and date, optionally recalling it from
 * RF, and sets a stop date on a kur; two trailing flags default to false.
 */
using FM.Common.DataModel;
using System;

namespace FM.Core.Businesslogic.Resept
{
    public interface IReseptStopper
    {
        StopResult Stop(Guid reseptId, string reasonForStop, CodedString codedReason,
            DateTime stopDate, bool recallFromRf, RecallReasonCodes recallReason, bool updateApprovedBy = false, bool stoppedInDischarge = false);
        TreatmentStop SetStopForKur(Guid prescriptionId, DateTime stopDate);

    }
}
