/*
 * Result of rewriting structured dosing. It holds either a whole prescription or a bare dosing
 * list, together with whether the dosing changed, whether renewal without change is allowed, and
 * the treatment stop date. Everything except Dosering is set once, in a constructor.
 */
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.Common.Utilities
{
    public class RewriteStructuredDosingResult
    {
        private IList<Dosering> dosering;

        public RewriteStructuredDosingResult(Forskrivning forskrivning, bool change, bool canRenewWithoutChange, DateTime? stopDate)
        {
            this.Prescription = forskrivning;
            this.StructuredDosingHasChanged = change;
            this.CanRenewWithoutChange = canRenewWithoutChange;
            this.TreatmentStopDate = stopDate;
        }

        public RewriteStructuredDosingResult(IList<Dosering> dosering, bool change, bool canRenewWithoutChange, DateTime? stopDate)
        {
            // Prescription is still null at this point, so the setter only stores the list in the
            // backing field.
            this.Dosering = dosering;
            this.StructuredDosingHasChanged = change;
            this.CanRenewWithoutChange = canRenewWithoutChange;
            this.TreatmentStopDate = stopDate;
        }

        public Forskrivning Prescription { get; private set; }

        public IList<Dosering> Dosering
        {
            get
            {
                // A non-empty dosing list on the prescription takes precedence. A null or empty
                // one falls back to the backing field, which stays null for the prescription
                // constructor until the setter is used.
                if (Prescription != null && Prescription.Dosering != null && Prescription.Dosering.Any())
                    return Prescription.Dosering;
                return dosering;
            }
            set
            {
                dosering = value;
                // Writes through to the prescription so that it and the backing field hold the
                // same list.
                if (Prescription != null)
                    Prescription.Dosering = dosering;
            }
        }

        public bool StructuredDosingHasChanged { get; private set; }

        public bool CanRenewWithoutChange { get; private set; }

        public DateTime? TreatmentStopDate { get; private set; }
    }
}
