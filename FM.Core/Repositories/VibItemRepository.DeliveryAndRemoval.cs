/*
 * Builds delivery information from a prescription's stored messages, and removes or restores
 * prescriptions. ConvertDeliveryInfo parses last-delivery documents, then M8/M81 messages, then M6
 * messages through one shared DeliveryInfo, which keeps one entry per Ref10Id across all three
 * kinds and collects cancellations. Remove queues deletes for a prescription and its dependent
 * rows in one data context and walks the history chain through LastVibItemId and
 * PreviousVibItemId, optionally expiring pending M5s, before a single submit. RestoreVib reads a
 * Delete audit entry, removes chain entries found by GetOlderOnChain and GetNewerOnChain, then
 * rolls each audited subject back to its recorded version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories.Impl;
using FM.Common;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using Microsoft.CSharp.RuntimeBinder;

namespace FM.Core.Repositories
{
	public partial class VibItemRepository : IVibItemRepository
	{
		/// <summary>
		/// The call order sets precedence: a Ref10Id first seen in a last-delivery document blocks
		/// an M8 or M6 with the same id, and an M8 blocks an M6.
		/// </summary>
		private static DeliveryInfo ConvertDeliveryInfo(IList<Tuple<PrescriptionMessageEntity, 
			DocumentEntity>> prescription, string reservedForDeliveryBy, DateTime? lastM253GenDate)
		{ 
			DeliveryInfo deliveryInfo = new DeliveryInfo();
			ProcessSisteUtlevering(prescription, deliveryInfo, lastM253GenDate);
			ProcessM8Items(prescription, deliveryInfo);
			ProcessM6Items(prescription, deliveryInfo);

			deliveryInfo.ReservedForDeliveryBy = reservedForDeliveryBy;

			// Filtering waits until all three kinds are processed so a cancellation from any kind
			// (e.g. an M6) also removes matching entries from the other lists.
			deliveryInfo.SisteUtleveringer = deliveryInfo.SisteUtleveringer.Where(s => !deliveryInfo.HasBeenCancelled(s.Ref10Id)).ToList();
			deliveryInfo.M8Items = deliveryInfo.M8Items.Where(d => !deliveryInfo.HasBeenCancelled(d.Ref10Id)).ToList();
			deliveryInfo.M6Items = deliveryInfo.M6Items.Where(d => !deliveryInfo.HasBeenCancelled(d.Ref10Id)).ToList();

			return deliveryInfo;
		}
		/// <summary>
		/// Keeps only deliveries whose Ref10Id is new to deliveryInfo, so duplicates within this
		/// list and ids already taken by an earlier kind are dropped.
		/// </summary>
		private static IEnumerable<IGetProcessedForDeliveryInfo> GetInfoFromDeliveries(IList<IGetProcessedForDeliveryInfo> deliveries, DeliveryInfo deliveryInfo)
		{
			var set = new List<IGetProcessedForDeliveryInfo>();
			foreach (var delivery in deliveries)
			{
				var ref10Id = delivery.Ref10Id;
				if (!deliveryInfo.HasDeliveryBeenProcessed(ref10Id))
				{
					deliveryInfo.DeliveryProcessed(ref10Id);
					set.Add(delivery);
				}
			}
			// Cancellations come from the whole input list, including dropped duplicates; each
			// cancelling delivery registers the id it cancels.
			deliveryInfo.AddCancellations(deliveries.Where(d => d.Annullering).Select(delivery => delivery.AnnuleringsId));
			// A cancelling delivery that delivered no amount also cancels its own Ref10Id, so the
			// cancellation record itself is filtered out later.
			deliveryInfo.AddCancellations(deliveries.Where(d => d.Annullering && !d.HasDeliveredAmount).Select(delivery => delivery.Ref10Id));
			return set;
		}

		private static void ProcessSisteUtlevering(IEnumerable<Tuple<PrescriptionMessageEntity, DocumentEntity>> prescription,
			DeliveryInfo deliveryInfo, DateTime? lastM253GenDate)
		{
			// Each last-delivery document is parsed from its stored XML and gets the same
			// lastM253GenDate.
			var sisteutleveringList = prescription
				.Where(x => x.Item1.MessageType == MessageType.MessageTypeSisteUtlevering().V)
				.Select(doc => ConvertXmlStringToTypedObject<Utlevering>(doc.Item2.Data))
				.Select(delivery => new SisteUtleveringInfo(delivery.Untyped, lastM253GenDate))
				.Cast<IGetProcessedForDeliveryInfo>().ToList();

			deliveryInfo.SisteUtleveringer = GetInfoFromDeliveries(sisteutleveringList, deliveryInfo)
				.OfType<SisteUtleveringInfo>().ToList();
		}

		private static void ProcessM8Items(IEnumerable<Tuple<PrescriptionMessageEntity, DocumentEntity>> prescriptionMessageEntities, 
			DeliveryInfo deliveryInfo)
		{
			// Both M8 and M81 messages become M8Item instances and share one list.
			var m8List = prescriptionMessageEntities
				.Where(x => x.Item1.MessageType == MessageType.MessageTypeM8().V || x.Item1.MessageType == MessageType.MessageTypeM81().V)
				.Select(message => ConvertXmlStringToTypedObject<MsgHead>(message.Item2.Data))
				.Select(msgHead => new M8Item(msgHead.Untyped))
				.Cast<IGetProcessedForDeliveryInfo>().ToList();

			// OfType turns the shared interface back into M8Item; items are only removed by the
			// Ref10Id check.
			deliveryInfo.M8Items = GetInfoFromDeliveries(m8List, deliveryInfo).OfType<M8Item>().ToList();
		}

		private static void ProcessM6Items(IEnumerable<Tuple<PrescriptionMessageEntity, DocumentEntity>> prescriptionMessageEntities,
			DeliveryInfo deliveryInfo)
		{
			var m6List = prescriptionMessageEntities
				.Where(x => x.Item1.MessageType == MessageType.MessageTypeM6().V)
				.Select(message => ConvertXmlStringToTypedObject<MsgHead>(message.Item2.Data))
				.Select(msgHead => new M6Item(msgHead.Untyped))
				.Cast<IGetProcessedForDeliveryInfo>().ToList();

			deliveryInfo.M6Items = GetInfoFromDeliveries(m6List, deliveryInfo).OfType<M6Item>().ToList();
		}

		/// <summary>
		/// Returns null when no prescription has this id, or when it has no LastVibItemId chain;
		/// otherwise returns the item at the head of the chain.
		/// </summary>
		public VibItem Remove(VibItem vibItem, bool removeQuestions = true, bool expirePendingM5s = true)
		{
			// All deletes below are only queued on this new context; nothing reaches the database
			// until SubmitChanges runs.
			var context = dataContextProvider.GetNewDataContext();
			var prescription = context.PrescriptionEntities
				.Where(item => item.Id == vibItem.Id)
				.FirstOrDefault();
			VibItem returnVibItem = null;

			if (prescription == null)
			{
				return null;
			}

			context.UserMailMessageEntities.DeleteAllOnSubmit(prescription.UserMailMessageEntities);
			context.PrescriptionActiveIngredientEntities.DeleteAllOnSubmit(prescription.PrescriptionActiveIngredientEntities);
			context.PrescriptionMedicationWarningIgnoreListEntities.DeleteAllOnSubmit(prescription.PrescriptionMedicationWarningIgnoreListEntities);
			context.PrescriptionSortedStrengthEntities.DeleteAllOnSubmit(
				prescription.PrescriptionVersionEntities.SelectMany(v => v.PrescriptionSortedStrengthEntities, (v, s) =>s));
			context.PrescriptionFestConditionEntities.DeleteAllOnSubmit(
				prescription.PrescriptionVersionEntities.SelectMany(v => v.PrescriptionFestConditionEntities, (v, s) => s));
			context.PrescriptionMessageEntities.DeleteAllOnSubmit(prescription.PrescriptionMessageEntities);
			// Detail rows are reached through the message entities queued above; only messages
			// that have a detail contribute.
			context.M8MessageDetails.DeleteAllOnSubmit(
				prescription.PrescriptionMessageEntities.Where(m => m.M8MessageDetail != null).Select(m => m.M8MessageDetail));

			if (removeQuestions)
			{
				// Questions are matched by treatment, so they are deleted for the whole treatment,
				// not just this prescription.
				context.PrescriptionQuestionEntities.DeleteAllOnSubmit(
					context.PrescriptionQuestionEntities.Where(q => q.TreatmentId == prescription.TreatmentId));
			}

			if (vibItem.IsAnticoagulant)
			{
				// Anticoagulant rows are looked up per version id of this prescription.
				foreach(var id in prescription.PrescriptionVersionEntities.Select(x => x.Id))
					context.PrescriptionAnticoagulantEntities.DeleteAllOnSubmit(
						context.PrescriptionAnticoagulantEntities.Where(x => x.PrescriptionVersionId == id));
			}

			context.PrescriptionVersionEntities.DeleteAllOnSubmit(prescription.PrescriptionVersionEntities);
			context.PrescriptionSlvStatusEntities.DeleteAllOnSubmit(prescription.PrescriptionSlvStatusEntities);
			context.PrescriptionDeliverySummaryEntities.DeleteAllOnSubmit(prescription.PrescriptionDeliverySummaryEntities);
			context.PrescriptionEntities.DeleteOnSubmit(prescription);

			// When this is the treatment's only prescription, the treatment and its interaction,
			// comment and history rows are queued for deletion too.
			if (prescription.TreatmentEntity.PrescriptionEntities.Count == 1)  // PrescriptionEntities.Count holds the number of entries before deletion or submit
			{
				if (prescription.TreatmentEntity.InteractionTreatmentsHandledEntity != null)
				{
					context.InteractionTreatmentsHandledEntities.DeleteOnSubmit(prescription.TreatmentEntity.InteractionTreatmentsHandledEntity);
				}
				context.LibCommentEntities.DeleteAllOnSubmit(prescription.TreatmentEntity.LibCommentEntities);
				context.InteractionsHandledEntities.DeleteAllOnSubmit(prescription.TreatmentEntity.InteractionsHandledEntities1);
				context.InteractionsHandledEntities.DeleteAllOnSubmit(prescription.TreatmentEntity.InteractionsHandledEntities2);
				context.TreatmentExternalHistoryEntities.DeleteAllOnSubmit(prescription.TreatmentEntity.TreatmentExternalHistoryEntities);
				context.TreatmentEntities.DeleteOnSubmit(prescription.TreatmentEntity);
			}

			var lastVibItemId = prescription.LastVibItemId;
			var removeChainChanged = false;
			var removeChain = new List<Guid>();
			// Walks back from the head through PreviousVibItemId until an id is null or
			// Guid.Empty.
			while (lastVibItemId != null && lastVibItemId != Guid.Empty)
			{
				var lastVibItem = lastVibItemId.Value;
				VibItem loadedVibItem;
				// Only the first item visited, the head, is marked as head of the history chain
				// and kept as the return value.
				if (returnVibItem == null)
				{
					SetHeadOfHistoryChain(lastVibItem, true);
					loadedVibItem = LoadVibItemById(lastVibItem, false, true);
					returnVibItem = loadedVibItem;
				}
				else
				{
					// The head is not added to removeChain, so a loop is reported once an id
					// repeats among the items after it.
					if (removeChain.Contains(lastVibItem))
						throw new ArgumentException("Remove attempt on a closed treatment chain.");
					else
						removeChain.Add(lastVibItem);
					loadedVibItem = LoadVibItemById(lastVibItem, false, true);
				}
				// The state machine is queried on each loaded item; expiring any M5 means the head
				// must be reloaded before returning.
				if (expirePendingM5s)
				{
					var actions = stateMachine.GetStateMachineForItem(loadedVibItem, false, false, false, false, false);
					if (actions.CanExpireM5)
					{
						actions.ExpireM5();
						removeChainChanged = true;
					}
				}

				lastVibItemId = loadedVibItem.PreviousVibItemId;
			}

            RemoveInboxNotificationsIfNoDraftPrescriptionsExists(vibItem, context);

            context.LibRemovalsListEntities.DeleteAllOnSubmit(prescription.LibRemovalsListEntities);

			// The single submit applies every queued delete at once.
			context.SubmitChanges();

			// Reloads the head so the caller sees the state left by the M5 expiry.
			if (removeChainChanged)
				return LoadVibItemById(returnVibItem.Id, false);
			else
				return returnVibItem;
		}

        /// <summary>
        /// Deletes all prescriptions in a prescription chain, except the initial,
        /// and then "up-dates" the initial entry.
        /// </summary>
        /// <param name="restoreAuditId">Audit entry of the deletion to restore.</param>
        /// <returns>Returns the patientid.</returns>
        public Guid? RestoreVib(Guid restoreAuditId)
        {
            Guid? patientId = null;
            var auditEntry = auditManager.LoadAuditInfo(restoreAuditId);
            // Any other audit entry, or a missing one, leaves patientId null.
            if (auditEntry != null && auditEntry.Operation == PrescriptionOperation.Delete)
            {
                var fmDataContext = dataContextProvider.GetNewDataContext();

                foreach (var subject in auditEntry.CurrentSubjects)
                {
                    var forward = new List<Guid>();
                    // Receives the current subject's source id plus the source ids of all audited
                    // subjects.
                    GetOlderOnChain(fmDataContext, forward, subject?.SourceId, auditEntry.Subjects.Select(a => a.SourceId).ToList());
                    foreach (var id in forward)
                    {
                        // Remove runs with its defaults here, so questions are removed and pending
                        // M5s may be expired.
                        Remove(LoadVibItemById(id));
                    }
                }

                foreach (var subject in auditEntry.Subjects)
                {
                    var backward = new List<Guid>();
                    // Finds the prescription whose head is this subject; null if none.
                    var last = fmDataContext.PrescriptionEntities.FirstOrDefault(p => p.LastVibItemId == subject.SourceId)?.Id;
                    GetNewerOnChain(fmDataContext, backward, last);
                    foreach (var id in backward)
                    {
                        Remove(LoadVibItemById(id));
                    }

                    // includeDeleted is needed because the audited subject may itself be marked
                    // deleted.
                    VibItem item = LoadVibItemById(subject.SourceId.Value, false, includeDeleted: true);
                    RestoreToVersion(item, subject.SourceVersionId.Value);
                    // The audit timestamp is passed so UnDeleteIfRecent can judge whether to
                    // undelete the item.
                    this.UnDeleteIfRecent(item, auditEntry.TimeStamp);
                }

                patientId = auditEntry.PatientId;
            }

            return patientId;

        }
    }
}
