/*
 * Decides whether a Forskrivning can be renewed at a given date, given an optional prescription
 * stop date.
 */
using System;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Common.Utilities
{
    public interface IValidateStructuredDosingRenew
    {
        bool CanRenew(Forskrivning forskrivning, DateTime date, DateTime? prescriptionStopDate);
    }
}
