/*
 * Turns signing-queue status into view state, prints the prescription queue, and keeps the
 * in-memory prescription list and its interaction warnings current. ProcessSigningQueueCounts
 * takes one SigningQueueMessageInfo snapshot, drops it if it is older than the last one applied,
 * then derives counts, texts, tooltips and command availability and copies some flags onto the
 * shared Context. PrintReseptQueue disables the print and sign-and-send buttons, picks a print
 * path from the user's privileges and configuration, and hands printReseptQueue a callback that
 * reloads the patient or refreshes button state. The add and remove methods change Prescriptions
 * first, then notify the contained views and call RefreshInteractions. RefreshInteractionsCallback
 * later resets and reapplies the warning flags on every LibItemInfo.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Client.Properties;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Utilities;
using StructureMap;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using InteractionMedication = FM.Common.DataModel.Warnings.InteractionMedication;
using VALMEBEX.Client.Framework;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// Represents a PatientContactView
	/// Use this class to view, edit, sign, save and send all prescriptions in FM.
	/// </summary>
	public partial class S00PatientContactViewModel :
		ContextAwareViewModelBase<S00PatientContactViewModel>, IHelpContextProvider, IAllUpdateBlockAware, IContainListOfPrescriptions,
		IContextChangeParticipant, IControlSelectedMedicationInContext, IWantToBeNotifiedWhenMainViewHasClosed
	{
		/// <summary>
		/// Applies one signing-queue snapshot in a fixed order. SetCanSendM251 and
		/// UpdateSigningQueueFlags run before the tooltip logic that reads CanSignAndSend,
		/// rfIsCleared and allQuestionsAnswered. The Context flags are copied before the contained
		/// views refresh their buttons. processMessageAlerts only decides whether the unsent-items
		/// notification may be shown.
		/// </summary>
		private void ProcessSigningQueueCounts(SigningQueueMessageInfo messageInfo, bool processMessageAlerts)
		{
			// A null message or null RequestId is ignored. A snapshot is applied only when its id
			// is at least the last one processed, so a repeated id is applied again, but an older
			// one is dropped.
			if (messageInfo?.RequestId == null || messageInfo.RequestId.Value < signingQueueCountLastRequestProcessed)
			{
				return; // Message was an old counter update that arrived late
			}
			signingQueueCountLastRequestProcessed = messageInfo.RequestId.Value;
			NumberOfM1Messages = messageInfo.M1Messages;
			NumberOfM5Messages = messageInfo.M5Messages;
			NumberOfM1FaxMessages = messageInfo.M1FrpMessages;
			HasPendingM5orM1WithoutRefusjonOnLib = messageInfo.QueueHasPendingLibsWithoutRefusjon;
			HasPendingM1sWithoutRefusjonOnLib = messageInfo.QueueHasPendingM1sWithoutRefusjon;
			HasPendingM5orM1WithSpecialAtcGroup = messageInfo.QueueHasPendingLibsWithSpecialAtc;
			HasPendingM1sWithSpecialAtcGroup = messageInfo.QueueHasPendingM1WithSpecialAtc;
			HasPendingItemsNotCreatedByUser = messageInfo.QueueHasPendingItemsNotCreatedByUser;
			HasPendingMesssagesWithoutHRefhjemmel = messageInfo.QueueHasPendingMessagesWithoutHRefhjemmel;

			HasPendingM1WithoutHRefhjemmel = messageInfo.QueueHasPendingM1WithoutHRefhjemmel;
			HasPendingHPrescriptions = messageInfo.QueueHasPendingM1WithHRefhjemmel;
			QueueHasOnlyDraftsPending = messageInfo.QueueHasOnlyDraftsPending;
			// The M25 flag is true when the queue really holds an M25 message, or when
			// ShouldMaintainPll says this user should maintain the PLL for this patient even
			// without one.
			QueueHasM251PendingMessage = messageInfo.QueueHasM25Message || checkUserPrivilege.ShouldMaintainPll(
				Context.User, Context.PllAvailability, Context?.Patient.IsPll ?? false,
				Context.Patient.GetMultidoseDoctor(clock)?.LocalUser != null, Context.Patient.LastRfQueryWasLimited);
			// True only when the M25 flag came from ShouldMaintainPll and not from a queued M25
			// message; the sign-and-send tooltip then uses the unchanged-M25 text.
			PendingPllIsUnchanged = QueueHasM251PendingMessage && !messageInfo.QueueHasM25Message;
			SignAndSendButtonTooltip = PendingPllIsUnchanged
				? I18N.S00SendUnchangedM25Tooltip
				: I18N.S00SignAndSendButtonTooltip;
			QueueBlockedByUnhandledCave = messageInfo.QueueHasUnhandledCaveInPll;
			if (PatientBanner != null)
			{
				PatientBanner.HasUnhandledCave = QueueBlockedByUnhandledCave;
			}
			SetCanSendM251();
			// Fax prescriptions are not signed, but all M1 messages count for printing. Example: 5
			// M1, 2 of them fax, 1 M5, M25 pending gives 5 - 2 + 1 + 1 = 5 to sign and 5 to print.
			NumberOfMessagesToSign = NumberOfM1Messages - NumberOfM1FaxMessages + NumberOfM5Messages + (QueueHasM251PendingMessage ? 1 : 0);
			NumberOfMessagesToPrint = NumberOfM1Messages;

			SigningQueueCountM1Text = CreatePrescriptionCountText(NumberOfM1Messages, NumberOfM1FaxMessages);
			ShowRecallInfoVisibility = Context.IsRfAvailable ? Visibility.Visible : Visibility.Collapsed;
			// 0 recalls shows the no-recalls text, exactly 1 the singular text, and 2 or more the
			// plural text with the count.
			SigningQueueCountM5Text = NumberOfM5Messages > 0
				? (NumberOfM5Messages == 1
					? I18N.S00RecallSingular
					: I18N.S00RecallPlural(NumberOfM5Messages))
				: I18N.S00NoRecalls;
			SigningQueueCountM25Visibility = QueueHasM251PendingMessage ? Visibility.Visible : Visibility.Collapsed;

			UpdateSigningQueueFlags();

			// The two warning texts are joined with a newline only when both apply; if neither
			// applies the tooltip stays empty.
			CanSendM1 = rfIsCleared && allQuestionsAnswered;
			CannotSendM1Tooltip = !rfIsCleared ? I18N.S00AndreForskrivningerM1Warning : string.Empty;
			CannotSendM1Tooltip += !allQuestionsAnswered ? $"{(!string.IsNullOrEmpty(CannotSendM1Tooltip) ? Environment.NewLine : string.Empty)}{I18N.S00UnansweredQuestionsM1Warning}" : string.Empty;

			// Example: 0 M1, no M25 and 2 M5 means only recalls are pending, so the button reads
			// send instead of sign-and-send and gets the matching tooltip.
			var areOnlyRecallsPending = NumberOfM1Messages == 0 && !QueueHasM251PendingMessage && NumberOfM5Messages > 0;
			SignerSendButtonText = areOnlyRecallsPending ? I18N.S00SendButton : I18N.S00SignAndSendButton;
			SignAndSendButtonTooltip = areOnlyRecallsPending ? I18N.S00SendButtonTooltip : SignAndSendButtonTooltip;

			PrintReseptButtonTooltip = I18N.S00PrintReseptButtonTooltip;

			// Replaces the tooltip chosen above only when the RF check is not cleared or questions
			// are unanswered. It picks the combined M1 and M25 texts first, then M1 only, then M25
			// only. With neither M1 nor M25 pending, the earlier tooltip is kept.
			if (!rfIsCleared || !allQuestionsAnswered)
			{
				// Display Tooltips
				if (NumberOfM1Messages > 0 && QueueHasM251PendingMessage)
				{
					SignAndSendButtonTooltip = !rfIsCleared || !CanSignAndSend
						? I18N.S00AndreForskrivningerM1M251Warning
						: string.Empty;
					SignAndSendButtonTooltip += !allQuestionsAnswered ? $"{(!string.IsNullOrEmpty(SignAndSendButtonTooltip) ? Environment.NewLine : string.Empty)}{I18N.S00UnansweredQuestionsM1M25Warning}" : string.Empty;
				}
				else if (NumberOfM1Messages > 0)
				{
					SignAndSendButtonTooltip = !rfIsCleared || !CanSignAndSend
						? I18N.S00AndreForskrivningerM1Warning
						: string.Empty;
					SignAndSendButtonTooltip += !allQuestionsAnswered ? $"{(!string.IsNullOrEmpty(SignAndSendButtonTooltip) ? Environment.NewLine : string.Empty)}{I18N.S00UnansweredQuestionsM1Warning}" : string.Empty;
				}
				else if (QueueHasM251PendingMessage)
				{
					SignAndSendButtonTooltip = !rfIsCleared || !CanSignAndSend
						? I18N.S00AndreForskrivningerM251Warning
						: string.Empty;
					SignAndSendButtonTooltip += !allQuestionsAnswered ? $"{(!string.IsNullOrEmpty(SignAndSendButtonTooltip) ? Environment.NewLine : string.Empty)}{I18N.S00UnansweredQuestionsM251Warning}" : string.Empty;
				}
			}
			
			QueueHasM1PendingMessages = messageInfo.QueueHasM1PendingMessages;
			// Only a snapshot processed while this is null sets it. Later snapshots leave it as it
			// is, so the unsent-items notification appears at most once until the value is null
			// again.
			if (PatientHasSigningQueueEntriesWhenLoaded == null)
			{
				PatientHasSigningQueueEntriesWhenLoaded = !messageInfo.QueueHasOnlyDraftsPending && NumberOfM1Messages + NumberOfM5Messages > 0;
				if (PatientHasSigningQueueEntriesWhenLoaded.Value & processMessageAlerts)
				{
					messageBoxPresenter.ShowNotification(I18N.S00PopupPatientHasUnsentItems);
				}
			}
			SigningQueueHasDeliveryRequest = messageInfo.QueueHasPendingM1WithDeliveryRequest;
			HasPendingM1sWithoutRefusjonOnLib = messageInfo.QueueHasPendingM1sWithoutRefusjon;

			// Three separate rights checks are combined. Failing any one of them counts as a lack
			// of sign-and-send rights in the condition below.
			var notHavingSignAndSendRights = !checkUserPrivilege.CanSignAndSend(
				validateForHPrescriptions, Context.User,
				messageInfo.QueueHasPendingLibsWithSpecialAtc,
				messageInfo.QueueHasPendingLibsWithoutRefusjon,
				HasPendingMesssagesWithoutHRefhjemmel,
				QueueHasM251PendingMessage,
				configurationService.LocalOrganizationIsHospital(),
				Context.Patient.LastRfQueryWasLimited);
			var notHavingLimitedLibSignAndSendRights = checkUserPrivilege.HasLimitedLibSignSend(Context.User);
			var notHavingLimitedAtcSignAndSendRights = checkUserPrivilege.HasLimitedAtcSignSend(Context.User);
			var anyLackOfSignAndSendRights = notHavingSignAndSendRights ||
				notHavingLimitedLibSignAndSendRights ||
				notHavingLimitedAtcSignAndSendRights;
			var somethingPending = NumberOfMessagesToSign > 0 || NumberOfMessagesToPrint > 0;
			// Adds explanations only when the pending items need full RF query access, none come
			// from a compatible healthcare person, no special ATC or missing H-refhjemmel items
			// are pending, the user lacks rights, sign-and-send is disabled, and something is
			// pending.
			if (Context != null && ((messageInfo.QueueHasPendingItemsForFullRfQueryAccessUserOnly &&
				!messageInfo.QueueHasPendingM1OrM5MessagesFromCompatibleTypeHealthcarePerson &&
				!messageInfo.QueueHasPendingLibsWithSpecialAtc &&
				!messageInfo.QueueHasPendingM1WithoutHRefhjemmel &&
				anyLackOfSignAndSendRights && !CanSignAndSend && somethingPending)))
			{
				// The lib/no-rights text takes precedence over the limited-ATC text. A newline is
				// inserted only if the tooltip already holds text.
				SignAndSendButtonTooltip = $"{SignAndSendButtonTooltip}{(notHavingLimitedLibSignAndSendRights || notHavingSignAndSendRights ? $"{(!string.IsNullOrEmpty(SignAndSendButtonTooltip) ? Environment.NewLine : string.Empty)}{I18N.S00NoLibResepterPendingWithoutRefusjon}" : notHavingLimitedAtcSignAndSendRights ? $"{(!string.IsNullOrEmpty(SignAndSendButtonTooltip) ? Environment.NewLine : string.Empty)}{I18N.S00JHCannotSendPendingMessages}" : string.Empty)}";
				if (notHavingLimitedLibSignAndSendRights || notHavingLimitedAtcSignAndSendRights || notHavingSignAndSendRights)
				{
					PrintReseptButtonTooltip += $"{Environment.NewLine}{I18N.S00NoLibResepterPendingToPrint}";
				}

				if (Context.Patient.LastRfQueryWasLimited)
				{
					SignAndSendButtonTooltip = string.IsNullOrEmpty(SignAndSendButtonTooltip) ? I18N.S00LastLookupWasLimitedTooltip : $"{SignAndSendButtonTooltip}{Environment.NewLine}{I18N.S00LastLookupWasLimitedTooltip}";
				}
			}

			// Copied onto the shared Context before the VIB button updates below, so the contained
			// views can read these values.
			Context.SigningQueueHasBandasjistDeliveryRequest = messageInfo.QueueHasPendingM1WithBandasjistDeliveryRequest;
			Context.SigningQueueHasPendingItems = messageInfo.QueueHasPendingM1OrM5Messages;

			lib.ViewModel.UpdateVibButtonStatus();
			vaccinations.ViewModel.UpdateVibButtonStatus();
			prescriptionHistory.ViewModel.UpdateVibButtonStatus();
			// Both commands need an editable context, RF availability, pending M1 messages and no
			// sign-and-send in progress. SigningQueueHasDeliveryRequest decides which one is
			// enabled, so at most one of them is true.
			CanCreateDeliveryRequest = Context != null && !Context.IsReadOnly && Context.IsRfAvailable && QueueHasM1PendingMessages && !IsDoingSignAndSend && !SigningQueueHasDeliveryRequest;
			CanRemoveDeliveryRequest = Context != null && !Context.IsReadOnly && Context.IsRfAvailable && QueueHasM1PendingMessages && !IsDoingSignAndSend && SigningQueueHasDeliveryRequest;
			CanProceedFromOwner = messageInfo.QueueHasPendingM1OrM5MessagesFromCompatibleTypeHealthcarePerson;
		}

		/// <summary>
		/// Builds the M1 summary text. (0,0) gives the no-prescriptions text; (5,2) gives "3
		/// &lt;electronic/printout&gt;, 2 &lt;fax&gt;"; (3,0) gives "3
		/// &lt;electronic/printout&gt;"; (2,2) and (1,3) give only the fax part, "2 &lt;fax&gt;"
		/// and "3 &lt;fax&gt;".
		/// </summary>
		private string CreatePrescriptionCountText(int numberOfM1Messages, int numberOfM1FaxMessages)
		{
			string formattedText = string.Empty;
			if (numberOfM1FaxMessages == 0 && numberOfM1Messages == 0)
			{
				formattedText = I18N.S00NoPrescriptions;
				return formattedText;
			}

			if (numberOfM1Messages > numberOfM1FaxMessages)
			{
				formattedText =
					$"{numberOfM1Messages - numberOfM1FaxMessages} {PrescriptionType.ElectronicOrPrintoutPrescription.V}";
				if (numberOfM1FaxMessages > 0)
				{
					formattedText +=
						$", {numberOfM1FaxMessages} {PrescriptionType.FaxPrescription.V}";
				}
			}
			else if (numberOfM1FaxMessages > 0)
			{
				formattedText =
					$"{numberOfM1FaxMessages} {PrescriptionType.FaxPrescription.V}";
			}
			
			return formattedText;
		}
		
		/// <summary>
		/// Bound to Ctrl+P. Both buttons are disabled while printing, and the current
		/// CanSignAndSend value is kept so it can be restored if no print is started.
		/// </summary>
		[KeyGesture(Key.P, ModifierKeys.Control)]
		public void PrintReseptQueue()
		{
			var signedAndSent = CanSignAndSend;
			CanPrintReseptQueue = false;
			CanSignAndSend = false;
			var printing = false;

			var hospital = configurationService.LocalOrganizationIsHospital();
			// Entries are fetched for the responsible doctor, or for the current user when none is
			// set. Only their Info flags are used here.
			var signingQueueEntries = patientService.GetSigningQueueEntriesForPrinting(Context.Patient.Id, Context.ResponsibleDoctorId ?? Context.User.Id);

			// Users with limited ATC rights who have special-ATC items pending take a separate
			// print path with its own callback.
			if (signingQueueEntries.Info.QueueHasPendingLibsWithSpecialAtc && checkUserPrivilege.HasLimitedAtcSignSend(Context.User))
			{
				printReseptQueue.Print(Context.Patient.Id, Context.User.Id, Context.ResponsibleWard,
					PrintSpecialAtcGroupCallback);
			}
			else if (checkUserPrivilege.ShouldPickUserWhenPrintingResepter(Context.User,
				configurationService.AssistantCanPrintResepter, configurationService.NurseCanPrintResepter))
			{
				// Without a responsible doctor, the user is asked to pick one with sufficient
				// privileges for the most restrictive group in the queue. If no doctor is chosen,
				// the patient is reloaded instead.
				if (!Context.ResponsibleDoctorId.HasValue)
				{
					var mostRestrictivePrescriptionGroup =
						patientService.GetMostRestrictedPrescriptionGroupFromSigningQueue(Context.Patient.Id);
				
					if (checkForResponsibleDoctor.CheckWithPrivileges(
						Context,
						I18N.S00SelectDoctorForPrintoutText,
						I18N.S00NoSuitableDoctorFound,
						mostRestrictivePrescriptionGroup,
						"Assistant",
						HasPendingHPrescriptions,
						hospital))
					{
						printReseptQueue.Print(Context.Patient.Id, Context.ResponsibleDoctorId ?? Context.User.Id,
							Context.ResponsibleWard,
							PrintReseptQueueCallback);
						printing = true;
					}
					else
					{
						LoadForPatient(null);
					}
				}
				else
				{
					printReseptQueue.Print(Context.Patient.Id, Context.ResponsibleDoctorId.Value,
						Context.ResponsibleWard, PrintReseptQueueCallback);
					printing = true;
				}
			}
			else if (checkUserPrivilege.CanPrintResepter(
				validateForHPrescriptions,
				Context.User,
				configurationService.AssistantCanPrintResepter,
				configurationService.NurseCanPrintResepter,
				signingQueueEntries.Info.QueueHasPendingLibsWithSpecialAtc,
				signingQueueEntries.Info.QueueHasPendingM1WithoutHRefhjemmel,
				signingQueueEntries.Info.QueueHasPendingM1sWithoutRefusjon,
				hospital,
				CanProceedFromOwner))
			{
				// Users without prescription privileges, and limited-ATC users when nurses may not
				// print, print under the responsible doctor or themselves. The printout doctor is
				// cleared first.
				if (Context.User.PrescriptionPrivileges == PrescriptionPrivileges.None || (checkUserPrivilege.HasLimitedAtcSignSend(Context.User) && !configurationService.NurseCanPrintResepter))
				{
					Context.ResponsibleDoctorForPrintoutId = null;
					printReseptQueue.Print(Context.Patient.Id, Context.ResponsibleDoctorId ?? Context.User.Id,
						Context.ResponsibleWard, PrintReseptQueueCallback);
					printing = true;
				}
				else
				{
					var mostRestrictivePrescriptionGroup = patientService.GetMostRestrictedPrescriptionGroupFromSigningQueue(Context.Patient.Id);
					// When the user's own privileges do not cover the most restrictive group, a
					// doctor is looked for first. A dentist is tried only if the doctor check
					// fails, because the || stops at the first success. Printing then uses
					// ResponsibleDoctorForPrintoutId, or falls back to the user.
					if (!prescriptionPrivilegeHandler.HasPrivileges(mostRestrictivePrescriptionGroup, Context.User.PrescriptionPrivileges))
					{
						if (checkForResponsibleDoctor.CheckWithPrivileges(Context, I18N.S00SelectDoctorForPrintoutText, I18N.S00NoSuitableDoctorFound,
							mostRestrictivePrescriptionGroup, "Doctor", HasPendingHPrescriptions, hospital)
							|| checkForResponsibleDoctor.CheckWithPrivileges(Context, I18N.S00SelectDoctorForPrintoutText, I18N.S00NoSuitableDoctorFound,
							mostRestrictivePrescriptionGroup, "Dentist", HasPendingHPrescriptions, hospital))
						{
							printReseptQueue.Print(Context.Patient.Id, Context.ResponsibleDoctorForPrintoutId ?? Context.User.Id,
								Context.ResponsibleWard, PrintReseptQueueCallback);
							printing = true;
						}
					}
					else
					{
						Context.ResponsibleDoctorForPrintoutId = null;
						printReseptQueue.Print(Context.Patient.Id, Context.ResponsibleDoctorId ?? Context.User.Id,
							Context.ResponsibleWard, PrintReseptQueueCallback);
						printing = true;
					}
				}
			}

			
			// When no branch started a print, the buttons are restored to their state before the
			// call.
			if (!printing)
			{
				CanPrintReseptQueue = true;
				CanSignAndSend = signedAndSent;
			}
		}

		/// <summary>
		/// After a special-ATC print, when nurses may print and M1 messages are still pending,
		/// PrintReseptQueue runs again for the remaining items. Otherwise the patient is reloaded.
		/// When nothing was printed, only the button state is refreshed.
		/// </summary>
		void PrintSpecialAtcGroupCallback(bool somethingWasPrinted)
		{
			if (somethingWasPrinted)
			{
				inboxService.UpdateMessagesToDoctorsIfNeeded(Context.User.Id, Context.Patient.Id, Context.Created);
				if (configurationService.NurseCanPrintResepter)
				{
					var check = patientService.GetSigningQueueEntriesForPrinting(Context.Patient.Id, Context.ResponsibleDoctorId ?? Context.User.Id);
					if (check.Info.QueueHasM1PendingMessages)
					{
						PrintReseptQueue();
					}
					else
					{
						LoadForPatient(null);
						UpdateButtonState();
					}
				}
				else
				{
					LoadForPatient(null);
					UpdateButtonState();
				}
			}
			else
			{
				UpdateButtonState();
			}
		}
		/// <summary>
		/// Notifies doctors' inboxes and reloads the patient after a successful print; otherwise
		/// only refreshes the button state.
		/// </summary>
		private void PrintReseptQueueCallback(bool somethingWasPrinted)
		{
			if (somethingWasPrinted)
			{
				inboxService.UpdateMessagesToDoctorsIfNeeded(Context.User.Id, Context.Patient.Id, Context.Created);
				LoadForPatient(null);
			}
			else
			{
				UpdateButtonState();
			}
		}
		/// <summary>
		///  Adds the prescription to the Prescriptions-list and updates the interaction warnings
		/// </summary>
		/// <param name="newPrescription">The new prescription</param>
		/// <param name="updateFlags"></param>
		/// <param name="updateSelection">Indicate if the selection in view should be updated to the first of the new Prescriptions.</param>
		public void AddPrescription(VibItemInfoBase newPrescription, UpdateFlags updateFlags = UpdateFlags.All, bool updateSelection = true)
		{
			// Wraps the single prescription in a list so it goes through the same merge and
			// refresh path as a batch.
			AddPrescriptions(new List<VibItemInfoBase> { newPrescription }, updateFlags, updateSelection);
		}

		/// <summary>
		///  Adds all prescriptions in the list to the prescription list and updates the interaction warnings.
		/// </summary>
		/// <param name="newPrescriptions">List of the new prescriptions</param>
		/// <param name="updateFlags"></param>
		/// <param name="updateSelection">Indicate if the selection in view should be updated to the first of the new Prescriptions.</param>
		/// <returns>True if anything was added, else false</returns>
		public bool AddPrescriptions(IList<VibItemInfoBase> newPrescriptions, UpdateFlags updateFlags = UpdateFlags.All, bool updateSelection = true)
		{
			// MergePrescriptions decides whether anything changed. Contained views and interaction
			// warnings are refreshed only in that case, so adding only items already present
			// causes no refresh.
			bool somethingWasAdded = MergePrescriptions(newPrescriptions);

			if (somethingWasAdded)
			{
				InformLibNibFibVaccinations(updateFlags, updateSelection);
				RefreshInteractions();
			}

			return somethingWasAdded;
		}

		/// <summary>
		///  Removes the prescription from the Prescriptions-list and updates the interaction warnings.
		/// </summary>
		/// <param name="oldPrescription">The prescription to be removed</param>
		/// <param name="updateFlags"></param>
		public void RemovePrescription(VibItemInfoBase oldPrescription, UpdateFlags updateFlags = UpdateFlags.All)
		{
			RemovePrescriptions(new List<VibItemInfoBase> { oldPrescription }, updateFlags);
		}

		/// <summary>
		///  Removes all prescriptions in the list from the prescription list and updates the interaction warnings.
		/// </summary>
		/// <param name="oldPrescriptions">The prescriptions to be removed</param>
		/// <param name="updateFlags"></param>
		/// <returns>True if any prescription was removed, false otherwise</returns>
		public bool RemovePrescriptions(IList<VibItemInfoBase> oldPrescriptions, UpdateFlags updateFlags = UpdateFlags.All)
		{
			var anyPrescriptionWasRemoved = false;

			// A null or empty list returns false with no notification, even when updateFlags is
			// All.
			if (oldPrescriptions != null && oldPrescriptions.Any())
			{
				foreach (var oldPrescription in oldPrescriptions)
				{
					if (DoRemovePrescriptions(oldPrescription, false))
					{
						anyPrescriptionWasRemoved = true;
					}
				}

				// Views are refreshed when something was removed, or when the flags are All even
				// if nothing was removed.
				if (anyPrescriptionWasRemoved || updateFlags == UpdateFlags.All)
				{
					// Inform and update with given flags - also update when updating information,
					// but there was nothing to be removed (because we want the contained view(s) to reflect this)
					InformLibNibFibVaccinations(updateFlags);
					RefreshInteractions();
				}
			}

			return anyPrescriptionWasRemoved;
		}
		
		/// <summary>
		/// Without findByReseptId, each id must parse as a Guid and match VibItemId; an unparsable
		/// id matches nothing. With findByReseptId it is compared to ReseptId. Unknown ids are
		/// skipped.
		/// </summary>
		public bool RemovePrescriptions(IList<string> ids, UpdateFlags updateFlags = UpdateFlags.All, bool findByReseptId = false)
		{
			var prescriptionsToRemove = new List<VibItemInfoBase>();

			if (ids != null && ids.Any())
			{
				foreach (var id in ids)
				{
					var prescription =
						Prescriptions.FirstOrDefault(
							p => !findByReseptId && Guid.TryParse(id, out var vibItemId) && p.VibItemId == vibItemId || findByReseptId && p.ReseptId == id);
					if (prescription != null)
					{
						prescriptionsToRemove.Add(prescription);
						
						// Only the first prescription whose OtherTreatmentPrescriptionId points at
						// the match is checked. It is removed too only when it is NotInRf.
						var relatedLib = Prescriptions.FirstOrDefault(x =>
								x.OtherTreatmentPrescriptionId != null && x.OtherTreatmentPrescriptionId ==
								prescription.VibItemId);
						
						if (relatedLib != null && relatedLib.VibItemState == VibItemStates.NotInRf)
						{
							prescriptionsToRemove.Add(relatedLib);
						}
					}
				}
			}

			var removed = RemovePrescriptions(prescriptionsToRemove, updateFlags);
			return removed;
		}
		
		/// <summary>
		/// Ids with no matching prescription are skipped. If none match, the list overload gets an
		/// empty list and returns false without refreshing views.
		/// </summary>
		public bool RemovePrescriptions(IList<Guid> ids, UpdateFlags updateFlags = UpdateFlags.All)
		{
			var prescriptionsToRemove = new List<VibItemInfoBase>();

			if (ids != null && ids.Any())
			{
				foreach (var id in ids)
				{
					
					var prescription = Prescriptions.FirstOrDefault(p => p.VibItemId == id);
					if (prescription != null)
					{
						prescriptionsToRemove.Add(prescription);
					}
				}
			}

			var removed = RemovePrescriptions(prescriptionsToRemove, updateFlags);
			return removed;
		}

		/// <summary>
		/// Refreshes the warnings based on current Prescriptions
		/// </summary>
		public void RefreshInteractions()
		{
			var allLibsInView = Prescriptions.OfType<LibItemInfo>().ToList();

			var considerSkipAssocItems = true;

			// Libs that are not deleted are kept. Deleted libs are kept only when they are
			// discarded, still in Ekspederbar or UnderEkspedering status, and not NotInRf.
			var interactionMedications = interactionMedicationBuilder.FilterAndGetInteractionMedications(
				allLibsInView.Where(x => !x.IsDeleted || (x.IsDiscarded && (x.RfReseptStatus == ReseptStatus.Ekspederbar || x.RfReseptStatus == ReseptStatus.UnderEkspedering) && x.VibItemState != VibItemStates.NotInRf)).ToList(), considerSkipAssocItems);
			
			// The result arrives in RefreshInteractionsCallback, which applies the warnings to
			// Prescriptions.
			warningService.CheckInteractions(interactionMedications?.ToList(), RefreshInteractionsCallback);
		}
		
		/// <summary>
		/// Returns true when any prescription's HistoryGroupId is in the given list; a null or
		/// empty list gives false.
		/// </summary>
		public bool HasActiveHistoryIds(List<Guid> historyIds)
		{
			var found = false;

			if (historyIds != null && historyIds.Count > 0)
			{
				found = Prescriptions.Any(p => historyIds.Any(h => h == p.HistoryGroupId));
			}

			return found;
		}
		
		/// <summary>
		/// Callback method for Interaction warnings
		/// </summary>
		/// <param name="interactionCheckResult">The result as a list of InteractionCheckResult</param>
		private void RefreshInteractionsCallback(IResult<IList<InteractionCheckResult>> interactionCheckResult)
		{
			// On failure nothing is reset, so the previous warning flags stay on the libs.
			if (interactionCheckResult.Successful)
			{
				// Before we present the new warnings, make sure that we have a clean slate on the no-longer-active Prescriptions.
				// It does not cost much, so for now just do a reset of all the Libs before filling up with up-to-date information.
				foreach (var lib in Prescriptions.OfType<LibItemInfo>())
				{
					lib.HasGreenInteraction = false;
					lib.InteractsGreenAgainst = new List<string>();
					lib.HasOrangeInteraction = false;
					lib.InteractsOrangeAgainst = new List<string>();
					lib.HasRedInteraction = false;
					lib.InteractsRedAgainst = new List<string>();
					lib.InteractionsUnknown = false;
					lib.InteractionsUnknownPreparationItems = false;
					lib.HasDoubleMedicationWarning = false;
				}

				// Set warnings on the lib in the Prescription list
				foreach (var result in interactionCheckResult.Value)
				{
					// Matches by VibItemId when the lib has a non-empty one, otherwise by a
					// non-blank PrescriptionId. Results with no matching lib are ignored.
					var lib = Prescriptions.OfType<LibItemInfo>().FirstOrDefault(prescription => // try to find match based in ID (fast but sometimes useless), else use slower medication name comparison
						prescription.VibItemId != Guid.Empty && result.VibItemId == prescription.VibItemId || !string.IsNullOrWhiteSpace(prescription.PrescriptionId) && result.PrescriptionId == prescription.PrescriptionId);
					if (lib != null)
					{
						// Several results can hit the same lib: flags are OR-ed and the lists
						// appended, but AtcLevelForDoubleMedicationTooltip keeps the last result's
						// value.
						lib.HasGreenInteraction |= result.HasGreenInteraction;
						lib.InteractsGreenAgainst.AddRange(result.InteractsGreenAgainst);
						lib.HasOrangeInteraction |= result.HasOrangeInteraction;
						lib.InteractsOrangeAgainst.AddRange(result.InteractsOrangeAgainst);
						lib.HasRedInteraction |= result.HasRedInteraction;
						lib.InteractsRedAgainst.AddRange(result.InteractsRedAgainst);
						lib.InteractionsUnknown |= result.InteractionsUnknown;
						lib.InteractionsUnknownPreparationItems |= result.InteractionsUnknownPreparationItems;
						lib.HasDoubleMedicationWarning |= result.HasDoubleMedicationWarning;
						lib.AtcLevelForDoubleMedicationTooltip = result.AtcLevelForDoubleMedicationTooltip;
					}
				}

				// Inform about change - do not need to inform the patient banner
				InformLibNibFibVaccinations(UpdateFlags.Lib | UpdateFlags.Vaccine, true);
			}
		}
		
		/// <summary>
		/// Sends all LibItemInfo entries to the SLV warning service; RefreshSlvWarningsCallback
		/// handles the returned prescription ids.
		/// </summary>
		public void RefreshSlvWarnings()
		{
			var allLibsInView = Prescriptions.OfType<LibItemInfo>().ToList();
			slvWarningService.GetPrescriptionIdsThatHaveSlvWarnings(allLibsInView, RefreshSlvWarningsCallback);
		}

	}
}
