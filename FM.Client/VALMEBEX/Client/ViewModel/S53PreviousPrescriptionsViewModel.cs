/*
 * Shows a patient's earlier items in a popup as either a prescription list or a vaccination list,
 * never both at once, and lets the user pick one. SetPreviousPrescriptions picks the list kind,
 * builds that list newest-first and binds it to the matching grid field, so the view must have
 * assigned LibDatagrid or VaccinationDataGrid by then. ExpandSelectedLine follows the grid
 * selection, expanding the selected rows and copying the first one into SelectedPrescription,
 * which in turn drives CanSelect. Select closes the popup and keeps the choice, while Cancel
 * clears it before closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.Model;
using VALMEBEX.Client.View.Presenters;
using VALMEBEX.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Client.ViewModel.HelperClasses.S05;
using VALMEBEX.Common.ClientServerApi;
using VALMEBEX.Common.Framework;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Client.ViewModel;
using FM.Client;

namespace VALMEBEX.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS53)]
    public class S53PreviousPrescriptionsViewModel : ContextAwareViewModelBase<S53PreviousPrescriptionsViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        private string title;
        private bool islib;
        private LibList prescriptions;
        private VaccineList vaccinations;
        private Visibility liblistvisibility;
        private Visibility vaccinationlistvisibility;
        private bool canselect;
        private LibItemInfo selectedprescription;
        private string rfcolumnheader;

        /// <summary>
        /// Public fields that the view assigns; they are read only when SetPreviousPrescriptions
        /// binds a list, so a later assignment does not rebind.
        /// </summary>
        public DataGrid LibDatagrid;
        public DataGrid VaccinationDataGrid;

        private readonly IViewNavigator navigator;
        private readonly IClock clock;
        private readonly IRfStatusInformationProvider rfStatusInformationProvider;
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly IStartWebBrowser startWebBrowser;
        private readonly IMedicationService medicationService;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IVibService vibService;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IAkJournalService journalService;
        private readonly IDraftChainTextProvider draftChainTextProvider;
        private readonly IUserService userService;
        private readonly IS27SpecifyReasonForDiscontinuationPresenter s27Presenter;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }

        public bool IsLib
        {
            get { return islib; }
            set
            {
                islib = value;
                RaisePropertyChanged("IsLib");
            }
        }

        public LibList Prescriptions
        {
            get { return prescriptions; }
            set
            {
                prescriptions = value;
                RaisePropertyChanged("Prescriptions");
            }
        }

        public VaccineList Vaccinations
        {
            get { return vaccinations; }
            set
            {
                vaccinations = value;
                RaisePropertyChanged("Vaccinations");
            }
        }

        public Visibility LibListVisibility
        {
            get { return liblistvisibility; }
            set
            {
                liblistvisibility = value;
                RaisePropertyChanged("LibListVisibility");
            }
        }

        public Visibility VaccinationListVisibility
        {
            get { return vaccinationlistvisibility; }
            set
            {
                vaccinationlistvisibility = value;
                RaisePropertyChanged("VaccinationListVisibility");
            }
        }

        public bool CanSelect
        {
            get { return canselect; }
            set
            {
                canselect = value;
                RaisePropertyChanged("CanSelect");
            }
        }

        public LibItemInfo SelectedPrescription
        {
            get { return selectedprescription; }
            set
            {
                selectedprescription = value;
                RaisePropertyChanged("SelectedPrescription");
            }
        }

        public string RfColumnHeader
        {
            get { return rfcolumnheader; }
            set
            {
                rfcolumnheader = value;
                RaisePropertyChanged("RfColumnHeader");
            }
        }

        public S53PreviousPrescriptionsViewModel(IViewNavigator navigator, IClock clock, IRfStatusInformationProvider rfStatusInformationProvider, ICaveTooltipDecorator caveTooltipDecorator, IStartWebBrowser startWebBrowser, IMedicationService medicationService, IMessageBoxPresenter messageBoxPresenter, IVibService vibService, ICheckUserPrivilege checkUserPrivilege, IAkJournalService journalService, IDraftChainTextProvider draftChainTextProvider, IUserService userService, IS27SpecifyReasonForDiscontinuationPresenter s27Presenter)
        {
            this.navigator = navigator;
            this.clock = clock;
            this.rfStatusInformationProvider = rfStatusInformationProvider;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.startWebBrowser = startWebBrowser;
            this.medicationService = medicationService;
            this.messageBoxPresenter = messageBoxPresenter;
            this.vibService = vibService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.journalService = journalService;
            this.draftChainTextProvider = draftChainTextProvider;
            this.userService = userService;
            this.s27Presenter = s27Presenter;

            Title = I18N.S53PreviousPrescriptionTitle;
            // Assigning through the properties rather than the fields raises change notifications,
            // so the bindings start out empty.
            Prescriptions = null;
            Vaccinations = null;

            // Keeps the two grids mutually exclusive. This is not run immediately, so both
            // visibility fields keep their enum defaults until IsLib is first assigned.
            CallbackFor(x => x.IsLib).Is(() =>
            {
                LibListVisibility = IsLib ? Visibility.Visible : Visibility.Collapsed;
                VaccinationListVisibility = !IsLib ? Visibility.Visible : Visibility.Collapsed;
            });

            // ExecuteNow runs the callback once at construction, so CanSelect starts false because
            // nothing is selected yet.
            CallbackFor(x => x.SelectedPrescription).Is(() => CanSelect = SelectedPrescription != null).ExecuteNow();
        }

        public void SetPreviousPrescriptions(IList<LibItemInfo> libItems, bool showVaccinations)
        {
            // Both lists are cleared first so the kind not built on this call stays null. For
            // example, showVaccinations = true sets IsLib to false, leaves Prescriptions null and
            // builds Vaccinations.
            Prescriptions = null;
            Vaccinations = null;

            IsLib = !showVaccinations;
            if (IsLib)
            {
                Prescriptions = new LibList(libItems, Context, clock, rfStatusInformationProvider, caveTooltipDecorator, startWebBrowser, medicationService, messageBoxPresenter, vibService, checkUserPrivilege, journalService, false, draftChainTextProvider, userService, s27Presenter);
                // Sorting happens before the grid is initialised, so the grid first shows the
                // newest item at the top and allows only single-row selection.
                Prescriptions.Sort(new OrderLibItemsByDateDesc());
                Prescriptions.InitializeDataGrid(LibDatagrid, 0, DataGridSelectionMode.Single);
            }
            else
            {
                // The vaccination list takes fewer services than the prescription list, and it
                // receives the same libItems.
                Vaccinations = new VaccineList(libItems, Context, clock, rfStatusInformationProvider, caveTooltipDecorator, checkUserPrivilege, draftChainTextProvider);
                Vaccinations.Sort(new OrderVaccineItemsByDateDesc());
                Vaccinations.InitializeDataGrid(VaccinationDataGrid, 0, DataGridSelectionMode.Single);
            }
        }

        public void ExpandSelectedLine(IList selectedItems)
        {
            if (IsLib)
            {
                // Each row is cast to LibListItem. Expanded is true exactly for rows in
                // selectedItems, so any previously expanded row collapses when the selection
                // moves.
                foreach (LibListItem item in Prescriptions.Items)
                {
                    item.Expanded = selectedItems.Contains(item);
                }

                // Only the first selected entry counts. An empty selection, or an entry that is
                // not a LibListItem, gives null, which sets CanSelect to false through the
                // constructor callback.
                var selectedItem = selectedItems.Count > 0 ? selectedItems[0] as LibListItem : null;
                SelectedPrescription = selectedItem != null ? selectedItem.Item : null;
            }
            else
            {
                foreach (VaccineListItem item in Vaccinations.Items)
                {
                    item.Expanded = selectedItems.Contains(item);
                }

                // Vaccination rows also produce the value stored in SelectedPrescription, so that
                // property holds the choice whichever list is showing.
                var selectedItem = selectedItems.Count > 0 ? selectedItems[0] as VaccineListItem : null;
                SelectedPrescription = selectedItem != null ? selectedItem.Item : null;
            }
        }

        public void Select()
        {
            // SelectedPrescription is left untouched, unlike in Cancel, so whoever reads it after
            // closing gets the chosen item.
            navigator.Close(this);
        }

        public void Cancel()
        {
            // The selection is cleared before closing, so a read after the popup closes shows that
            // nothing was chosen.
            SelectedPrescription = null;

            navigator.Close(this);
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);

            // The base handler runs first; after that, Context is read for IsRfAvailable. The RF
            // column gets its header only when RF is available and otherwise has an empty header.
            RfColumnHeader = Context.IsRfAvailable ? I18N.S01To05GridColumnRf : string.Empty;
        }

        CanContextChangeResponse IContextChangeParticipant.CanContextChange(ContextChangeRequestReason requestReason)
        {
            // Every context change request is rejected, whatever the reason, so the patient
            // context cannot change while this popup is open.
            return CanContextChangeResponse.Reject;
        }
    }
}
