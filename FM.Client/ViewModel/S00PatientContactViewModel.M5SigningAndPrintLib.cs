/*
 * Signs and sends the current patient's pending M5 messages, refreshes the Prescriptions
 * collection after a sign-and-send dialog, and offers LIB and kurve print commands.
 * SignAndSendM5Messages checks privileges and collects queue items through
 * GetM5ItemsInSigningQueue. It has any unsigned message heads signed by s44Presenter, then hands
 * the items and signed heads to DoSignAndSendM5. DoSignAndSendM5 sends or resends each item, sorts
 * the results into remove and update lists, applies them and refreshes the signing queue counters.
 * SignAndSendDone, reached through SignAndSendCallBack, reconciles Prescriptions with what the
 * dialog sent, handles M25 follow-ups and clears IsDoingSignAndSend in every case. The print
 * methods route to printVib according to hospital context, privileges and VIB confirmation state.
 */
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Common.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Utilities;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel
{
	public partial class S00PatientContactViewModel
	{
		/// <summary>
		/// A null filter sends every queued M5 item of the current user; otherwise only items whose
		/// RfId is listed are sent.
		/// </summary>
		public void SignAndSendM5Messages(System.Collections.Generic.IEnumerable<string> rfIdsOfM5ItemsToSend = null)
		{
			// A null Context counts as not being a hospital for the privilege check below.
			bool localOrganizationIsHospital = Context != null && Context.LocalOrganizationIsHospital;

			// When the privilege check refuses, nothing is signed, sent or flushed.
			if (!checkUserPrivilege.CanSignAndSend(validateForHPrescriptions, Context.User, HasPendingM5orM1WithSpecialAtcGroup, HasPendingM5orM1WithoutRefusjonOnLib, HasPendingMesssagesWithoutHRefhjemmel, QueueHasM251PendingMessage, localOrganizationIsHospital, Context.Patient.LastRfQueryWasLimited, QueueHasOnlyDraftsPending))
			{
				return;
			}

			// Takes only the current user's queue, including all message kinds.
			var vibItemsToSignAndSend = GetM5ItemsInSigningQueue(allMessages: true, forAllUsers: false);

			if (rfIdsOfM5ItemsToSend != null)
			{
				// Ids that match no queued item are ignored; an empty filter leaves no items, and
				// DoSignAndSendM5 then only refreshes the lists and counters.
				vibItemsToSignAndSend = vibItemsToSignAndSend.Where(x => rfIdsOfM5ItemsToSend.Contains(x.RfId)).ToList();
			}
			
			// If even one head is unsigned, every selected head, signed or not, is passed for
			// signing. A null result leaves everything unsent.
			if (vibItemsToSignAndSend.Any(x => x.M5Info.OutgoingMsgHead.Signature == null))
			{
				IList<MsgHead> signedMessages = s44Presenter.SignM5Messages(vibItemsToSignAndSend.Select(vibItem => vibItem.M5Info.OutgoingMsgHead));

				if (signedMessages != null)
				{
					DoSignAndSendM5(vibItemsToSignAndSend, signedMessages);
				}
			}
			else
			{
				// When all heads already carry signatures, those heads act as the signed messages,
				// so no signing step is run.
				DoSignAndSendM5(
					vibItemsToSignAndSend,
					vibItemsToSignAndSend.Where(x => x.M5Info.OutgoingMsgHead.Signature != null)
						.Select(x => x.M5Info.OutgoingMsgHead)
						.ToList());
			}

			// This runs even when signing returned null, but not when DoSignAndSendM5 throws
			// RfCommunicationErrorException.
			if (!Context.IsPllMaintained)
			{
				patientService.FlushPatientM25ChangedList(Context.Patient.Id, deRegisterPll: true);
			}
		}

		/// <summary>
		/// Returns the regular M5 items that need no M1 approval first, then the RF items, and
		/// updates NumberOfDraftM5s as a side effect.
		/// </summary>
		private System.Collections.Generic.List<VibItem> GetM5ItemsInSigningQueue(bool allMessages, bool forAllUsers)
		{
			var vibItemsInQueue = patientService.GetM5ItemsInSigningQueue(Context.Patient.Id, allMessages, forAllUsers).ToList();
			var regularItemsToSend = vibItemsInQueue.Where(x => x.M5VibItem != null && !x.M1RequiresApproval).Select(x => x.M5VibItem).ToList();
			// Counts queue entries without an RF item, minus the regular items; for example 4 such
			// entries and 3 regular items give 1 draft.
			NumberOfDraftM5s = vibItemsInQueue.Count(x => x.M5RfVibItem == null) - regularItemsToSend.Count;
			// This is the same list instance, so the AddRange below appends the RF items to
			// regularItemsToSend.
			var vibItemsToSignAndSend = regularItemsToSend;
			vibItemsToSignAndSend.AddRange(vibItemsInQueue.Where(x => x.M5RfVibItem != null).Select(x => x.M5RfVibItem));
			return vibItemsToSignAndSend;
		}

		/// <summary>
		/// Items with no signed head of matching Id are skipped entirely: they are neither sent nor
		/// put in either list.
		/// </summary>
		private void DoSignAndSendM5(IEnumerable<VibItem> vibItems, IList<MsgHead> signedMessages)
		{
			var hasTechnicalError = false;
			var updatedItems = new System.Collections.Generic.List<VibItemInfoBase>();
			var removeItems = new System.Collections.Generic.List<VibItemInfoBase>();

			foreach (VibItem vibItem in vibItems)
			{
				VibItem item = vibItem;

				// Pairs the item with its signed head by message head Id, taking the first match.
				MsgHead signedMessage = signedMessages.Where(msgHead => msgHead.Id == item.M5Info.OutgoingMsgHead.Id).FirstOrDefault();

				if (signedMessage != null)
				{
					// The signed head is stored on the item before sending so the sender works
					// with the signature.
					item.M5Info.UpdateM5(signedMessage);

					VibItemInfoBase updatedItem;
					// Only M5Pending items are sent and M5Failed items resent. Any other state
					// throws here, before the lists are applied, so sends already done in this
					// call are not reflected in Prescriptions or the counters.
					if (item.CurrentState == VibItemStates.M5Pending)
					{
						updatedItem = vibItemSender.SendM5(item, this.Context);
					}
					else if (item.CurrentState == VibItemStates.M5Failed)
					{
						updatedItem = vibItemSender.ReSendM5(item, this.Context);
					}
					else
					{
						throw new System.ApplicationException("VibItem in illegal state for sending M5: " + item.CurrentState);
					}

					// A technical error is only recorded; the loop keeps sending the remaining
					// items and the exception comes after the UI is updated.
					if (updatedItem.ErrorInfo?.M5TechnicalError != null)
					{
						hasTechnicalError = true;
					}

					// True for a real stop date in the past, or today when there is no action time
					// or it falls on the stop date. Stop today at 10:00 today gives true; stop
					// tomorrow gives false.
					bool deleteM2 = item.TreatmentStop != null &&
									(item.TreatmentStop.StopDate != DateTime.MinValue) &&
									(
										item.TreatmentStop.StopDate < clock.Today || 
										(
											item.TreatmentStop.StopDate == clock.Today && 
											(item.TreatmentStop.ActionTime == DateTime.MinValue || item.TreatmentStop.ActionTime.Date == item.TreatmentStop.StopDate.Date)
										)
									);

					/* Prescriptions that are M5Pending and were briefly in Prescriptions collection should be removed, not updated.
					 * This happens for items that are deleted or that the user's usergroup is not allowed to see, such as draft prescriptions
					 * for users that cannot create drafts. */
					if ((item.IsDeleted || !item.IsHeadOfHistoryChain || deleteM2 || item.IsMerged) && !updatedItem.NotRecalledInRF && updatedItem.VibItemState != VibItemStates.M5Failed || item.IsDraft)
					{
						// Because && binds tighter than ||, a draft is always removed. Other items
						// are removed when deleted, not head of chain, stopped per deleteM2 or
						// merged, unless still not recalled in RF or failed.
						removeItems.Add(updatedItem);

						//When updating Draft Prescriptions that is not sent to Reseptformidleren through the use of "ReplacedByLinking",
						//the old Prescription will remain in Prescriptions even after a successfull update.
						//This check will get the VibItemInfo for the oldDraft, and update the list with this (old) VibItem as well.
						if (!configurationService.DraftPrescriptionsRequireApproval() && updatedItem.ReplacedByLinking ||
						    !item.IsHeadOfHistoryChain)
						{
							// The earlier entry of the same history chain is found by
							// HistoryGroupId. Its undo is disabled and its info reloaded so the
							// shown entry is replaced rather than left stale.
							var oldPrescription =
								Prescriptions.FirstOrDefault(
										p => p.HistoryGroupId == updatedItem.HistoryGroupId);
							if (oldPrescription != null &&
							    (oldPrescription.VibItemState == VibItemStates.Draft &&
							     oldPrescription.IsDraftImportFromLinking || !item.IsHeadOfHistoryChain))
							{
								vibService.DisableUndo(new System.Collections.Generic.List<Guid> { oldPrescription.VibItemId });
								var updatedOldItem =
									vibService.GetVibItemInfo(oldPrescription.VibItemId, Context.Patient.Id, false);
								if (updatedOldItem != null)
								{
									updatedItems.Add(updatedOldItem);
								}
							}
						}
						else
						{
							// Here the item goes to both lists; removals are applied first, then
							// updates.
							updatedItems.Add(updatedItem);
						}
					}
					else if (updatedItem != null)
					{
						updatedItems.Add(updatedItem);
					}
				}
			}

			// Removal uses the LIB, NIB, FIB and vaccine flags only, while the update below uses
			// all flags.
			RemovePrescriptions(removeItems, UpdateFlags.Lib | UpdateFlags.Nib | UpdateFlags.Fib | UpdateFlags.Vaccine);

			// When the update reports no change, only the prescription history is told to refresh.
			if (!UpdatePrescriptions(updatedItems, UpdateFlags.All))
			{
				InformLibNibFibVaccinations(UpdateFlags.PrescriptionHistory);
			}

			// Counters are refreshed whatever the outcome of the sends.
			UpdateSigningQueueCounters(updateVisibility: true);
            
			if (hasTechnicalError)
			{
				// Thrown last so that the lists and counters already reflect every item that was
				// sent.
				throw new RfCommunicationErrorException();
			}
		}

		/// <summary>
		/// Results are applied only when signing ran for the patient still open; otherwise only the
		/// M25 handling, the ref-to-parent handling and the flag reset run.
		/// </summary>
		public void SignAndSendDone(
			bool signWasExecuted, 
			ObservableCollection<SigningQueueEntry> entries, 
			Guid? patientId, 
			bool m25Sent, 
			IList<VibItemInfoBase> updatedM25Items,
			bool refToParentError,
			ObservableCollection<SigningQueueEntry> m5entries = null)
		{
			try
			{
				if (refToParentError)
				{
					// The progress dialog opened here is closed in the ref-to-parent branch below,
					// which runs only when no M25 was confirmed for this patient.
					s60ProgressPresenter.ShowProgressDialogAndDoNothing(I18N.S00RFLookupTitle, false);
					S60ProgressViewModel.ReportProgress(I18N.S00M251IsBeenSentAfterRefToParentError);
				}

				if (signWasExecuted && Context.Patient.Id == patientId)
				{
					// Entries superseded by an updated M25 item are dropped and the M25 versions
					// appended, so each sent item appears once in its newest form.
					var sentItems =
						entries.Where(x => x.SignedAndSentItem != null && updatedM25Items.All(m25Item => m25Item.VibItemId != x.SignedAndSentItem.VibItemId))
							.Select(x => x.SignedAndSentItem).ToList();
					sentItems.AddRange(updatedM25Items);

					// Stays null when the dialog passed no M5 entries, which disables the
					// M5-pending removal rule below.
					var sentM5Items = m5entries?.Where(x => x.SignedAndSentItem != null).Select(x => x.SignedAndSentItem).ToList();

					var itemsToRemove = Prescriptions
                        .Where(p =>
					    {
					        // Deleted registration-only entries that are not in VIB and did not
					        // come from M25 are dropped.
					        if (p.IsDeleted && !p.InVib && p.PrescriptionType == PrescriptionType.RegistrationOnly && !ItemSource.FromM25(p.ItemSource))
					        {
					            return true;
					        }

						    // Entries no longer head of their history chain are dropped if in VIB
						    // or just sent.
						    if (!p.VibItemIsHeadOfHistoryChain &&
								(p.InVib || sentItems.Any(x => x.VibItemId == p.VibItemId)))
						    {
							    return true;
						    }

						    // M5-pending entries outside VIB that were just sent are dropped.
						    if (!p.InVib &&
						        p.VibItemState == VibItemStates.M5Pending &&
						        sentM5Items != null &&
						        sentM5Items.Any(x => x.VibItemId == p.VibItemId))
						    {
						        return true;
						    }

					        // VIB entries not in RF whose treatment stop has already taken effect
					        // are dropped.
					        if (p.InVib && 
					             p.VibItemState == VibItemStates.NotInRf && 
					             p.VibItemTreatmentStopDate != DateTime.MinValue &&
					             !p.IsStoppedInFuture(clock))
						    {
						        return true;
						    }

					        // Stopped entries awaiting recall are dropped once a full recall was
					        // sent for them.
					        if (p.IsStoppedButPendingRecall(clock) &&
					            sentItems.Any(s => s.VibItemState == VibItemStates.RecalledRf && !s.RfStoppedAtTimeOfDayButNotRecalled && s.VibItemId == p.VibItemId))
					        {
					            return true;
					        }

						    // Deleted LIB entries with a SlettVib deletion reason are dropped
						    // unless they were sent, though still dropped while M5-pending.
						    return p.IsDeleted &&
						           p.IsLib &&
						           VibItemDeletionReason.DeletedReasonFromSlettVibCave(p.DeletedForReason) &&
						           (!sentItems.Any(x => x.VibItemId == p.VibItemId) || p.VibItemState == VibItemStates.M5Pending);
					    }).ToList();

					// Sent items are added back only if not removed and already shown (by
					// PrescriptionId when the shown VibItemId is empty, else by VibItemId), or
					// failed, or recalled with a same-day stop.
					var addedItems = sentItems
						.Where(x => 
							!itemsToRemove.Any(r => r.VibItemId == x.VibItemId) && (
								(Prescriptions.Any(y => y.VibItemId == Guid.Empty && y.PrescriptionId == x.PrescriptionId) ||
								 Prescriptions.Any(y => y.VibItemId != Guid.Empty && y.VibItemId == x.VibItemId)) || 
								x.VibItemState == VibItemStates.M5Failed || 
								(
									x.VibItemState == VibItemStates.RecalledRf && 
									x.RfStoppedAtTimeOfDayButNotRecalled // Creates a new M2 "stop" (avslutte) message in VIB --> retires history chain --> shows historically only
								)
							)
						).ToList();

					// The latest LIB comment is reloaded only for items whose shown version
					// already had one.
					foreach (var updatedLibItem in addedItems.OfType<LibItemInfo>())
					{
						var existingLibItem = Prescriptions.OfType<LibItemInfo>()
							.Where(p => p.LibComment != null)
							.FirstOrDefault(current => current.VibItemId == updatedLibItem.VibItemId);

						if (existingLibItem != null)
						{
							updatedLibItem.LibComment = libCommentService.GetLatestForPrescription(updatedLibItem.VibItemId);
						}
					}

					// For sent items that are not head of chain, the earlier entry of the chain is
					// reloaded with undo disabled.
					foreach (var item in sentItems.Where(x => !x.VibItemIsHeadOfHistoryChain))
					{
						var oldPrescription = Prescriptions.FirstOrDefault(p => p.HistoryGroupId == item.HistoryGroupId);

						if (oldPrescription != null)
						{
							vibService.DisableUndo(new System.Collections.Generic.List<Guid>
							{
								oldPrescription.VibItemId
							});

							var updatedItem = vibService.GetVibItemInfo(oldPrescription.VibItemId, Context.Patient.Id, false);
							if (updatedItem != null)
							{
								addedItems.Add(updatedItem);
							}
						}
					}

					// The non-short-circuit |= makes both calls run; counters are refreshed
					// directly only when neither reports a change.
					var changing = RemovePrescriptions(itemsToRemove, UpdateFlags.All);
					changing |= UpdatePrescriptions(addedItems, UpdateFlags.All);
					if (!changing)
					{
						UpdateSigningQueueCounters(updateVisibility: true);
					}
				}

				// An M25 sent for a patient left meanwhile is not confirmed for the current one.
				if (m25Sent && Context.Patient.Id == patientId)
				{
					// This should cause reloading multidose history since it has possibly been changed now.
					multidoseHistory.ViewModel.LoadM25HistoryIsNeeded();

					// Only the LastM251Timestamp is copied from the freshly loaded patient, then
					// the buttons are refreshed.
					if (Context.Patient.CurrentMultidoseDoctor != null)
					{
						var updatedCurrentDoctorFromDb = patientService.GetPatient(Context.Patient.Id);
						Context.Patient.CurrentMultidoseDoctor.LastM251Timestamp = updatedCurrentDoctorFromDb.CurrentMultidoseDoctor?.LastM251Timestamp;
						UpdateButtonState();
					}

					// Records an automatic other-changes confirmation. Admission time falls back
					// from the admission date to the admission confirmation time, then to now.
					if (Context.ResponsibleInstitution.IsVibConfirmationEnabled && Context.ResponsibleInstitution.HasOtherChangesVibConfirmation)
					{
						var confirmation = new VibConfirmation(
							id: Guid.Empty,
							type: VibConfirmation.VibConfirmationType.OtherChanges,
							confirmedByUserId: Context.User.Id,
							confirmedByName: Context.User.FullName,
							confirmedForPatientId: Context.Patient.Id,
							confirmationTimestamp: clock.Now,
							admissionTime: Context.AdmissionDateTime ?? Context.AdmissionVibConfirmation?.ConfirmationTimestamp ?? clock.Now,
							ward: Context.ResponsibleWard,
							sources: null,
							signatureId: null,
							responsibleHpr: null,
							institutionId: Context.ResponsibleInstitution.InstitutionId
						);
						ConfirmVib(VibConfirmation.VibConfirmationType.OtherChanges, confirmation, true);
					}
				}
				else if (refToParentError)
				{
					// Forces a new lookup after the ref-to-parent error, with responses routed to
					// ProcessM911Response and ProcessM95Response.
					rfQueryHandler.SendM911AndM95(
						Context,
						referenceNumbers: null,
						forceSending: true,
						isRegisteringAsLibAnsvarlig: isRegisteringAsMultidoseResponsible,
						isAutomaticLookup: false,
						rfLookupResponseHandler: (parentUserResponse, isBrokerHandling, addresses) => ProcessM911Response(parentUserResponse, isBrokerHandling, addresses),
						m95ResponseHandler: (parentUserInfoResponse, isBrokerHandling) => ProcessM95Response(parentUserInfoResponse, isBrokerHandling));
					
				    s60ProgressPresenter.CloseProgressDialog();
				}
			}
			finally
			{
				// The flag is cleared even when any step above throws.
				IsDoingSignAndSend = false;
			}
		}

		private void SignAndSendCallBack(S22SignAndSendPrescriptionViewModel vm, Guid patientId)
		{
			// Forwards the dialog's results together with the patient id that was captured when
			// the dialog opened.
			SignAndSendDone(vm.SignWasExecuted, vm.Entries, patientId, vm.M25Sent, vm.UpdatedM25Items, vm.M251ErrorIsRefToParent, vm.M5Entries);
		}

		[KeyGesture(Key.L, ModifierKeys.Control)]
		public void PrintLib()
		{
			// In a hospital, users without the print privilege get a notification instead of a
			// print when VIB changed since confirmation or was never confirmed.
			var canPrintLib = this.checkUserPrivilege.CanPrintLib(Context.User);

			if (Context.LocalOrganizationIsHospital)
			{
				if (!canPrintLib)
				{
					if (this.vibChangesProvider.VIBHasChangedSinceLastConfirmation(this.Context))
					{
						this.messageBoxPresenter.ShowNotification(I18N.S00PrintVibLibNotAvailableVibChangedTitle, I18N.S00PrintVibLibNotAvailableVibChanged);
					}
					else if (Context.LatestVibConfirmation == null)
					{
						this.messageBoxPresenter.ShowNotification(I18N.S00PrintVibLibNotAvailableTitle, I18N.S00PrintVibLibNotAvailable);
					}
					else
					{
						this.printVib.PrintAll(this.Context, 'V');
					}
				}
				else
				{
					this.printVib.PrintLibForDoctorOrWithResponsibleDoctor(this.Context);
				}
			}
			else
			{
				// Outside a hospital, the responsible doctor is asked for only when the user lacks
				// the print privilege.
				this.printVib.PrintLibForDoctorOrWithResponsibleDoctor(this.Context, askForResponsibleDoctor: !canPrintLib);
			}
		}

		[KeyGesture(Key.K, ModifierKeys.Control)]
		public void PrintLibOnKurveForm()
		{
			// Printing needs at least one of the four confirmations and no VIB change since the
			// last one.
			if (Context.AdmissionVibConfirmation == null &&
				Context.PreliminaryAdmissionVibConfirmation == null &&
				Context.OtherVibConfirmation == null &&
				Context.AfterChangeConfirmation == null)
			{
				this.messageBoxPresenter.ShowNotification(I18N.S00PrintLibOnKurveFormButton, I18N.S00KurveNotAvailable);
			}
			else if (!this.vibChangesProvider.VIBHasChangedSinceLastConfirmation(this.Context))
			{
				this.printVib.PrintLibOnKurveForm(Context.Patient.Id, Context.User.Id, Context.ResponsibleWard, Context.AdmissionDateTime, false);
			}
			else
			{
				this.messageBoxPresenter.ShowNotification(I18N.S00PrintLibOnKurveFormButton, I18N.S00KurveNotAvailableVIBChanges);
			}
		}

		/// <summary>
		/// Prints every empty kurve, with kurveToPrint left null, the same as PrintWholeEmptyKurve.
		/// </summary>
		public void PrintEmptyLibOnKurveForm()
		{
			PrintEmptyKurve();
		}

		public void PrintWholeEmptyKurve()
		{
			PrintEmptyKurve();
		}

		public void PrintNormalEmptyKurve()
		{
			PrintEmptyKurve(ReportType.Normal);
		}

		public void PrintBehovEmptyKurve()
		{
			PrintEmptyKurve(ReportType.PatientDemandMedication);
		}

		public void PrintEquipmentEmptyKurve()
		{
			PrintEmptyKurve(ReportType.Equipment);
		}

		/// <summary>
		/// A null kurveToPrint is passed through unchanged; printEmpty selects the blank form.
		/// </summary>
		private void PrintEmptyKurve(ReportType? kurveToPrint = null)
		{
			printVib.PrintLibOnKurveForm(
				Context.Patient.Id,
				Context.User.Id,
				Context.ResponsibleWard,
				Context.AdmissionDateTime,
				printEmpty: true,
				kurveToPrint: kurveToPrint);
		}

		private void UpdatePrintEmptyKurveSubmenu()
		{
			// Needs a variant on both the user's and the patient's responsible institution.
			// Unlisted variants, or a missing variant, leave both flags unchanged rather than
			// reset.
			if (currentUserInstitution?.KurvePrintoutVariant.HasValue == true &&
				Context.ResponsibleInstitution.KurvePrintoutVariant is KurvePrintoutVariants patientVariant)
			{
				switch (patientVariant)
				{
					case KurvePrintoutVariants.KurveAndJournalAndLabOrderAndEquipment:
						this.ShowPrintEmptyKurveSubmenu = true;
						this.ShowPrintEmptyKurveEquipmentOption = true;
						break;
					case KurvePrintoutVariants.KurveAndJournalAndLabOrder:
						this.ShowPrintEmptyKurveSubmenu = true;
						this.ShowPrintEmptyKurveEquipmentOption = false;
						break;
					case KurvePrintoutVariants.KurveAndJournalAndEquipment:
						this.ShowPrintEmptyKurveSubmenu = true;
						this.ShowPrintEmptyKurveEquipmentOption = true;
						break;
				}
			}
		}
	}
}
