/*
 * Reads and changes prescription records, their signing queue entries, SLV application statuses,
 * history chains and templates. Most methods open a fresh data context from dataContextProvider,
 * query or change entities in it and submit within that same context. Prescriptions form history
 * chains: each row points to its predecessor through LastVibItemId, and one row carries the head
 * flag. Delete rewires those links when a row is removed. Templates are saved as a prescription
 * copy through InternalUpdate and then linked to a template row.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using FM.Common.DataModel;
using FM.Common.DataModel.M253;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic;
using FM.Core.Businesslogic.Medication.SearchIndexing;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// Saves the head flag at once in its own context. First throws if no prescription has this
        /// id.
        /// </summary>
        private void SetHeadOfHistoryChain(Guid prescriptionId, bool isHeadOfHistoryChain)
        {
            FmDataContext context = dataContextProvider.GetNewDataContext();
            PrescriptionEntity prescription = context.PrescriptionEntities.Where(pr => pr.Id == prescriptionId).First();
            prescription.IsHeadOfHistoryChain = isHeadOfHistoryChain;
            context.SubmitChanges();
        }

        public IEnumerable<QueueItem> GetSigningQueueItems(Guid patientId, bool includeRegistrationOnlyInDraftState, DateTime? sessionCreateTime)
        {
            var context = dataContextProvider.GetNewDataContext();
            // An empty patient id returns an empty list without running the query.
            if (patientId == Guid.Empty)
                return new List<QueueItem>();

            // The rows are materialised here, so the session filter and the projection below run
            // in memory. Their tuple fields are used as: Item1 prescription id, Item2 treatment
            // id, Item3 a time compared with the session start, Item5 state value, Item6
            // prescription type value, Item7 registered owner role.
            var query = getSigningQueueItemsPrecompiledQuery(context, patientId, includeRegistrationOnlyInDraftState).ToList();

            // Only rows strictly after the session start are kept, so a row whose time equals
            // sessionCreateTime is dropped.
            if (sessionCreateTime.HasValue)
                query = query.Where(x => x.Item3 > sessionCreateTime.Value).ToList();

            return query.Select(t =>
            {
                CodedString currentState = VibItemStates.FromValue(t.Item5);

                // When the stored role is blank, this loads the whole item for each such row.
                string registeredOwnerRole = GetOwnerUserRole(t.Item7, t.Item1);

                // Which id field is filled depends on the state. M1VibItemId is set only for
                // M1Pending, M1Failed or Draft, and M5VibItemId only for M5Pending or M5Failed;
                // otherwise they stay Guid.Empty. A Draft row, for example, gets M1VibItemId equal
                // to PrescriptionID and M5VibItemId equal to Guid.Empty.
                return new QueueItem(t.Item3, t.Item4, registeredOwnerRole) //QueueItem constructor
                {
                    M1PrescriptionType = CodingSystems.PrescriptionType.FromValue(t.Item6),
                    M1VibItemId = (currentState == VibItemStates.M1Pending || currentState == VibItemStates.M1Failed || currentState == VibItemStates.Draft) ? t.Item1 : Guid.Empty,
                    PrescriptionID = t.Item1,
                    M5VibItemId = (currentState == VibItemStates.M5Pending || currentState == VibItemStates.M5Failed) ? t.Item1 : Guid.Empty,
                    CurrentState = currentState,
                    TreatmentId = t.Item2
                };
            }).ToList();
        }

        /// <summary>
        /// A null or whitespace role is replaced by the role on the loaded item, which may itself
        /// be empty.
        /// </summary>
        private string GetOwnerUserRole(string registeredOwnerRole, Guid prescriptionId)
        {
            if (string.IsNullOrWhiteSpace(registeredOwnerRole))
                registeredOwnerRole = LoadVibItemById(prescriptionId, false, true, false).PrescriptionOwnerUserRole;

            return registeredOwnerRole;
        }

        /// <summary>
        /// Soft-deletes the row and removes it from its history chain, all in one SubmitChanges.
        /// First throws for an unknown id, and reason must not be null because its V is read.
        /// </summary>
        public void Delete(Guid vibItemId, Guid userId, CodedString reason)
        {
            var context = dataContextProvider.GetNewDataContext();

            PrescriptionEntity deletedItem = context.PrescriptionEntities.Where(item => item.Id == vibItemId).First();

            deletedItem.DeletedBy = userId;
            deletedItem.DeletedForReason = reason.V;
            deletedItem.DeletedTime = clock.Now;
            deletedItem.IsDeleted = true;

            // nextItem is the row that points back to the deleted one. lastItem is the row the
            // deleted one points to.
            PrescriptionEntity nextItem = context.PrescriptionEntities.Where(item => item.LastVibItemId == deletedItem.Id).FirstOrDefault();
            PrescriptionEntity lastItem = context.PrescriptionEntities.Where(item => item.Id == deletedItem.LastVibItemId).FirstOrDefault();

            // Moves the head flag back to the predecessor so the chain keeps a head.
            if (deletedItem.IsHeadOfHistoryChain && lastItem != null)
                lastItem.IsHeadOfHistoryChain = true;

            // Splices the chain. With C pointing to B and B pointing to A, deleting B makes C
            // point to A. If B had no predecessor, C becomes the chain's start with a null link.
            // If B points to an id with no row, C is left unchanged.
            if (nextItem != null && lastItem != null)
                nextItem.LastVibItemId = lastItem.Id;
            else if (deletedItem.LastVibItemId == null && nextItem != null)
                nextItem.LastVibItemId = null;

            // Detaches the deleted row so it no longer points into the chain.
            deletedItem.LastVibItemId = null;

            context.SubmitChanges();
        }

        public Guid GetRegisteredByUserId(Guid vibItemId)
        {
            // Returns Guid.Empty when no prescription has this id.
            return dataContextProvider.GetNewDataContext().PrescriptionEntities.Where(p => p.Id == vibItemId).Select(p => p.RegisteredBy).FirstOrDefault();
        }

        public Guid GetCreatedByUserId(Guid vibItemId)
        {
            // The query has no ordering, so when a prescription has several versions the version
            // whose CreatedBy is returned is not fixed. Returns Guid.Empty when there are none.
            return dataContextProvider.GetNewDataContext().PrescriptionVersionEntities.Where(p => p.PrescriptionId == vibItemId).Select(p => p.CreatedBy).FirstOrDefault();
        }

        /// <summary>
        /// Appends a new status row on each call instead of updating one, so earlier statuses are
        /// kept. A null Status is stored as null.
        /// </summary>
        public void RegisterSlvStatus(Guid vibItemId, SlvApplicationStatus slvStatus)
        {
            var context = dataContextProvider.GetNewDataContext();

            var slvStatusEntity = new PrescriptionSlvStatusEntity
            {
                Id = SequentialGuid.NewGuid(),
                PrescriptionId = vibItemId,
                SlvApplicationStatus = slvStatus.Status == null ? null : slvStatus.Status.V,
                SlvApplicationStatusDate = slvStatus.StatusDate,
                SlvApplicationStatusRejectReason = slvStatus.ReasonForRejection,
                SlvApplicationHandledBy = slvStatus.SlvHandler,
                RemovedFromVib = false,
                Created = clock.Now
            };

            context.PrescriptionSlvStatusEntities.InsertOnSubmit(slvStatusEntity);
            context.SubmitChanges();
        }

        public PrescriptionSlvStatusEntity GetSlvStatusEntityForVibItem(Guid vibItemId)
        {
            // Returns the status with the latest status date for this prescription, or null when
            // it has none.
            return dataContextProvider.GetNewDataContext().PrescriptionSlvStatusEntities.OrderByDescending(slvStatusEntity => slvStatusEntity.SlvApplicationStatusDate)
                    .Where(slvStatusEntity => slvStatusEntity.PrescriptionId.Equals(vibItemId)).FirstOrDefault();
        }

        /// <summary>
        /// Sets InVib on every active version of every prescription whose TreatmentId matches.
        /// Nothing changes when no rows match.
        /// </summary>
        public void MoveHistoryChainToVib(Guid historyGroupId)
        {
            FmDataContext context = dataContextProvider.GetNewDataContext();

            foreach (PrescriptionVersionEntity prescriptionVersionEntity in
                from p in context.PrescriptionEntities
                from v in p.PrescriptionVersionEntities
                where v.IsActive && p.TreatmentId == historyGroupId
                select v)
            {
                prescriptionVersionEntity.InVib = true;

            }
            context.SubmitChanges();
        }

        public void RegisterReservedForDeliveryBy(Guid prescriptionId, string reservedForDeliveryBy)
        {
            FmDataContext context = dataContextProvider.GetNewDataContext();

            // First throws when the prescription has no active version.
            PrescriptionVersionEntity prescriptionVersionEntity = (from p in context.PrescriptionEntities
                                                                   from v in p.PrescriptionVersionEntities
                                                                   where v.IsActive && p.Id == prescriptionId
                                                                   select v).First();

            prescriptionVersionEntity.ReservedForDeliveryBy = reservedForDeliveryBy;

            context.SubmitChanges();
        }

        public Guid? SaveAsTemplate(PrescriptionTemplateDataAbstract data, VibItem vibItem, bool forceNew = false)
        {
            Guid newTemplateId = SequentialGuid.NewGuid();

            // A template belongs to a user or an organisation, never both. Neither being set is
            // accepted.
            if (data.UserId.HasValue && data.OrganizationId.HasValue)
                throw new Exception("OrganizationId and UserId should not be set at the same time when storing prescription templates");
            // This clears the discharge date on the caller's object itself, before the copy is
            // saved.
            vibItem.DischargeDate = null;

            Guid newPrescriptionId = InternalUpdate(vibItem, VibItemUpdateFlags.PersistM1Document, true, true, forceNew, false, false, false, false, true, false, false);
            FmDataContext context = dataContextProvider.GetNewDataContext();

            PrescriptionTemplateEntity templateEntity = new PrescriptionTemplateEntity
            {
                Id = newTemplateId,
                Name = data.Name,
                PrescriptionId = newPrescriptionId,
                UserId = data.UserId,
                OrganizationId = data.OrganizationId,
                IsDeleted = false,
                Original = data.Original
            };
            // The template row is only queued here. The optional indexing call below receives this
            // same context before SubmitChanges, so anything it queues on that context is
            // submitted together with the template.
            context.PrescriptionTemplateEntities.InsertOnSubmit(templateEntity);

            if (vibItem.IsLib)
                serviceLocator.Get<IMedicationSearchIndexer>().IndexSingleTemplate(context, templateEntity, null);

            context.SubmitChanges();

            // Returns the id generated at the start, or throws; null is never returned.
            return newTemplateId;
        }

        public IList<VibItem> LoadVibItemHavingSlvApplicationForPatient(Guid patientId)
        {
            var context = dataContextProvider.GetNewDataContext();
            // The list is materialised while the context is still in scope.
            return LoadVibItemsForPatient(context, patientId, false, true, false, true, false).ToList();
        }

        public void UpdateRequestedByDoctorId(IEnumerable<Guid> vibItemIds, Guid requestingDoctorId)
        {
            var context = dataContextProvider.GetNewDataContext();
            // The ids are matched in one query and loaded before any change. Ids with no
            // prescription are ignored.
            foreach (var prescriptionEntity in context.PrescriptionEntities.Where(prescription => vibItemIds.Contains(prescription.Id)).ToList())
            {
                prescriptionEntity.RequestedBy = requestingDoctorId;
            }
            context.SubmitChanges();
        }

        public IEnumerable<Guid> WhichOfTheseVibItemsHaveBeenInRf(IEnumerable<Guid> vibItemIds)
        {
            // One id is returned per matching version, so a prescription with several InRf
            // versions appears more than once. Ids never in that state are left out.
            return dataContextProvider.GetNewDataContext().PrescriptionVersionEntities.Where(version => vibItemIds.Contains(version.PrescriptionId)
                                                                                                    && version.CurrentState == VibItemStates.InRf.V)
                                                                                      .Select(version => version.PrescriptionId)
                                                                                      .ToList();
        }

        /// <summary>
        /// Indicates whether this vib item has been in RF.
        /// </summary>
        /// <param name="vibItemId">The VIB item id.</param>
        /// <returns>
        /// True if it has been in RF, false otherwise.
        /// </returns>
        public bool HasThisVibItemBeenInRf(Guid vibItemId)
        {
            var context = dataContextProvider.GetNewDataContext();
            return hasThisVibItemBeenInRfQuery(context, vibItemId);
        }

        public IList<string> GetTemplateIdsForMedications(List<string> medicationIds)
        {
            FmDataContext context = dataContextProvider.GetNewDataContext();

            // Keeps templates that are not deleted and whose prescription has a medication in the
            // list and is not deleted, where a null IsDeleted counts as not deleted. Ids come back
            // as upper-case strings without duplicates.
            var foundIds = (from t in context.PrescriptionTemplateEntities
                            join p in context.PrescriptionEntities on t.PrescriptionId equals p.Id
                            where p.MedicationId != null && medicationIds.Contains(p.MedicationId) && (p.IsDeleted == null || p.IsDeleted == false) && !t.IsDeleted
                            select t.Id.ToString().ToUpper()
                ).Distinct().ToList();

            return foundIds;
        }

        public void ReloadDeliveryInfo(VibItem item, DateTime? lastM253GenDate)
        {
            // Replaces the item's delivery info, including the reservation by default.
            item.DeliveryInfo = ReloadDeliveryInfo(item.Id, lastM253GenDate);
        }

        public DeliveryInfo ReloadDeliveryInfo(Guid prescriptionId, DateTime? lastM253GenDate, bool includeDeliveryReservedBy = true)
        {
            var context = dataContextProvider.GetNewDataContext();

            string reservedForDeliveryBy = null;

            // When the reservation is skipped, null is passed to the converter in its place.
            if (includeDeliveryReservedBy)
                reservedForDeliveryBy = getReservedForDeliveryByPrecompiledQuery(context, prescriptionId);

            // The prescription's messages with their documents, together with the reservation and
            // the last generation date, are turned into the returned DeliveryInfo.
            var exchangeResults = loadPrescriptionMessagesWithDocumentsPrecompiledQuery(context, prescriptionId).ToList();

            return ConvertDeliveryInfo(exchangeResults, reservedForDeliveryBy, lastM253GenDate);
        }
    }
}
