using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories.Impl;
using VibItemRow = System.Tuple<FM.Core.Repositories.Impl.PrescriptionEntity, FM.Core.Repositories.Impl.PrescriptionVersionEntity, FM.Core.Repositories.Impl.PrescriptionSlvStatusEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.TreatmentEntity, System.Linq.IOrderedEnumerable<FM.Core.Repositories.Impl.PrescriptionDeliverySummaryEntity>>;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The loads of single entries, id lists, chains, points in time and the EHR reading (LesVarerIBruk).
    /// </summary>
    public partial class VibItemRepository
    {
        #region Shared rows

        /// <summary>
        /// The row of each given version: its prescription, the newest SLV status, the M1 and M5 documents of the
        /// version, the treatment and the delivery summaries, newest delivery first. Filter and order the versions
        /// before they come here.
        /// </summary>
        private static IQueryable<VibItemRow> QueryVibItemRows(FmDataContext db, IQueryable<PrescriptionVersionEntity> versions)
        {
            return ToVibItemRows(db, QueryVibItemRowSources(db, versions));
        }

        /// <summary>
        /// The prescriptions matched by their exchange id (RF id). Deleted ones come only when asked for: discarded
        /// ones with includeDiscarded, locally removed ones (EmptyLib) with includeRemoved, other deletions with
        /// includeDeleted. The head of the chain comes first, then the newest.
        /// </summary>
        private static IQueryable<VibItemRow> QueryVibItemByMessageId(FmDataContext db, string rfId, bool includeDeleted, bool includeDiscarded, bool includeRemoved)
        {
            var emptyLib = CodingSystems.VibItemDeletionReasonExtension.EmptyLib.V;
            return QueryVibItemRows(db, db.PrescriptionVersionEntities
                .Where(v => v.IsActive && v.PrescriptionEntity.ReseptRfId == rfId &&
                            ((v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false) ||
                             (includeDiscarded && v.PrescriptionEntity.IsDiscarded == true) ||
                             (includeRemoved && v.PrescriptionEntity.DeletedForReason == emptyLib) ||
                             (includeDeleted && (v.PrescriptionEntity.IsDiscarded == null || v.PrescriptionEntity.IsDiscarded == false) && (v.PrescriptionEntity.DeletedForReason == null || v.PrescriptionEntity.DeletedForReason != emptyLib))))
                .OrderByDescending(v => v.PrescriptionEntity.IsHeadOfHistoryChain)
                .ThenByDescending(v => v.Created));
        }

        /// <summary>
        /// The prescriptions, not deleted, that were renewed under the given new resept id.
        /// </summary>
        private static IQueryable<VibItemRow> QueryVibItemByNewReseptId(FmDataContext db, string reseptId)
        {
            return QueryVibItemRows(db, db.PrescriptionVersionEntities
                .Where(v => v.IsActive && v.PrescriptionEntity.NewReseptId == reseptId && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false))
                .OrderByDescending(v => v.PrescriptionEntity.IsHeadOfHistoryChain)
                .ThenByDescending(v => v.Created));
        }

        /// <summary>
        /// The prescription to sign: its active version, not deleted.
        /// </summary>
        private static VibItemRow QueryVibItemForSigningById(FmDataContext db, Guid id)
        {
            return QueryVibItemRows(db, db.PrescriptionVersionEntities
                .Where(v => v.IsActive && v.PrescriptionId == id && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false))).FirstOrDefault();
        }

        /// <summary>
        /// The earlier (not head) LIB prescriptions, not deleted, of the chains whose head is in the list.
        /// </summary>
        private static IQueryable<VibItemRow> QueryLibItemInfoHistoryForPatient(FmDataContext db, Guid patientId)
        {
            return QueryItemHistoryForPatient(db, patientId, v => v.PrescriptionEntity.IsLib);
        }

        private static IQueryable<VibItemRow> QueryItemHistoryForPatient(FmDataContext db, Guid patientId, Expression<Func<PrescriptionVersionEntity, bool>> productGroup)
        {
            return QueryVibItemRows(db, db.PrescriptionVersionEntities
                .Where(productGroup)
                .Where(v => v.IsActive && v.PrescriptionEntity.TreatmentEntity.PatientId == patientId &&
                            !v.PrescriptionEntity.IsHeadOfHistoryChain && !v.PrescriptionEntity.IsTemplate && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false) &&
                            db.PrescriptionVersionEntities.Any(h => h.IsActive && h.InVib && h.PrescriptionEntity.IsHeadOfHistoryChain &&
                                                                    (h.PrescriptionEntity.IsDeleted == null || h.PrescriptionEntity.IsDeleted == false) &&
                                                                    h.PrescriptionEntity.TreatmentId == v.PrescriptionEntity.TreatmentId))
                .OrderByDescending(v => v.Created));
        }

        /// <summary>
        /// The patient's LIB chain heads, not deleted, whose stop falls between since and today.
        /// </summary>
        private static IQueryable<VibItemRow> QueryStoppedNotDeletedLibItemsForPllPatientSince(FmDataContext db, Guid patientId, DateTime since, DateTime today)
        {
            return QueryVibItemRows(db, db.PrescriptionVersionEntities
                .Where(v => v.IsActive && v.PrescriptionEntity.TreatmentEntity.PatientId == patientId && v.PrescriptionEntity.IsLib &&
                            v.PrescriptionEntity.IsHeadOfHistoryChain && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false) &&
                            v.TreatmentStopDate != null && v.TreatmentStopDate >= since && v.TreatmentStopDate <= today));
        }

        /// <summary>
        /// Another prescription of the patient, head of its chain, in the list and not deleted, that carries the
        /// given external id or RF id; Guid.Empty when there is none.
        /// </summary>
        private static Guid QueryPreviousItemIfStillHeadAndInVib(FmDataContext db, Guid id, Guid? externalId, string rfId, Guid patientId)
        {
            return db.PrescriptionVersionEntities
                .Where(v => v.IsActive && v.InVib && v.PrescriptionId != id && v.PrescriptionEntity.IsHeadOfHistoryChain &&
                            (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false) && v.PrescriptionEntity.TreatmentEntity.PatientId == patientId &&
                            ((externalId != null && v.PrescriptionEntity.TreatmentEntity.ExternalId == externalId) ||
                             (rfId != null && v.PrescriptionEntity.ReseptRfId == rfId)))
                .OrderByDescending(v => v.Created)
                .Select(v => v.PrescriptionId)
                .FirstOrDefault();
        }

        /// <summary>
        /// The patient's prescriptions, not deleted, stopped by today, in RF or failed to recall (M5), with a
        /// reference number.
        /// </summary>
        private static IQueryable<VibItemRow> QueryStoppedVibItemsInStateInRfOrM5FailedAndHaveRefNr(FmDataContext db, Guid patientId)
        {
            var inRf = VibItemStates.InRf.V;
            var m5Failed = VibItemStates.M5Failed.V;
            var today = clock.Today;
            return QueryVibItemRows(db, db.PrescriptionVersionEntities
                .Where(v => v.IsActive && v.PrescriptionEntity.TreatmentEntity.PatientId == patientId && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false) &&
                            v.TreatmentStopDate != null && v.TreatmentStopDate <= today &&
                            (v.CurrentState == inRf || v.CurrentState == m5Failed) &&
                            (v.HasReferenceNumber || (v.PrescriptionEntity.RefNr != null && v.PrescriptionEntity.RefNr != ""))));
        }

        /// <summary>
        /// The entries of the chain (not deleted) as the M25.1 reads them, newest first, each with its M1 document.
        /// </summary>
        private static IQueryable<Tuple<M251VibItem, DocumentEntity>> QueryM251VibItemChain(FmDataContext db, Guid historyGroupId)
        {
            return (from v in db.PrescriptionVersionEntities
                    let p = v.PrescriptionEntity
                    where v.IsActive && p.TreatmentId == historyGroupId && (p.IsDeleted == null || p.IsDeleted == false)
                    orderby v.Created descending
                    select new { Prescription = p, Version = v, M1Document = db.DocumentEntities.FirstOrDefault(d => d.Id == v.M1DocumentId) })
                .AsEnumerable()
                .Select(r => new Tuple<M251VibItem, DocumentEntity>(
                    new M251VibItem
                    {
                        Id = r.Prescription.Id,
                        RfId = r.Prescription.ReseptRfId,
                        IsHeadOfHistoryChain = r.Prescription.IsHeadOfHistoryChain,
                        IsLocked = r.Version.IsLocked,
                        ReseptStatus = CodingSystems.ReseptStatus.FromValue(r.Version.ReseptStatus),
                        PrescriptionCreateTime = r.Version.CreateTime,
                        PrescriptionType = CodingSystems.PrescriptionType.FromValue(r.Version.PrescriptionType),
                        MultidosePrescriptionType = r.Prescription.MultidoseReseptType == null ? null : CodingSystems.VibItemTypeM25.FromValue(r.Prescription.MultidoseReseptType.Value.ToString()),
                        StateChangeDate = r.Version.Created,
                        CurrentState = VibItemStates.FromValue(r.Version.CurrentState),
                        ItemSource = CodingSystems.ItemSource.FromValue(r.Version.ItemSource),
                        NewReseptId = Guid.TryParse(r.Prescription.NewReseptId, out var newReseptId) ? newReseptId : (Guid?)null,
                    },
                    r.M1Document))
                .AsQueryable();
        }

        private M25DatesInfo GetM25Dates(TreatmentEntity treatment, IDictionary<Guid, M25DatesInfo> cache)
        {
            if (treatment == null)
                return new M25DatesInfo();
            if (!cache.TryGetValue(treatment.PatientId, out var dates))
                cache[treatment.PatientId] = dates = m25Repository.GetLastReceivedM25Dates(treatment.PatientId);
            return dates;
        }

        /// <summary>The rows as VibItems (ConvertRow); each patient's M25 dates are read once.</summary>
        private IList<VibItem> ConvertVibItemRows(FmDataContext db, IQueryable<VibItemRow> rows)
        {
            var m25Cache = new Dictionary<Guid, M25DatesInfo>();
            return rows.ToList().Select(row => ConvertRow(db, row, GetM25Dates(row.Item6, m25Cache), false, true)).ToList();
        }

        /// <summary>
        /// The entries whose active version passes the filter.
        /// </summary>
        private IList<VibItem> LoadVibItemsWhere(Expression<Func<PrescriptionVersionEntity, bool>> activeVersionFilter)
        {
            var db = dataContextProvider.GetNewDataContext();
            return ConvertVibItemRows(db, QueryVibItemRows(db, db.PrescriptionVersionEntities.Where(v => v.IsActive).Where(activeVersionFilter)));
        }

        /// <summary>
        /// The newest entry of the chain whose active version passes the filter and that is not deleted.
        /// </summary>
        private VibItem LoadLatestVibItemInChainWhere(Guid historyGroupId, Expression<Func<PrescriptionVersionEntity, bool>> activeVersionFilter)
        {
            var db = dataContextProvider.GetNewDataContext();
            var row = QueryVibItemRows(db, db.PrescriptionVersionEntities
                .Where(v => v.IsActive && v.PrescriptionEntity.TreatmentId == historyGroupId && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false))
                .Where(activeVersionFilter)
                .OrderByDescending(v => v.Created)).FirstOrDefault();
            return ConvertRow(db, row);
        }

        /// <summary>
        /// Per chain of the patient, the newest version made at or before the given time (stop drafts only when
        /// asked for, other drafts only when asked for).
        /// </summary>
        private static IQueryable<PrescriptionVersionEntity> QueryVersionsStandingAt(FmDataContext db, Guid patientId, DateTime time, bool includeDrafts, bool includeStopDrafts)
        {
            var draft = VibItemStates.Draft.V;
            var versions = db.PrescriptionVersionEntities
                .Where(v => v.PrescriptionEntity.TreatmentEntity.PatientId == patientId && !v.PrescriptionEntity.IsTemplate && v.Created <= time &&
                            (includeDrafts || v.CurrentState != draft) &&
                            (includeStopDrafts || ((v.IsProposedToSeponate == null || v.IsProposedToSeponate == false) && (v.IsDraftRecall == null || v.IsDraftRecall == false))));
            return versions.Where(v => !versions.Any(o => o.PrescriptionEntity.TreatmentId == v.PrescriptionEntity.TreatmentId && o.Created > v.Created));
        }

        #endregion

        #region Single entries

        public VibItem LoadVibItemByMessageId(string rfId, bool includeDeleted = false, bool includeDiscarded = false, bool includeRemoved = false)
        {
            if (string.IsNullOrWhiteSpace(rfId))
                return null;
            var db = dataContextProvider.GetNewDataContext();
            return ConvertRow(db, QueryVibItemByMessageId(db, rfId, includeDeleted, includeDiscarded, includeRemoved).FirstOrDefault());
        }

        public VibItem LoadVibItemByNewReseptId(string reseptId)
        {
            if (string.IsNullOrWhiteSpace(reseptId))
                return null;
            var db = dataContextProvider.GetNewDataContext();
            return ConvertRow(db, QueryVibItemByNewReseptId(db, reseptId).FirstOrDefault());
        }

        public VibItem LoadVibItemForSigningById(Guid id)
        {
            if (id == Guid.Empty)
                return null;
            var db = dataContextProvider.GetNewDataContext();
            return ConvertRow(db, QueryVibItemForSigningById(db, id));
        }

        /// <summary>
        /// Walks back the chain from the given entry (the entry itself included) past the drafts and returns the
        /// first entry that is no draft. With testForInactiveInRf an entry recalled in RF or marked not in RF does
        /// not count either, so the walk goes on to the entry that was last active in RF.
        /// </summary>
        public VibItem LoadLastNonDraftInDraftChain(Guid id, bool skipRecallDraftTest = false, bool testForInactiveInRf = false)
        {
            var db = dataContextProvider.GetNewDataContext();
            var visited = new HashSet<Guid>();
            Guid? currentId = id;
            while (currentId.HasValue && currentId.Value != Guid.Empty && visited.Add(currentId.Value))
            {
                var candidateId = currentId.Value;
                var version = db.PrescriptionVersionEntities.FirstOrDefault(v => v.PrescriptionId == candidateId && v.IsActive);
                if (version == null)
                    return null;

                var inactiveInRf = testForInactiveInRf &&
                                   (version.CurrentState == VibItemStates.RecalledRf.V || version.CurrentState == VibItemStates.NotInRf.V);
                if (!VersionIsDraft(version, skipRecallDraftTest) && !inactiveInRf)
                    return ConvertRow(db, QueryVibItemRows(db, db.PrescriptionVersionEntities.Where(v => v.Id == version.Id)).FirstOrDefault());

                currentId = version.PrescriptionEntity.LastVibItemId;
            }

            return null;
        }

        public VibItem LoadLatestNotLockedVibItemInChain(Guid historyGroupId)
        {
            return LoadLatestVibItemInChainWhere(historyGroupId, v => !v.IsLocked);
        }

        public VibItem LoadLatestNonRegVibItemInChain(Guid historyGroupId)
        {
            var registrationOnly = CodingSystems.PrescriptionType.RegistrationOnly.V;
            var importedRegistration = CodingSystems.PrescriptionType.ImportedRegistration.V;
            return LoadLatestVibItemInChainWhere(historyGroupId, v => v.PrescriptionType != registrationOnly && v.PrescriptionType != importedRegistration);
        }

        public VibItem LoadPreviousItemIfStillHeadAndInVib(Guid? id, Guid? externalId, string rfId, Guid? patientId)
        {
            if (patientId == null || (externalId == null && string.IsNullOrWhiteSpace(rfId)))
                return null;
            var db = dataContextProvider.GetNewDataContext();
            var previousId = QueryPreviousItemIfStillHeadAndInVib(db, id ?? Guid.Empty, externalId, string.IsNullOrWhiteSpace(rfId) ? null : rfId, patientId.Value);
            if (previousId == Guid.Empty)
                return null;
            return ConvertRow(db, QueryVibItemRows(db, db.PrescriptionVersionEntities.Where(v => v.IsActive && v.PrescriptionId == previousId)).FirstOrDefault());
        }

        /// <summary>
        /// Item1: whether a version of the chain was merged; Item2: the latest merge date, null when none is known.
        /// </summary>
        public Tuple<bool, DateTime?> LoadVibItemMergeDetails(Guid historyGroupId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var merged = db.PrescriptionVersionEntities
                .Where(v => v.PrescriptionEntity.TreatmentId == historyGroupId && (v.IsMerged == true || v.IsEpjMerged == true))
                .Select(v => v.MergeDate)
                .ToList();
            return new Tuple<bool, DateTime?>(merged.Any(), merged.Max());
        }

        #endregion

        #region Id lists

        public IEnumerable<VibItem> LoadVibItemsByIds(IEnumerable<Guid> ids)
        {
            var idList = ids?.Distinct().ToList() ?? new List<Guid>();
            if (!idList.Any())
                return new List<VibItem>();
            var loaded = LoadVibItemsWhere(v => idList.Contains(v.PrescriptionId));
            // In the order the ids were asked for.
            return idList.Select(id => loaded.FirstOrDefault(x => x.Id == id)).Where(x => x != null).ToList();
        }

        public IEnumerable<VibItemInfoBase> LoadVibItemInfoByIds(IEnumerable<Guid> ids)
        {
            return VibWrapper.WrapVib(LoadVibItemsByIds(ids)).ToList();
        }

        public IEnumerable<VibItem> LoadVibItemForSigningByIds(IEnumerable<Guid> ids)
        {
            var idList = ids?.Distinct().ToList() ?? new List<Guid>();
            if (!idList.Any())
                return new List<VibItem>();
            return LoadVibItemsWhere(v => idList.Contains(v.PrescriptionId) && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false));
        }

        #endregion

        #region Patient lists

        public IEnumerable<VibItem> LoadLibItemsWithStopDateWithingDateRange(Guid patientId, DateTime start, DateTime stop)
        {
            var db = dataContextProvider.GetNewDataContext();
            return ConvertVibItemRows(db, QueryStoppedNotDeletedLibItemsForPllPatientSince(db, patientId, start, stop));
        }

        public IEnumerable<LibItemInfo> LoadLibItemInfoHistoryForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return VibWrapper.WrapVib(ConvertVibItemRows(db, QueryLibItemInfoHistoryForPatient(db, patientId))).OfType<LibItemInfo>().ToList();
        }

        public IEnumerable<NibItemInfo> LoadNibItemInfoHistoryForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return VibWrapper.WrapVib(ConvertVibItemRows(db, QueryItemHistoryForPatient(db, patientId, v => v.PrescriptionEntity.IsNib))).OfType<NibItemInfo>().ToList();
        }

        /// <summary>
        /// The patient's current prescriptions: the chain heads in the list, not deleted.
        /// </summary>
        public IList<VibItem> LoadPrescriptionsToExportForPatient(Guid patientId)
        {
            return LoadVibItemsWhere(v => v.PrescriptionEntity.TreatmentEntity.PatientId == patientId && !v.PrescriptionEntity.IsTemplate &&
                                          v.PrescriptionEntity.IsHeadOfHistoryChain && v.InVib && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false));
        }

        /// <summary>
        /// The earlier entries of the patient's chains (not heads, not deleted), oldest first.
        /// </summary>
        public IList<VibItem> LoadPrescriptionHistoryToExportForPatient(Guid patientId)
        {
            return LoadVibItemsWhere(v => v.PrescriptionEntity.TreatmentEntity.PatientId == patientId && !v.PrescriptionEntity.IsTemplate &&
                                          !v.PrescriptionEntity.IsHeadOfHistoryChain && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false))
                .OrderBy(x => x.HistoryGroupId).ThenBy(x => x.StateChangeDate).ToList();
        }

        /// <summary>
        /// The stopped LIB chain heads of the patient, not deleted, whose stop lies between since and today, as they
        /// stand with the given M25 dates: those that are no longer in the list.
        /// </summary>
        public List<VibItemIds> LoadStoppedNotDeletedLibItemsForPllPatientSince(Guid patientId, DateTime since, DateTime? lastM251Date, DateTime? lastM253GenDate)
        {
            var db = dataContextProvider.GetNewDataContext();
            return QueryStoppedNotDeletedLibItemsForPllPatientSince(db, patientId, since, clock.Today).ToList()
                .Select(row => ConvertRow(db, row, new M25DatesInfo { LastM251Date = lastM251Date, LastM253Date = lastM253GenDate }, false, false))
                .Where(x => x != null && x.TreatmentStop != null && !x.InVib)
                .Select(x => new VibItemIds { VibItemId = x.Id, ExternalId = x.ExternalId })
                .ToList();
        }

        /// <summary>
        /// The patient's list as it stood at the given time: per chain the newest version made by then that is no
        /// draft, in the list and not stopped before that day. Entries deleted by then are left out; entries
        /// deleted later come with includeDeleted.
        /// </summary>
        public IEnumerable<VibItem> LoadVibAtPointInTime(Guid patientId, DateTime pointInTime, bool includeDeleted)
        {
            var db = dataContextProvider.GetNewDataContext();
            var versions = QueryVersionsStandingAt(db, patientId, pointInTime, false, false)
                .Where(v => v.InVib && (v.TreatmentStopDate == null || v.TreatmentStopDate >= pointInTime.Date) &&
                            ((v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false) || (includeDeleted && v.PrescriptionEntity.DeletedTime > pointInTime)));
            return ConvertVibItemRows(db, QueryVibItemRows(db, versions));
        }

        /// <summary>
        /// The patient's list over a period, per chain at its newest version made by the end: the entries that
        /// were in the list and not stopped before the start, and those changed within the period. Stop drafts come
        /// with includeStoppDrafts; entries deleted within the period with includeDeleted.
        /// </summary>
        public IEnumerable<VibItem> LoadVibWithChangesInATimePeriod(Guid patientId, DateTime startTime, DateTime endTime, bool includeStoppDrafts, bool includeDeleted)
        {
            var db = dataContextProvider.GetNewDataContext();
            var versions = QueryVersionsStandingAt(db, patientId, endTime, true, includeStoppDrafts)
                .Where(v => ((v.InVib && (v.TreatmentStopDate == null || v.TreatmentStopDate >= startTime.Date)) || v.Created >= startTime) &&
                            ((v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false) || (includeDeleted && v.PrescriptionEntity.DeletedTime >= startTime)));
            return ConvertVibItemRows(db, QueryVibItemRows(db, versions));
        }

        /// <summary>
        /// All entries of the chain that carry an anticoagulant journal, one per journal version, oldest first.
        /// </summary>
        public IEnumerable<VibItem> LoadVibItemAkJournalEntries(Guid historyGroupId, Guid? patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var versions = db.PrescriptionVersionEntities
                .Where(v => v.PrescriptionEntity.TreatmentId == historyGroupId && v.HasAkJournal == true &&
                            (patientId == null || v.PrescriptionEntity.TreatmentEntity.PatientId == patientId))
                .OrderBy(v => v.Created);
            return ConvertVibItemRows(db, QueryVibItemRows(db, versions));
        }

        /// <summary>
        /// The anticoagulant dosings not yet approved (drafts) whose control date lies in the window, for the given
        /// patients (all patients when none are given).
        /// </summary>
        public List<UnsignedAkEntry> LoadUnsignedAkEntries(DateTime? controlDateStart, DateTime? controlDateEnd, List<Guid> patientIds)
        {
            var db = dataContextProvider.GetNewDataContext();
            var draft = VibItemStates.Draft.V;
            var allPatients = patientIds == null || !patientIds.Any();
            var ids = patientIds ?? new List<Guid>();
            var entries = (from a in db.PrescriptionAnticoagulantEntities
                           let v = a.PrescriptionVersionEntity
                           let t = v.PrescriptionEntity.TreatmentEntity
                           where v.IsActive && v.CurrentState == draft && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false) && t.IsAnticoagulant == true &&
                                 (controlDateStart == null || a.ControlDate >= controlDateStart) &&
                                 (controlDateEnd == null || a.ControlDate <= controlDateEnd) &&
                                 (allPatients || ids.Contains(t.PatientId))
                           orderby a.ControlDate
                           select new
                           {
                               Patient = t.PatientEntity,
                               Ident = t.PatientEntity.PatientIdentEntities.Where(i => i.IsCurrent).Select(i => i.IdentityValue).FirstOrDefault(),
                               v.Created,
                               v.LastEditedBy,
                               a.DosingDate,
                               a.ControlDate
                           }).ToList();
            return entries.Select(e => new UnsignedAkEntry
            {
                Fodselsnummer = e.Ident,
                PatientName = string.Join(" ", new[] { e.Patient.GivenName, e.Patient.MiddleName, e.Patient.FamilyName }.Where(n => !string.IsNullOrWhiteSpace(n))),
                LastUpdated = e.Created,
                UpdatedBy = userRepository.GetFullNameByUserId(e.LastEditedBy),
                DosingDate = e.DosingDate,
                ControlDate = e.ControlDate
            }).ToList();
        }

        public IEnumerable<Guid> LoadPrescriptionIdsForActiveAndFutureStoppedAndPendingRecallVibItemsForM251(Guid patientId)
        {
            return LoadActiveAndFutureStoppedAndPendingRecallVibItemsForM251(patientId).Select(x => x.Id).ToList();
        }

        public IList<VibItem> LoadStoppedVibItemsInStateInRfOrM5FailedAndHaveRefNr(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return ConvertVibItemRows(db, QueryStoppedVibItemsInStateInRfOrM5FailedAndHaveRefNr(db, patientId));
        }

        /// <summary>
        /// The chain's entries, newest first, with what the M1 document adds: its RF id, expiry, "doctor's name"
        /// mark and delivery method.
        /// </summary>
        public List<M251VibItem> LoadVibItemChainForM25(Guid historyGroupId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return QueryM251VibItemChain(db, historyGroupId).ToList().Select(x =>
            {
                var item = x.Item1;
                var m1 = ConvertXmlStringToTypedObject<FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead>(x.Item2?.Data);
                var resept = m1 != null && m1.ExistsSingleDocumentOfType<FM.Common.DataModel.M1.V2013_10_08.Resept>()
                    ? m1.FindSingleDocument<FM.Common.DataModel.M1.V2013_10_08.Resept>()
                    : null;
                item.RfId = m1?.MsgInfo?.MsgId ?? item.RfId;
                if (resept != null)
                {
                    item.Utloper = resept.Utloper;
                    item.RekvLegensNavn = resept.RekvLegensNavn ?? false;
                    item.MetodeEkspedering = resept.EkspAnm?.MetodeEkspedering;
                }
                return item;
            }).ToList();
        }

        #endregion

        #region Samstemming

        public IList<IVibItem> LoadPatientLibForSamstemming(Guid patientId, bool isInDischarge)
        {
            var lib = isInDischarge
                ? LoadActiveVibItemsForPatientUsingQuery(patientId, false, loadActiveAndFutureStoppedAndPendingRecallVibItemsForPatientInDischargeQuery, false)
                : LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId);
            return lib.Where(x => x.IsLib).Cast<IVibItem>().ToList();
        }

        /// <summary>
        /// The patient's LIB entries, each with every RF id its chain has had (old and new resept ids).
        /// </summary>
        public IList<LocalLibEntryWithRfIdHistory> LoadPatientLibForDischarge(Guid patientId)
        {
            var lib = LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId).Where(x => x.IsLib).ToList();
            if (!lib.Any())
                return new List<LocalLibEntryWithRfIdHistory>();
            var db = dataContextProvider.GetNewDataContext();
            var chainIds = lib.Select(x => x.HistoryGroupId).Distinct().ToList();
            var rfIds = db.PrescriptionEntities
                .Where(p => p.TreatmentId != null && chainIds.Contains(p.TreatmentId.Value))
                .Select(p => new { TreatmentId = p.TreatmentId.Value, p.ReseptRfId, p.NewReseptId })
                .ToList();
            return lib.Select(x => new LocalLibEntryWithRfIdHistory(x,
                    rfIds.Where(r => r.TreatmentId == x.HistoryGroupId).SelectMany(r => new[] { r.ReseptRfId, r.NewReseptId }).Concat(new[] { x.RfId }).Distinct()))
                .ToList();
        }

        /// <summary>
        /// The M25 lines not matched yet, looked up by their ReseptId among the patient's prescriptions (the line's
        /// VibItem is set to the head of the chain found). renewable: the lines whose ReseptId is the new resept id
        /// of a local prescription (renewed and sent again). Otherwise: the lines whose ReseptId is a local
        /// prescription's RF id; rejected when that prescription belongs to another line (another external id) or
        /// when another line of the message has the same ReseptId.
        /// </summary>
        public IEnumerable<Tuple<Guid, VibItem, bool, bool>> LoadVibItemsForSamstemmingViaReseptId(Dictionary<Guid, M25Samstemming> m25Lines, bool renewable, Guid patientId)
        {
            var result = new List<Tuple<Guid, VibItem, bool, bool>>();
            var db = dataContextProvider.GetNewDataContext();
            foreach (var line in m25Lines.Where(x => x.Value != null && x.Value.VibItem == null && !string.IsNullOrWhiteSpace(x.Value.ReseptId)).ToList())
            {
                var reseptId = line.Value.ReseptId;
                var chainIds = db.PrescriptionEntities
                    .Where(p => p.TreatmentEntity.PatientId == patientId && (p.IsDeleted == null || p.IsDeleted == false) && !p.IsTemplate &&
                                (renewable ? p.NewReseptId == reseptId && (p.ReseptRfId == null || p.ReseptRfId != reseptId) : p.ReseptRfId == reseptId))
                    .Select(p => p.TreatmentId)
                    .ToList();
                var chainId = chainIds.FirstOrDefault(id => id != null);
                if (chainId == null)
                    continue;

                var head = LoadLatestVibItemInChainWhere(chainId.Value, v => v.PrescriptionEntity.IsHeadOfHistoryChain);
                if (head == null)
                    continue;

                var conflicting = m25Lines.Any(x => x.Key != line.Key && x.Value != null && string.Equals(x.Value.ReseptId, reseptId, StringComparison.OrdinalIgnoreCase));
                var reject = !renewable && (conflicting || (head.ExternalId != null && head.ExternalId != line.Key));
                line.Value.VibItem = head;
                result.Add(new Tuple<Guid, VibItem, bool, bool>(line.Key, head, reject, conflicting));
            }

            return result;
        }

        /// <summary>
        /// Lines still without a local prescription get the patient's LIB chain head (in the list, without an
        /// external id, not yet taken by a line) whose medication has the same active substance (virkestoff) as
        /// the line's prescription document.
        /// </summary>
        public void LoadVibItemByMatchingVirkestoff(Dictionary<Guid, M25Samstemming> samstemming, Guid patientId)
        {
            var open = samstemming.Values.Where(x => x != null && x.VibItem == null && x.EnkeltoppforingLib?.ReseptDokLegemiddelB64 != null).ToList();
            if (!open.Any())
                return;
            var taken = new HashSet<Guid>(samstemming.Values.Where(x => x?.VibItem != null).Select(x => x.VibItem.Id));
            var candidates = LoadVibItemsWhere(v => v.PrescriptionEntity.TreatmentEntity.PatientId == patientId && v.PrescriptionEntity.IsLib &&
                                                    v.PrescriptionEntity.IsHeadOfHistoryChain && v.InVib && (v.PrescriptionEntity.IsDeleted == null || v.PrescriptionEntity.IsDeleted == false) &&
                                                    v.PrescriptionEntity.TreatmentEntity.ExternalId == null);
            foreach (var line in open)
            {
                var reseptDok = (FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel)converter.ConvertDocument(XElement.Parse(Encoding.UTF8.GetString(line.EnkeltoppforingLib.ReseptDokLegemiddelB64)));
                var virkestoffId = reseptDok?.Forskrivning?.LegemiddelVirkestoff?.Id;
                if (string.IsNullOrEmpty(virkestoffId))
                    continue;
                var match = candidates.FirstOrDefault(x => !taken.Contains(x.Id) &&
                                                           x.Prescription?.ReseptDokLegemiddel?.Forskrivning?.LegemiddelVirkestoff?.Id == virkestoffId);
                if (match != null)
                {
                    taken.Add(match.Id);
                    line.VibItem = match;
                }
            }
        }

        #endregion

        #region Reading for the EHR (LesVarerIBruk)

        /// <summary>
        /// The patient's list: each entry with the RF id of the entry before it that was no draft, and for a draft
        /// also its draft basis (that earlier entry, with the RF id of the one before it).
        /// </summary>
        public IEnumerable<VibItemWithPreviousVibItemRfIdAndDraftBasis> LoadVibItemsForLesVarerIBruk(Guid patientId)
        {
            return LoadActiveVibItemsForPatient(patientId, false).Where(x => x.InVib).Select(ToLesVarerIBrukItem).ToList();
        }

        public LesVarerIBrukLists LoadVibItemsForLesVarerIBruk(Guid patientId, DateTime? vibDate, DateTime? vibEndDate = null, bool convertM1ToV24 = false, bool includeDeleted = false)
        {
            var items = vibDate == null
                ? LoadVibItemsForLesVarerIBruk(patientId)
                : (vibEndDate == null
                    ? LoadVibAtPointInTime(patientId, vibDate.Value, includeDeleted)
                    : LoadVibWithChangesInATimePeriod(patientId, vibDate.Value, vibEndDate.Value, false, includeDeleted)).Select(ToLesVarerIBrukItem).ToList();

            var result = new LesVarerIBrukLists();
            foreach (var item in items)
            {
                result.EpjApiResepts.Add(ToEpjApiResept(item.VibItemWithPreviousRfId, convertM1ToV24, vibDate));
                if (item.DraftBasis != null)
                    result.EpjApiReseptsDraftBasis.Add(ToEpjApiResept(item.DraftBasis, convertM1ToV24, vibDate));
            }

            return result;
        }

        /// <summary>
        /// The report rows of the given patients' prescriptions in use in the period: made by its end and not
        /// stopped before its start. Deleted ones only with includeDeleted.
        /// </summary>
        public IQueryable<DynamicReportsViewEntity> LoadVibItemsForLesVarerIBrukForReports(IList<string> patientIds, DateTime startTime, DateTime? endTime, bool includeDeleted)
        {
            var ids = (patientIds ?? new List<string>()).Select(x => Guid.TryParse(x, out var id) ? id : Guid.Empty).Where(x => x != Guid.Empty).ToList();
            var end = endTime?.Date.AddDays(1);
            var db = dataContextProvider.GetNewDataContext();
            return db.DynamicReportsViewEntities.Where(x => ids.Contains(x.PatientId) &&
                                                            (end == null || x.CreateTime < end) &&
                                                            (x.TreatmentStopDate == null || x.TreatmentStopDate >= startTime) &&
                                                            (includeDeleted || (x.IsDeleted == null || x.IsDeleted == false)));
        }

        private VibItemWithPreviousVibItemRfIdAndDraftBasis ToLesVarerIBrukItem(VibItem item)
        {
            var previous = item.PreviousVibItemId == Guid.Empty ? null : LoadLastNonDraftInDraftChain(item.PreviousVibItemId);
            return new VibItemWithPreviousVibItemRfIdAndDraftBasis
            {
                VibItemWithPreviousRfId = new VibItemWithPreviousVibItemRfId { VibItem = item, PreviousVibItemRfId = previous?.RfId },
                DraftBasis = !item.IsDraft || previous == null ? null : new VibItemWithPreviousVibItemRfId
                {
                    VibItem = previous,
                    PreviousVibItemRfId = previous.PreviousVibItemId == Guid.Empty ? null : LoadLastNonDraftInDraftChain(previous.PreviousVibItemId)?.RfId
                }
            };
        }

        private XElement ToEpjApiResept(VibItemWithPreviousVibItemRfId item, bool convertM1ToV24, DateTime? vibDate)
        {
            var lib = VibWrapper.WrapVib(new List<VibItem> { item.VibItem }).FirstOrDefault() as LibItemInfo;
            return ReseptConverter.Convert(item.VibItem, item.PreviousVibItemRfId, lib, convertM1ToV24, vibDate).Untyped;
        }

        #endregion
    }
}
