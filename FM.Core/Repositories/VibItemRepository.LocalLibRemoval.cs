/*
 * Removes prescriptions from the local library and records the removal, builds a patient's signing
 * queue, counts messages awaiting signature, and reads strengths and removal details.
 * RemoveLocalLib opens one data context and stages every change in it: prescriptions are flagged
 * deleted, each active version is replaced by a clone with its strengths and fest conditions, and
 * one LibRemoval header with a row per prescription is added. All of this is written by a single
 * SubmitChanges call. LoadRemovalInfo later reads those LibRemoval rows back and resolves the
 * user's name through userRepository. The other methods each take a new data context from
 * dataContextProvider and query it.
 */
using System;
using System.Collections.Generic;
using FM.Common.Framework;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using RemoveLocalLibResult = FM.Common.DataModel.RemoveLocalLibResult;

namespace FM.Core.Repositories
{
	public partial class VibItemRepository : IVibItemRepository
	{
        #region IVibItemRepository Members

        /// <summary>
        /// Matches vibItemIds against prescription Ids. A null or empty list, or no active versions
        /// found, still returns success with an empty message. Any exception is caught, so success
        /// stays false and the message carries the error text and stack trace.
        /// </summary>
        public RemoveLocalLibResult RemoveLocalLib(List<Guid> vibItemIds, string comment, bool forKjLookup)
        {
            var removalSuccessful = false;
            var message = string.Empty;

			if (vibItemIds != null && vibItemIds.Any())
			{
				// One removal id is shared by the LibRemoval header and every list row, which is
				// what groups them into a single removal.
				var libRemovalId = SequentialGuid.NewGuid();

				// User and time are read once, so every deletion, new version and log row in this
				// call gets the same values.
				var userId = userInformation.UserId;
				var now = clock.Now;

				using (var dataContext = dataContextProvider.GetNewDataContext())
				{
					try
					{
                        // The query is deferred, so it is executed by Any and again by the foreach
                        // that follows.
                        var prescriptions = dataContext.PrescriptionEntities
                            .SelectMany(prescription => prescription.PrescriptionVersionEntities,
                            (prescription, version) => new { prescription, version })
                            .Where(h => (vibItemIds.Contains(h.prescription.Id)) && h.version.IsActive)
                            .Select(h => new { prescription = h.prescription, version = h.version, ExternalId = h.prescription.TreatmentEntity.ExternalId });

                        if (prescriptions.Any())
                        {
                            var libRemovalsListEntities = new EntitySet<LibRemovalsListEntity>();

                            foreach (var activeVersion in prescriptions)
                            {
                                // The prescription is flagged deleted with the EmptyLib reason;
                                // its rows are updated, not removed.
                                activeVersion.prescription.IsDeleted = true;
                                activeVersion.prescription.DeletedBy = userId;
                                activeVersion.prescription.DeletedTime = now;
                                activeVersion.prescription.DeletedForReason = VibItemDeletionReasonExtension.EmptyLib.V;

                                // The clone gets a fresh id and the current time. It takes the
                                // place of the old version, which is switched off a few lines
                                // below.
                                var newVersion = activeVersion.version.CloneWithNewIdAndDate(SequentialGuid.NewGuid(), now);

                                newVersion.InVib = false;
                                dataContext.PrescriptionVersionEntities.InsertOnSubmit(newVersion);

                                // The old version is deactivated. The ItemSource set further down
                                // goes on the new version, and the prescription's
                                // MultidoseReseptType may be set too. These changes are on tracked
                                // entities, so SubmitChanges writes them too.
                                activeVersion.version.IsActive = false;

                                // Strengths are copied rather than re-pointed, so the old version
                                // keeps its own rows and the new version gets copies tied to its
                                // new id.
                                var newSortedStrengths = new List<PrescriptionSortedStrengthEntity>();

                                foreach (var oldStrength in activeVersion.version?.PrescriptionSortedStrengthEntities.Select(s => s))
                                {
                                    var newStrength = new PrescriptionSortedStrengthEntity();
                                    newStrength.Id = SequentialGuid.NewGuid();
                                    newStrength.Order = oldStrength.Order;
                                    newStrength.PrescriptionVersionsId = newVersion.Id;
                                    newStrength.StrengthUnit = oldStrength.StrengthUnit;
                                    newStrength.StrengthValue = oldStrength.StrengthValue;
                                    newSortedStrengths.Add(newStrength);
                                }

                                dataContext.PrescriptionSortedStrengthEntities.InsertAllOnSubmit(newSortedStrengths);

                                

                                //Cloning festconditions

                                var newFestConditions = new List<PrescriptionFestConditionEntity>();

                                // Fest conditions are copied in the same way, keeping
                                // FestConditionId and SourceType and pointing at the new version.
                                foreach (var oldFestCondition in activeVersion.version.PrescriptionFestConditionEntities.Select(f => f))
                                {
                                    newFestConditions.Add(new PrescriptionFestConditionEntity()
                                    {
                                        PrescriptionVersionId = newVersion.Id,
                                        FestConditionId = oldFestCondition.FestConditionId,
                                        SourceType = oldFestCondition.SourceType
                                    });
                                }

                                dataContext.PrescriptionFestConditionEntities.InsertAllOnSubmit(newFestConditions);

                                // ItemSource is changed only when the treatment has an ExternalId
                                // that is neither null nor Guid.Empty. For example, with
                                // forKjLookup true the new version becomes M25FromKj, otherwise
                                // M25FromRf.
                                if (activeVersion.ExternalId != null)
                                {
                                    if (activeVersion.ExternalId.Value != Guid.Empty)
                                    {
                                        newVersion.ItemSource = forKjLookup ? ItemSource.M25FromKj.V : ItemSource.M25FromRf.V;
                                        // A MultidoseReseptType that is already set is left alone.
                                        // When it is null, it becomes the first character of
                                        // Reseptfritt only if the old version is registration-only
                                        // or NotInRf. Otherwise it is assigned its own null value
                                        // and stays null.
                                        if (activeVersion.prescription.MultidoseReseptType == null)
                                        {
                                            activeVersion.prescription.MultidoseReseptType = activeVersion.version.PrescriptionType == PrescriptionType.RegistrationOnly.V ||
                                                            activeVersion.version.CurrentState == VibItemStates.NotInRf.V ?
                                                            PrescriptiontypeM25.Reseptfritt.V[0] :
                                                            activeVersion.prescription.MultidoseReseptType;
                                        }
                                    }
                                }



                                // One list row per processed version links the prescription to the
                                // shared removal id.
                                var myLibRemoval = new LibRemovalsListEntity
                                {
                                    Id = SequentialGuid.NewGuid(),
                                    LibRemovalId = libRemovalId,
                                    PrescriptionId = activeVersion.prescription.Id
                                };
                                libRemovalsListEntities.Add(myLibRemoval);

                            }


                            // The list rows are attached through LibRemovalsListEntities, so
                            // inserting the header also inserts them.
                            var libRemoval = new LibRemovalEntity
                            {
                                Id = libRemovalId,
                                UserId = userId,
                                DateTime = now,
                                Comment = comment,
                                LibRemovalsListEntities = libRemovalsListEntities,
                            };
                            dataContext.LibRemovalEntities.InsertOnSubmit(libRemoval);


                            // Writes every staged insert and update together. If this throws, the
                            // catch below leaves removalSuccessful false.
                            dataContext.SubmitChanges();
                            removalSuccessful = true;
                            message = $"{prescriptions.Count()} prescriptions successfully removed";

                        }
						else
						{
							removalSuccessful = true;
						}
					}
					catch (Exception ex)
					{
						message = $"{ex.Message}\\n{ex.StackTrace}";
					}
				}
			}
			else
			{
				removalSuccessful = true;
			}

			return new RemoveLocalLibResult(removalSuccessful, message);
		}

        /// <summary>
        /// The queue takes the patient id as its Id. Items come from GetSigningQueueItems and are
        /// added in the order returned.
        /// </summary>
        public SigningQueue LoadQueueForPatient(Guid patientId, bool includeRegistrationOnlyInDraftState, DateTime? sessionCreateTime)
        {
            var signingQueue = new SigningQueue
            {
                Id = patientId
            };

            var signingQueueItems = GetSigningQueueItems(patientId, includeRegistrationOnlyInDraftState, sessionCreateTime);

            foreach (var queueItem in signingQueueItems)
            {
                signingQueue.QueueItems.Add(queueItem);
            }

            return signingQueue;
        }

        /// <summary>
        /// Both counts are of distinct prescriptions, not versions, so several matching versions of
        /// one prescription count once.
        /// </summary>
        public NumberOfMessagesToSign GetNumberOfMessagesToSign(Guid userId)
        {
            var dataContext = dataContextProvider.GetNewDataContext();

            // Because && binds tighter than ||, a Draft version counts only for the four listed
            // prescription types, while M1Pending and M1Failed count for any type. A null
            // IsDeleted is treated as not deleted.
            var numberOfM1Messages = dataContext.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p, v })
                .Where(g => !g.p.IsDeleted.GetValueOrDefault(false) && g.v.IsActive &&
                            (g.p.RequestedBy == userId ||
                             g.v.CreatedBy == userId) &&
                            (g.v.CurrentState == VibItemStates.M1Pending.V ||
                             g.v.CurrentState == VibItemStates.M1Failed.V || g.v.CurrentState == VibItemStates.Draft.V &&
                             (g.v.PrescriptionType == PrescriptionType.ElectronicPrescription.V || g.v.PrescriptionType == PrescriptionType.ElectronicOrPrintoutPrescription.V ||
                                    g.v.PrescriptionType == PrescriptionType.PrintoutPrescription.V ||
                                    g.v.PrescriptionType == PrescriptionType.FaxPrescription.V)))
                .Select(g => g.p.Id)
                .Distinct()
                .Count();

            // M5 counts active versions that the user requested a recall for or created, in
            // M5Pending or M5Failed. This query does not check the prescription's IsDeleted flag.
            var numberOfM5Messages = dataContext.PrescriptionVersionEntities
                .Where(v => v.IsActive && (v.RecallRequestedBy == userId || v.CreatedBy == userId) &&
                            (v.CurrentState == VibItemStates.M5Pending.V || v.CurrentState == VibItemStates.M5Failed.V))
                .Select(v => v.PrescriptionId)
                .Distinct()
                .Count();

            return new NumberOfMessagesToSign
            {
                NumberOfM1Messages = numberOfM1Messages,
                NumberOfM5Messages = numberOfM5Messages
            };
        }

        #endregion (Public interface)

        #region Private/Protected

        /// <summary>
        /// True for a discarded item when its ReseptStatus is neither expeditable nor under
        /// expedition, or when it was deleted before OldestDiscardVisibleDate.
        /// </summary>
        public static bool DiscardedLongTimeAgoAndShouldNotShow(VibItem vibItem) => vibItem.IsDiscarded && (!vibItem.ReseptStatus.EkspederbarOrUnderEkspedering() || vibItem.DeletionInfo.DeletedTime < OldestDiscardVisibleDate);

        /// <summary>
        /// Runs the precompiled strength query for one version id and materialises the result.
        /// </summary>
        public List<SortedStrength> LoadPrescriptionSortedStrength(Guid prescriptionVersionId)
        {
            var dataContext = dataContextProvider.GetNewDataContext();
            var sortedStrength =
                convertToVibItemStrengthPrecompiledQuery.Invoke(dataContext, prescriptionVersionId).ToList();

            return sortedStrength;
        }

        /// <summary>
        /// Runs one query per id and takes only the first removal row found for it. Ids with no
        /// removal are left out of the dictionary, and a repeated id makes Dictionary.Add throw.
        /// </summary>
        public Dictionary<Guid, RemovalInfo> LoadRemovalInfo(IEnumerable<Guid> vibItemIds)
        {
            var result = new Dictionary<Guid, RemovalInfo>();
            var dataContext = dataContextProvider.GetNewDataContext();
            foreach (var id in vibItemIds)
            {
                var libRemoval = dataContext.LibRemovalsListEntities
                    .Where(r => r.PrescriptionId == id).Select(r => r.LibRemovalEntity)
                    .FirstOrDefault();
                if (libRemoval != null)
                    result.Add(id, new RemovalInfo(userRepository.GetFullNameByUserId(libRemoval.UserId), libRemoval.DateTime, libRemoval.Comment));
            }
            return result;
        }

        #endregion
    }
}
