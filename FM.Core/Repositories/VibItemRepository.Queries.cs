using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Common.DataModel;
using FM.Core.Repositories.Impl;
using VibItemRow = System.Tuple<FM.Core.Repositories.Impl.PrescriptionEntity, FM.Core.Repositories.Impl.PrescriptionVersionEntity, FM.Core.Repositories.Impl.PrescriptionSlvStatusEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.TreatmentEntity, System.Linq.IOrderedEnumerable<FM.Core.Repositories.Impl.PrescriptionDeliverySummaryEntity>>;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The queries the repository's static fields hold (VibItemRepository.cs declares them). Each field is given the
    /// static method of its shape; the rows of a prescription are read through one member-init projection
    /// (VibItemRowSource) so that every query's filter runs in SQL before the rows are made into tuples.
    /// </summary>
    public partial class VibItemRepository
    {
        static VibItemRepository()
        {
            loadVibItemByIdQuery = QueryVibItemById;
            loadPreviousVibItemByIdQuery = QueryVibItemById;
            loadPreviousVibItemByIdQueryWithLoadOptions = QueryVibItemById;
            loadVibItemByPreviousVibItemIdQuery = QueryVibItemByPreviousVibItemId;
            loadHeadOfHistoryChainPrecompiledQuery = QueryHeadOfHistoryChain;
            loadHeadOfHistoryChainByExternalIdPrecompiledQuery = QueryHeadOfHistoryChainByExternalId;
            getActivelyStoppedLibItemsWithStopCommentQuery = QueryActivelyStoppedLibItemsWithStopComment;
            loadActiveVibItemsForPatientQuery = QueryActiveVibItemsForPatient;
            LoadStoppedVibItemsForPatientQuery = QueryStoppedInRfVibItemsForPatient;
            loadVibItemsForPatientQuery = QueryVibItemsForPatient;
            convertToVibItemStrengthPrecompiledQuery = QuerySortedStrength;
            convertToVibItemActiveIngredientPrecompiledQuery = QueryActiveIngredients;
            convertToVibItemWarningIgnorePrecompiledQuery = QueryWarningIgnoreList;
            loadPrescriptionQuestionsPrecompiledQuery = QueryPrescriptionQuestions;
            prescriptionMessagesPrecompiledQuery = QueryPrescriptionMessages;
            loadPrescriptionMessagesWithDocumentsPrecompiledQuery = QueryPrescriptionMessages;
            getSigningQueueItemsPrecompiledQuery = QuerySigningQueueItems;
            hasThisVibItemBeenInRfQuery = QueryHasBeenInRf;
            loadLastTreatmentCommentPrecompiledQuery = QueryLastTreatmentComment;
            getReservedForDeliveryByPrecompiledQuery = QueryReservedForDeliveryBy;

            // The other treatment of the same medication (HasOtherHeadTreatment).
            FindNotInVibTreatmentIdWithReseptIdMatchingInputNewReseptIdHistoryCompiledQuery = QueryNotInVibTreatmentIdMatchingNewReseptIds;
            FindNotInVibTreatmentIdWithReseptIdMatchingInputNewReseptIdHistoryCompiledQueryWithLoadOptions = QueryNotInVibTreatmentIdMatchingNewReseptIds;
            FindInVibTreatmentIdWithNewReseptIdHistoryMachingInputReseptIdHistoryCompiledQuery = QueryInVibTreatmentIdMatchingReseptIds;
            FindInVibTreatmentIdWithNewReseptIdHistoryMachingInputReseptIdHistoryCompiledQueryWithLoadOptions = QueryInVibTreatmentIdMatchingReseptIds;
            GetOtherTreatmentInfoByOtherTreatmentIdCompiledQuery = QueryOtherTreatmentInfo;
            GetOtherTreatmentInfoByOtherTreatmentIdCompiledQueryWithLoadOptions = QueryOtherTreatmentInfo;
            GetOtherTreatmentInfoByExternalIdMatchingCompiledQuery = QueryOtherTreatmentInfoByExternalId;
            GetOtherTreatmentInfoByExternalIdMatchingCompiledQueryWithLoadOptions = QueryOtherTreatmentInfoByExternalId;

            // The patient's lists (vla's Load* members).
            loadActiveAndFutureStoppedAndPendingRecallVibItemsForPatientQuery = QueryActiveAndFutureStoppedAndPendingRecall;
            loadActiveAndFutureStoppedAndPendingRecallVibItemsForPatientInDischargeQuery = QueryActiveAndFutureStoppedAndPendingRecallInDischarge;
            loadActiveAndFutureStoppedAndPendingRecallVibItemsForM251Query = QueryActiveAndFutureStoppedAndPendingRecallForM251;
            loadAutomaticallyStoppedVibItemsForPatientQuery = QueryAutomaticallyStopped;
            loadDeletedPrescriptionsQuery = QueryDeletedPrescriptions;
            loadExternalVibItemsForPatientQuery = QueryExternalVibItemsForPatient;

            // vlb's queries (FM.Core/Repositories/VibItemRepository.LoadVib.cs).
            vibItemByMessageIdPrecompiledQuery = QueryVibItemByMessageId;
            vibItemByNewReseptIdPrecompiledQuery = QueryVibItemByNewReseptId;
            loadVibItemForSigningByIdQuery = QueryVibItemForSigningById;
            loadLibItemInfoHistoryForPatientQuery = QueryLibItemInfoHistoryForPatient;
            loadStoppedNotDeletedLibItemsForPllPatientSinceCompiledQuery = QueryStoppedNotDeletedLibItemsForPllPatientSince;
            LoadPreviousItemIfStillHeadAndInVibQuery = QueryPreviousItemIfStillHeadAndInVib;
            loadStoppedVibItemsInStateInRfOrM5FailedAndHaveRefNrPrecompiledQuery = QueryStoppedVibItemsInStateInRfOrM5FailedAndHaveRefNr;
            loadM251VibItemChainPrecompiledQuery = QueryM251VibItemChain;

            // Read-only contexts (ObjectTrackingEnabled false) load no deferred rows: ConvertToVibItem then reads the
            // versions of a prescription (imported items), the free-text medication and the answers of the questions.
            loadVibItemsForPatientQueryOptions = new DataLoadOptions();
            loadVibItemsForPatientQueryOptions.LoadWith<PrescriptionEntity>(p => p.PrescriptionVersionEntities);
            loadVibItemsForPatientQueryOptions.LoadWith<PrescriptionVersionEntity>(v => v.FreeTextMedicationEntity);
            loadVibItemsForPatientQueryOptions.LoadWith<PrescriptionQuestionEntity>(q => q.PrescriptionAnswerEntities);
        }

        /// <summary>One prescription with its active version and the rows ConvertToVibItem takes.</summary>
        private sealed class VibItemRowSource
        {
            public PrescriptionEntity Prescription { get; set; }
            public PrescriptionVersionEntity Version { get; set; }
            public PrescriptionSlvStatusEntity SlvStatus { get; set; }
            public DocumentEntity M1Document { get; set; }
            public DocumentEntity M5Document { get; set; }
            public TreatmentEntity Treatment { get; set; }
        }

        /// <summary>
        /// Every prescription with its active version, its latest SLV status (by status date, then by creation), its M1
        /// and M5 documents and its treatment. Filter on Prescription, Version and Treatment.
        /// </summary>
        private static IQueryable<VibItemRowSource> QueryVibItemRowSources(FmDataContext db)
        {
            return QueryVibItemRowSources(db, db.PrescriptionVersionEntities.Where(v => v.IsActive));
        }

        /// <summary>As QueryVibItemRowSources, for the given versions (in their order) instead of the active ones.</summary>
        private static IQueryable<VibItemRowSource> QueryVibItemRowSources(FmDataContext db, IQueryable<PrescriptionVersionEntity> versions)
        {
            return from v in versions
                   let p = v.PrescriptionEntity
                   select new VibItemRowSource
                   {
                       Prescription = p,
                       Version = v,
                       SlvStatus = db.PrescriptionSlvStatusEntities.Where(s => s.PrescriptionId == p.Id)
                           .OrderByDescending(s => s.SlvApplicationStatusDate).ThenByDescending(s => s.Created).FirstOrDefault(),
                       M1Document = db.DocumentEntities.FirstOrDefault(d => d.Id == v.M1DocumentId),
                       M5Document = db.DocumentEntities.FirstOrDefault(d => d.Id == v.M5DocumentId),
                       Treatment = p.TreatmentEntity
                   };
        }

        /// <summary>
        /// Runs the rows' query and makes the tuples ConvertToVibItem is called with; the delivery summaries of the rows'
        /// prescriptions are read in one more query (newest delivery first).
        /// </summary>
        private static IQueryable<VibItemRow> ToVibItemRows(FmDataContext db, IQueryable<VibItemRowSource> rows)
        {
            var sources = rows.ToList();
            var ids = sources.Select(r => r.Prescription.Id).Distinct().ToList();
            var deliveries = ids.Count == 0 ? new List<PrescriptionDeliverySummaryEntity>() : db.PrescriptionDeliverySummaryEntities.Where(d => ids.Contains(d.PrescriptionId)).ToList();
            var deliveriesByPrescription = deliveries.ToLookup(d => d.PrescriptionId);
            return sources
                .Select(r => new VibItemRow(r.Prescription, r.Version, r.SlvStatus, r.M1Document, r.M5Document, r.Treatment,
                    deliveriesByPrescription[r.Prescription.Id].OrderByDescending(d => d.TimeOfLastDelivery)))
                .AsQueryable();
        }

        /// <summary>
        /// A deleted prescription is left out unless includeDeleted; one removed from the list (deleted as an empty
        /// list, IsRemovedLocally) also comes with includeRemoved.
        /// </summary>
        private static IQueryable<VibItemRowSource> WhereNotDeletedOrIncluded(IQueryable<VibItemRowSource> rows, bool includeDeleted, bool includeRemoved)
        {
            if (includeDeleted)
                return rows;
            string emptyLib = CodingSystems.VibItemDeletionReasonExtension.EmptyLib.V;
            string emptyLibAndReImported = CodingSystems.VibItemDeletionReasonExtension.EmptyLibAndReImported.V;
            return rows.Where(r => (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false)
                                   || (includeRemoved && (r.Prescription.DeletedForReason == emptyLib || r.Prescription.DeletedForReason == emptyLibAndReImported)));
        }

        /// <summary>The patient's prescriptions that head their history chain (no templates).</summary>
        private static IQueryable<VibItemRowSource> QueryPatientHeads(FmDataContext db, Guid patientId)
        {
            return QueryVibItemRowSources(db).Where(r => r.Treatment.PatientId == patientId && r.Prescription.IsHeadOfHistoryChain && !r.Prescription.IsTemplate);
        }

        private static VibItemRow QueryVibItemById(FmDataContext db, Guid id, bool includeDeleted, bool includeRemoved)
        {
            return ToVibItemRows(db, WhereNotDeletedOrIncluded(QueryVibItemRowSources(db).Where(r => r.Prescription.Id == id), includeDeleted, includeRemoved)).FirstOrDefault();
        }

        /// <summary>The prescription of the chain that follows previousVibItemId (its LastVibItemId) and is not deleted.</summary>
        private static VibItemRow QueryVibItemByPreviousVibItemId(FmDataContext db, Guid previousVibItemId, Guid historyGroupId)
        {
            return ToVibItemRows(db, QueryVibItemRowSources(db)
                .Where(r => r.Prescription.LastVibItemId == previousVibItemId && r.Prescription.TreatmentId == historyGroupId && (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false))
                .OrderByDescending(r => r.Version.Created)).FirstOrDefault();
        }

        private static VibItemRow QueryHeadOfHistoryChain(FmDataContext db, Guid historyGroupId)
        {
            return ToVibItemRows(db, QueryVibItemRowSources(db)
                .Where(r => r.Prescription.TreatmentId == historyGroupId && r.Prescription.IsHeadOfHistoryChain && (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false))
                .OrderByDescending(r => r.Version.Created)).FirstOrDefault();
        }

        private static VibItemRow QueryHeadOfHistoryChainByExternalId(FmDataContext db, Guid externalId, Guid? excludeVibId, bool includeRemoved)
        {
            var rows = QueryVibItemRowSources(db).Where(r => r.Treatment.ExternalId == externalId && r.Prescription.IsHeadOfHistoryChain);
            if (excludeVibId.HasValue)
                rows = rows.Where(r => r.Prescription.Id != excludeVibId.Value);
            return ToVibItemRows(db, WhereNotDeletedOrIncluded(rows, false, includeRemoved).OrderByDescending(r => r.Version.Created)).FirstOrDefault();
        }

        /// <summary>The patient's list items (LIB) that the user stopped with a stop comment.</summary>
        private static IQueryable<VibItemRow> QueryActivelyStoppedLibItemsWithStopComment(FmDataContext db, Guid patientId)
        {
            return ToVibItemRows(db, QueryPatientHeads(db, patientId).Where(r => r.Prescription.IsLib && (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false)
                && r.Version.TreamentStoppedActivelyByUser == true && r.Version.TreatmentStopComment != null && r.Version.TreatmentStopComment != ""));
        }

        /// <summary>
        /// The patient's items in the list (InVib) that are not stopped before today, or are only proposed to be
        /// stopped. Deleted items are left out; discarded ones deleted since discardedSince come with includeDiscarded.
        /// </summary>
        private static IQueryable<VibItemRow> QueryActiveVibItemsForPatient(FmDataContext db, Guid patientId, DateTime today, DateTime? discardedSince, bool includeDiscarded)
        {
            return ToVibItemRows(db, WhereActive(WhereNotDeletedOrDiscarded(QueryPatientHeads(db, patientId), discardedSince, includeDiscarded), today));
        }

        private static IQueryable<VibItemRowSource> WhereNotDeletedOrDiscarded(IQueryable<VibItemRowSource> rows, DateTime? discardedSince, bool includeDiscarded)
        {
            if (!includeDiscarded)
                return rows.Where(r => (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false));
            DateTime since = discardedSince ?? DateTime.MinValue;
            return rows.Where(r => (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false) || (r.Prescription.IsDiscarded == true && r.Prescription.DeletedTime >= since));
        }

        private static IQueryable<VibItemRowSource> WhereActive(IQueryable<VibItemRowSource> rows, DateTime today)
        {
            return rows.Where(r => (r.Version.InVib || r.Prescription.IsDiscarded == true)
                                   && (r.Version.TreatmentStopDate == null || r.Version.TreatmentStopDate >= today || r.Version.IsProposedToSeponate == true));
        }

        /// <summary>The patient's items stopped before today whose prescription is still in RF (to be recalled).</summary>
        private static IQueryable<VibItemRow> QueryStoppedInRfVibItemsForPatient(FmDataContext db, Guid patientId, DateTime today, DateTime? discardedSince, bool includeDiscarded)
        {
            string inRf = VibItemStates.InRf.V;
            return ToVibItemRows(db, QueryPatientHeads(db, patientId).Where(r => (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false) && r.Version.CurrentState == inRf
                && r.Version.TreatmentStopDate != null && r.Version.TreatmentStopDate < today));
        }

        /// <summary>
        /// The patient's prescriptions: onlyHeads = only the heads of the history chains, onlyInVib = only those in the
        /// list, onlySlvApplicationSent = only those with an SLV (Helfo) application sent, includeTemplates = templates too.
        /// </summary>
        private static IQueryable<VibItemRow> QueryVibItemsForPatient(FmDataContext db, Guid patientId, bool includeDeleted, bool onlyHeads, bool onlyInVib, bool onlySlvApplicationSent, bool includeTemplates)
        {
            var rows = QueryVibItemRowSources(db).Where(r => r.Treatment.PatientId == patientId);
            if (!includeDeleted)
                rows = rows.Where(r => (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false));
            if (onlyHeads)
                rows = rows.Where(r => r.Prescription.IsHeadOfHistoryChain);
            if (onlyInVib)
                rows = rows.Where(r => r.Version.InVib);
            if (onlySlvApplicationSent)
                rows = rows.Where(r => r.Version.IsSlvApplicationSent);
            if (!includeTemplates)
                rows = rows.Where(r => !r.Prescription.IsTemplate);
            return ToVibItemRows(db, rows.OrderBy(r => r.Version.Created));
        }

        private static IQueryable<SortedStrength> QuerySortedStrength(FmDataContext db, Guid prescriptionVersionId)
        {
            return db.PrescriptionSortedStrengthEntities.Where(s => s.PrescriptionVersionsId == prescriptionVersionId).OrderBy(s => s.Order).ToList()
                .Select(strength => new SortedStrength
                {
                    Order = strength.Order,
                    Strength = new FM.Common.DataModel.Stds.PQ
                    {
                        U = strength.StrengthUnit,
                        V = Convert.ToDouble(strength.StrengthValue)
                    }
                })
                .AsQueryable();
        }

        private static IQueryable<IActiveIngredient> QueryActiveIngredients(FmDataContext db, Guid prescriptionId)
        {
            return db.PrescriptionActiveIngredientEntities.Where(x => x.PrescriptionId == prescriptionId).ToList()
                .Select(x => (IActiveIngredient)new ActiveIngredient(x.ActiveIngredientId, x.Name)).AsQueryable();
        }

        private static IQueryable<Guid> QueryWarningIgnoreList(FmDataContext db, Guid prescriptionId)
        {
            return db.PrescriptionMedicationWarningIgnoreListEntities.Where(x => x.PrescriptionId == prescriptionId).Select(x => x.DiscontinuationId);
        }

        /// <summary>The treatment's questions; filterOutPllQuestions leaves out the PLL questions and those from the pharmacy.</summary>
        private static IQueryable<PrescriptionQuestionEntity> QueryPrescriptionQuestions(FmDataContext db, Guid treatmentId, bool filterOutPllQuestions, string pharmacySource)
        {
            return db.PrescriptionQuestionEntities.Where(q => q.TreatmentId == treatmentId
                && (!filterOutPllQuestions || ((q.Pll == null || q.Pll == "") && (q.Source == null || q.Source != pharmacySource))));
        }

        /// <summary>The prescription's registered messages with their documents, oldest first.</summary>
        private static IQueryable<Tuple<PrescriptionMessageEntity, DocumentEntity>> QueryPrescriptionMessages(FmDataContext db, Guid prescriptionId)
        {
            return (from m in db.PrescriptionMessageEntities
                    join d in db.DocumentEntities on m.MessageDocumentId equals d.Id
                    where m.PrescriptionId == prescriptionId
                    orderby m.Received
                    select new { m, d }).ToList()
                .Select(x => Tuple.Create(x.m, x.d)).AsQueryable();
        }

        /// <summary>
        /// The patient's items waiting to be signed or sent (M1/M5 pending or failed; with includeRegistrationOnlyInDraftState
        /// also drafts of registrations): id, treatment, registered time, by whom, state, prescription type, owner role.
        /// </summary>
        private static IQueryable<Tuple<Guid, Guid?, DateTime, Guid, string, string, string>> QuerySigningQueueItems(FmDataContext db, Guid patientId, bool includeRegistrationOnlyInDraftState)
        {
            var states = new[] { VibItemStates.M1Pending.V, VibItemStates.M1Failed.V, VibItemStates.M5Pending.V, VibItemStates.M5Failed.V };
            string draft = VibItemStates.Draft.V;
            string registration = CodingSystems.PrescriptionType.RegistrationOnly.V;
            return (from p in db.PrescriptionEntities
                    from v in p.PrescriptionVersionEntities
                    where p.TreatmentEntity.PatientId == patientId && v.IsActive && (p.IsDeleted == null || p.IsDeleted == false) && !p.IsTemplate
                          && (states.Contains(v.CurrentState) || (includeRegistrationOnlyInDraftState && v.CurrentState == draft && v.PrescriptionType == registration))
                    orderby v.Created
                    select new { p.Id, p.TreatmentId, v.Created, v.LastEditedBy, v.CurrentState, v.PrescriptionType, v.OwnerUserRole }).ToList()
                .Select(x => Tuple.Create(x.Id, x.TreatmentId, x.Created, x.LastEditedBy, x.CurrentState, x.PrescriptionType, x.OwnerUserRole)).AsQueryable();
        }

        /// <summary>Whether a version of the prescription has stood in RF (in RF, recalled there, or M5 sent/failed).</summary>
        private static bool QueryHasBeenInRf(FmDataContext db, Guid vibItemId)
        {
            var states = new[] { VibItemStates.InRf.V, VibItemStates.M5Pending.V, VibItemStates.M5Failed.V, VibItemStates.RecalledRf.V };
            return db.PrescriptionVersionEntities.Any(v => v.PrescriptionId == vibItemId && states.Contains(v.CurrentState));
        }

        private static LibCommentEntity QueryLastTreatmentComment(FmDataContext db, Guid treatmentId)
        {
            return db.LibCommentEntities.Where(c => c.TreatmentId == treatmentId && c.DeletedTime == null).OrderByDescending(c => c.Created).FirstOrDefault();
        }

        private static string QueryReservedForDeliveryBy(FmDataContext db, Guid prescriptionId)
        {
            return db.PrescriptionVersionEntities.Where(v => v.PrescriptionId == prescriptionId && v.IsActive).Select(v => v.ReservedForDeliveryBy).FirstOrDefault();
        }

        /// <summary>
        /// The patient's active items (as QueryActiveVibItemsForPatient, stops from today on included) and the stopped
        /// ones whose recall (M5) is pending or has failed.
        /// </summary>
        private static IQueryable<VibItemRow> QueryActiveAndFutureStoppedAndPendingRecall(FmDataContext db, Guid patientId, DateTime today, DateTime? discardedSince, bool includeDiscarded)
        {
            return ToVibItemRows(db, WhereActiveOrPendingRecall(WhereNotDeletedOrDiscarded(QueryPatientHeads(db, patientId), discardedSince, includeDiscarded), today, false));
        }

        /// <summary>As QueryActiveAndFutureStoppedAndPendingRecall, and the items the running discharge has marked (DischargeState set).</summary>
        private static IQueryable<VibItemRow> QueryActiveAndFutureStoppedAndPendingRecallInDischarge(FmDataContext db, Guid patientId, DateTime today, DateTime? discardedSince, bool includeDiscarded)
        {
            return ToVibItemRows(db, WhereActiveOrPendingRecall(WhereNotDeletedOrDiscarded(QueryPatientHeads(db, patientId), discardedSince, includeDiscarded), today, true));
        }

        /// <summary>The list items (LIB) of QueryActiveAndFutureStoppedAndPendingRecall that the M25.1 list reports.</summary>
        private static IQueryable<VibItemRow> QueryActiveAndFutureStoppedAndPendingRecallForM251(FmDataContext db, Guid patientId, DateTime today, DateTime? discardedSince, bool includeDiscarded)
        {
            return ToVibItemRows(db, WhereActiveOrPendingRecall(WhereNotDeletedOrDiscarded(QueryPatientHeads(db, patientId).Where(r => r.Prescription.IsLib), discardedSince, includeDiscarded), today, false));
        }

        private static IQueryable<VibItemRowSource> WhereActiveOrPendingRecall(IQueryable<VibItemRowSource> rows, DateTime today, bool inDischarge)
        {
            string m5Pending = VibItemStates.M5Pending.V, m5Failed = VibItemStates.M5Failed.V;
            short dischargeOther = (short)DischargeState.Other;
            return rows.Where(r => ((r.Version.InVib || r.Prescription.IsDiscarded == true)
                                    && (r.Version.TreatmentStopDate == null || r.Version.TreatmentStopDate >= today || r.Version.IsProposedToSeponate == true))
                                   || r.Version.CurrentState == m5Pending || r.Version.CurrentState == m5Failed
                                   || (inDischarge && r.Version.DischargeState != null && r.Version.DischargeState != dischargeOther));
        }

        /// <summary>The patient's list items stopped automatically (not deleted).</summary>
        private static IQueryable<VibItemRow> QueryAutomaticallyStopped(FmDataContext db, Guid patientId, DateTime today, DateTime? discardedSince, bool includeDiscarded)
        {
            return ToVibItemRows(db, QueryPatientHeads(db, patientId).Where(r => r.Prescription.IsLib && (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false) && r.Version.AutomaticallyStopped == true));
        }

        /// <summary>The patient's deleted items (heads of their chains); discarded ones only with includeDiscarded.</summary>
        private static IQueryable<VibItemRow> QueryDeletedPrescriptions(FmDataContext db, Guid patientId, bool includeDiscarded)
        {
            return ToVibItemRows(db, QueryPatientHeads(db, patientId).Where(r => r.Prescription.IsDeleted == true && (includeDiscarded || (r.Prescription.IsDiscarded == null || r.Prescription.IsDiscarded == false)))
                .OrderByDescending(r => r.Prescription.DeletedTime));
        }

        /// <summary>
        /// The patient's stored prescriptions from RF that are not in the list (they have an RF id), not stopped before
        /// stoppedSince; deleted ones only with includeDeleted.
        /// </summary>
        private static IQueryable<VibItemRow> QueryExternalVibItemsForPatient(FmDataContext db, Guid patientId, DateTime stoppedSince, bool includeDeleted)
        {
            return ToVibItemRows(db, QueryPatientHeads(db, patientId).Where(r => !r.Version.InVib && r.Prescription.ReseptRfId != null && r.Prescription.ReseptRfId != ""
                && (includeDeleted || (r.Prescription.IsDeleted == null || r.Prescription.IsDeleted == false))
                && (r.Version.TreatmentStopDate == null || r.Version.TreatmentStopDate >= stoppedSince)));
        }
    }
}
