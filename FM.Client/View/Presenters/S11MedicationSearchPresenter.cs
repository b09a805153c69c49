/*
 * Opens the S11 medication search screen as a modal dialog in one of several configurations and
 * returns what the user picked. Each public Show method passes OpenS11 a lambda that sets the
 * search type, checkbox filters, button visibility and column visibility on the view model.
 * OpenS11 navigates to the view, applies that lambda and then PrepareCallbacks, and waits in a
 * nested dispatcher frame until the close callback ends the frame. On close, a selection is packed
 * into an S11MedicationSearchPresenterResult, sometimes only after the injected warnings presenter
 * confirms a previously-discontinued warning; with no selection or a declined warning the caller
 * gets null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S50;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using FM.Common.DataModel.Warnings;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// Groups prescription identifiers by stop status, with one server item info for a
    /// stopped-and-rejected result; it only carries data and has no behavior.
    /// </summary>
    public class StoppedPrescriptionIds
    {
        public IList<Guid> Stopped { get; set; }
        public IList<Guid> StoppedOrConfirmedStoppedToday { get; set; }
        public IList<Guid> ProposedToStop { get; set; }
        public IList<String> StoppedWithoutRecall { get; set; }
        public Common.ClientServerApi.VibItemInfoBase StoppedAndRejectedResult { get; set; }
    }

    public class S11MedicationSearchPresenter : ViewModelPresenterBase, IS11MedicationSearchPresenter
    {
        /// <summary>
        /// Used only by OpenS11, to ask the user to confirm previously-discontinued warnings before
        /// a selection is returned.
        /// </summary>
        private readonly IS50MedicationWarningsPresenter warningsPresenter;


        public S11MedicationSearchPresenter(
            IViewNavigator navigator,
            IViewAndModelProvider provider,
            IS50MedicationWarningsPresenter warningsPresenter) : base(navigator, provider)
        {
            this.warningsPresenter = warningsPresenter;
        }

        /// <summary>
        /// General search mode and the only mode that turns on the previously-stopped warning popup
        /// in OpenS11. When importingInactiveOrNonexistentFest is true, the incoming criteria
        /// become a visible label instead of the search text, and the 'search in' filter, internal
        /// list and search preferences are turned off. Returns null if the user closes without a
        /// selection or declines the warning.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11InNormalMode(
            String searchCriteria = null,
            Boolean showMedicationWarnings = false,
            Boolean searchByVaccines = false,
            List<Common.ClientServerApi.LibItemInfo> currentMedications = null,
            Boolean importingInactiveOrNonexistentFest = false)
        {
            return OpenS11(
                vm =>
                {
                    vm.SearchString = importingInactiveOrNonexistentFest ? String.Empty : (searchCriteria ?? String.Empty);   // IMPORT-2161: Show empty search field.
                    vm.OriginalNameLabel = importingInactiveOrNonexistentFest ? searchCriteria : null;
                    vm.ShowMedicationWarnings = showMedicationWarnings;
                    vm.SearchVaccinations = searchByVaccines;
                    vm.SearchInFilterEnabled = !importingInactiveOrNonexistentFest;   // IMPORT-3658: Hide the 'Search in'-filter
                    // Vaccine searches hide the add-preparation button; every other search in this
                    // mode shows it.
                    vm.AddPreparationButtonVisibility = searchByVaccines ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                    vm.CurrentMedications = currentMedications;
                    vm.UseFreetextLabelForMerkevareFilter = true;

                    // The label set above is shown only on this import path. Unchecking the
                    // internal list leaves the search running against the other sources.
                    if (importingInactiveOrNonexistentFest)   // IMPORT-3658: Hide the 'Search in'-filter
                    {
                        vm.IsCheckedInternListe = false;
                        vm.IsSearchPreferencesAllowed = false;
                        vm.OriginalNameLabelVisibility = System.Windows.Visibility.Visible;
                    }
                }, showPreviouslyStoppedWarningPopup: true);
        }

        /// <summary>
        /// Search that needs no patient context: FEST only, no internal list, no free-text or
        /// preparation buttons, and the 'search in' filter hidden. The title replaces the view
        /// model default only when it is not blank. The trailing false turns off the
        /// previously-stopped warning popup.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11InNoPatientMode(String title = null)
        {
            return OpenS11(
                vm =>
                {
                    if (!String.IsNullOrWhiteSpace(title))
                    {
                        vm.Title = title;
                    }

                    vm.SearchType = S11SearchType.NoPatient;
                    vm.SearchString = String.Empty;
                    vm.CanRemoveFromInternListe = false;
                    vm.AddFreeTextMedicationButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.AddPreparationButtonVisibility = System.Windows.Visibility.Collapsed;   // IMPORT-2683: Hide the 'Legg til Tilberedning'-button
                    vm.SearchInFilterEnabled = true;
                    vm.UseFreetextLabelForMerkevareFilter = true;

                    // IMPORT-2651: Disable the 'Søk i '-filter
                    vm.IsSearchPreferencesAllowed = false;
                    vm.CanRemoveFromInternListe = false;
                    vm.IsCheckedInternListe = false;
                    vm.IsCheckedFest = true;
                    // Hidden, unlike Collapsed, keeps the filter's layout space reserved in WPF,
                    // so the rest of the screen does not shift.
                    vm.SearchInFilterVisibility = System.Windows.Visibility.Hidden;

                }, false);
        }

        /// <summary>
        /// Filter picker for dynamic reports. The active-ingredient filter type goes to the
        /// Virkestoff mode with an empty search, and the title argument is ignored on that path.
        /// Every other type opens a FEST plus brand-name search with the given search type. Dosing,
        /// external information, warnings and internal-list controls are collapsed.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11ForDynamicReportsFilter(S11SearchType searchType, String title = null)
        {
            if (searchType == S11SearchType.DynamicReportsVirkestoffFilter)
            {
                // The caller's title is not passed on here, so the Virkestoff mode's own localized
                // title is shown.
                return ShowS11InVirkestoffMode(string.Empty);
            }
            else
            {
                return OpenS11(
                    vm =>
                    {
                        if (!String.IsNullOrWhiteSpace(title))
                        {
                            vm.Title = title;
                        }

                        vm.SearchType = searchType;
                        vm.SearchString = String.Empty;
                        vm.CanRemoveFromInternListe = false;
                        vm.AddFreeTextMedicationButtonVisibility = System.Windows.Visibility.Collapsed;
                        vm.AddPreparationButtonVisibility = System.Windows.Visibility.Collapsed;   // IMPORT-2683: Hide the 'Legg til Tilberedning'-button
                        vm.SearchInFilterEnabled = true;

                        // IMPORT-2651: Disable the 'Søk i '-filter
                        vm.IsSearchPreferencesAllowed = false;
                        vm.CanRemoveFromInternListe = false;
                        vm.IsCheckedInternListe = false;
                        vm.IsCheckedFest = true;
                        vm.IsCheckedMerkevare = true;
                        vm.IsCheckedPreparation = false;
                        vm.PreparationCheckBoxVisibility = System.Windows.Visibility.Collapsed;
                        vm.SearchInFilterVisibility = System.Windows.Visibility.Hidden;
                        vm.DosingColumnVisibility = System.Windows.Visibility.Collapsed;
                        vm.RemoveFromInternListeButtonVisibility = System.Windows.Visibility.Collapsed;
                        vm.ExternalInformationVisibility = System.Windows.Visibility.Collapsed;
                        vm.MedicationWarningsVisibility = System.Windows.Visibility.Collapsed;

                    }, false);
            }
        }

        /// <summary>
        /// Thin wrapper that opens the template search for medications (no vaccines).
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11InNewMedicationTemplateMode(Guid? initialOrgId, Guid? institutionId)
        {
            return ShowS11InNewTemplateMode(false, initialOrgId, institutionId);
        }

        /// <summary>
        /// Thin wrapper that opens the template search restricted to vaccinations.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11InNewVaccineTemplateMode(Guid? initialOrgId, Guid? institutionId)
        {
            return ShowS11InNewTemplateMode(true, initialOrgId, institutionId);
        }

        /// <summary>
        /// Search used when building a new template. Internal-list search and organization
        /// selection are disabled. createVaccineTemplate switches the search to vaccinations. The
        /// warning popup is explicitly off.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11InNewTemplateMode(Boolean createVaccineTemplate, Guid? initialOrgId, Guid? institutionId)
        {
            return OpenS11(
                vm =>
                {
                    vm.SearchType = S11SearchType.NewTemplate;
                    vm.SearchString = String.Empty;
                    vm.CanRemoveFromInternListe = false;
                    vm.AddFreeTextMedicationButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.AddPreparationButtonVisibility = System.Windows.Visibility.Collapsed;   // IMPORT-2683: Hide the 'Legg til Tilberedning'-button
                    vm.SearchVaccinations = createVaccineTemplate;
                    vm.SearchInFilterEnabled = true;
                    vm.SearchInternalEnabled = false;
                    vm.CanSelectOrganization = false;
                    vm.UseFreetextLabelForMerkevareFilter = true;

                    // Called last, after the other settings, with the institution id first and the
                    // initial organization id second.
                    vm.GetInstitutionIdForAdmin(institutionId, initialOrgId);
                }, showPreviouslyStoppedWarningPopup: false);
        }

        /// <summary>
        /// Search for items to add to a preparation. Every FEST-based category (package, brand,
        /// active ingredient) is checked, while the internal list and preparations themselves are
        /// excluded and their controls hidden. The warnings list is off, but warning details stay
        /// enabled. Uses the localized preparation title.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11InPreparationMode (String searchCriteria = null)
        {
            return OpenS11(
                vm =>
                {
                    vm.SearchString = searchCriteria ?? String.Empty;
                    vm.ShowMedicationWarnings = false;
                    vm.ShowMedicationWarningDetails = true;
                    vm.IsSearchPreferencesAllowed = false;
                    vm.IsCheckedFest = true;
                    vm.IsCheckedPakning = true;
                    vm.IsCheckedMerkevare = true;
                    vm.IsCheckedVirkestoff = true;
                    vm.IsCheckedInternListe = false;
                    vm.IsCheckedPreparation = false;
                    vm.AddPreparationButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.AddFreeTextMedicationButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.DosingColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.RemoveFromInternListeButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.IColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.SearchInFilterVisibility = System.Windows.Visibility.Collapsed;
                    vm.PreparationCheckBoxVisibility = System.Windows.Visibility.Collapsed;
                    vm.Title = I18NProperties.Instance.S11PreparationTitle;
                    vm.SearchType = S11SearchType.PreparationItem;
                });
        }


        /// <summary>
        /// Shows only a fixed set of candidates: the oppf tuples, free-text ids and preparation ids
        /// passed in, plus the ignored ids, are handed to the view model. The filter area is
        /// collapsed and the side boxes are shown. Search() is called inside the initializer, so
        /// results appear without the user typing anything.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11ForLimitedResultSet(
            String title, List<Tuple<String, Guid>> oppfLegemiddelIds,
            MedicineTypeFilter medicineTypeFilter = MedicineTypeFilter.All,
            List<Guid> freetextIds = null, IList<Guid> preparationIds = null,
            IList<String> ignoredLegemiddelIds = null)
        {
            return OpenS11(
                vm =>
                {
                    vm.Title = title;
                    vm.FilterAreaVisibility = System.Windows.Visibility.Collapsed;
                    vm.SideBoxesVisibility = System.Windows.Visibility.Visible;
                    vm.TdlColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.IColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.PreparationCheckBoxVisibility = System.Windows.Visibility.Collapsed;
                    vm.DosingColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.RemoveFromInternListeButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.ShowMedicationWarnings = true;
                    vm.IgnoreLegemiddelIds = ignoredLegemiddelIds;
                    vm.SearchType = S11SearchType.LimitedResultSet;
                    vm.FixedListOfMedicationOppfIds = oppfLegemiddelIds;
                    vm.FixedListOfFreetextIds = freetextIds;
                    // The caller's medicine type filter is stored in the view model's OpioidFilter
                    // property.
                    vm.OpioidFilter = medicineTypeFilter;
                    vm.FixedListOfPreparationIds = preparationIds;
                    vm.TypeFilterVisibility = System.Windows.Visibility.Collapsed;
                    vm.SearchInFilterVisibility = System.Windows.Visibility.Collapsed;
                    vm.Search();
                }, showPreviouslyStoppedWarningPopup: false);
        }

        /// <summary>
        /// Follow-up search constrained to the active-ingredient list of an existing medication,
        /// given by its id and type. The original name is shown only when it is not blank.
        /// currentMedications must not be null, because ToList is called on it. The search runs
        /// immediately inside the initializer.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11ConstrainedByVirkestoffList(String medicationId, MedicationType medicationType, String originalMedicationName, Boolean searchVaccinations, IList<Common.ClientServerApi.LibItemInfo> currentMedications)
        {
            return OpenS11(
                vm =>
                {
                    if (!String.IsNullOrWhiteSpace(originalMedicationName))
                    {
                        vm.OriginalNameLabel = originalMedicationName;
                        vm.OriginalNameLabelVisibility = System.Windows.Visibility.Visible;
                    }
                    vm.AddPreparationButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.AddFreeTextMedicationButtonVisibility = System.Windows.Visibility.Collapsed;

                    vm.SearchType = S11SearchType.ConstrainedByVirkestoffList;
                    vm.CurrentSearchMedicationType = medicationType;
                    vm.SearchVaccinations = searchVaccinations;
                    vm.CurrentSearchMedicationId = medicationId;
                    // Forcing fest-only search is faster and gives more accurate results at this
                    // level with regard to considering doses etc. This is unlike when the user
                    // starts a new search from the top - in this case, we give the user control
                    // over all the checkboxes since the search is not a constrained “follow-up” search.
                    vm.IsCheckedInternListe = false;
                    vm.IsCheckedFest = true;
                    vm.SearchInFilterEnabled = false;
                    vm.ShowMedicationWarnings = true;
                    vm.UseFreetextLabelForMerkevareFilter = true;
                    vm.IsSearchPreferencesAllowed = false;
                    // ToList gives the view model a List rather than the caller's IList instance.
                    vm.CurrentMedications = currentMedications.ToList();
                    vm.SimpleSearchVisibility = System.Windows.Visibility.Collapsed;
                    vm.Search();
                });
        }

        /// <summary>
        /// Search used when recording a cave (intolerance) entry. It covers FEST packages, brands
        /// and active ingredients, but not the internal list or preparations. Dosing and amount
        /// columns and the add buttons are hidden. The existing cave medication id and the
        /// medication type are handed to the view model along with the Cave search type.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11InCaveMode(String existingCaveMedicationId, MedicationType medicationType, String searchCriteria = null)
        {
            return OpenS11(
                vm =>
                {
                    vm.SearchString = searchCriteria ?? String.Empty;
                    vm.IsSearchPreferencesAllowed = false;
                    vm.DosingColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.MengdeColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.IsCheckedFest = true;
                    vm.IsCheckedInternListe = false;
                    vm.TypeFilterVisibility = System.Windows.Visibility.Collapsed;
                    vm.IsCheckedPakning = true;
                    vm.IsCheckedMerkevare = true;
                    vm.IsCheckedVirkestoff = true;
                    vm.IsCheckedPreparation = false;
                    vm.SearchInFilterVisibility = System.Windows.Visibility.Collapsed;
                    vm.AddFreeTextMedicationButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.AddPreparationButtonVisibility = System.Windows.Visibility.Collapsed;   // IMPORT-2683: Hide the 'Legg til Tilberedning'-button
                    vm.Title = I18NProperties.Instance.S11CaveTitle;
                    vm.SearchType = S11SearchType.Cave;
                    vm.CurrentSearchMedicationType = medicationType;
                    vm.ExistingCaveMedicationId = existingCaveMedicationId;
                });
        }

        /// <summary>
        /// Search for previous treatments. It combines FEST, internal list, brands and
        /// preparations, and includes vaccinations. The search type options are fixed for the user,
        /// and free-text prescribing is turned off. The title depends on addFestMedFlag. The type
        /// filter and ignored ids are passed straight through.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11ForHelfoPreviousTreatments(MedicineTypeFilter typeFilter = MedicineTypeFilter.All, Boolean addFestMedFlag = false, IList<String> ignoredLegemiddelIds = null)
        {
            return OpenS11(
                vm =>
                {
                    vm.IsCheckedFest = true;
                    vm.IsCheckedInternListe = true;
                    vm.IsCheckedMerkevare = true;
                    vm.IsCheckedPakning = false;  // This enables the "Vis virkestoff" filter option
                    vm.IsCheckedVirkestoff = false;
                    vm.IsCheckedPreparation = true;
                    vm.SearchInFilterEnabled = true;
                    vm.IsSearchPreferencesAllowed = false;
                    vm.UserCanChangeSearchTypeOptions = false;
                    vm.DosingColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.MengdeColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.Title = addFestMedFlag ? I18NProperties.Instance.S11AddFestTreatmentTitle : I18NProperties.Instance.S11AddPreviousTreatmentTitle;
                    vm.AddPreparationButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.OpioidFilter = typeFilter;
                    vm.CanPrescribeFreetext = false;

                    vm.SearchVaccinations = true;

                    vm.IgnoreLegemiddelIds = ignoredLegemiddelIds;
                    vm.SearchType = S11SearchType.Helfo;
                });
        }

        /// <summary>
        /// Active-ingredient picker. Almost every column, filter, button and side box is collapsed,
        /// leaving a bare result list with the localized Virkestoff title. A null searchCriteria
        /// becomes an empty search.
        /// </summary>
        public S11MedicationSearchPresenterResult ShowS11InVirkestoffMode(string searchCriteria)
        {
            return OpenS11(
                vm =>
                {
                    vm.SearchString = searchCriteria ?? String.Empty;
                    vm.DosingColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.MengdeColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.AtcColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.StrengthColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.FormColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.VirkestoffColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.IColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.TdlColumnVisibility = System.Windows.Visibility.Collapsed;
                    vm.TypeFilterVisibility = System.Windows.Visibility.Collapsed;
                    vm.SearchInFilterVisibility = System.Windows.Visibility.Collapsed;
                    vm.AddFreeTextMedicationButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.AddPreparationButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.RemoveFromInternListeButtonVisibility = System.Windows.Visibility.Collapsed;
                    vm.SideBoxesVisibility = System.Windows.Visibility.Collapsed;
                    vm.Title = I18NProperties.Instance.S11VirkestoffTitle;
                    vm.SearchType = S11SearchType.Virkestoff;
                });
        }
        
        /// <summary>
        /// Shared driver for every mode. ret is written only by the close callback. PushFrame
        /// blocks this call until that callback sets frame.Continue to false, so the value read at
        /// the end is whatever the dialog produced. The optional flag enables the
        /// previously-discontinued warning check.
        /// </summary>
        private S11MedicationSearchPresenterResult OpenS11(Action<S11MedicationSearchViewModel> initAction, Boolean showPreviouslyStoppedWarningPopup = false)
        {
            S11MedicationSearchPresenterResult ret = null;


            // The frame is created before navigation so the close callback can capture it and end
            // the nested loop.
            var frame = new System.Windows.Threading.DispatcherFrame();
            // Gets the view and view model pair that NavigateTo shows. The first lambda below
            // initializes the view model, and the second runs when the view closes.
            var viewAndModel = this.provider.For<S11MedicationSearchViewModel>();
            navigator.NavigateTo(
                viewAndModel,
                vm =>
                {
                    // The mode-specific settings are applied before PrepareCallbacks is called.
                    initAction(vm);
                    vm.PrepareCallbacks();
                },
                vm =>
                {
                    // Returns null when none of the grid item, free-text medication or preparation
                    // is set. A selected template id alone is not checked here.
                    if (vm.SelectedItem == null && vm.SelectedFreeTextMedication == null && vm.SelectedPreparation == null)
                    {
                        /* User did not select anything
                         */
                    }                    
                    else
                    {
                        bool medWarningsHaveBeenShown = false;
                        bool shouldAbort = false;

                        // The popup appears only when the flag is on, a FEST grid item is
                        // selected, and the warnings contain at least one
                        // PreviouslyDiscontinuedWarning. Free-text or preparation selections skip
                        // it.
                        if (showPreviouslyStoppedWarningPopup)
                        {
                            if (
                                vm.SelectedItem != null
                                && vm.MedicationWarnings != null
                                && vm.MedicationWarnings.Any(warning => warning is PreviouslyDiscontinuedWarning)
                                )
                            {
                                //The user selected an FEST with a previously discontinuded warning, and medication warnings
                                //are active for this context (IsCheckedFest). Show the warning popup and proceed with model updates if its accepted;
                                //otherwise abort
                                var t = new List<String> { vm.SelectedItem.Virkestoff };
                                // Passes the full warning set, the item name, and a one-element
                                // list holding the item's active ingredient.
                                var warningResult = this.warningsPresenter.ConfirmMedicationWarningsForNewPrescription(vm.MedicationWarnings, vm.SelectedItem.Name, t);
                                // Any outcome other than Accepted aborts, which leaves ret null as
                                // if nothing had been selected.
                                if (warningResult != MedicationWarningActionResultEnum.Accepted)
                                {
                                    shouldAbort = true;
                                }

                                // Set even when the user declines, but a declined warning returns
                                // no result, so a result only carries true after acceptance.
                                medWarningsHaveBeenShown = true;
                            }
                        }

                        if (!shouldAbort)
                        {
                            // A null warning collection is replaced with an empty one, so
                            // MedicationWarnings on the result is not null.
                            ret = new S11MedicationSearchPresenterResult(vm.SelectedVirkestoff, vm.SelectedLegemiddelMerkevare, vm.SelectedItem, vm.SelectedLegemiddel, vm.SelectedDose, vm.SelectedItemKortdoses,
                                vm.MedicationWarnings ?? new MedicationWarnings(), medWarningsHaveBeenShown, vm.ShouldNewFreetextMedicationBePrescribed,
                                vm.SelectedPreparation, vm.SelectedFreeTextMedication, vm.SelectedTemplateId, vm.IsDefinedAsAnticoagulant,
                                vm.CurrentSearchMedicineSearchResultItem);
                        }
                    }

                    // Runs on every close path, with or without a selection, so the PushFrame call
                    // below returns.
                    frame.Continue = false;
                }, false);


            //This is the way to do in a MVVM-friendly/testable with a "do this action after window closes" feature when a modal window is shown.
            System.Windows.Threading.Dispatcher.PushFrame(frame);

            // Null unless the user selected something and, where the popup was shown, accepted it.
            return ret;
        }

        


    }
}
