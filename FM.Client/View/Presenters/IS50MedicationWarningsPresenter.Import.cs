using System;
using FM.Common.DataModel.Warnings;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// The S50 dialog's imports with a new handling, which S110 (selecting among handlings of a
    /// warning) starts; apart because ShowMedicationWarningResult builds only with the handling
    /// wrappers of HelperClasses/S50.
    /// </summary>
    public partial interface IS50MedicationWarningsPresenter
    {
        /// <summary>
        /// Importing a warning with a new handling of it (S110's Register): the handling the user
        /// makes in the dialog is stored for the treatment; the result tells whether it was and
        /// the id of the stored handling.
        /// </summary>
        ShowMedicationWarningResult ConfirmMedicationWarningsForImporting(
            MedicationWarnings warnings,
            Guid treatmentId,
            Guid? externalId,
            string medicationName);

        /// <summary>
        /// As above for a CAVE warning: a new handled-CAVE record for the treatment.
        /// </summary>
        ShowMedicationWarningResult ConfirmMedicationWarningsForImportingWithNewCaveRegistration(
            MedicationWarnings warnings,
            Guid treatmentId,
            Guid? externalId,
            string medicationName);
    }
}
