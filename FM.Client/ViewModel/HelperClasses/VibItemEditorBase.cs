/*
 * Opens the prescription edit window for an existing VibItem (for editing, renewal with change, a
 * new prescription from a template, or replacing an item that cannot be imported) and builds the
 * interaction medication lists used alongside it. LoadPrescribableItemAndDisplayEditWindow is the
 * main path: it normalizes the item's prescription type and usage instruction, resolves the
 * product behind a LIB item through the medication, free-text or preparation service, and passes
 * it to an OpenS15 helper that chooses between changing and renewing. NIB and FIB items go to the
 * S19 and S20 presenters instead. Opens15ForNewAKFromRenewal resolves the product the same way but
 * asks the S15 presenter for a new AK prescription. The services and presenters are set once in
 * the constructor and shared by every method. The passed VibItem is changed in place, so callers
 * see the updated prescription type, free-text id and active ingredient list afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel.Viewer;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Abstract base that holds no state besides its injected collaborators. Derived editors call
    /// its protected methods and can reach the medication service directly through
    /// MedicationService.
    /// </summary>
    public abstract class VibItemEditorBase
    {
        /// <summary>
        /// Only stores the collaborators and does not check them for null. A null dependency
        /// surfaces later as a NullReferenceException in the first method that uses it.
        /// </summary>
        protected VibItemEditorBase(IMedicationService medicationService,
                                    IFreeTextMedicationService freeTextMedicationService,
                                    IS15MedicationPrescriptionPresenter s15Presenter,
                                    IPreparationService preparationService,
                                    IS13RegisterFreeTextMedicationPresenter registerFreeTextMedicationPresenter,
                                    IS19NewFoodstuffPresenter s19NewFoodstuffPresenter,
                                    IS20NewMedicalDisposablePresenter s20NewMedicalDisposablePresenter,
                                    IInteractionMedicationBuilder interactionMedicationBuilder)
        {
            MedicationService = medicationService;
            this.registerFreeTextMedicationPresenter = registerFreeTextMedicationPresenter;
            this.s19NewFoodstuffPresenter = s19NewFoodstuffPresenter;
            this.s20NewMedicalDisposablePresenter = s20NewMedicalDisposablePresenter;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.preparationService = preparationService;
            this.s15Presenter = s15Presenter;
            this.freeTextMedicationService = freeTextMedicationService;
            this.preparationService = preparationService;
        }

        /// <summary>
        /// The S15 presenter is the single entry point for LIB items. Every OpenS15 helper and
        /// every template or AK branch below calls it, while S19 and S20 are used only for NIB and
        /// FIB items.
        /// </summary>
        private readonly IS15MedicationPrescriptionPresenter s15Presenter;        
        private readonly IPreparationService preparationService;
        private readonly IS13RegisterFreeTextMedicationPresenter registerFreeTextMedicationPresenter;
        private readonly IS19NewFoodstuffPresenter s19NewFoodstuffPresenter;
        private readonly IS20NewMedicalDisposablePresenter s20NewMedicalDisposablePresenter;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        /// <summary>
        /// Protected rather than private because derived editors use it. Here it resolves package,
        /// brand and active ingredient items by id.
        /// </summary>
        protected readonly IMedicationService MedicationService;
        private readonly IFreeTextMedicationService freeTextMedicationService;

        /// <summary>
        /// Returns the display name from the viewer that matches the item's kind, checked in the
        /// order LIB, NIB, FIB. An item that is none of these yields an empty string, not null.
        /// </summary>
        protected string GetMedicationName(VibItem vibItem)
        {
            string medName = string.Empty;

            if (vibItem.IsLib)
            {
                medName = new LibViewer(vibItem).NavnFormStyrke;
            }

            else if (vibItem.IsNib)
            {
                medName = new NibViewer(vibItem).NutritionName;
            }

            else if (vibItem.IsFib)
            {
                medName = new FibViewer(vibItem).MedDisposableName;
            }

            return medName;
        }

        /// <summary>
        /// ILegemiddel overload. When prescriptionBeingEdited is true the existing prescription is
        /// changed. Otherwise it is renewed with change, and only that renewal call receives
        /// suggestAlternatives, viewMsgHead, preventRecall, canRecall and
        /// linkToLocalBeforePersisting. privilegeWarning is forwarded on both paths.
        /// </summary>
        protected CreateOrEditItemResults OpenS15ForAlteration(VibItem vibItem, ILegemiddel medication,
            MedicationWarnings medicationWarnings, bool showWarnings, bool prescriptionBeingEdited,
            bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow,
            bool showDoubleMedicationWarnings, bool suggestAlternatives, bool viewMsgHead = false,
            PrivilegeWarning privilegeWarning = null, bool preventRecall = false, bool canRecall = false,
            bool linkToLocalBeforePersisting = false)
        {
            CreateOrEditItemResults v;
            if (prescriptionBeingEdited)
            {
                v = s15Presenter.ChangePrescription(vibItem, medication, medicationWarnings, showWarnings,
                    saveDiscontinuationIds, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, privilegeWarning);
            }
            else
            {
                v = s15Presenter.RenewPrescriptionWithChange(vibItem, medication,
                    medicationWarnings, showWarnings, saveDiscontinuationIds, currentMedications, interactionPopupsToShow,
                    showDoubleMedicationWarnings, suggestAlternatives, viewMsgHead, privilegeWarning, preventRecall, canRecall,
                    linkToLocalBeforePersisting);
            }

            // The presenter already returns a CreateOrEditItemResults here, so it is passed back
            // unchanged, including null when the window yields no result.
            return v;
        }

        /// <summary>
        /// Free-text overload. It takes the same change-or-renew branch as the ILegemiddel
        /// overload, but has no privilegeWarning or link-before-persisting options.
        /// </summary>
        protected CreateOrEditItemResults OpenS15ForAlteration(VibItem vibItem, FreeTextMedication freeTextMedication,
            MedicationWarnings medicationWarnings, bool showWarnings, bool prescriptionBeingEdited,
            bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow,
            bool showDoubleMedicationWarnings, bool suggestAlternatives, bool viewMsgHead = false,
            bool preventRecall = false, bool canRecall = false)
        {
            VibItemInfoBase vibItemInfo;

            if (prescriptionBeingEdited)
            {
                vibItemInfo = s15Presenter.ChangePrescription(vibItem, freeTextMedication, medicationWarnings, showWarnings,
                                                          saveDiscontinuationIds, currentMedications,
                                                          interactionPopupsToShow, showDoubleMedicationWarnings);
            }
            else
            {
                vibItemInfo = s15Presenter.RenewPrescriptionWithChange(vibItem, freeTextMedication, medicationWarnings,
                                                                   showWarnings, saveDiscontinuationIds, currentMedications,
                                                           interactionPopupsToShow, showDoubleMedicationWarnings, suggestAlternatives, viewMsgHead,
                                                           preventRecall, canRecall);
            }

            // The presenter returns a bare VibItemInfoBase, which is wrapped with a null second
            // argument and false. A null info stays null, so callers can tell that nothing was
            // produced.
            return (vibItemInfo == null) ? null : new CreateOrEditItemResults(vibItemInfo, null, false);
        }

        /// <summary>
        /// Legemiddelblanding overload, with the same change-or-renew choice and the same
        /// null-preserving wrapping as the free-text overload.
        /// </summary>
        protected CreateOrEditItemResults OpenS15ForAlteration(VibItem vibItem, Legemiddelblanding preparation,
            MedicationWarnings medicationWarnings, bool showWarnings, bool prescriptionBeingEdited,
            bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow,
            bool showDoubleMedicationWarnings, bool suggestAlternatives, bool viewMsgHead = false, bool preventRecall = false, bool canRecall = false)
        {
            VibItemInfoBase vibItemInfo;
            if (prescriptionBeingEdited)
            {
                vibItemInfo = s15Presenter.ChangePrescription(vibItem, preparation, medicationWarnings, showWarnings,
                                                          saveDiscontinuationIds, currentMedications,
                                                          interactionPopupsToShow, showDoubleMedicationWarnings);
            }
            else
            {
                vibItemInfo = s15Presenter.RenewPrescriptionWithChange(vibItem, preparation, medicationWarnings,
                                                                   showWarnings, saveDiscontinuationIds, currentMedications,
                                                           interactionPopupsToShow, showDoubleMedicationWarnings, suggestAlternatives, viewMsgHead,
                                                           preventRecall, canRecall);
            }

            return (vibItemInfo == null) ? null : new CreateOrEditItemResults(vibItemInfo, null, false);
        }

        /// <summary>
        /// Private Preparation overload. It is reached only from the stored-preparation branch of
        /// LoadPrescribableItemAndDisplayEditWindow, after the preparation has been loaded from the
        /// preparation service.
        /// </summary>
        private CreateOrEditItemResults OpenS15ForAlteration(VibItem vibItem, Preparation preparation,
            MedicationWarnings medicationWarnings, bool showWarnings, bool prescriptionBeingEdited,
            bool saveDiscontinuationIds, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow,
            bool showDoubleMedicationWarnings, bool suggestAlternatives, bool viewMsgHead = false, bool preventRecall = false, bool canRecall = false)
        {
            VibItemInfoBase vibItemInfo;
            if (prescriptionBeingEdited)
            {
                vibItemInfo = s15Presenter.ChangePrescription(vibItem, preparation, medicationWarnings, showWarnings,
                                                          saveDiscontinuationIds, currentMedications,
                                                          interactionPopupsToShow, showDoubleMedicationWarnings);
            }
            else
            {
                vibItemInfo = s15Presenter.RenewPrescriptionWithChange(vibItem, preparation, medicationWarnings,
                                                                   showWarnings, saveDiscontinuationIds, currentMedications,
                                                           interactionPopupsToShow, showDoubleMedicationWarnings, suggestAlternatives, viewMsgHead,
                                                           preventRecall, canRecall);
            }

            return (vibItemInfo == null) ? null : new CreateOrEditItemResults(vibItemInfo, null, false);
        }

        /// <summary>
        /// Opens the editor to replace a prescription whose import info says it cannot be imported.
        /// Exactly one of the optional product arguments is expected to carry the item, and
        /// canRecall is the only option forwarded besides the warnings settings.
        /// </summary>
        private CreateOrEditItemResults OpenS15ForImportReplacement(VibItem vibItem, IList<LibItemInfo> currentMedications,
            ImportItemInactiveOrInexistentInFest importInfo, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings,
            ILegemiddel medication = null, FreeTextMedication freeTextMedication = null,
            Preparation preparation = null, Legemiddelblanding blanding = null, bool canRecall = false)
        {
            // Throws unless at least one of medication, freeTextMedication or preparation is set.
            // blanding is forwarded to the presenter but does not count toward this check.
            if ((medication == null) && (freeTextMedication == null) && (preparation == null))
            {
                throw new ArgumentNullException("All arguments (medication, freetext, preparation) are null", (Exception)null);
            }

            VibItemInfoBase vibItemInfo = s15Presenter.ReplacePrescriptionThatCannotBeImported(vibItem, importInfo, medication,
                freeTextMedication, preparation, blanding, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings,
                canRecall);

            // Same wrapping as the alteration overloads: a null result from the presenter becomes
            // a null result here.
            return vibItemInfo == null ? null : new CreateOrEditItemResults(vibItemInfo, null, false);
        }

        /// <summary>
        /// Dispatches on the item's kind. For LIB items the sub-kind is tested in the order import
        /// replacement, package, free text, brand, active ingredient, preparation, and the first
        /// match wins. A LIB item that matches none of them throws. An item that is neither LIB,
        /// NIB nor FIB returns null.
        /// </summary>
        protected CreateOrEditItemResults LoadPrescribableItemAndDisplayEditWindow(VibItem vibItem,
                                                                                  bool convertToElectronicOrPrintoutPrescription,
                                                                                  IList<LibItemInfo> currentMedications,
                                                                                  InteractionPopups interactionPopupsToShow,
                                                                                 bool showDoubleMedicationWarnings,
                                                                                  bool linkBeforePersisting,
                                                                                  MedicationWarnings medicationWarnings = null,                                                                          
                                                                          bool showWarnings = true,
                                                                          bool prescriptionBeingEdited = false,
                                                                          bool saveDiscontinuationIds = false,
                                                                          bool suggestAlternatives = false,
                                                                          bool viewMsgHead = false,
                                                                          ImportItemInactiveOrInexistentInFest importInfo = null,
                                                                          PrivilegeWarning privilegeWarning = null,
                                                                          bool preventRecall = false,
                                                                          bool canRecall = false)
        {            
            CreateOrEditItemResults result = null;

            // An explicit conversion request, a missing type or an imported type all end up as
            // ElectronicOrPrintoutPrescription. For example, an item with PrescriptionType null
            // leaves this step typed ElectronicOrPrintoutPrescription. Any other existing type is
            // kept.
            if (convertToElectronicOrPrintoutPrescription == true
                || (vibItem.PrescriptionType == null)
                || vibItem.PrescriptionType == PrescriptionType.ImportedPrescription)
            {
                //If the vib type was Active contact type or imported we set the default type to electronic or printout prescription
                vibItem.PrescriptionType = PrescriptionType.ElectronicOrPrintoutPrescription;
            }

            // Requires vibItem.Prescription to be non-null, because it is dereferenced here for
            // every item kind. A usage instruction equal to StringConstants.DefaultBruksveiledning
            // is reset to null before the editor opens, so the window receives no value for that
            // field instead of the default text.
            if (vibItem.Prescription.ReseptDokHandelsvare != null &&
                vibItem.Prescription.ReseptDokHandelsvare.Bruksveiledning == StringConstants.DefaultBruksveiledning)
            {
                vibItem.Prescription.ReseptDokHandelsvare.Bruksveiledning = null;
            }

            if (vibItem.IsLib)
            {
                var libViewer = new LibViewer(vibItem);
                
                // Import replacement goes this way for packages, branded products and generic
                // (active ingredient) items. Free-text and compounded preparation items with
                // import info fall through to their own branches below, which handle the import
                // info themselves.
                if (importInfo != null && (libViewer.IsPakning || libViewer.IsMerkevare || libViewer.IsVirkestoff))
                {
                    // Uses the Legemiddel already on the prescription rather than looking the
                    // product up, so this path works even when the lookups below would find
                    // nothing. Because this branch comes first, the package, brand and active
                    // ingredient branches below only run when importInfo is null.
                    result = OpenS15ForImportReplacement(vibItem, currentMedications, importInfo, interactionPopupsToShow,
                        showDoubleMedicationWarnings, vibItem.Prescription.Legemiddel, null, null, canRecall: canRecall);
                }
                else if (libViewer.IsPakning)
                {
                    // A package must exist in the medication service. Unlike the brand and active
                    // ingredient branches, a missing package throws instead of quietly returning
                    // null.
                    var oppfLegemiddelpakning = MedicationService.GetOppfLegemiddelPakningByPakningId(libViewer.Id);
                    if (oppfLegemiddelpakning == null)
                    {
                        throw new Exception(string.Format("Legemiddelpakning [{0}] not found, unable to renew.", libViewer.Id));
                    }

                    // Templates produce a new prescription rather than changing or renewing one,
                    // so prescriptionBeingEdited and the renewal options are not used on that
                    // path.
                    if (vibItem.IsTemplate)
                    {
                        result = s15Presenter.CreateNewPrescriptionFromTemplate(
                            vibItem, oppfLegemiddelpakning.Legemiddelpakning, medicationWarnings, showWarnings, interactionPopupsToShow, null);
                    }
                    else
                    {
                        result = OpenS15ForAlteration(vibItem, oppfLegemiddelpakning.Legemiddelpakning, medicationWarnings,
                            showWarnings,
                            prescriptionBeingEdited, saveDiscontinuationIds, currentMedications, interactionPopupsToShow,
                            showDoubleMedicationWarnings, suggestAlternatives, viewMsgHead,
                            privilegeWarning, preventRecall, canRecall, linkBeforePersisting);
                    }
                }
                else if (libViewer.IsFreeText)
                {
                    FreeTextMedication freeTextMedication;

                    // When no free-text medication id is stored yet, one is created from the
                    // prescription data. Its Id is then written back onto the item, so a later
                    // call loads it by id instead of importing it again.
                    if (vibItem.PrescriptionProperties.FreeTextMedicationId == null)
                    {
                        //No freetext medication stored yet, recreate from prescription data
                        freeTextMedication = registerFreeTextMedicationPresenter
                            .ImportNewFreeTextMedicationBasedOnPrescription(vibItem.Prescription);
                        if (freeTextMedication != null)
                        {
                            vibItem.PrescriptionProperties.FreeTextMedicationId = freeTextMedication.Id;

                            // freeTextMedication.LegemiddelMerkevare is dereferenced without a
                            // check, so the imported medication must have a brand part.
                            var activeIngredients = freeTextMedication.LegemiddelMerkevare.Refvirkestoff;

                            // The item's active ingredient list is replaced only when the imported
                            // medication has non-blank ingredient text and at least one referenced
                            // active ingredient. Each ingredient is paired with that same text.
                            // Otherwise the existing VirkestoffList is left untouched.
                            if (!String.IsNullOrWhiteSpace(freeTextMedication.ActiveIngredientText) &&
                                activeIngredients != null && activeIngredients.Any())
                            {
                                vibItem.VirkestoffList = new List<IActiveIngredient>(
                                    activeIngredients.Select(x =>
                                        new ActiveIngredient(x, freeTextMedication.ActiveIngredientText)));
                            }
                        }
                    }
                    else
                    {
                        freeTextMedication =
                            freeTextMedicationService.LoadFreeTextMedication(
                                vibItem.PrescriptionProperties.FreeTextMedicationId.Value);
                    }

                    // If import or loading yields no free-text medication, no window is opened and
                    // the method returns null.
                    if (freeTextMedication != null)
                    {
                        if (vibItem.IsTemplate)
                        {
                            result = s15Presenter.CreateNewPrescriptionFromTemplate(vibItem, null, medicationWarnings,
                                showWarnings,
                                interactionPopupsToShow, freeTextMedication);
                        }
                        else if (importInfo != null)
                        {
                            result = OpenS15ForImportReplacement(vibItem, currentMedications, importInfo,
                                interactionPopupsToShow,
                                showDoubleMedicationWarnings, null, freeTextMedication, canRecall: canRecall);
                        }
                        else
                        {
                            // The free-text alteration path passes false for viewMsgHead, whatever
                            // the caller supplied.
                            result = OpenS15ForAlteration(vibItem, freeTextMedication, medicationWarnings, showWarnings,
                                prescriptionBeingEdited,
                                saveDiscontinuationIds, currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings,
                                suggestAlternatives, false,
                                preventRecall, canRecall);
                        }
                    }
                }
                else if (libViewer.IsMerkevare)
                {
                    // A brand item without an id has no service entry to load, so the viewer's
                    // LegemiddelCopy is edited directly. privilegeWarning is passed as null on
                    // this path.
                    if (string.IsNullOrWhiteSpace(libViewer.Id))
                    {
                        var legemiddel = libViewer.LegemiddelCopy;

                        result = OpenS15ForAlteration(vibItem, legemiddel, medicationWarnings, showWarnings,
                                      prescriptionBeingEdited, saveDiscontinuationIds, currentMedications, interactionPopupsToShow,
                                      showDoubleMedicationWarnings, suggestAlternatives, viewMsgHead, null, preventRecall, canRecall, linkBeforePersisting);                        
                    }
                    else
                    {
                        var oppfLegemiddelMerkevare =
                        MedicationService.GetOppfLegemiddelMerkevareByMerkevareId(libViewer.Id);
                        // When the brand id is not found, result stays null and no window opens.
                        if (oppfLegemiddelMerkevare != null)
                        {
                            if (vibItem.IsTemplate)
                            {
                                result = s15Presenter.CreateNewPrescriptionFromTemplate(vibItem,
                                    oppfLegemiddelMerkevare.LegemiddelMerkevare, medicationWarnings, showWarnings,
                                    interactionPopupsToShow, null);
                            }
                            else
                            {
                                result = OpenS15ForAlteration(vibItem, oppfLegemiddelMerkevare.LegemiddelMerkevare,
                                    medicationWarnings, showWarnings, prescriptionBeingEdited, saveDiscontinuationIds,
                                    currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings,
                                    suggestAlternatives, viewMsgHead, null, preventRecall, canRecall, linkBeforePersisting);
                            }
                        }
                    }
                    
                }
                else if (libViewer.IsVirkestoff)
                {
                    var oppfLegemiddelVirkestoff =
                        MedicationService.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(libViewer.Id);
                    // Same pattern as brand items: a template creates a new prescription,
                    // otherwise the item is changed or renewed, and an unknown id leaves result
                    // null. Unlike the brand branch, this one forwards privilegeWarning.
                    if (oppfLegemiddelVirkestoff != null)
                    {
                        if (vibItem.IsTemplate)
                        {
                            result = s15Presenter.CreateNewPrescriptionFromTemplate(vibItem,
                                oppfLegemiddelVirkestoff.LegemiddelVirkestoff, medicationWarnings, showWarnings,
                                interactionPopupsToShow, null);
                        }
                        else
                        {
                            result = OpenS15ForAlteration(vibItem, oppfLegemiddelVirkestoff.LegemiddelVirkestoff,
                                medicationWarnings, showWarnings, prescriptionBeingEdited, saveDiscontinuationIds,
                                currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, suggestAlternatives,
                                viewMsgHead, privilegeWarning, preventRecall, canRecall, linkBeforePersisting);
                        }
                    }
                }
                else if (libViewer.IsPreparation)
                {
                    // A preparation without an id is edited from the viewer's PreparationCopy. In
                    // this case importInfo is not considered, so import replacement is only
                    // available for stored preparations.
                    if (String.IsNullOrWhiteSpace(libViewer.Id))
                    {
                        if (vibItem.IsTemplate)
                        {
                            var v = libViewer.PreparationCopy;
                            result = s15Presenter.CreateNewPrescriptionFromTemplate(vibItem, v, medicationWarnings, showWarnings,
                                interactionPopupsToShow, null);
                        }
                        else
                        {
                            var v = libViewer.PreparationCopy;
                            result = OpenS15ForAlteration(vibItem, v, medicationWarnings,
                                showWarnings, prescriptionBeingEdited, saveDiscontinuationIds, currentMedications,
                                interactionPopupsToShow, showDoubleMedicationWarnings, suggestAlternatives, viewMsgHead,
                                preventRecall, canRecall);
                        }
                    }
                    else
                    {
                        var preparation = preparationService.LoadPreparation(libViewer.Id);
                        // A preparation id that the service cannot load throws ArgumentException.
                        // This differs from the brand and active ingredient branches, which return
                        // null for an unknown id.
                        if (preparation == null)
                        {
                            throw new ArgumentException(@"Cannot edit unknown preparation");
                        }

                        if (vibItem.IsTemplate)
                        {
                            // Preparation templates use their own presenter method,
                            // CreateNewPrescriptionFromPreparationTemplate, instead of the general
                            // CreateNewPrescriptionFromTemplate.
                            result = s15Presenter.CreateNewPrescriptionFromPreparationTemplate(vibItem, preparation,
                                medicationWarnings, showWarnings, interactionPopupsToShow);
                        }
                        else if (importInfo != null)
                        {
                            result = OpenS15ForImportReplacement(vibItem, currentMedications, importInfo,
                                interactionPopupsToShow, showDoubleMedicationWarnings,
                                null, null, preparation, canRecall: canRecall);
                        }
                        else
                        {
                            result = OpenS15ForAlteration(vibItem, preparation, medicationWarnings,
                                showWarnings, prescriptionBeingEdited, saveDiscontinuationIds, currentMedications,
                                interactionPopupsToShow, showDoubleMedicationWarnings, suggestAlternatives, viewMsgHead,
                                preventRecall, canRecall);
                        }
                    }
                }
                else
                {
                    // Reached for a LIB item that is none of package, free text, brand, active
                    // ingredient or preparation. The message includes the viewer's NavnFormStyrke.
                    throw new ArgumentException(string.Format("Renewing prescription for unknown type of medication: {0}",
                        libViewer.NavnFormStyrke));
                }
            }
            else if (vibItem.IsNib)
            {
                // NIB and FIB items skip the LIB normalization branches and pass only
                // prescriptionBeingEdited and privilegeWarning. The presenter's result is always
                // wrapped, so result here is a non-null object even if the presenter returns null.
                result = new CreateOrEditItemResults(s19NewFoodstuffPresenter.RenewPrescriptionWithChange(
                    vibItem, prescriptionBeingEdited, privilegeWarning), null, false);
            }
            else if (vibItem.IsFib)
            {
                result = new CreateOrEditItemResults(s20NewMedicalDisposablePresenter.RenewPrescriptionWithChange(
                    vibItem, prescriptionBeingEdited, privilegeWarning), null, false);
            }

            return result;
        }

        /// <summary>
        /// Builds a new AK prescription from an old one. It starts from the old prescription's own
        /// Legemiddel and replaces it with the service entry when one is found. Free-text items
        /// return early through a dedicated presenter call. Preparations, and items that are not
        /// LIB, keep the original Legemiddel.
        /// </summary>
        protected VibItemInfoBase Opens15ForNewAKFromRenewal(VibItem oldPrescription, IList<LibItemInfo> currentMedications)
        {
            ILegemiddel medication = oldPrescription.Prescription.Legemiddel;
            if (oldPrescription.IsLib)
            {
                var libViewer = new LibViewer(oldPrescription);
                if (libViewer.IsPakning)
                {
                    // As in the edit path, a package that cannot be found throws. Brand and active
                    // ingredient lookups that fail instead fall back to the original Legemiddel.
                    var oppfLegemiddelpakning = MedicationService.GetOppfLegemiddelPakningByPakningId(libViewer.Id);

                    if (oppfLegemiddelpakning == null)
                    {
                        throw new Exception(String.Format("Legemiddelpakning [{0}] not found, unable to renew.", libViewer.Id));
                    }
                    // For packages the AK prescription uses the entry's Legemiddel rather than its
                    // Legemiddelpakning, which the edit path uses.
                    medication = oppfLegemiddelpakning.Legemiddel;

                }
                else if (libViewer.IsMerkevare)
                {
                    var o = MedicationService.GetOppfLegemiddelMerkevareByMerkevareId(libViewer.Id);
                    if (o != null)
                    {
                       medication = o.LegemiddelMerkevare;
                    }
                }
                else if (libViewer.IsVirkestoff)
                {
                    var oppfLegemiddelVirkestoff = MedicationService.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(libViewer.Id);
                    if (oppfLegemiddelVirkestoff != null)
                    {
                        medication = oppfLegemiddelVirkestoff.Legemiddel;
                    }
                }
                else if (libViewer.IsFreeText)
                {
                    FreeTextMedication freeTextMedication;

                    // Same import-or-load sequence as the edit path: the new free-text id and,
                    // when applicable, the active ingredient list are written back onto
                    // oldPrescription.
                    if (oldPrescription.PrescriptionProperties.FreeTextMedicationId == null)
                    {
                        //No freetext medication stored yet, recreate from prescription data
                        freeTextMedication = registerFreeTextMedicationPresenter
                            .ImportNewFreeTextMedicationBasedOnPrescription(oldPrescription.Prescription);
                        if (freeTextMedication != null)
                        {
                            oldPrescription.PrescriptionProperties.FreeTextMedicationId = freeTextMedication.Id;

                            var activeIngredients = freeTextMedication.LegemiddelMerkevare.Refvirkestoff;
                            
                            if (!String.IsNullOrWhiteSpace(freeTextMedication.ActiveIngredientText) &&
                                activeIngredients != null && activeIngredients.Any())
                            {
                                oldPrescription.VirkestoffList = new List<IActiveIngredient>(
                                    activeIngredients.Select(x =>
                                        new ActiveIngredient(x, freeTextMedication.ActiveIngredientText)));
                            }
                        }
                    }
                    else
                    {
                        freeTextMedication =
                            freeTextMedicationService.LoadFreeTextMedication(
                                oldPrescription.PrescriptionProperties.FreeTextMedicationId.Value);
                    }

                    // Called even when freeTextMedication is null. The null check made in the edit
                    // path is not repeated here.
                    return s15Presenter.CreateNewAkPrescriptionFreeText(oldPrescription, freeTextMedication, currentMedications);
                }
                    
            }

            // For example, a brand item whose id is unknown reaches this call with medication
            // still set to oldPrescription.Prescription.Legemiddel.
            return s15Presenter.CreateNewAKPrescription(oldPrescription, medication, currentMedications);
        }

        /// <summary>
        /// Removes the entries whose VibItemId equals prescriptionIdToRemove before building the
        /// interaction list. For example, three current items with one matching id leave two to be
        /// filtered. A null input gives an empty list rather than null.
        /// </summary>
        protected IList<InteractionMedication> GetCurrentMedications(IEnumerable<LibItemInfo> currentMedications, Guid prescriptionIdToRemove)
        {
            return currentMedications != null
                       ? interactionMedicationBuilder.FilterAndGetInteractionMedications(
                           currentMedications.Where(x => x.VibItemId != prescriptionIdToRemove).ToList(), true)
                       : new List<InteractionMedication>();
        }

        /// <summary>
        /// Like GetCurrentMedications, but it drops every entry sharing the given HistoryGroupId,
        /// so all items in that history group are removed, not just one prescription. A null input
        /// also gives an empty list.
        /// </summary>
        protected IList<InteractionMedication> GetCurrentMedicationsExcludingHistoryGroup(IEnumerable<LibItemInfo> currentMedications, Guid excludeId)
        {
            return currentMedications != null
                       ? interactionMedicationBuilder.FilterAndGetInteractionMedications(
                           currentMedications.Where(x => x.HistoryGroupId != excludeId).ToList(), true)
                       : new List<InteractionMedication>();
        }
    }
}
