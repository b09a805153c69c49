using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Representative object for a remote WcfwarningService object, also known as a "proxy".
    /// Client application code can use it like any other local object in the client application code, 
    /// instead of communicating over a network explicitly using the WcfwarningService service proxy. 
    /// Register warnings service to be able to have a warnings system.
    /// </summary>
    public class WcfWarningServiceProxy : WcfServiceProxy<IWcfWarningService>, IWcfWarningService
    {
        /// <summary>
        /// The service locator goes to the base proxy, which owns the remote channel. Every method
        /// below only wraps one call to the same-named service operation in Execute, so connection
        /// handling stays in one place.
        /// </summary>
        public WcfWarningServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {   
            
        }

        /// <summary>
        /// Gets all warnings for checked item legemiddel merkevare.
        /// <param name="patientId">The database identifier of the patient.</param>
        /// <param name="legemiddelMerkevare">The legemiddelMerkevare object.</param>
        /// <param name="currentMedications">The current medications.</param>
        /// <returns>
        /// the warnings, containing soft-warnings, hard-warnings, warnings info and 
        /// booleans to tell if they are valid etc.
        /// </returns>
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForLegemiddelMerkevare(Guid patientId, OppfLegemiddelMerkevare legemiddelMerkevare, IList<InteractionMedication> currentMedications)
        {
            return Execute(x => x.GetMedicationWarningsForLegemiddelMerkevare(patientId, legemiddelMerkevare, currentMedications));
        }

        /// <summary>
        /// Gets all warnings for checked item legemiddel virkestoff.
        /// <param name="patientId">The database identifier of the patient.</param>
        /// <param name="legemiddelVirkestoff">The legemiddelVirkestoff object.</param>
        /// <param name="currentMedications">The current medications.</param>
        /// <returns>
        /// the warnings, containing soft-warnings, warnings info and 
        /// booleans to tell if they are valid etc.
        /// </returns>
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForLegemiddelVirkestoff(Guid patientId, OppfLegemiddelVirkestoff legemiddelVirkestoff,
            IList<InteractionMedication> currentMedications)
        {
            return Execute(x => x.GetMedicationWarningsForLegemiddelVirkestoff(patientId, legemiddelVirkestoff, currentMedications));
        }

        /// <summary>
        /// Gets all warnings for checked item legemiddel package.
        /// <param name="patientId">The database identifier of the patient.</param>
        /// <param name="legemiddelpakning">The legemiddelpakning object.</param>
        /// <param name="currentMedications">The current medications.</param>
        /// <returns>
        /// the warnings, containing soft-warnings, hard-warnings, warnings info and 
        /// booleans to tell if they are valid etc.
        /// </returns>
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForLegemiddelpakning(Guid patientId, OppfLegemiddelpakning legemiddelpakning, IList<InteractionMedication> currentMedications)
        {
            return Execute(x => x.GetMedicationWarningsForLegemiddelpakning(patientId, legemiddelpakning, currentMedications));
        }

        /// <summary>
        /// Gets all warnings for checked item free text medication.
        /// <param name="patientId">The database identifier of the patient.</param>
        /// <param name="freeTextMedicationId">The free text medication identifier.</param>  
        /// <param name="currentMedications">The current medications.</param>
        /// <returns>
        /// the warnings, containing soft-warnings, and 
        /// booleans to tell if they are valid etc.
        /// </returns>
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForFreeTextMedication(Guid patientId, Guid freeTextMedicationId, IList<InteractionMedication> currentMedications)
        {
            return Execute(x => x.GetMedicationWarningsForFreeTextMedication(patientId, freeTextMedicationId, currentMedications));
        }

        /// <summary>
        /// Gets all warnings for checked item preparation.
        /// <param name="patientId">The database identifier of the patient.</param>
        /// <param name="preparationId">The preparation identifier.</param>  
        /// <param name="currentMedications">The current medications.</param>
        /// <param name="treatmentId">The treatment identifier.</param>  
        /// <returns>
        /// the warnings, containing soft-warnings, hard-warnings, warnings info and 
        /// booleans to tell if they are valid etc.
        /// </returns>
        /// </summary>
        public MedicationWarnings GetMedicationWarningsForPreparation(Guid patientId, Guid preparationId, IList<InteractionMedication> currentMedications = null, Guid? treatmentId = null)
        {
            // The caller's current medications and treatment identifier are forwarded unchanged.
            // Both default to null, so callers may omit them.
            return Execute(x => x.GetMedicationWarningsForPreparation(patientId, preparationId, currentMedications, treatmentId));
        }

        /// <summary>
        /// Gets all warnings for checked vib items. If checked object in VIB does not exist or does not 
        /// contain what we need to control warnings, method handles this.
        /// </summary>
        /// <param name="vibItemId">The database identifier of the vib item.</param>
        /// <param name="isImporting">inform if this medication is from home medication or not</param>
        /// <param name="admissionDateTime">The admission date time.</param>
        /// <param name="currentMedications">The current medications or null if not known.</param>
        /// <param name="newRefHjemmel">The ref hjemmel to set on created medication administration</param>
        /// <param name="convertToElectronicOrPrintoutPrescription">Specifies if and how to convert handwritten prescription</param>
        /// <param name="patientId">The patient identifier. Can be null if not known.</param>
        /// <returns>
        /// the warnings, containing soft-warnings, hard-warnings, warnings info and 
        /// booleans to tell if they are valid etc.
        /// </returns>
        public MedicationWarnings GetMedicationWarningsForVibItemById(Guid vibItemId,
            bool isImporting, DateTime? admissionDateTime, IList<InteractionMedication> currentMedications,
            CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null
            )
            => Execute(x => x.GetMedicationWarningsForVibItemById(vibItemId, isImporting, admissionDateTime, currentMedications, newRefHjemmel, convertToElectronicOrPrintoutPrescription, patientId));

        /// <summary>
        /// Gets all warnings for checked vib items. If checked object in VIB does not exist or does not 
        /// contain what we need to control warnings, method handles this.
        /// </summary>
        /// <param name="vibItem">vibItem object we want to control warnings for.</param>
        /// <param name="admissionDateTime">The admission date time.</param>
        /// <param name="currentMedications">The current medications or null if not known.</param>
        /// <param name="newRefHjemmel">The ref hjemmel to set on created medication administration</param>
        /// <param name="convertToElectronicOrPrintoutPrescription">Specifies if and how to convert handwritten prescription</param>
        /// <param name="patientId">The patient identifier. Can be null if not known.</param>
        /// <returns>
        /// the warnings, containing soft-warnings, hard-warnings, warnings info and 
        /// booleans to tell if they are valid etc.
        /// </returns>
        public MedicationWarnings GetMedicationWarningsForTemplateVibItem(VibItem vibItem, DateTime? admissionDateTime, IList<InteractionMedication> currentMedications,
            CodedValue newRefHjemmel = null, bool convertToElectronicOrPrintoutPrescription = false, Guid? patientId = null)
            => Execute(x => x.GetMedicationWarningsForTemplateVibItem(vibItem, admissionDateTime, currentMedications, newRefHjemmel, convertToElectronicOrPrintoutPrescription, patientId));

        /// <summary>
        /// Gets patient's all warnings.
        /// </summary>
        /// <param name="patientId">patient database identifier</param>
        /// <returns>
        /// the warnings, containing soft-warnings, hard-warnings and warning information.
        /// </returns>
        public IList<PatientWarning> GetWarningsForPatient(Guid patientId)
        {
            return Execute(x => x.GetWarningsForPatient(patientId));
        }

        /// <summary>
        /// Gets all warnings for the medication attached to the patient warning (registered).
        /// </summary>
        /// <param name="patientWarning">patient warning object containing the medication we want warnings for.</param>
        /// <returns>
        /// a touple containing warnings, the warning information and a warning text in client
        /// </returns>
        public Tuple<MedicationWarnings, string, IList<string>> GetMedicationWarningsForMedicationInPatientWarning(PatientWarning patientWarning)
        {
            // The tuple order is warnings, warning information and client warning texts, so
            // callers must read Item1 to Item3 in that order.
            return Execute(x => x.GetMedicationWarningsForMedicationInPatientWarning(patientWarning));
        }

        public VibItem RegisterWarningResponse(Warning warning, Response response)
        {
            // The response is stored against the given warning, and the service returns the
            // affected vib item, so callers can refresh their copy from the result.
            return Execute(x => x.RegisterWarningResponse(warning, response));
        }

        public IList<InteractionCheckResult> CheckInteractions(IList<InteractionMedication> medications)
        {
            // The full medication list is sent in one call, so the service sees every pair at once
            // rather than being asked pair by pair.
            return Execute(x => x.CheckInteractions(medications));
        }

        /// <summary>
        /// Changing the handled flag records a decision about one interaction between two
        /// treatments. Nothing is returned, so the caller learns of a failure only through whatever
        /// the shared Execute does when the remote call fails.
        /// </summary>
        public void SetInteractionHandledFlag(string festInteractionId, Guid treatment1Id, Guid treatment2Id, string treatment1MedicationName, string treatment2MedicationName, bool isHandled, string interactionAdditionalInfo)
        {
            // The two treatment identifiers and the interaction identifier together name one
            // interaction pair. The medication names and additional info travel with the flag, so
            // the same values passed here are what a later lookup by this key returns.
            Execute(x => x.SetInteractionHandledFlag(festInteractionId, treatment1Id, treatment2Id, 
            treatment1MedicationName, treatment2MedicationName, isHandled, interactionAdditionalInfo));
        }
        public void SetTreatmentHandledFlag(Guid treatmentId,string medicationName, bool isHandled, string treatmentAdditionalInfo)
        {
            Execute(x => x.SetTreatmentHandledFlag(treatmentId,medicationName, isHandled,treatmentAdditionalInfo));
        }

        /// <summary>
        /// This acts on a handled interaction record by its own identifier, not by the
        /// interaction-and-treatments triple used to create it.
        /// </summary>
        public void SetHandledInteractionActiveFlag(Guid handledInteractionId,bool isActive)
        {
            Execute(x => x.SetHandledInteractionActiveFlag(handledInteractionId, isActive));
        }
        
        /// <summary>
        /// Unlike the interaction variant, a handled treatment is addressed by the treatment
        /// identifier itself.
        /// </summary>
        public void SetHandledTreatmentActiveFlag(Guid treatmentId, bool isActive)
        {
            Execute(x => x.SetHandledTreatmentActiveFlag(treatmentId, isActive));
        }

        /// <summary>
        /// Analyser interaksjoner.
        /// </summary>
        /// <param name="medications">The medications.</param>
        public IList<InteractionInformation> AnalyseInteractions(IList<InteractionMedication> medications)
        {
            // This takes the same input as CheckInteractions but returns interaction information
            // instead of check results, so the two are not interchangeable.
            return Execute(x => x.AnalyseInteractions(medications));
        }

        /// <summary>
        /// Lads the handled treatments for patient.
        /// </summary>
        /// <param name="patientId">The patient identifier.</param>
        public IList<HandledTreatment> LoadHandledTreatmentsForPatient(Guid patientId)
        {
            return Execute(x => x.LoadHandledTreatmentsForPatient(patientId));
        }


        /// <summary>
        /// Lads the handled interactions for patient.
        /// </summary>
        /// <param name="patientId">The patient identifier.</param>
        public IList<HandledInteractionWarning> LoadHandledInteractionsForPatient(Guid patientId)
        {
            return Execute(x => x.LoadHandledInteractionsForPatient(patientId));
        }

        public List<HandledInteractionWarningHistory> LoadHandledInteractionWarningHistory(TreatmentReferenceInfo treatmentA, TreatmentReferenceInfo treatmentB, string festInteractionId, string warningTypeName, DateTime? handledTimeStamp)
        {
            return Execute(x => x.LoadHandledInteractionWarningHistory(treatmentA, treatmentB, festInteractionId, warningTypeName, handledTimeStamp));
        }

        public List<HandledCave> LoadHandledCaveWarningHistory(TreatmentReferenceInfo treatment, Guid? caveGroupId)
        {
            return Execute(x => x.LoadHandledCaveWarningHistory(treatment, caveGroupId));
        }

       
        public Tuple<bool, string> IsTreatmentMarkedAsHandled(Guid treatmentId)
        {
            // The tuple pairs the handled state with a string returned by the service for the same
            // treatment.
            return Execute(x => x.IsTreatmentMarkedAsHandled(treatmentId));
        }
               
        public HandledTreatment GetHandledTreatmentAdditionlInformation(Guid treatmentId)
        {
            return Execute(x => x.GetHandledTreatmentAdditionlInformation(treatmentId));
        }
        public HandledInteractionWarning GetHandledInteractionAdditionalInformation(string festInteractionId, Guid treatment1Id, Guid treatment2Id)
        {
            // The lookup key is the same triple used when setting the handled flag. Passing the
            // two treatment identifiers in a different order from that call may address a
            // different record.
            return Execute(x => x.GetHandledInteractionAdditionalInformation(festInteractionId, treatment1Id,treatment2Id));
        }

        public MedicationWarnings GetCaveWarnings(Guid vibItemId)
        {
            // Cave warnings are asked for by vib item alone, with no patient or current
            // medications.
            return Execute(x => x.GetCaveWarnings(vibItemId));
        }

        public ProtocolWarningCheckResult CheckProtocolWarnings(Guid protocolId, IList<LibItemInfo> currentMedications)
        {
            // The current medications here are library item infos rather than interaction
            // medications, so they cannot be shared with the interaction checks.
            return Execute(x => x.CheckProtocolWarnings(protocolId, currentMedications));
        }

        public void PersistForForwarding(InteractionWarningBase warning)
        {
            Execute(x => x.PersistForForwarding(warning));
        }

        public void SetHandledWarningAsActive(Guid activeWarningId, List<Guid> warningsInChainIds, string warningType)
        {
            Execute(x => x.SetHandledWarningAsActive(activeWarningId, warningsInChainIds, warningType));
        }

        public void SetCaveWarningHandledByInternalId(Guid handledCaveId, bool isActive)
        {
            Execute(x => x.SetCaveWarningHandledByInternalId(handledCaveId, isActive));
        }

        public void SetCaveWarningHandled(Guid treatmentId, Guid caveGroupId, string medicationName, bool isHandled, string additionalInfo, bool isActive)
        {
            Execute(x => x.SetCaveWarningHandled(treatmentId, caveGroupId, medicationName, isHandled, additionalInfo, isActive));
        }
    }
}
