using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Businesslogic.Epj
{
    /// <summary>
    /// Exchanges prescriptions with the EHR integration: writing, saving, lookups and discharge.
    /// </summary>
    public interface IHandlePrescriptionsForEpj
    {
        /// <summary>
        /// Returns a SkrivKorrespondanseInfoSvar containing information about which items were created og updated
        /// and an Oppdateringsvarsel used to update EHR professionals and EHR procedures
        /// </summary>
        SkrivKorrespondanseInfoSvar SkrivKorresondanseInfo(Guid patientId,
            IList<EpjResept> prescriptions);

        /// <summary>
        /// Saves prescriptions for a patient in a secondary context if the secondary context is set with a configured database name.
        /// </summary>
        void SavePrescriptionsForPatients(IList<Tuple<PatientItem, IEnumerable<EpjResept>>> patientsAndPrescriptions);

        /// <summary>
        /// Returns prescriptions that will be created or updated to the repository using a supplied list of medications.
        /// </summary>
        IList<VibItem> GetUnknownPrescriptionsForPatientForSkrivPasient(Guid patientId,
            IList<EpjResept> prescriptions, bool writePrescriptionsToVib);

        /// <summary>
        /// Saves a prescription for a given patient to vib.
        /// </summary>
        bool SaveSinglePrescriptionForPatient(VibItem vibItem);

        /// <summary>
        /// Returns true if the received rfId to a prescription exists in the vib.
        /// </summary>
        bool PrescriptionExists(string rfId);

        /// <summary>
        /// Gives one result per discharge list entry, matched against the patient's existing
        /// prescriptions.
        /// </summary>
        IEnumerable<DischargeHandlingResult> GetVibItemsFromSkrivLibVedUtskrivning(PatientItem patientItem, IList<LibOppforing> libOppforings);
    }
}
