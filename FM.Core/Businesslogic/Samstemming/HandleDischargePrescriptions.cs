/*
 * Reconciles the prescription entries that the EPJ sends in a discharge document with the
 * patient's local prescription list. HandlePatientDischargeRevised loads the discharge document
 * and turns its entries into items. It matches each entry to a local entry by previous
 * prescription id, current prescription id, or external/history group id. Matched local items are
 * imported, linked or updated, and unmatched entries are flagged and returned.
 * HandleChangedAndStoppedPrescriptionsNotLocallyKnown takes a caller-supplied list of the same
 * result type, matches it against two other lists, and saves what stays unmatched. Both methods
 * share the private helpers for import, save, link and stop, and the class keeps no state between
 * calls beyond its injected services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Epj;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Businesslogic.VibItems;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Samstemming
{
	public class HandleDischargePrescriptions : IHandleDischargePrescriptions
	{
		private readonly IClock clock;
		private readonly IPatientDischargeRepository patientDischargeRepository;
		private readonly IDocumentRepository documentRepository;
		private readonly IHandlePrescriptionsForEpj handlePrescriptionsForEpj;
		private readonly IVibItemRepository vibItemRepository;
		private readonly IStateMachineProvider stateMachineProvider;
		private readonly ILinkVibItems linkVibItems;
		private readonly IWcfVibService wcfVibService;
		private readonly IUserInformation userInformation;
		private readonly IManageAuditTrail auditManager;

		public HandleDischargePrescriptions(IClock clock, IPatientDischargeRepository patientDischargeRepository, IDocumentRepository documentRepository, IHandlePrescriptionsForEpj handlePrescriptionsForEpj, IVibItemRepository vibItemRepository, IStateMachineProvider stateMachineProvider, ILinkVibItems linkVibItems, IWcfVibService wcfVibService, IUserInformation userInformation, IManageAuditTrail auditManager)
		{
			this.clock = clock;
			this.patientDischargeRepository = patientDischargeRepository;
			this.documentRepository = documentRepository;
			this.handlePrescriptionsForEpj = handlePrescriptionsForEpj;
			this.vibItemRepository = vibItemRepository;
			this.stateMachineProvider = stateMachineProvider;
			this.linkVibItems = linkVibItems;
			this.wcfVibService = wcfVibService;
			this.userInformation = userInformation;
			this.auditManager = auditManager;
		}

		/// <summary>
		/// Returns only the entries that found no local match, each flagged InVib with
		/// DischargeState EpjIncomingDischarge but not saved. Matched entries are saved here, and
		/// result.RemoveLibIds is set as a side effect. If the discharge is active but not Ready,
		/// the document is still loaded and the audit restore updated, but an empty list is
		/// returned.
		/// </summary>
		public List<DischargeHandlingResult> HandlePatientDischargeRevised(LookupResponse result, PatientItem patient)
		{
			var returnValue = new List<DischargeHandlingResult>();

			// The `is true` pattern treats a null Discharge the same as an inactive one.
			if (patient.Discharge?.IsActive is true)
			{
				// 813960 EPJ skriver Lagems "SkrivLibVedUtskrivning" ved utskriving
				var vibItemsToHandle = this.ProcessSkrivLibVedUtskrivning(patient, patient.Discharge.DischargeLibDocumentId);

				// Runs for every active discharge, before the Ready check.
				auditManager.UpdateAuditRestoreForPatientDischarge(patient.Discharge?.AuditRestoreId);

				if (patient.Discharge?.Status == PatientDischargeStatus.Ready)
				{
					// A null repository result becomes an empty list, so every entry falls to the
					// unmatched path and RemoveLibIds ends up empty.
					var localLibEntries = vibItemRepository.LoadPatientLibForDischarge(patient.Id) ?? new List<LocalLibEntryWithRfIdHistory>();
					// Ids of local items paired with some EPJ entry; read at the end to find local
					// items the EPJ no longer lists.
					var matchedVibItemIds = new List<Guid>();

					foreach (var vibItemResult in vibItemsToHandle)
					{
						var epjLibEntry = vibItemResult.LibOppforing;
						var epjVibItem = vibItemResult.VibItem;
						// True only when the stop flag is set and the stop date is today or
						// earlier. For example, flag true with date today gives true, tomorrow
						// gives false, and a null flag gives false.
						var stoppDuringDischarge = epjLibEntry.SeponertVedUtskrivning.GetValueOrDefault() &&
												   epjLibEntry.SeponeringsInfomasjon.Seponeringsdato <= clock.Today;

						// Branch order matters: an entry with both a previous and a current
						// prescription id is matched only by the previous one.
						if (!string.IsNullOrWhiteSpace(epjLibEntry.TidligereReseptId))
						{
							// 813973 EPJ gjør endringer på Receptformidlers Lagems før/under utskriving
							var localLibEntry = localLibEntries?.FirstOrDefault(l => l.HasRfId(epjLibEntry.TidligereReseptId))?.VibItem;

							// The cast yields null when the entry's item is not a VibItem, which
							// sends the entry down the unmatched path.
							var rfVibItem = localLibEntry as VibItem;
							if (rfVibItem != null)
							{
								if (rfVibItem.InVib is false)
								{
									// Reloaded because the import writes to the repository, not to
									// the loaded object.
									rfVibItem = ImportRfItem(patient, rfVibItem, true);
								}

								matchedVibItemIds.Add(rfVibItem.Id);

								this.UpdateItemWithEpjItem(patient, epjVibItem, rfVibItem.Id, epjLibEntry.MeonaId, stoppDuringDischarge, true);
							}
							else
							{
								epjVibItem.InVib = true;
								epjVibItem.DischargeState = DischargeState.EpjIncomingDischarge;

								returnValue.Add(vibItemResult);
							}
						}
						else if (!string.IsNullOrWhiteSpace(epjLibEntry.ReseptId))
						{
							// 813967 EPJ endrer Lagems (legg til resept) ved utskriving
							// 813979 EPJ endrer Lagems (legg til resept) etter utskriving
							var localLibEntry = localLibEntries?.FirstOrDefault(l => l.HasRfId(epjLibEntry.ReseptId))?.VibItem;

							var rfVibItem = localLibEntry as VibItem;
							if (rfVibItem != null)
							{
								matchedVibItemIds.Add(rfVibItem.Id);

								// A current-prescription-id match is not linked. The local item is
								// only brought into the list or given the EPJ status, then saved
								// with undo allowed.
								if (rfVibItem.InVib is false)
								{
									rfVibItem.InVib = true;
								}
								else
								{
									rfVibItem.EpjStatus = epjVibItem.EpjStatus;
								}

								this.vibItemRepository.Update(rfVibItem, VibItemUpdateFlags.AllowUndo);
							}
							else
							{
								epjVibItem.InVib = true;
								epjVibItem.DischargeState = DischargeState.EpjIncomingDischarge;

								returnValue.Add(vibItemResult);
							}
						}
						else if (!string.IsNullOrWhiteSpace(epjLibEntry.LibId) && epjVibItem.ExternalId.GetValueOrDefault() != Guid.Empty)
						{
							// The EPJ ExternalId may equal either the local HistoryGroupId or the
							// local ExternalId. The branch condition excludes Guid.Empty, so empty
							// ids never match here.
							var localLibEntry = localLibEntries?.FirstOrDefault(l => l.VibItem.HistoryGroupId == epjVibItem.ExternalId || l.VibItem.ExternalId == epjVibItem.ExternalId)?.VibItem;

							var rfVibItem = localLibEntry as VibItem;
							if (rfVibItem != null)
							{
								matchedVibItemIds.Add(rfVibItem.Id);

								// Differing change times mean the EPJ edited the prescription.
								// Here the import result is not reloaded, since only the unchanged
								// Id is used, and recalls are not prevented, unlike the other
								// branches.
								if (LastChangedDatesNotEqual(rfVibItem, epjLibEntry.SistEndret))
								{
									if (rfVibItem.InVib is false)
									{
										this.ImportRfItem(patient, rfVibItem);
									}

									this.UpdateItemWithEpjItem(patient, epjVibItem, rfVibItem.Id, epjLibEntry.MeonaId, stoppDuringDischarge);
								}
								else if (rfVibItem.InVib is false)
								{
									this.ImportRfItem(patient, rfVibItem);
								}
								else
								{
									rfVibItem.EpjStatus = epjVibItem.EpjStatus;

									this.vibItemRepository.Update(rfVibItem, VibItemUpdateFlags.AllowUndo);
								}
							}
							else
							{
								epjVibItem.InVib = true;
								epjVibItem.DischargeState = DischargeState.EpjIncomingDischarge;

								returnValue.Add(vibItemResult);
							}
						}
						else
						{
							// Reached by entries with no ids, and by entries with a LibId but an
							// empty ExternalId.
							epjVibItem.InVib = true;
							epjVibItem.DischargeState = DischargeState.EpjIncomingDischarge;

							returnValue.Add(vibItemResult);
						}
					}

					// Local items still in the list that no EPJ entry matched. For example, local
					// A, B and C in the list with only A matched gives [B, C].
					result.RemoveLibIds = localLibEntries?.Where(x => x.VibItem.InVib == true && matchedVibItemIds.Contains(x.VibItem.Id) == false).Select(x => x.VibItem.Id).ToList();
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Reads the discharge status from the repository, but takes the audit restore id from
		/// patient.Discharge. Unmatched items are saved immediately rather than returned. A save
		/// failure throws and skips the remaining items.
		/// </summary>
		public void HandleChangedAndStoppedPrescriptionsNotLocallyKnown(
			PatientItem patient,
			List<VibItem> m96VibItems,
			List<SamstemmingItem> m25Items,
			List<DischargeHandlingResult> notLocallyKnownItems)
		{
			// 813960 EPJ skriver Lagems "SkrivLibVedUtskrivning" ved utskriving
			var patientDischarge = patientDischargeRepository.Get(patient.Id);

			if (patientDischarge is not null &&
				patientDischarge.Status == PatientDischargeStatus.Ready &&
				notLocallyKnownItems is not null)
			{
				auditManager.UpdateAuditRestoreForPatientDischarge(patient.Discharge?.AuditRestoreId);

				foreach (var item in notLocallyKnownItems)
				{
					var stoppDuringDischarge = item.LibOppforing.SeponertVedUtskrivning.GetValueOrDefault() &&
												   item.LibOppforing.SeponeringsInfomasjon.Seponeringsdato <= clock.Today;

					if (!string.IsNullOrWhiteSpace(item.LibOppforing.TidligereReseptId))
					{
						// 813973 EPJ gjør endringer på Receptformidlers Lagems før/under utskriving
						var rfVibItem = m96VibItems?.FirstOrDefault(m => m.RfId == item.LibOppforing.TidligereReseptId);
						if (rfVibItem != null)
						{
							if (rfVibItem.InVib is false)
							{
								this.ImportRfItem(patient, rfVibItem);
								// Reloaded so the link uses the repository state the import
								// produced.
								rfVibItem = vibItemRepository.LoadVibItemById(rfVibItem.Id, false, false, false);
							}

							this.UpdateItemWithEpjItem(patient, item.VibItem, rfVibItem.Id, item.LibOppforing.MeonaId, stoppDuringDischarge, true);
						}
						else
						{
							item.VibItem.InVib = true;

							// Without a stop, the item keeps whatever DischargeState it already
							// carried.
							if (stoppDuringDischarge)
							{
								item.VibItem.DischargeState = DischargeState.EpjIncomingDischargeStop;
							}

							this.PersistIncomingEPjPrescription(item.VibItem, item.LibOppforing.MeonaId);
						}
					}
					else if (!string.IsNullOrWhiteSpace(item.LibOppforing.ReseptId))
					{
						// 813967 EPJ endrer Lagems (legg til resept) ved utskriving
						// 813979 EPJ endrer Lagems (legg til resept) etter utskriving
						var rfVibItem = m96VibItems?.FirstOrDefault(m => m.RfId == item.LibOppforing.ReseptId);
						if (rfVibItem != null)
						{
							// A current-prescription-id match here only imports the local item,
							// with no link or status change.
							if (rfVibItem.InVib is false)
							{
								this.ImportRfItem(patient, rfVibItem);
							}
						}
						else
						{
							item.VibItem.InVib = true;

							if (stoppDuringDischarge)
							{
								item.VibItem.DischargeState = DischargeState.EpjIncomingDischargeStop;
							}

							this.PersistIncomingEPjPrescription(item.VibItem, item.LibOppforing.MeonaId);
						}
					}
					else if (!string.IsNullOrWhiteSpace(item.LibOppforing.LibId))
					{
						// Candidates with a null InternalId are skipped. A match needs a
						// prescription id, LibId, or incoming history group id equal to the
						// entry's ids, compared ignoring case.
						var m25 = m25Items.FirstOrDefault(x =>
						{
							if (x.InternalId is not null)
							{
								if (!string.IsNullOrWhiteSpace(x.ReseptId) && (string.Compare(x.ReseptId, item.LibOppforing.ReseptId, true) == 0 || string.Compare(x.ReseptId, item.LibOppforing.TidligereReseptId, true) == 0))
								{
									return true;
								}
								// Guid.ToString gives lowercase hex, so the case-insensitive
								// compare still matches an uppercase LibId string for the same
								// Guid.
								if ((x.LibId.HasValue && !string.IsNullOrWhiteSpace(item.LibOppforing.LibId) && string.Compare(x.LibId.Value.ToString(), item.LibOppforing.LibId, true) == 0) ||
									(x.IncomingVibItem is not null && x.IncomingVibItem.HistoryGroupId != Guid.Empty && !string.IsNullOrWhiteSpace(item.LibOppforing.LibId) && string.Compare(x.IncomingVibItem.HistoryGroupId.ToString(), item.LibOppforing.LibId, true) == 0))
								{
									return true;
								}
							}

							return false;
						});

						if (m25 != null)
						{
							var rfVibItem = m25.LocalLibItemInfo.Item;
							// Change times are compared against the candidate's incoming item, not
							// the local one.
							if (LastChangedDatesNotEqual(m25.IncomingVibItem, item.LibOppforing.SistEndret))
							{
								if (rfVibItem.InVib is false)
								{
									rfVibItem = this.ImportRfItem(patient, rfVibItem, true);
								}

								this.UpdateItemWithEpjItem(patient, item.VibItem, rfVibItem.Id, item.LibOppforing.MeonaId, stoppDuringDischarge, true);
							}
							// local modifications between enter patient and release.
							else if (rfVibItem.InVib is false)
							{
								this.ImportRfItem(patient, rfVibItem);
							}
						}
						else
						{
							item.VibItem.InVib = true;

							if (stoppDuringDischarge)
							{
								item.VibItem.DischargeState = DischargeState.EpjIncomingDischargeStop;
							}

							this.PersistIncomingEPjPrescription(item.VibItem, item.LibOppforing.MeonaId);
						}
					}
					else
					{
						// 813961 EPJ lager Nye epj-oppføringer etter utskriving
						// 813963 EPJ seponerer Lagems etter utskriving
						item.VibItem.InVib = true;

						if (stoppDuringDischarge)
						{
							item.VibItem.DischargeState = DischargeState.EpjIncomingDischargeStop;
						}

						this.PersistIncomingEPjPrescription(item.VibItem, item.LibOppforing.MeonaId);
					}
				}
			}
		}

		/// <summary>
		/// Imports a single local item through the service. IsRemovedLocally is set only for an
		/// item deleted with the EmptyLib reason. Returns null unless withReload is true, so
		/// callers that skip the reload must not use the result.
		/// </summary>
		private VibItem ImportRfItem(PatientItem patient, VibItem incoming, bool withReload = false)
		{
			this.wcfVibService.ImportPrescriptions(
				this.userInformation.UserId,
				new List<ImportItem>
				{
					new ImportItem
					{
						VibItemId = incoming.Id,
						InSamstemming = true,
						// Incomings from Moria that is deleted remotely, is already considered removed. Incomings have Empty deletion reason if they originate from M25 messages.
						IsRemovedLocally = incoming.IsDeleted && incoming.DeletionInfo?.DeletedForReason == CodingSystems.VibItemDeletionReasonExtension.EmptyLib.V
					}
				},
				patient.Id,
				patient.CurrentMultidoseDoctor?.LocalUser != null);

			if (withReload is false)
			{
				return null;
			}

			// The import services updates the repository and not the loaded vibitem.
			return vibItemRepository.LoadVibItemById(incoming.Id, false, false, false);
		}

		private void PersistIncomingEPjPrescription(VibItem vibItem, string epjId)
		{
			// Throws with the EPJ id when the state machine refuses the save; otherwise saves with
			// the Discharge recall reason and the Epj source.
			var state = stateMachineProvider.GetStateMachineForItem(vibItem, false, false, false, false, false);

			if (state.CanSave is false)
			{
				throw new Exception($"Error saving prescription with epj id: {epjId}");
			}

			state.Save(false, RecallReasonCodes.Discharge, CodingSystems.ItemSource.Epj);
		}

		/// <summary>
		/// Takes the creation time as the change time. If the item was not imported with changes
		/// and its treatment stop is newer than creation by the comparer, the stop time is used
		/// instead. For example, created 10:00:00, stopped 10:05:00, and EPJ time 10:05:00 gives
		/// false. The final test is exact DateTime equality.
		/// </summary>
		private static bool LastChangedDatesNotEqual(VibItem prescription, DateTime sistEndret)
		{
			var prescriptionChange = prescription.PrescriptionCreateTime;
			if (prescription.ImportedWithChanges is false && prescription.TreatmentStop is not null && DateTimeComparer.IsNewerToTheSecondThan(prescription.TreatmentStop.ActionTime, prescription.PrescriptionCreateTime))
			{
				prescriptionChange = prescription.TreatmentStop.ActionTime;
			}
			return prescriptionChange != sistEndret;
		}

		/// <summary>
		/// Order: the EPJ item is saved first, then linked to the local item with its prescription
		/// type kept, and only then stopped when the stop falls within the discharge.
		/// </summary>
		private void UpdateItemWithEpjItem(PatientItem patient, VibItem epjVibItem, Guid localId, string meonaId, bool stoppDuringDischarge, bool preventRecalls = false)
		{
			epjVibItem.DischargeState = stoppDuringDischarge
											? DischargeState.EpjIncomingDischargeStop
											: DischargeState.EpjIncomingDischargeChange;
			epjVibItem.InVib = true;

			this.PersistIncomingEPjPrescription(epjVibItem, meonaId);
			this.LinkIncomingEpjPrescription(localId, epjVibItem.Id, patient, true, preventRecalls);

			if (stoppDuringDischarge)
			{
				// The stop takes its reason and date from the EPJ item's TreatmentStop.
				this.wcfVibService.StopPrescription(epjVibItem.Id, null, epjVibItem.TreatmentStop.Reason, epjVibItem.TreatmentStop.StopDate, false, patient.Id, true, true);
			}
		}

		/// <summary>
		/// Passes userIsLibansvarlig as true only when the patient's multidose doctor has a local
		/// user.
		/// </summary>
		private void LinkIncomingEpjPrescription(Guid localVibItemId, Guid epjVibItemId, PatientItem patient, bool keepPrescriptionTypeOnDischarge, bool preventRecalls)
		{
			this.linkVibItems.LinkToVibItem(
				localVibItemId,
				epjVibItemId,
				false,
				preventRecalls,
				patientId: patient.Id,
				userIsLibansvarlig: patient?.CurrentMultidoseDoctor?.LocalUser != null,
				keepPrescriptionTypeOnDischarge: keepPrescriptionTypeOnDischarge);
		}

		/// <summary>
		/// Throws ArgumentNullException when either the document or its payload (Item2) is missing,
		/// which aborts HandlePatientDischargeRevised before any item is touched.
		/// </summary>
		private IEnumerable<DischargeHandlingResult> ProcessSkrivLibVedUtskrivning(PatientItem patient, Guid documentId)
		{
			var document = this.documentRepository.LoadByDocumentId<SkrivLibVedUtskrivning>(documentId);
			var skrivLibVedUtskrivning = document?.Item2;

			if (skrivLibVedUtskrivning is null)
			{
				throw new ArgumentNullException(nameof(skrivLibVedUtskrivning));
			}

			return this.handlePrescriptionsForEpj.GetVibItemsFromSkrivLibVedUtskrivning(
				patient,
				skrivLibVedUtskrivning.LibOppforing);
		}
	}
}
