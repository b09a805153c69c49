using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Businesslogic.Epj;
using FM.Core.Repositories.Impl;
using VibItemRow = System.Tuple<FM.Core.Repositories.Impl.PrescriptionEntity, FM.Core.Repositories.Impl.PrescriptionVersionEntity, FM.Core.Repositories.Impl.PrescriptionSlvStatusEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.DocumentEntity, FM.Core.Repositories.Impl.TreatmentEntity, System.Linq.IOrderedEnumerable<FM.Core.Repositories.Impl.PrescriptionDeliverySummaryEntity>>;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Loading single items and the shared helpers the pieces call: the item by id, its previous and next item in the
    /// chain, the other treatment of the same medication, the chain's prescription ids, and the patient lists.
    /// </summary>
    public partial class VibItemRepository
    {
        /// <summary>The wrapper is asked from the service locator when first used, as it itself rests on this repository.</summary>
        private IWrapVibItemsIntoVibItemInfo VibWrapper => vibWrapper ?? (vibWrapper = serviceLocator.Get<IWrapVibItemsIntoVibItemInfo>());

        /// <summary>The M1-to-EPJ prescription converter, asked from the service locator when first used (it loads items here).</summary>
        private IVibItemToReseptConverter ReseptConverter => reseptConverter ?? (reseptConverter = serviceLocator.Get<IVibItemToReseptConverter>());

        public VibItem LoadVibItemById(Guid id)
        {
            return LoadVibItemById(id, false);
        }

        public VibItem LoadVibItemById(Guid id, bool filterOutPllQuestions, bool includeDeleted = false, bool includeRemoved = false)
        {
            if (id == Guid.Empty)
                return null;

            FmDataContext db = dataContextProvider.GetNewDataContext();
            return ConvertRow(db, loadVibItemByIdQuery(db, id, includeDeleted, includeRemoved), filterOutPllQuestions);
        }

        public VibItem LoadPreviousVibItemById(Guid id, bool includeDeleted = false, bool includeRemoved = false)
        {
            if (id == Guid.Empty)
                return null;

            FmDataContext db = dataContextProvider.GetNewDataContext();
            return ConvertRow(db, CallCompiledQueryForLoadPreviousVibItemById(db, id, includeDeleted, includeRemoved));
        }

        public VibItem LoadVibItemByPreviousVibItemId(Guid previousVibItemId, Guid historyGroupId)
        {
            FmDataContext db = dataContextProvider.GetNewDataContext();
            return ConvertRow(db, loadVibItemByPreviousVibItemIdQuery(db, previousVibItemId, historyGroupId));
        }

        /// <summary>
        /// Makes a VibItem of one row as the pieces do: with the patient's last M25 dates, the other treatment of the
        /// same medication and the prescription ids of the chain. Null for a null row.
        /// </summary>
        private VibItem ConvertRow(FmDataContext db, VibItemRow row, bool filterOutPllQuestions = false, bool loadPrescriptionMessages = true)
        {
            if (row == null)
                return null;

            M25DatesInfo m25Dates = row.Item6 != null ? m25Repository.GetLastReceivedM25Dates(row.Item6.PatientId) : new M25DatesInfo();
            return ConvertRow(db, row, m25Dates, filterOutPllQuestions, loadPrescriptionMessages);
        }

        private VibItem ConvertRow(FmDataContext db, VibItemRow row, M25DatesInfo m25Dates, bool filterOutPllQuestions, bool loadPrescriptionMessages)
        {
            return ConvertToVibItem(row.Item1, row.Item2, row.Item3, row.Item4, row.Item5, row.Item6, row.Item7, loadPrescriptionMessages,
                db.ObjectTrackingEnabled, m25Dates?.LastM251Date, m25Dates?.LastM253Date, filterOutPllQuestions,
                HasOtherHeadTreatment(db, clock, row.Item6, row.Item1, row.Item2), GetHistoryRfIdsForVibItem(db, row.Item6?.Id));
        }

        /// <summary>The rows of one patient as VibItems; the patient's M25 dates are read once.</summary>
        private IList<VibItem> ConvertRows(FmDataContext db, Guid patientId, IEnumerable<VibItemRow> rows, bool filterOutPllQuestions = false, bool loadPrescriptionMessages = true)
        {
            M25DatesInfo m25Dates = m25Repository.GetLastReceivedM25Dates(patientId) ?? new M25DatesInfo();
            return rows.Select(row => ConvertRow(db, row, m25Dates, filterOutPllQuestions, loadPrescriptionMessages)).Where(item => item != null).ToList();
        }

        /// <summary>
        /// The other treatment (history chain) of the patient that stands for the same prescription: for an item in
        /// the list, a chain outside it whose prescription id is one this chain was renewed to (NewReseptId); for an
        /// item outside the list, a chain in it renewed to one of this chain's prescription ids; else a chain with the
        /// same external (PLL) id. An empty info when there is none.
        /// </summary>
        private static OtherTreatmentInfo HasOtherHeadTreatment(FmDataContext db, IClock clock, TreatmentEntity treatment, PrescriptionEntity prescription, PrescriptionVersionEntity version)
        {
            if (treatment == null || prescription == null || version == null || prescription.IsTemplate)
                return new OtherTreatmentInfo();

            bool withLoadOptions = db.LoadOptions != null;
            Guid otherTreatmentId = version.InVib
                ? (withLoadOptions ? FindNotInVibTreatmentIdWithReseptIdMatchingInputNewReseptIdHistoryCompiledQueryWithLoadOptions : FindNotInVibTreatmentIdWithReseptIdMatchingInputNewReseptIdHistoryCompiledQuery)(db, treatment, prescription)
                : (withLoadOptions ? FindInVibTreatmentIdWithNewReseptIdHistoryMachingInputReseptIdHistoryCompiledQueryWithLoadOptions : FindInVibTreatmentIdWithNewReseptIdHistoryMachingInputReseptIdHistoryCompiledQuery)(db, treatment, prescription);

            OtherTreatmentInfo info = null;
            if (otherTreatmentId != Guid.Empty)
                info = (withLoadOptions ? GetOtherTreatmentInfoByOtherTreatmentIdCompiledQueryWithLoadOptions : GetOtherTreatmentInfoByOtherTreatmentIdCompiledQuery)(db, otherTreatmentId);
            if (info == null && treatment.ExternalId.HasValue)
                info = (withLoadOptions ? GetOtherTreatmentInfoByExternalIdMatchingCompiledQueryWithLoadOptions : GetOtherTreatmentInfoByExternalIdMatchingCompiledQuery)(db, treatment, prescription, version.InVib);

            return info ?? new OtherTreatmentInfo();
        }

        /// <summary>Every prescription id (RF id and the id it was renewed to) the chain's prescriptions have had; null without a chain.</summary>
        private static RfIdHistoryInfo GetHistoryRfIdsForVibItem(FmDataContext db, Guid? treatmentId)
        {
            if (treatmentId == null || treatmentId == Guid.Empty)
                return null;

            var ids = (from p in db.PrescriptionEntities
                       from v in p.PrescriptionVersionEntities
                       where p.TreatmentId == treatmentId && v.IsActive
                       select new { p.ReseptRfId, p.NewReseptId, v.ItemSource, p.TreatmentEntity.ExternalId }).ToList();
            return new RfIdHistoryInfo(ids.Select(x => new RfIdsAndItemSource(x.ReseptRfId, x.NewReseptId, x.ItemSource, x.ExternalId != null)));
        }

        /// <summary>The ids the treatment's prescriptions were renewed to (NewReseptId).</summary>
        private static List<string> ChainNewReseptIds(FmDataContext db, Guid treatmentId)
        {
            return db.PrescriptionEntities.Where(p => p.TreatmentId == treatmentId && p.NewReseptId != null && p.NewReseptId != "").Select(p => p.NewReseptId).Distinct().ToList();
        }

        /// <summary>The prescription ids (ReseptRfId) of the treatment's prescriptions.</summary>
        private static List<string> ChainReseptIds(FmDataContext db, Guid treatmentId)
        {
            return db.PrescriptionEntities.Where(p => p.TreatmentId == treatmentId && p.ReseptRfId != null && p.ReseptRfId != "").Select(p => p.ReseptRfId).Distinct().ToList();
        }

        /// <summary>Another chain of the patient, outside the list, holding a prescription id this chain was renewed to.</summary>
        private static Guid QueryNotInVibTreatmentIdMatchingNewReseptIds(FmDataContext db, TreatmentEntity treatment, PrescriptionEntity prescription)
        {
            List<string> newReseptIds = ChainNewReseptIds(db, treatment.Id);
            if (newReseptIds.Count == 0)
                return Guid.Empty;

            Guid treatmentId = treatment.Id, patientId = treatment.PatientId;
            return (from p in db.PrescriptionEntities
                    where p.TreatmentEntity.PatientId == patientId && p.TreatmentId != treatmentId && newReseptIds.Contains(p.ReseptRfId)
                          && p.TreatmentEntity.PrescriptionEntities.Any(h => h.IsHeadOfHistoryChain && h.PrescriptionVersionEntities.Any(v => v.IsActive && !v.InVib))
                    select p.TreatmentId).FirstOrDefault() ?? Guid.Empty;
        }

        /// <summary>Another chain of the patient, in the list (or deleted from it), renewed to one of this chain's prescription ids.</summary>
        private static Guid QueryInVibTreatmentIdMatchingReseptIds(FmDataContext db, TreatmentEntity treatment, PrescriptionEntity prescription)
        {
            List<string> reseptIds = ChainReseptIds(db, treatment.Id);
            if (reseptIds.Count == 0)
                return Guid.Empty;

            Guid treatmentId = treatment.Id, patientId = treatment.PatientId;
            return (from p in db.PrescriptionEntities
                    where p.TreatmentEntity.PatientId == patientId && p.TreatmentId != treatmentId && reseptIds.Contains(p.NewReseptId)
                          && p.TreatmentEntity.PrescriptionEntities.Any(h => h.IsHeadOfHistoryChain && (h.IsDeleted == true || h.PrescriptionVersionEntities.Any(v => v.IsActive && v.InVib)))
                    select p.TreatmentId).FirstOrDefault() ?? Guid.Empty;
        }

        /// <summary>The head of the other chain: its id, deleted, stopped before today, and outside both the list and RF.</summary>
        private static OtherTreatmentInfo QueryOtherTreatmentInfo(FmDataContext db, Guid otherTreatmentId)
        {
            var head = (from p in db.PrescriptionEntities
                        from v in p.PrescriptionVersionEntities
                        where p.TreatmentId == otherTreatmentId && p.IsHeadOfHistoryChain && v.IsActive
                        orderby v.Created descending
                        select new { p.Id, p.IsDeleted, v.TreatmentStopDate, v.InVib, v.CurrentState }).FirstOrDefault();
            if (head == null)
                return null;

            bool stopped = head.TreatmentStopDate.HasValue && head.TreatmentStopDate.Value > DateTime.MinValue && head.TreatmentStopDate.Value < clock.Today;
            bool notInRf = head.CurrentState == VibItemStates.NotInRf.V || head.CurrentState == VibItemStates.RecalledRf.V;
            return new OtherTreatmentInfo(head.Id, head.IsDeleted == true, stopped, !head.InVib && notInRf);
        }

        /// <summary>Another chain of the patient with the same external (PLL) id whose head stands on the other side of the list.</summary>
        private static OtherTreatmentInfo QueryOtherTreatmentInfoByExternalId(FmDataContext db, TreatmentEntity treatment, PrescriptionEntity prescription, bool inVib)
        {
            Guid treatmentId = treatment.Id, patientId = treatment.PatientId;
            Guid? externalId = treatment.ExternalId;
            Guid? otherTreatmentId = (from t in db.TreatmentEntities
                                      where t.PatientId == patientId && t.Id != treatmentId && t.ExternalId == externalId
                                            && t.PrescriptionEntities.Any(h => h.IsHeadOfHistoryChain && (h.IsDeleted == null || h.IsDeleted == false) && h.PrescriptionVersionEntities.Any(v => v.IsActive && v.InVib != inVib))
                                      select (Guid?)t.Id).FirstOrDefault();
            return otherTreatmentId.HasValue ? QueryOtherTreatmentInfo(db, otherTreatmentId.Value) : null;
        }

        /// <summary>
        /// The patient's items of one of the patient queries (today's date, no discarded items), converted with the
        /// patient's M25 dates.
        /// </summary>
        private IList<VibItem> LoadVibItemsForPatientUsingQuery(Guid patientId, Func<FmDataContext, Guid, DateTime, DateTime?, bool, IQueryable<VibItemRow>> query, bool filterOutPllQuestions)
        {
            return LoadActiveVibItemsForPatientUsingQuery(patientId, false, query, filterOutPllQuestions);
        }

        /// <summary>As LoadVibItemsForPatientUsingQuery; includeDiscarded also takes the items discarded since OldestDiscardVisibleDate.</summary>
        private IList<VibItem> LoadActiveVibItemsForPatientUsingQuery(Guid patientId, bool includeDiscarded, Func<FmDataContext, Guid, DateTime, DateTime?, bool, IQueryable<VibItemRow>> query, bool filterOutPllQuestions)
        {
            if (patientId == Guid.Empty)
                return new List<VibItem>();

            FmDataContext db = ReadOnlyContext();
            var rows = query(db, patientId, clock.Today, includeDiscarded ? OldestDiscardVisibleDate : (DateTime?)null, includeDiscarded).ToList();
            return ConvertRows(db, patientId, rows, filterOutPllQuestions);
        }

        /// <summary>The patient's items chosen by loadVibItemsForPatientQuery's switches, on the caller's data context.</summary>
        private IEnumerable<VibItem> LoadVibItemsForPatient(FmDataContext db, Guid patientId, bool includeDeleted, bool onlyHeads, bool onlyInVib, bool onlySlvApplicationSent, bool includeTemplates)
        {
            var rows = loadVibItemsForPatientQuery(db, patientId, includeDeleted, onlyHeads, onlyInVib, onlySlvApplicationSent, includeTemplates).ToList();
            return ConvertRows(db, patientId, rows);
        }
    }
}
