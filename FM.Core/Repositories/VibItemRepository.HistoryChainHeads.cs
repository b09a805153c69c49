namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.EpjApi;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using FM.Core.Repositories.Impl;

    using Xml.Schema.Linq;

    /// <summary>
    /// VibItem repository
    /// </summary>
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// Load a VibItem by historyGroupId. 
        /// </summary>
        /// <param name="historyGroupId">The history group id.</param>
        /// <returns>
        /// The corresponding VIB item, if any.
        /// </returns>
        public VibItem LoadHeadOfHistoryChain(Guid historyGroupId)
        {
            FmDataContext db = this.dataContextProvider.GetNewDataContext();
            // An empty id returns null before any query runs; the data context is still created
            // first.
            if (historyGroupId == Guid.Empty)
            {
                return null;
            }

            Tuple<PrescriptionEntity, PrescriptionVersionEntity, PrescriptionSlvStatusEntity, DocumentEntity, DocumentEntity, TreatmentEntity,
                IOrderedEnumerable<PrescriptionDeliverySummaryEntity>> result = loadHeadOfHistoryChainPrecompiledQuery(db, historyGroupId);
            if (result == null)
            {
                return null;
            }

            // Without a treatment there is no patient to look up, so an empty M25DatesInfo
            // supplies the M25-1 and M25-3 dates.
            M25DatesInfo m25Dates = result.Item6 != null ? this.m25Repository.GetLastReceivedM25Dates(result.Item6.PatientId) : new M25DatesInfo();

            // History RF ids are looked up by treatment id, which is passed as null when there is
            // no treatment.
            return ConvertToVibItem(result.Item1, result.Item2, result.Item3, result.Item4, result.Item5, result.Item6, result.Item7, true, db.ObjectTrackingEnabled, m25Dates.LastM251Date, m25Dates.LastM253Date, false, HasOtherHeadTreatment(db, clock, result.Item6, result.Item1, result.Item2), GetHistoryRfIdsForVibItem(db, result.Item6?.Id));
        }

        /// <summary>
        /// Loads the head of history chain by RF identifier.
        /// </summary>
        /// <param name="rfId">The rf identifier.</param>
        /// <returns>
        /// The VIB item with history, if any.
        /// </returns>
        public VibItem LoadHeadOfHistoryChainByRfId(string rfId)
        {
            VibItem result = null;
            FmDataContext db = this.dataContextProvider.GetNewDataContext();
            // The first prescription with this RF id supplies the treatment id, which is then used
            // as the history group id.
            Guid? historyId = db.PrescriptionEntities.FirstOrDefault(p => p.ReseptRfId == rfId)?.TreatmentId;            
            // A missing match or an empty treatment id gives null instead of loading the chain.
            if (historyId != null && historyId != Guid.Empty)
            {
                result = LoadHeadOfHistoryChain((Guid)historyId);
            }

            return result;
        }

        /// <summary>
        /// Load head of history chain by external Id.
        /// </summary>
        /// <param name="externalId">The external Id to load.</param>
        /// <param name="excludeVibId">VIb Id to be excluded while searching.</param>
        /// <param name="includeRemoved">If true, will load the item also if it is removed.</param>
        /// <returns>
        /// The corresponding VIB item, if any.
        /// </returns>
        public VibItem LoadHeadOfHistoryChainByExternalId(Guid externalId, Guid? excludeVibId = null, bool includeRemoved = false)
        {
            FmDataContext db = this.dataContextProvider.GetNewDataContext();
            if (externalId == Guid.Empty)
            {
                return null;
            }

            // The precompiled query applies excludeVibId and includeRemoved; a null excludeVibId
            // excludes nothing.
            Tuple<PrescriptionEntity, PrescriptionVersionEntity, PrescriptionSlvStatusEntity, DocumentEntity, DocumentEntity, TreatmentEntity,
                IOrderedEnumerable<PrescriptionDeliverySummaryEntity>> result = loadHeadOfHistoryChainByExternalIdPrecompiledQuery(db, externalId, excludeVibId, includeRemoved);
            if (result == null)
            {
                return null;
            }

            M25DatesInfo m25Dates = result.Item6 != null ? this.m25Repository.GetLastReceivedM25Dates(result.Item6.PatientId) : new M25DatesInfo();

            return ConvertToVibItem(result.Item1, result.Item2, result.Item3, result.Item4, result.Item5, result.Item6, result.Item7, true, db.ObjectTrackingEnabled, m25Dates.LastM251Date, m25Dates.LastM253Date, false, HasOtherHeadTreatment(db, clock, result.Item6, result.Item1, result.Item2), GetHistoryRfIdsForVibItem(db, result.Item6?.Id));
        }

        /// <summary>
        /// Loads the most recent item on chain by external id for external.
        /// </summary>
        /// <param name="externalId">The external id.</param>
        /// <param name="includeRemoved">if set to <c>true</c> [include removed].</param>
        /// <returns>Most recent item.</returns>
        public VibItem LoadMostRecentItemOnChainByExternalIdForExternal(Guid externalId, bool includeRemoved)
        {
            FmDataContext db = this.dataContextProvider.GetNewDataContext();
            if (externalId == Guid.Empty)
            {
                return null;
            }

            // Passing null means no item is excluded from the search.
            Tuple<PrescriptionEntity, PrescriptionVersionEntity, PrescriptionSlvStatusEntity, DocumentEntity, DocumentEntity, TreatmentEntity,
                IOrderedEnumerable<PrescriptionDeliverySummaryEntity>> result = loadHeadOfHistoryChainByExternalIdPrecompiledQuery(db, externalId, null, includeRemoved);
            // When the newest version is still awaiting an M1 response and a previous item is
            // linked, the previous item is returned instead of the pending one.
            if (result != null && VibItemStates.IsInPendingM1State(VibItemStates.FromValue(result.Item2.CurrentState)) && !GuidUtils.IsNullOrEmpty(result.Item1.LastVibItemId))
            {
                result = CallCompiledQueryForLoadPreviousVibItemById(db, result.Item1.LastVibItemId.Value, false, includeRemoved);
            }

            if (result == null)
            {
                return null;
            }

            M25DatesInfo m25Dates = result.Item6 != null ? this.m25Repository.GetLastReceivedM25Dates(result.Item6.PatientId) : new M25DatesInfo();

            return ConvertToVibItem(result.Item1, result.Item2, result.Item3, result.Item4, result.Item5, result.Item6, result.Item7, true, db.ObjectTrackingEnabled, m25Dates.LastM251Date, m25Dates.LastM253Date, false, HasOtherHeadTreatment(db, clock, result.Item6, result.Item1, result.Item2), GetHistoryRfIdsForVibItem(db, result.Item6?.Id));
        }

        /// <summary>
        /// Calls the compiled query for load previous vib item by identifier.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="prescriptionId">The prescription identifier.</param>
        /// <param name="includeDeleted">if set to <c>true</c> [include deleted].</param>
        /// <param name="includeRemoved">if set to <c>true</c> [include removed].</param>
        /// <returns>VibItem as tuple</returns>
        private static Tuple<PrescriptionEntity, PrescriptionVersionEntity, PrescriptionSlvStatusEntity, DocumentEntity, DocumentEntity, TreatmentEntity,
                IOrderedEnumerable<PrescriptionDeliverySummaryEntity>> CallCompiledQueryForLoadPreviousVibItemById(FmDataContext db, Guid prescriptionId, bool includeDeleted, bool includeRemoved)
        {
            // The query is chosen by whether the context carries load options, so the compiled
            // query matches how the context is configured.
            if (db.LoadOptions == null)
            {
                return loadPreviousVibItemByIdQuery(db, prescriptionId, includeDeleted, includeRemoved);
            }

            return loadPreviousVibItemByIdQueryWithLoadOptions(db, prescriptionId, includeDeleted, includeRemoved);
        }

        /// <summary>
        /// Gets the state of the VIB item current.
        /// </summary>
        /// <param name="vibItemId">The VIB item ID.</param>
        /// <returns>
        /// The VIB item current state.
        /// </returns>
        public CodedString GetVibItemCurrentState(Guid vibItemId)
        {
            var currentState = (from p in this.dataContextProvider.GetNewDataContext().PrescriptionEntities
                                from v in p.PrescriptionVersionEntities
                                where p.Id == vibItemId && (p.IsDeleted == null || p.IsDeleted == false) && v.IsActive
                                select VibItemStates.FromValue(v.CurrentState)).FirstOrDefault();
            return currentState;
        }

        /// <summary>
        /// Gets the state of the VIB item before the recall happened.
        /// </summary>
        /// <param name="vibItemId">The VIB item ID.</param>
        /// <returns>
        /// The vib item before recall occured.
        /// </returns>
        public CodedString GetVibItemStateBeforeRecall(Guid vibItemId)
        {
            var state = (from v in this.dataContextProvider.GetNewDataContext().PrescriptionVersionEntities
                         where v.PrescriptionId == vibItemId && v.CurrentState != VibItemStates.M5Pending.V
                         orderby v.Created descending
                         select VibItemStates.FromValue(v.CurrentState)).FirstOrDefault();
            return state;
        }

        /// <summary>
        /// Gets the currentlhy stopped vib items with their stop comment
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <returns>
        /// All actively stopped items
        /// </returns>
        public IEnumerable<VibItem> GetActivelyStoppedLibItemsWithStopComment(Guid patientId)
        {
            FmDataContext db = this.dataContextProvider.GetNewDataContext();
            // ToList runs the database query at once, but converting each item is lazy and happens
            // again on every enumeration, using the same context.
            return getActivelyStoppedLibItemsWithStopCommentQuery(db, patientId).ToList().Select(item =>
            {
                // Stop items are converted without the M25 dates, which are passed as null.
                return ConvertToVibItem(item.Item1, item.Item2, item.Item3, item.Item4, item.Item5, item.Item6, item.Item7, false, db.ObjectTrackingEnabled, null, null, false, HasOtherHeadTreatment(db, clock, item.Item6, item.Item1, item.Item2), GetHistoryRfIdsForVibItem(db, item.Item6.Id));
            });
        }

        /// <summary>
        /// Undoes the operation on the vib item specified by ID.
        /// </summary>
        /// <param name="vibItemId">The vib item ID.</param>
        /// <param name="rollbackToCheckpoint">if set to <c>true</c> use the recalled state as a checkpoint state. Otherwise use default state (initial state) as the checkpoint state</param>
        /// <param name="isRejecting">if set to <c>true</c> [is rejecting].</param>
        /// <param name="rejectTargetIds">Ids to be set as target for the undo.</param>
        /// <param name="runAudit">if set to <c>true</c> [run audit].</param>
        /// <returns>The updated VIb item</returns>
        public VibItem Undo(Guid vibItemId, bool? rollbackToCheckpoint = null, bool isRejecting = false, List<Guid?> rejectTargetIds = null, bool runAudit = true)
        {
            VibItem prescriptionCopy = null;
            // Rejecting skips auditing here and collects target ids in the caller's list, which is
            // passed by ref and may be filled by InternalUndo.
            if (!isRejecting)
            {
                // The prescription is loaded only for its patient id and for the audit, and the
                // audit path reads PatientId from it.
                var prescription = LoadVibItemById(vibItemId, false, true, false);
                var targetIds = new List<Guid?>();
                if (runAudit)
                {
                    // The snapshot before the undo is taken first and a second one after it, so
                    // the audit records the patient's medication list on both sides of the change.
                    PrescriptionAuditInfo ai = auditManager.StartAudit(prescription, VibSnapShot(prescription.PatientId), PrescriptionOperation.UnRecall);
                    prescriptionCopy = InternalUndo(vibItemId, ref targetIds, rollbackToCheckpoint, isRejecting);
                    // The id of the resulting item is added after the undo; it is null when
                    // InternalUndo returns null.
                    targetIds.Add(prescriptionCopy?.Id);
                    auditManager.StopAudit(ai, targetIds, VibSnapShot(prescription.PatientId));
                }
                else
                {
                    prescriptionCopy = InternalUndo(vibItemId, ref targetIds, rollbackToCheckpoint, isRejecting);
                }                
            }
            else
            {
                // A null list from the caller becomes a new list here, and since ids collected
                // into that list do not go back to a caller who passed null, that caller cannot
                // see them.
                rejectTargetIds = rejectTargetIds ?? new List<Guid?>();
                prescriptionCopy = InternalUndo(vibItemId, ref rejectTargetIds, rollbackToCheckpoint, isRejecting);
            }

            return prescriptionCopy;
        }

        /// <summary>
        /// Vibs the snap shot.
        /// </summary>
        /// <param name="patientId">The patient identifier.</param>
        /// <returns>Xml as string</returns>
        public string VibSnapShot(Guid patientId)
        {
            LesVarerIBrukSvar retVal = new LesVarerIBrukSvar();
            // Only items returned for the LesVarerIBruk response go into the snapshot, each cast
            // to a Resept element.
            LoadVibItemsForLesVarerIBruk(patientId, null, null, false, false).EpjApiResepts.ForEach(x => retVal.Resept.Add((Resept)x));
            // The untyped XML element is serialised, so the result is the XML text of the whole
            // response.
            return ((XTypedElement)retVal).Untyped.ToString();
        }
    }
}
