/*
 * Holds a plain, mutable set of values describing a prescription: its state, type and status in
 * Rf, recall details, send date, pharmacy and flags about how the item was drafted, imported or
 * registered. The class has no logic, so every value is only what the caller assigns.
 */
using System;

namespace FM.Common.DataModel
{
    public class PrescriptionInformation
    {
        public CodedString PrescriptionState { get; set; }
        public CodedString PrescriptionType { get; set; }
        public CodedString PrescriptionStatusInRf { get; set; }
        public ErrorInfo ErrorInfo { get; set; }
        public bool IsRfAvailable { get; set; }
        public bool WasSentInCurrentSession { get; set; }
        public bool WasRecalledInCurrentSession { get; set; }
        public bool HasDeliveryRequest { get; set; }
        public string RecalledBy { get; set; }
        public string RecallReason { get; set; }
        /// <summary>
        /// Nullable, so null means no send date has been set.
        /// </summary>
        public DateTime? ReseptSentDate { get; set; }
        /// <summary>
        /// Nullable, so null means no span has been set.
        /// </summary>
        public TimeSpan? StaleSpan { get; set; }
        public bool UserCanQueryRf { get; set; }
        public bool NotUpdatedByRfQuery { get; set; } // Stale or uninitialized
        public bool NotRecalledInRf { get; set; } 
        public string Pharmacy { get; set; }
        public bool IsDraftImport { get; set; }
        public bool IsDraftImportByLinking { get; set; }
        public bool IsProposedToSeponate { get; set; }
        public bool IsDraftRecall { get; set; }
        public bool PrescriptionFromRf { get; set; }
        public bool InVib { get; set; }
        public CodedString ItemSource { get; set; }
        public bool IsPllRegistration { get; set; }
    }
}
