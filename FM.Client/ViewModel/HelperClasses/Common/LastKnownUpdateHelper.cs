/*
 * Computes how long an item's data has gone without a refresh, from the last full M95, last M95
 * and last Kj lookup times.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public static class LastKnownUpdateHelper
    {
        public static TimeSpan? StaleSpan(PatientItem patient, VibItemInfoBase itemInfo, DateTime now)
        {
            // A null patient passes null times, so the result is a zero span.
            return StaleSpan(patient?.LastFullM95Time, patient?.LastM95Time, patient?.LastKjLookup, itemInfo, now);
        }

        public static TimeSpan? StaleSpan(DateTime? lastFullM95Time, DateTime? lastM95Time, DateTime? lastKjLookupTime, VibItemInfoBase itemInfo, DateTime now)
        {
            DateTime? staleTime = null;
            var draft = itemInfo?.VibItemState == VibItemStates.Draft;
            // Only recallable items, or drafts of imported prescriptions, with at least one known
            // time get a stale time; anything else leaves it null and the method returns zero,
            // never null.
            if (itemInfo != null && (lastFullM95Time != null || lastM95Time != null || lastKjLookupTime != null) &&
                (VibItemStates.IsRecallable(itemInfo.VibItemState, itemInfo.RfReseptStatus,
                     itemInfo.NotRecalledInRF) ||
                 (draft && itemInfo.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription)))
            {
                var lastM95OrFullUpdateTime = itemInfo.WillNotBeUpdatedByRfLookup ? lastFullM95Time : lastM95Time;

                var lastUpdate = lastKjLookupTime ?? lastM95OrFullUpdateTime;

                if (lastKjLookupTime != null && lastM95OrFullUpdateTime != null)
                {
                    // When both times are known, the later one is taken as the last update.
                    lastUpdate = lastKjLookupTime > lastM95OrFullUpdateTime ? lastKjLookupTime : lastM95OrFullUpdateTime;
                }

                if (!itemInfo.InVib || draft || itemInfo.IsDraftRecall || itemInfo.IsProposedToSeponate)
                {
                    staleTime = lastUpdate;
                }
                else
                {
                    // Example: now 12:00, last update 11:00 and creation 11:30 give a stale time
                    // of 11:30 and a span of 30 minutes.
                    staleTime = itemInfo.PrescriptionCreateTime < lastUpdate ? lastUpdate : itemInfo.PrescriptionCreateTime;
                }
            }

            return now - (staleTime ?? now);
        }
    }
}
