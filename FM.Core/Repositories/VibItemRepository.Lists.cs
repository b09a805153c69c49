using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Repositories.Impl;
using VibItemRow = System.Tuple<FM.Core.Repositories.Impl.PrescriptionEntity, FM.Core.Repositories.Impl.PrescriptionVersionEntity, FM.Core.Repositories.Impl.PrescriptionSlvStatusEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.TreatmentEntity, System.Linq.IOrderedEnumerable<FM.Core.Repositories.Impl.PrescriptionDeliverySummaryEntity>>;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The patient's lists: active, stopped, pending recall, deleted, external, automatically stopped, the history and
    /// the items of one medication.
    /// </summary>
    public partial class VibItemRepository
    {
        public IList<VibItem> LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(Guid patientId)
        {
            return LoadVibItemsForPatientUsingQuery(patientId, loadActiveAndFutureStoppedAndPendingRecallVibItemsForPatientQuery, false);
        }

        public IEnumerable<VibItem> LoadActiveAndFutureStoppedAndPendingRecallVibItemsForM251(Guid patientId)
        {
            return LoadVibItemsForPatientUsingQuery(patientId, loadActiveAndFutureStoppedAndPendingRecallVibItemsForM251Query, false);
        }

        public IEnumerable<VibItemInfoBase> LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(Guid patientId)
        {
            return VibWrapper.WrapVib(LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId)).ToList();
        }

        /// <summary>The active items, of them those whose current version was sent (M1 sent or in RF) today (the copy of today's prescriptions).</summary>
        public IEnumerable<VibItem> LoadActiveAndSentTodayVibItemsForPatient(Guid patientId)
        {
            DateTime today = clock.Today;
            string m1Pending = VibItemStates.M1Pending.V, inRf = VibItemStates.InRf.V;
            FmDataContext db = ReadOnlyContext();
            var rows = ToVibItemRows(db, WhereActive(WhereNotDeletedOrDiscarded(QueryPatientHeads(db, patientId), null, false), today)
                .Where(r => (r.Version.CurrentState == m1Pending || r.Version.CurrentState == inRf) && r.Version.Created >= today)
                .OrderBy(r => r.Version.Created));
            return ConvertRows(db, patientId, rows);
        }

        public IEnumerable<NibItemInfo> LoadActiveAndStoppedNibItemsInfoForPatient(Guid patientId)
        {
            return VibWrapper.WrapVib(LoadPatientHeads(patientId, r => r.Prescription.IsNib)).OfType<NibItemInfo>().ToList();
        }

        public IEnumerable<FibItemInfo> LoadActiveAndStoppedFibItemsInfoForPatient(Guid patientId)
        {
            return VibWrapper.WrapVib(LoadPatientHeads(patientId, r => r.Prescription.IsFib)).OfType<FibItemInfo>().ToList();
        }

        /// <summary>Every prescription (all versions of the chains, not deleted) of the FIB product group.</summary>
        public IEnumerable<FibItemInfo> LoadFibItemInfoHistoryForPatient(Guid patientId)
        {
            FmDataContext db = ReadOnlyContext();
            var rows = ToVibItemRows(db, QueryVibItemRowSources(db)
                .Where(r => r.Treatment.PatientId == patientId && r.Prescription.IsFib && (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false) && !r.Prescription.IsTemplate)
                .OrderBy(r => r.Version.Created));
            return VibWrapper.WrapVib(ConvertRows(db, patientId, rows)).OfType<FibItemInfo>().ToList();
        }

        /// <summary>The heads of all the patient's chains that are not deleted.</summary>
        public IEnumerable<VibItemInfoBase> LoadAllVibItemInfoForPatient(Guid patientId)
        {
            return VibWrapper.WrapVib(LoadPatientHeads(patientId, r => true)).ToList();
        }

        /// <summary>Every version of the patient's anticoagulant (AK) chains that carries a journal entry.</summary>
        public IEnumerable<VibItem> LoadAllAKVibItemsWithJournalForPatient(Guid patientId)
        {
            FmDataContext db = ReadOnlyContext();
            var rows = ToVibItemRows(db, QueryVibItemRowSources(db)
                .Where(r => r.Treatment.PatientId == patientId && r.Treatment.IsAnticoagulant == true && r.Version.HasAkJournal == true && (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false)));
            return ConvertRows(db, patientId, rows);
        }

        public IList<IVibItem> LoadAutomaticallyStoppedForSamstemming(Guid patientId)
        {
            return LoadVibItemsForPatientUsingQuery(patientId, loadAutomaticallyStoppedVibItemsForPatientQuery, false).Cast<IVibItem>().ToList();
        }

        /// <summary>The patient's deleted items (discarded ones too), newest deletion first.</summary>
        public IEnumerable<VibItemInfoBase> LoadDeletedPrescriptions(Guid patientId)
        {
            FmDataContext db = ReadOnlyContext();
            return VibWrapper.WrapVib(ConvertRows(db, patientId, loadDeletedPrescriptionsQuery(db, patientId, true).ToList())).ToList();
        }

        /// <summary>
        /// The patient's active items of the same medication (by FEST id, free-text medication or preparation), one of
        /// each group of equivalent items.
        /// </summary>
        public IList<LibItemInfo> LoadDistinctVibItemsForMedication(Guid patientId, ILegemiddel medication, Guid? freeTextMedicationId, Guid? preparationId)
        {
            string medicationId = medication?.Id;
            if (string.IsNullOrEmpty(medicationId) && !freeTextMedicationId.HasValue && !preparationId.HasValue)
                return new List<LibItemInfo>();

            FmDataContext db = ReadOnlyContext();
            var rows = QueryPatientHeads(db, patientId).Where(r => r.Prescription.IsLib);
            rows = WhereActive(WhereNotDeletedOrDiscarded(rows, null, false), clock.Today);
            if (!string.IsNullOrEmpty(medicationId))
                rows = rows.Where(r => r.Prescription.MedicationId == medicationId);
            else if (freeTextMedicationId.HasValue)
                rows = rows.Where(r => r.Version.FreetextMedicationId == freeTextMedicationId);
            else
                rows = rows.Where(r => r.Version.PreparationId == preparationId);

            var items = vibItemsDistinctor.FilterEquivalentItems(ConvertRows(db, patientId, ToVibItemRows(db, rows)));
            return VibWrapper.WrapVib(items).OfType<LibItemInfo>().ToList();
        }

        /// <summary>
        /// The patient's stored prescriptions from RF outside the list, stopped within the retention period (optionally
        /// only those with the given prescription ids). An item the caller already has (excludeVibItemIds) is left out
        /// unless it is stored as in RF, so that the stored state wins over an older copy.
        /// </summary>
        public ExternalPrescriptionsResult LoadExternalPrescriptions(Guid patientId, IList<Guid> excludeVibItemIds, IList<string> reseptIds = null)
        {
            FmDataContext db = ReadOnlyContext();
            DateTime stoppedSince = clock.Today.AddMonths(-SamstemmingConstants.StopDateRetentionMonths);
            var rows = loadExternalVibItemsForPatientQuery(db, patientId, stoppedSince, false).ToList()
                .Where(r => reseptIds == null || reseptIds.Contains(r.Item1.ReseptRfId))
                .Where(r => excludeVibItemIds == null || !excludeVibItemIds.Contains(r.Item1.Id) || r.Item2.CurrentState == VibItemStates.InRf.V);
            return new ExternalPrescriptionsResult { VibItems = ConvertRows(db, patientId, rows) };
        }

        /// <summary>What an external lookup has left stored for the patient; the info carries no fields yet.</summary>
        public ExternalPrescriptionsFromLookupInfo LoadExternalPrescriptionsFromLookup(Guid patientId)
        {
            return new ExternalPrescriptionsFromLookupInfo();
        }

        /// <summary>
        /// Gives each M25 line without a local item (its key, the LibId, not in skipLibIds) the head of the patient's
        /// chain with that external id.
        /// </summary>
        public void LoadHeadsOfHistoryChainByExternalId(Dictionary<Guid, M25Samstemming> externalIds, Guid patientId, IEnumerable<Guid> skipLibIds = null)
        {
            var skip = new HashSet<Guid>(skipLibIds ?? Enumerable.Empty<Guid>());
            var wanted = externalIds.Keys.Where(id => !skip.Contains(id)).Select(id => (Guid?)id).ToList();
            if (wanted.Count == 0)
                return;

            FmDataContext db = ReadOnlyContext();
            var rows = ToVibItemRows(db, QueryPatientHeads(db, patientId)
                .Where(r => (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false) && wanted.Contains(r.Treatment.ExternalId))
                .OrderBy(r => r.Version.Created)).ToList();
            foreach (VibItem item in ConvertRows(db, patientId, rows))
            {
                if (item.ExternalId.HasValue && externalIds.TryGetValue(item.ExternalId.Value, out M25Samstemming line))
                    line.VibItem = item;
            }
        }

        /// <summary>Every prescription of the patient's chains (heads and earlier items, not deleted), oldest first.</summary>
        public IEnumerable<IVibItem> LoadHistoryForPatientAsVibItems(Guid patientId)
        {
            FmDataContext db = ReadOnlyContext();
            return LoadVibItemsForPatient(db, patientId, false, false, false, false, false).Cast<IVibItem>().ToList();
        }

        /// <summary>A read-only data context with the patient queries' load options.</summary>
        private FmDataContext ReadOnlyContext()
        {
            FmDataContext db = dataContextProvider.GetNewDataContext();
            db.ObjectTrackingEnabled = false; // Read only data, so no tracking
            db.LoadOptions = loadVibItemsForPatientQueryOptions;
            return db;
        }

        /// <summary>The heads of the patient's chains that are not deleted and match the filter.</summary>
        private IList<VibItem> LoadPatientHeads(Guid patientId, System.Linq.Expressions.Expression<Func<VibItemRowSource, bool>> filter)
        {
            FmDataContext db = ReadOnlyContext();
            var rows = ToVibItemRows(db, QueryPatientHeads(db, patientId).Where(r => (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false)).Where(filter).OrderBy(r => r.Version.Created));
            return ConvertRows(db, patientId, rows);
        }
    }
}
