/*
 * Defines the action types that choose how a medication warning list is shown, and declares the
 * presenter for showing or confirming those warnings. The show methods display a
 * MedicationWarnings set for a medication or for a foodstuff node. Each confirm method covers one
 * prescribing step (new, renew, change, import, update or stop) and returns a
 * MedicationWarningActionResultEnum for the caller to act on. The variants with privilege or
 * recall warnings take a plain List<Warning> instead.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// The members have no explicit values, so they run from Renew = 0 to Normal = 15 in the order
    /// declared. Inserting or reordering members shifts any value that is stored or compared as an
    /// integer.
    /// </summary>
    public enum MedicationWarningActionTypeEnum
    {
        Renew,
        Import,
        RenewWithChange,
        ConfirmOnly,
        ConfirmOnlyForNib,
        UpdateLib,
        Update,
        StopPrescription,
        ContinueOrCancel,
        CaveOnly,
        ImportWithChange,
        Change,
        CreatePrescription,
        ImportWithNewHandling,
        Accept,
        Normal
    };

    public partial interface IS50MedicationWarningsPresenter
    {
        /// <summary>
        /// This is the only ShowMedicationWarningList overload that takes an action type, and it
        /// defaults to ConfirmOnly. It returns nothing, so this call cannot report a user choice
        /// back.
        /// </summary>
        void ShowMedicationWarningList(MedicationWarnings warnings, string medicationName, Guid? treatmentId, IList<string> virkestoffList, MedicationWarningActionTypeEnum actionType = MedicationWarningActionTypeEnum.ConfirmOnly);

        MedicationWarningActionResultEnum ShowMedicationWarningListWithPrivilegeWarning(List<Warning> warnings, PrescriptionDiff prescriptionDiff, string medicationName, Guid? treatmentId, IList<string> virkestoffList, MedicationWarningActionTypeEnum action);
 
        /// <summary>
        /// This overload takes a foodstuff node name in place of the medication name, treatment id
        /// and virkestoffList.
        /// </summary>
        void ShowMedicationWarningList(MedicationWarnings warnings, string foodstuffNodeName);

        MedicationWarningActionResultEnum ConfirmMedicationWarningsForNewPrescription(
            MedicationWarnings warnings,
            string medicationName,
            IList<string> virkestoffList);

        MedicationWarningActionResultEnum ConfirmMedicationWarningsForRenewing(MedicationWarnings warnings,
            string medicationName, Guid? treatmentId, IList<string> virkestoffList);

        MedicationWarningActionResultEnum ConfirmMedicationWarningsForRenewingWithChange(MedicationWarnings warnings, string medicationName, Guid? treatmentId, IList<string> virkestoffList);

        MedicationWarningActionResultEnum ConfirmMedicationWarningsForRenewingWithRecallPermissionWarning(List<Warning> warning, string medicationName, Guid? treatmentId, IList<string> virkestoffList);

        MedicationWarningActionResultEnum ConfirmMedicationWarningsForChange(
            MedicationWarnings warnings,
            string medicationName,
            Guid? treatmentId,
            IList<string> virkestoffList);

        MedicationWarningActionResultEnum ConfirmMedicationWarningsForChangeWithPrivilegeWarning(List<Warning> warnings, PrescriptionDiff prescriptionDiff,
            string medicationName, Guid? treatmentId,
            IList<string> virkestoffList);

        MedicationWarningActionResultEnum ConfirmMedicationWarningsForImporting(
            MedicationWarnings warnings,
            string medicationName,
            IList<string> virkestoffList);

        MedicationWarningActionResultEnum ConfirmMedicationWarningsForImportingWithChange(
            MedicationWarnings warnings,
            string medicationName,
            IList<string> virkestoffList);

        /// <summary>
        /// ShowUpdateInLib takes a single PatientDiffWarning rather than a MedicationWarnings set.
        /// </summary>
        MedicationWarningActionResultEnum ShowUpdateInLib(PatientDiffWarning warning, string medicationName, IList<string> virkestoffList);

        MedicationWarningActionResultEnum ConfirmMedicationWarningsForUpdating(
            MedicationWarnings warnings,
            string medicationName,
            Guid? treatmentId,
            IList<string> virkestoffList);

        /// <summary>
        /// ConfirmStopPrescription takes one NegativeSlvResponseWarning and, like the import and
        /// new-prescription methods, no treatment id.
        /// </summary>
        MedicationWarningActionResultEnum ConfirmStopPrescription(
            NegativeSlvResponseWarning warning,
            string medicationName,
            IList<string> virkestoffList);


    }
}
