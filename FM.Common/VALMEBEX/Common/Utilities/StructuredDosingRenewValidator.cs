/*
 * Decides whether a prescription may be renewed on a given date. An explicit stop date decides
 * this alone; otherwise the start time of the last dosing entry must lie before that date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.Utilities;
using FM.Common;

namespace VALMEBEX.Common.Utilities
{
    public class StructuredDosingRenewValidator : IValidateStructuredDosingRenew
    {
        public bool CanRenew(Forskrivning forskrivning, DateTime date, DateTime? prescriptionStopDate)
        {
            return EvaluateRenew(forskrivning?.Dosering, date, prescriptionStopDate);
        }

        private bool EvaluateRenew(IList<Dosering> doserings, DateTime date, DateTime? prescriptionStopDate)
        {
            if (prescriptionStopDate != null)
            {
                // A stop date equal to the date gives false, because it must be strictly earlier.
                return prescriptionStopDate < date;
            }

            // Renewal is allowed when there are no dosings, or when the last entry's start
            // converts to null.
            if (doserings == null || !doserings.Any() || doserings[doserings.Count - 1].Starttidspunkt.ToDateTime() == null)
            {
                return true;
            }

            var selectedDoseringStartTidspunkt = (DateTime)doserings[doserings.Count - 1].Starttidspunkt.ToDateTime();
            return selectedDoseringStartTidspunkt < date;
        }
    }
}
