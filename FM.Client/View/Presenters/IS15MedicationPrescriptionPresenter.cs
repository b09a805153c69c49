/*
 * Drives creating, renewing with change, changing and replacing prescriptions, and also handles
 * templates and vaccinations. RenewPrescriptionWithChange and ChangePrescription each have an
 * overload per kind of medicine: an ILegemiddel, a FreeTextMedication, a Preparation or a
 * Legemiddelblanding. In both methods the ILegemiddel overload returns CreateOrEditItemResults and
 * the other kinds return VibItemInfoBase. The renew, change and replace calls all take the current
 * medications, an InteractionPopups value and a double-medication warnings flag.
 */
using System;
using System.Collections.Generic;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Warnings;

namespace FM.Client.View.Presenters
{
    public interface IS15MedicationPrescriptionPresenter
    {
        /// <summary>
        /// Starts from an S11 search result. userAndConfigAllowsAkMode appears only in this method.
        /// </summary>
        CreateOrEditItemResults CreateNewPrescription(S11MedicationSearchPresenterResult searchResult, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, bool userAndConfigAllowsAkMode);


        /// <summary>
        /// The two Ak creation calls take a VibItem and the current medications, but no warnings or
        /// popup settings, and return VibItemInfoBase.
        /// </summary>
        VibItemInfoBase CreateNewAKPrescription(VibItem vibItem, ILegemiddel medication, IList<LibItemInfo> currentMedications);

        VibItemInfoBase CreateNewAkPrescriptionFreeText(VibItem vibItem, FreeTextMedication freeTextMedication, IList<LibItemInfo> currentMedications);

        /// <summary>
        /// Only this ILegemiddel overload takes a PrivilegeWarning, which defaults to null, and
        /// linkToLocalBeforePersisting. All four overloads share suggestAlternatives, viewMsgHead,
        /// preventRecall and canRecall, each defaulting to false.
        /// </summary>
        CreateOrEditItemResults RenewPrescriptionWithChange(VibItem vibItem, ILegemiddel medicine, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, bool suggestAlternatives = false, bool viewMsgHead = false, PrivilegeWarning privilegeWarning = null, bool preventRecall = false, bool canRecall = false, bool linkToLocalBeforePersisting = false);

        VibItemInfoBase RenewPrescriptionWithChange(VibItem vibItem, FreeTextMedication freeTextMedication, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, bool suggestAlternatives = false, bool viewMsgHead = false, bool preventRecall = false, bool canRecall = false);
        VibItemInfoBase RenewPrescriptionWithChange(VibItem vibItem, Legemiddelblanding legemiddelblanding, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, bool suggestAlternatives = false, bool viewMsgHead = false, bool preventRecall = false, bool canRecall = false);
        VibItemInfoBase RenewPrescriptionWithChange(VibItem vibItem, Preparation preparation, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, bool suggestAlternatives = false, bool viewMsgHead = false, bool preventRecall = false, bool canRecall = false);

        /// <summary>
        /// Takes currentMedications as a List rather than the IList used by the other calls, so a
        /// caller holding only an IList must convert it.
        /// </summary>
        CreateOrEditItemResults CreateNewVaccination(S11MedicationSearchPresenterResult searchResult, List<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings);

        /// <summary>
        /// Here privilegeWarning is required, unlike the defaulted one on the matching
        /// RenewPrescriptionWithChange overload. The other ChangePrescription overloads take none.
        /// </summary>
        CreateOrEditItemResults ChangePrescription(VibItem vibItem, ILegemiddel medicine, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, PrivilegeWarning privilegeWarning);

        VibItemInfoBase ChangePrescription(VibItem vibItem, FreeTextMedication freeTextMedication, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings);
        VibItemInfoBase ChangePrescription(VibItem vibItem, Preparation preparation, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings);

        VibItemInfoBase ChangePrescription(VibItem vibItem, Legemiddelblanding preparation, MedicationWarnings medicationWarnings, bool showWarnings, bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings);

        /// <summary>
        /// Neither template-based creation call takes current medications or a double-medication
        /// flag. Both take only the template, the medicine, warnings and popups. Here
        /// freeTextMedication defaults to null.
        /// </summary>
        CreateOrEditItemResults CreateNewPrescriptionFromTemplate(VibItem prescriptionTemplate, IPrescribableObject medicine, MedicationWarnings medicationWarnings, bool showWarnings, InteractionPopups interactionPopupsToShow, FreeTextMedication freeTextMedication = null);
        CreateOrEditItemResults CreateNewPrescriptionFromPreparationTemplate(VibItem prescriptionTemplate, Preparation preparation, MedicationWarnings medicationWarnings, bool showWarnings, InteractionPopups interactionPopupsToShow);

        /// <summary>
        /// medicine, freeText and preparation all default to null, and the call returns nothing.
        /// </summary>
        void EditTemplate(VibItem prescriptionTemplate, string templateId, string templateName, ILegemiddel medicine = null, FreeTextMedication freeText = null, Preparation preparation = null);

        /// <summary>
        /// Returns a bool. initialOrgId defaults to null and personalOnly to false.
        /// </summary>
        bool CreateTemplate(S11MedicationSearchPresenterResult searchResults, Guid? initialOrgId = null, bool personalOnly = false);

        /// <summary>
        /// Accepts all four kinds of medicine at once, next to the
        /// ImportItemInactiveOrInexistentInFest info. canRecall is required here, with no default.
        /// </summary>
        VibItemInfoBase ReplacePrescriptionThatCannotBeImported(VibItem vibItem, ImportItemInactiveOrInexistentInFest importInfo, ILegemiddel medication, FreeTextMedication freeTextMedication, Preparation preparation, Legemiddelblanding legemiddelblanding, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, bool canRecall);
    }
}
