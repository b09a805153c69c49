/*
 * WCF contract for medication warnings and how they were handled. Warning lookups come in one
 * variant per kind of medication reference: each OppfLegemiddel type, free text, preparation, a
 * stored Vib item or a template item. Each lookup can be weighed against a list of current
 * medications. Interaction checks and analyses take a medication list on its own. The remaining
 * operations set and load handled and active state per interaction pair, per treatment and per
 * CAVE group.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;

namespace FM.Common.ClientServerApi
{
	[ServiceContract]
	public interface IWcfWarningService
	{
		/// <summary>
		/// This lookup and the next three let currentMedications be omitted, passing null.
		/// </summary>
		[OperationContract]
		MedicationWarnings GetMedicationWarningsForLegemiddelMerkevare(Guid patientId, OppfLegemiddelMerkevare oppfLegemiddelMerkevare, IList<InteractionMedication> currentMedications = null);

		[OperationContract]
		MedicationWarnings GetMedicationWarningsForLegemiddelVirkestoff(Guid patientId, OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff, IList<InteractionMedication> currentMedications = null);

		[OperationContract]
		MedicationWarnings GetMedicationWarningsForLegemiddelpakning(Guid patientId, OppfLegemiddelpakning oppfLegemiddelpakning, IList<InteractionMedication> currentMedications = null);

		[OperationContract]
		MedicationWarnings GetMedicationWarningsForFreeTextMedication(Guid patientId, Guid freeTextMedicationId, IList<InteractionMedication> currentMedications = null);

		/// <summary>
		/// Unlike the lookups above, currentMedications must be given here; treatmentId is optional
		/// and defaults to null.
		/// </summary>
		[OperationContract]
		MedicationWarnings GetMedicationWarningsForPreparation(Guid patientId, Guid preparationId, IList<InteractionMedication> currentMedications, Guid? treatmentId = null);

		/// <summary>
		/// Looks up a stored Vib item by id. newRefHjemmel, the conversion flag and patientId are
		/// optional, while isImporting and admissionDateTime must always be supplied.
		/// </summary>
		[OperationContract]
		MedicationWarnings GetMedicationWarningsForVibItemById(Guid vibItemId, bool isImporting, DateTime? admissionDateTime, IList<InteractionMedication> currentMedications, CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null);

		/// <summary>
		/// Takes the same optional parameters as the id variant, but receives the template VibItem
		/// itself instead of an id.
		/// </summary>
		[OperationContract]
		MedicationWarnings GetMedicationWarningsForTemplateVibItem(VibItem vibItem, DateTime? admissionDateTime, IList<InteractionMedication> currentMedications, CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null);

		[OperationContract]
		IList<PatientWarning> GetWarningsForPatient(Guid patientId);

		/// <summary>
		/// Returns the warnings along with a string and a list of strings, all for the medication
		/// referred to by the patient warning.
		/// </summary>
		[OperationContract]
		Tuple<MedicationWarnings, string, IList<string>> GetMedicationWarningsForMedicationInPatientWarning(PatientWarning patientWarning);

		[OperationContract]
		VibItem RegisterWarningResponse(Warning warning, Response response);

		/// <summary>
		/// CheckInteractions and AnalyseInteractions take the same medication list but return
		/// different shapes: check results here, and interaction information below.
		/// </summary>
		[OperationContract]
		IList<InteractionCheckResult> CheckInteractions(IList<InteractionMedication> medications);

		/// <summary>
		/// A handled interaction is keyed by the FEST interaction id and both treatment ids.
		/// GetHandledInteractionAdditionalInformation reads it back using the same three keys.
		/// </summary>
		[OperationContract]
		void SetInteractionHandledFlag(string festInteractionId, Guid treatment1Id, Guid treatment2Id, string treatment1MedicationName, string treatment2MedicationName, bool isHandled, string interactionAdditionalInfo);

		/// <summary>
		/// This is the per-treatment counterpart, keyed by treatment id. IsTreatmentMarkedAsHandled
		/// and GetHandledTreatmentAdditionlInformation read it by that same id.
		/// </summary>
		[OperationContract]
		void SetTreatmentHandledFlag(Guid treatmentId, string medicationName, bool isHandled, string treatmentAdditionalInfo);

		/// <summary>
		/// Active flags are set apart from handled flags: interactions by their handled-interaction
		/// id, and treatments by treatment id.
		/// </summary>
		[OperationContract]
		void SetHandledInteractionActiveFlag(Guid handledInteractionId, bool isActive);

		[OperationContract]
		void SetHandledTreatmentActiveFlag(Guid treatmentId, bool isActive);

		[OperationContract]
		IList<InteractionInformation> AnalyseInteractions(IList<InteractionMedication> medications);

		[OperationContract]
		IList<HandledTreatment> LoadHandledTreatmentsForPatient(Guid patientId);

		[OperationContract]
		IList<HandledInteractionWarning> LoadHandledInteractionsForPatient(Guid patientId);

		/// <summary>
		/// The earlier handlings of the warning between the two treatments (warningTypeName: the
		/// warning's class, an interaction or a double medication), newest first.
		/// </summary>
		[OperationContract]
		List<HandledInteractionWarningHistory> LoadHandledInteractionWarningHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB, string festInteractionId, string warningTypeName, DateTime? handledTimeStamp);

		/// <summary>
		/// The earlier handlings of the CAVE warning for the treatment, newest first.
		/// </summary>
		[OperationContract]
		List<HandledCave> LoadHandledCaveWarningHistory(TreatmentReferenceInfo treatment, Guid? caveGroupId);

		[OperationContract]
		Tuple<bool, string> IsTreatmentMarkedAsHandled(Guid treatmentId);

		[OperationContract]
		HandledTreatment GetHandledTreatmentAdditionlInformation(Guid treatmentId);

		[OperationContract]
		HandledInteractionWarning GetHandledInteractionAdditionalInformation(string festInteractionId, Guid treatment1Id, Guid treatment2Id);

		[OperationContract]
		MedicationWarnings GetCaveWarnings(Guid vibItemId);

		/// <summary>Stores a handling that came from the central list (PLL) so that it is sent on.</summary>
		[OperationContract]
		void PersistForForwarding(InteractionWarningBase warning);

		/// <summary>
		/// Makes one handling of a warning the active one and the others in its chain inactive; warningType
		/// is the warning's class name (InteractionWarning, DoubleMedicationWarning, ...).
		/// </summary>
		[OperationContract]
		void SetHandledWarningAsActive(Guid activeWarningId, List<Guid> warningsInChainIds, string warningType);

		/// <summary>
		/// CAVE handling can be toggled here by its own internal id, or set below by treatment and
		/// CAVE group.
		/// </summary>
		[OperationContract]
		void SetCaveWarningHandledByInternalId(Guid handledCaveId, bool isActive);

		/// <summary>
		/// Unlike the interaction and treatment setters, this one sets the handled and active flags
		/// together in one call.
		/// </summary>
		[OperationContract]
		void SetCaveWarningHandled(Guid treatmentId, Guid caveGroupId, string medicationName, bool isHandled, string additionalInfo, bool isActive);

		/// <summary>
		/// Protocol checks take LibItemInfo entries rather than the InteractionMedication lists
		/// used elsewhere.
		/// </summary>
		[OperationContract]
		ProtocolWarningCheckResult CheckProtocolWarnings(Guid protocolId, IList<LibItemInfo> currentMedications);
	}
}
