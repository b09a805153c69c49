/*
 * Declares creating a prescription for a patient from a template id and returning
 * CreateOrEditItemResults. The call is given the current warnings and medications, which
 * interaction popups to show, and whether to warn about double medication.
 */
using System;
using System.Collections.Generic;
using FM.Client.View.Presenters;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface ICreatePrescriptionFromTemplate
    {
        CreateOrEditItemResults CreatePrescription(PatientItem patient, Guid templateId, MedicationWarnings medicationWarnings, bool showWarnings, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings);
    }
}
