/*
 * Contract for the per-patient cache of M96 results, kept in sessions. It saves, loads, updates,
 * invalidates and removes cached prescription items and delivery links. ClearAllSessions takes a
 * cutoff time; ClearM96Cache computes that time from the configured timeout.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IM96CacheRepository
    {
        void SaveM96Messages(IList<VibItem> prescriptions, Guid sessionId, Guid patientId, bool includedM25,
                                    IList<VibItem> prescriptionsNotOnlyInRf, IEnumerable<string> idsFromM96, IList<string> refNumbers);

        /// <summary>
        /// reseptIds is optional and defaults to null.
        /// </summary>
        M96CacheResult LoadM96CacheVibItems(Guid patientId, bool ignoreTimeout, bool onlyInRf, IList<string> reseptIds = null);
        void ClearAllSessions(DateTime date);
        void UpdateM96CacheItemStatus(Guid id, string newStatus, bool tilbakekallingStatus);
        void RemoveCachedMessages(IEnumerable<string> messageIds);
        void SaveDeliveryToSession(Guid sessionId, string prescriptionId, Guid deliveryDocumentId);
        Guid? GetSessionIdForPatientAndM1(Guid patientId, string prescriptionId);
        MessageNode LoadPrescriptionAndDeliveryInfoForM1(Guid patientId, string prescriptionId);
        IEnumerable<DeliverySummaryInfo> LoadDeliverySummaryInfoForM1(Guid patientId, string prescriptionId);
        void InvalidateCachedMessages(Guid patientId);
        Tuple<bool, bool> HasCachedM96(Guid patientId);
        /// <summary>
        /// Null is a possible result. ReprocessM8Message passes the value straight to the item
        /// wrapper.
        /// </summary>
        DateTime? LastKnownM96Query(Guid patientId);
        IList<VibItem> LoadCachedDraftRecalls(Guid patientId);
        VibItem LoadVibItemFromCache(Guid patientId, string reseptId);
    }
}
