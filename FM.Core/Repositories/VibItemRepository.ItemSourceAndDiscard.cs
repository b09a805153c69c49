/*
 * Loads, updates and discards prescription records, each stored as a prescription entity with
 * versioned rows, through a new LINQ to SQL data context created for every call. Reads switch off
 * object tracking and pass query tuples to ConvertToVibItem. Writes load tracked entities, change
 * fields and call SubmitChanges on that same context. The draft loader builds an item from the
 * newest suitable version, the item source methods write and read one version's source, and
 * Discard flags a prescription as deleted and discarded before reloading it.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// Returns null for an empty id, for an id the by-id query does not find, or when there is
        /// no version that is both not a draft and not proposed for stopping. Otherwise the newest
        /// such version by Created is converted in place of the tuple's Item2.
        /// </summary>
        private FM.Common.DataModel.VibItem LoadVibItemDraftBase(System.Guid id)
        {
            if (id == System.Guid.Empty)
            {
                return null;
            }

            var dataContext = dataContextProvider.GetNewDataContext();
            dataContext.ObjectTrackingEnabled = false; // Read only data, so no tracking

            // LINQ to SQL requires LoadOptions to be set before the first query runs on this
            // context.
            dataContext.LoadOptions = loadVibItemsForPatientQueryOptions;
            var queryResult = loadVibItemByIdQuery(dataContext, id, false, false);
            if (queryResult == null)
            {
                return null;
            }

            var prescriptionVersionEntity =
                dataContext.PrescriptionVersionEntities.Where(
                        v => v.PrescriptionId == id && v.CurrentState != FM.Common.DataModel.VibItemStates.Draft.V && !v.IsProposedToSeponate.GetValueOrDefault(false))
                    .OrderByDescending(x => x.Created)
                    .FirstOrDefault();

            if (prescriptionVersionEntity == null)
            {
                return null;
            }

            // When the tuple has no Item6, a default M25DatesInfo supplies both M25 dates, so no
            // patient lookup takes place.
            var m25 = queryResult.Item6 != null ? this.m25Repository.GetLastReceivedM25Dates(queryResult.Item6.PatientId) : new M25DatesInfo();

            // The tracking argument is always false here, because tracking was switched off above.
            FM.Common.DataModel.VibItem result = ConvertToVibItem(
                queryResult.Item1,
                prescriptionVersionEntity,
                queryResult.Item3,
                queryResult.Item4,
                queryResult.Item5,
                queryResult.Item6,
                queryResult.Item7,
                true, dataContext.ObjectTrackingEnabled,
                m25.LastM251Date,
                m25.LastM253Date,
                false,
                HasOtherHeadTreatment(dataContext, VibItemRepository.clock, queryResult.Item6, queryResult.Item1, prescriptionVersionEntity),
                GetHistoryRfIdsForVibItem(dataContext, queryResult.Item6?.Id ?? System.Guid.Empty));

            // A lib item that comes out of conversion without a comment gets the latest comment
            // stored for this prescription id.
            if (result.IsLib && result.LibComment == null)
            {
                result.LibComment = this.libCommentRepository.GetLatestForPrescription(id);
            }

            return result;
        }

        public IEnumerable<FM.Common.DataModel.VibItem> LoadStoppedInRfVibItems(System.Guid patientId)
        {
            // The timing is used only for the verbose log line. Which items are returned depends
            // on the stopped query and the false flag passed to the shared loader.
            var sw = Stopwatch.StartNew();
            IList<FM.Common.DataModel.VibItem> result =
                LoadVibItemsForPatientUsingQuery(patientId, LoadStoppedVibItemsForPatientQuery, false);
            sw.Stop();
            log.Verbose($"LoadActiveVibItemsForPatient loaded {result.Count} VibItems from DB in {sw.ElapsedMilliseconds} ms");
            return result;
        }

        public void UpdateItemSource(System.Guid? vibItemId, CodedString itemSource, bool sendingM251 = false)
        {

            // Tracking stays on, because SubmitChanges writes only changes on tracked entities.
            var dataContext = this.dataContextProvider.GetNewDataContext();

            // Matches only the active version of a head-of-history-chain prescription. If nothing
            // matches, neither branch changes anything.
            var seBest = dataContext.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p,  v })
                .Where(h => h.p.Id == vibItemId &&  h.p.IsHeadOfHistoryChain && h.v.IsActive)
                .Select(h => h.v)
                .FirstOrDefault();

            if (sendingM251)
            {
                // During an M251 send, a version whose source is already M25FromRf keeps that
                // source.
                if (seBest != null && seBest.ItemSource != CodingSystems.ItemSource.M25FromRf.V)
                {
                    seBest.ItemSource = itemSource.V;
                    dataContext.SubmitChanges();
                }
            }
            else
            {
                if (seBest != null)
                {
                    seBest.ItemSource = itemSource.V;
                    dataContext.SubmitChanges();
                }
            }

        }

        public CodedString GetKnownItemSource(string rfId, bool includeDeleted, bool includeDiscarded,
            bool includeRemoved)
                {

            var dataContext = this.dataContextProvider.GetNewDataContext();
            dataContext.ObjectTrackingEnabled = false;

            // Takes the first row that the precompiled query finds for the rf id. The three
            // include flags widen the search to deleted, discarded or removed prescriptions.
            Tuple<PrescriptionEntity, PrescriptionVersionEntity, PrescriptionSlvStatusEntity, DocumentEntity, DocumentEntity, TreatmentEntity, IOrderedEnumerable<PrescriptionDeliverySummaryEntity>> prescription = vibItemByMessageIdPrecompiledQuery(dataContext, rfId, includeDeleted, includeDiscarded, includeRemoved).FirstOrDefault();
            // A blank or whitespace-only source returns null, the same as no match.
            if (prescription != null && !string.IsNullOrWhiteSpace(prescription.Item2.ItemSource))
            {
                return CodingSystems.ItemSource.FromValue(prescription.Item2.ItemSource);
            }

            return null;
        }

        /// <summary>
        /// Unlike UpdateItemSource, this does not require the head of a history chain, so the first
        /// active version row is used. The deletion and discard flags are set together, and
        /// rejectProposal picks the recorded reason. Returns null when no active version exists.
        /// </summary>
        public FM.Common.DataModel.VibItem Discard(System.Guid vibItemId, string reason, bool rejectProposal = false)
        {
            FmDataContext dataContext = this.dataContextProvider.GetNewDataContext();
            var foundPrescription = dataContext.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p, v })
                .Where(h => h.p.Id == vibItemId && h.v.IsActive)
                .Select(h => new { Prescription = h.p, Version = h.v})
                .FirstOrDefault();
            if (foundPrescription?.Prescription != null)
            {
                foundPrescription.Prescription.DeletedTime = clock.Now;
                foundPrescription.Prescription.IsDeleted = true;
                foundPrescription.Prescription.DeletedBy = this.userInformation.UserId;
                foundPrescription.Prescription.IsDiscarded = true;
                foundPrescription.Prescription.DiscardComment = reason;
                foundPrescription.Prescription.DeletedForReason = rejectProposal
                    ? CodingSystems.VibItemDeletionReasonExtension.RejectedProposal.V
                    : CodingSystems.VibItemDeletionReasonExtension.Discarded.V;

                if (foundPrescription.Version != null)
                {
                    // Of the version's fields, only InVib is changed.
                    if (foundPrescription.Version.InVib)
                    {
                        foundPrescription.Version.InVib = false;
                    }
                }
                dataContext.SubmitChanges();

                // The item is reloaded after SubmitChanges, so the result reflects the stored
                // state rather than this context's entities.
                return LoadVibItemById(vibItemId, false, false, false);
            }
            else
            {
                return null;
            }
        }


    }
}
