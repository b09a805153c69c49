/*
 * Turns unread inbox items with the M6ForMedicationNotInFest or M8ForMedicationNotInFest subject
 * into a warning that a pharmacy changed a prescription, and applies or dismisses that change when
 * the user answers. Check, HandleResponse and GetRelatedMedication each find the delivery for a
 * mailbox item through the base class's GetDelivery, limited to those two subjects. Check and
 * HandleResponse turn the delivery into a candidate prescription with the renewal service. The
 * warning compares the old prescription with that candidate, and a Replace answer saves the
 * candidate through a state machine. GetRelatedMedication instead reads the medication package
 * from the delivery. The mailbox item ID carried by the warning links these calls.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Core.AppServer;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.PatientWarningCheckers
{
	using IConstructMedicationWarnings = VALMEBEX.Common.DataModel.Warnings.IConstructMedicationWarnings;

	/// <summary>
	/// A checker than tells if a prescription has been changed by a pharmacy after a medication renewal (M6/M8 is received)
	/// Warnings:
	/// PrescriptionUpdatedByPharmacyWarning
	///     	GetRelatedMedication: identifies the medicine connected to the warning
	///     	Handle response: user has chosen to update (replace) local medication with the new medication
	/// </summary>
	public class PrescriptionUpdatedByPharmacyPatientWarningChecker : MailboxTriggeredPatientWarningCheckerBase, IMailboxTriggeredPatientWarningChecker, IWarningResponseHandler, IPatientWarningMedicationRelator
	{
		private readonly IVibItemRepository vibItemRepository;
		private readonly IConstructMedicationWarnings warningProvider;
		private readonly IStateMachineProvider stateMachineProvider;
		private readonly IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery;
		/// <summary>
		/// Passed to every GetDelivery call in this class to limit which mailbox subjects count.
		/// </summary>
		private readonly IList<CodedString> subjects = new List<CodedString> { CodingSystems.MailBoxItemSubject.M6ForMedicationNotInFest, CodingSystems.MailBoxItemSubject.M8ForMedicationNotInFest };

		public PrescriptionUpdatedByPharmacyPatientWarningChecker(IVibItemRepository vibItemRepository, IDocumentRepository docRepo, IConstructMedicationWarnings warningProvider, IInboxRepository inboxRepository,IStateMachineProvider stateMachineProvider, IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery)
			: base(docRepo, inboxRepository)
		{
			this.vibItemRepository = vibItemRepository;
			this.renewPrescriptionBasedOnDelivery = renewPrescriptionBasedOnDelivery;
			this.stateMachineProvider = stateMachineProvider;
			this.warningProvider = warningProvider;
		}

		/// <summary>
		/// Returns an empty list when the item or prescription is null, when the item is already
		/// read, or when no candidate can be built. Otherwise it returns exactly one warning.
		/// </summary>
		public IEnumerable<PatientWarning> Check(MailBoxItem mailBoxItem, VibItem vibItem)
		{
			var result = new List<PatientWarning>();

			// This should only ever happen on mailboxitems that are connected to prescription items
			if (mailBoxItem != null && vibItem != null && mailBoxItem.Unread)
			{
				var vibItemCandidate = GetVibItemBasedOnDelivery(mailBoxItem, vibItem);
				if (vibItemCandidate != null)
				{
					// Only state1 prescription items can exist in the Mailbox
					var prescriptionName = vibItem.PrescriptionName;
					var activeIngredients = vibItem.VirkestoffList;

					// Old describes the stored prescription and New describes the candidate built
					// from the delivery. That difference is what the user is asked to accept.
					var prescriptionDiff = new PrescriptionDiff()
					{
						Old = CreatePrescriptionDiffVersion(vibItem),
						New = CreatePrescriptionDiffVersion(vibItemCandidate)
					};
					// The warning is keyed by the mailbox item ID so that HandleResponse and
					// GetRelatedMedication can find the same item later.
					result.Add(warningProvider.MakePrescriptionUpdatedByPharmacyWarning(mailBoxItem.Id, prescriptionName, activeIngredients, prescriptionDiff));
				}
			}

			return result;
		}

		/// <summary>
		/// Acts only on a PrescriptionUpdatedByPharmacyWarning that carries a mailbox ID, is
		/// answered with Replace, and points to an unread item. In every other case it returns null
		/// and changes nothing.
		/// </summary>
		public VibItem HandleResponse(Warning warning, Response response)
		{
			VibItem newVibitemActiveAfterUpdate = null;

			if (warning is PrescriptionUpdatedByPharmacyWarning)
			{

				var pharmacyWarning = warning as PrescriptionUpdatedByPharmacyWarning;
				if (pharmacyWarning.MailBoxItemId.HasValue && response == Response.Replace)
				{
					var mailItem = inboxRepository.GetMailboxItem(pharmacyWarning.MailBoxItemId.Value);
					if (mailItem.Unread)
					{
						if (mailItem.PrescriptionId.HasValue)
						{
							var vibItem = vibItemRepository.LoadVibItemById(mailItem.PrescriptionId.Value, false);
							// The candidate is rebuilt from the prescription as stored now, rather
							// than reused from Check, so it reflects the state at answer time.
							var vibItemCandidate = GetVibItemBasedOnDelivery(mailItem, vibItem);
							if (vibItemCandidate != null)
							{
								var sm = stateMachineProvider.GetStateMachineForItem(vibItemCandidate, false, false, false, false, false);
								sm.Save(false, null, CodingSystems.ItemSource.Ukjent);
								// The state machine's item after Save is the prescription returned
								// to the caller as the active one.
								newVibitemActiveAfterUpdate = sm.Item;
								// Marks all related notifications for this patient and
								// prescription as read, so Check, which needs an unread item,
								// raises no further warning for them.
								MarkRelatedInboxNotificationsAsRead(mailItem.PatientId.Value, mailItem.PrescriptionId.Value);
							}
						}

						// When there is no prescription ID or no candidate, only this single item
						// is marked read, so the warning is still dismissed.
						if (newVibitemActiveAfterUpdate == null)
						{
							inboxRepository.MarkItemAsRead(mailItem.Id);
						}
						
					}
				}
			}

			return newVibitemActiveAfterUpdate;
		}

		/// <summary>
		/// Returns the patient ID, the stored prescription and the package from the delivery.
		/// Returns null when the warning type, mailbox ID, patient ID, prescription ID or
		/// medication is missing.
		/// </summary>
		public Tuple<Guid, VibItem, ILegemiddel> GetRelatedMedication(PatientWarning patientWarning)
		{
			
			Tuple<Guid, VibItem, ILegemiddel> result = null;

			if (patientWarning is PrescriptionUpdatedByPharmacyWarning)
			{
				var pharmacyWarning = (PrescriptionUpdatedByPharmacyWarning) patientWarning;
				if (pharmacyWarning.MailBoxItemId.HasValue)
				{
					var mailItem = inboxRepository.GetMailboxItem(pharmacyWarning.MailBoxItemId.Value);
					if (mailItem.PatientId.HasValue && mailItem.PrescriptionId.HasValue)
					{
						var patientId = mailItem.PatientId.Value;
						var vibItem = vibItemRepository.LoadVibItemById(mailItem.PrescriptionId.Value, false);
						var medication = GetRelatedMedication(mailItem, vibItem);
						if (medication != null)
						{
							result = new Tuple<Guid, VibItem, ILegemiddel>(patientId, vibItem, medication);
						}
					}
				}
			}

			return result;
		}

		private ILegemiddel GetRelatedMedication(MailBoxItem mailItem, VibItem vibItem)
		{
			var info = GetMedicationInfoInDelivery(mailItem, vibItem);
			if (info == null)
			{
				return null;
			}
			var medication = info.Item1;
			return medication;
		}
		
		/// <summary>
		/// Returns null when there is no delivery, no ReseptDokLegemiddel or no Legemiddelpakning.
		/// The dosage text in Item2 may still be null.
		/// </summary>
		private Tuple<ILegemiddel, string> GetMedicationInfoInDelivery(MailBoxItem mailItem, VibItem vibItem)
		{
			ILegemiddel preparat = null;
			string dosageEnkel = null;

			var delivery = GetDelivery(mailItem, vibItem, subjects);

			if (delivery != null && delivery.ReseptDokLegemiddel != null)
			{
				preparat = delivery.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning;
				dosageEnkel = delivery.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
			}

			// If no relation, return
			if (preparat == null)
			{
				return null;
			}

			return new Tuple<ILegemiddel, string>(preparat, dosageEnkel);
		}

		/// <summary>
		/// Builds the candidate as a RegistrationOnly prescription. Returns null when no delivery
		/// matches the subjects, and callers treat a null from here as no change.
		/// </summary>
		private VibItem GetVibItemBasedOnDelivery(MailBoxItem mailBoxItem, VibItem oldVibItem)
		{
			VibItem vibItemCandidate = null;

			var delivery = GetDelivery(mailBoxItem, oldVibItem, subjects);
			if (delivery != null)
			{
				vibItemCandidate = renewPrescriptionBasedOnDelivery.Renew(oldVibItem, delivery, PrescriptionType.RegistrationOnly);
			}
			
			return vibItemCandidate;
		}
	}
}
