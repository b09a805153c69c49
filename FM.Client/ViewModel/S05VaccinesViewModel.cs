/*
 * Drives the vaccines screen on top of the shared prescription list base. VibList keeps only the
 * vaccine items it is given and splits them into the VIB list and the RF list, then wires each
 * list's grid and selection callbacks and recomputes the title. SearchVaccine, Recall,
 * CreateTemplateFromPrescription and ShowWarnings are the user actions. The new prescriptions that
 * the first two produce go to the S00 parent with UpdateFlags.All and are then selected in the VIB
 * list by their VibItemId. ShowWarnings is handed to both lists as a callback, and it looks the
 * row up in whichever list currently holds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S05;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The vaccines screen (S05): the patient's vaccine prescriptions in VIB, the vaccines found
    /// in RF beside them, and a search for a new vaccine.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS05)]
    public class S05VaccinesViewModel : PrescriptionListBaseViewModel<S05VaccinesViewModel, VaccineList, VaccineListItem, LibItemInfo>, IAllUpdateBlockAware
    {
        private readonly IS11MedicationSearchPresenter medicineSearchPresenter;
        private readonly IS15MedicationPrescriptionPresenter s15Presenter;
        private readonly IS62CreateNewPrescriptionTemplatePresenter s62Presenter;
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly IDraftChainTextProvider draftChainTextProvider;
        private readonly IShowMedicationWarnings showMedicationWarnings;
        /// <summary>
        /// Backing field for the text typed into the vaccine search box; SearchVaccine reads it and
        /// then empties it.
        /// </summary>
        private string medicationSearchString;

        public S05VaccinesViewModel(IClock clock, IVibService vibService, IRenewVibItems renewer, IRecallVibItems recaller, IChangeVibItems changer, IUndoVibItems undoer,
            IDeleteCaveAndVibItem deleter, IRfStatusInformationProvider rfStatusInformationProvider, IImportVibItems<VaccineListItem, LibItemInfo> importer,
            IMessageBoxPresenter messageBoxPresenter, ICheckUserPrivilege checkUserPrivilege, IAkJournalService journalService, ILibCommentService libCommentService,
            ILibCommentPresenter libCommentPresenter, IS27SpecifyReasonForDiscontinuationPresenter s27Presenter, IUserService userService, IInstitutionService institution,
            IPrintVib printVib, IS11MedicationSearchPresenter medicineSearchPresenter, IS15MedicationPrescriptionPresenter s15Presenter,
            IS62CreateNewPrescriptionTemplatePresenter s62Presenter, ICaveTooltipDecorator caveTooltipDecorator, IDraftChainTextProvider draftChainTextProvider,
            IShowMedicationWarnings showMedicationWarnings)
            : base(clock, vibService, renewer, recaller, changer, undoer, deleter, rfStatusInformationProvider, importer, messageBoxPresenter, checkUserPrivilege, journalService,
                libCommentService, libCommentPresenter, s27Presenter, userService, institution, printVib)
        {
            this.medicineSearchPresenter = medicineSearchPresenter;
            this.s15Presenter = s15Presenter;
            this.s62Presenter = s62Presenter;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.draftChainTextProvider = draftChainTextProvider;
            this.showMedicationWarnings = showMedicationWarnings;
        }

        public string MedicationSearchString
        {
            get { return medicationSearchString; }
            // The change notification keeps the bound search box in step when SearchVaccine clears
            // the text.
            set { medicationSearchString = value; RaisePropertyChanged(x => x.MedicationSearchString); }
        }

        /// <summary>
        /// Builds the VIB list from the patient's vaccines in VIB and the RF pane from the others.
        /// </summary>
        public override void VibList(IEnumerable<VibItemInfoBase> vibList, bool restoreItemSelection = true)
        {
            // A null list counts as empty. Every item with IsVaccine must also be a LibItemInfo,
            // or Cast throws when ToList enumerates it.
            var vaccines = (vibList ?? new List<VibItemInfoBase>()).Where(x => x.IsVaccine).Cast<LibItemInfo>().ToList();
            // The VIB list holds only the vaccines with InVib set. ShowWarnings is passed so a row
            // can open its own warnings.
            Vib = new VaccineList(vaccines.Where(x => x.InVib), Context, clock, RfStatusInformationProvider, caveTooltipDecorator, checkUserPrivilege, draftChainTextProvider, ShowWarnings);
            // The grid wiring is skipped when no VibDatagrid has been supplied; the list is still
            // built and its selection callbacks still registered.
            if (VibDatagrid != null)
            {
                Vib.InitializeDataGrid(VibDatagrid, selectionMode: DataGridSelectionMode.Extended);
                // Each time the VIB items change, keyboard focus moves to the VIB grid, looked up
                // by its name.
                Vib.CallbackFor(x => x.Items).Is(() => SetFocusedDataGrid(VibDatagrid.Name));
            }
            // ExecuteNow runs the button update once at once, so the buttons match the freshly
            // built list before any selection change happens.
            Vib.CallbackFor(x => x.SelectedItems).Is(UpdateVibButtonStatus).ExecuteNow();
            // Registered without ExecuteNow, so tracking reacts only to later selection changes.
            Vib.CallbackFor(x => x.SelectedItems).Is(TrackSelectedVib);
            if (restoreItemSelection)
            {
                // Pass restoreItemSelection as false to skip putting back the selection that was
                // held before the rebuild.
                RestoreVibSelection();
            }

            // The RF pane gets exactly the vaccines the VIB list left out, so each vaccine lands
            // in one of the two lists.
            Rf = new VaccineList(vaccines.Where(x => !x.InVib), Context, clock, RfStatusInformationProvider, caveTooltipDecorator, checkUserPrivilege, draftChainTextProvider, ShowWarnings);
            if (RfDatagrid != null)
            {
                Rf.InitializeDataGrid(RfDatagrid, selectionMode: DataGridSelectionMode.Extended);
                Rf.CallbackFor(x => x.Items).Is(() => SetFocusedDataGrid(RfDatagrid.Name));
            }
            Rf.CallbackFor(x => x.SelectedItems).Is(UpdateRfButtonStatus).ExecuteNow();
            Rf.CallbackFor(x => x.SelectedItems).Is(TrackSelectedRfItem);
            // The title is computed after Vib is replaced, so its count is that of the new list.
            Title = GetTitle();
        }

        /// <summary>
        /// Searches vaccines only; a chosen vaccine opens the prescription editor, and the new
        /// prescription is added to the patient's lists and selected.
        /// </summary>
        public void SearchVaccine()
        {
            // A click while the parent screen is busy is ignored.
            if (S00 != null && S00.ViewModelIsBusy) return;

            var search = medicineSearchPresenter.ShowS11InNormalMode(MedicationSearchString, true, true, CurrentMedications);
            // The box is emptied whatever the search dialog returned, so the next search starts
            // from an empty text.
            MedicationSearchString = string.Empty;
            // The editor opens only for a picked hit or a free text medication. A cancelled dialog
            // (null) or one with nothing picked ends the action here.
            if (search != null && (search.SelectedItem != null || search.SelectedFreeTextMedication != null))
            {
                // A null return or a null Result from the editor means nothing was prescribed, and
                // nothing is added.
                var result = s15Presenter.CreateNewPrescription(search, CurrentMedications, Context.User.Preferences.InteractionPopups, Context.User.Preferences.ShowDoubleMedicationPopups, false)?.Result;
                if (result != null)
                {
                    // With no S00 parent, nothing is added, but the id is still selected below.
                    S00?.AddPrescription(result, UpdateFlags.All);
                    SetSelectedVibItems(new[] { result.VibItemId });
                }
            }
        }

        public override void Recall()
        {
            // The selection is materialised once, so the same items are checked, recalled, and
            // indexed for the refresh.
            var items = GetSelectedVibItems().ToList();
            if (!items.Any())
            {
                return;
            }
            Recaller.Recall(items.Select(p => p.ItemInfo),
                res =>
                {
                    // Recalled prescriptions are added only when there are some. The selection is
                    // set from the result either way, so an empty result leaves nothing selected.
                    if (res.Any()) S00?.AddPrescriptions(res, UpdateFlags.All, true);
                    SetSelectedVibItems(res.Select(r => r.VibItemId));
                },
                Context.User, Context.Patient.LimitedInfo);
            // The grid refresh is keyed to the first of the selected items and runs once Recall
            // returns.
            Vib.RefreshDataGrid(items[0]);
        }

        public void CreateTemplateFromPrescription()
        {
            // Only the first selected prescription becomes a template; with none selected nothing
            // opens.
            var first = GetSelectedVibItems().FirstOrDefault();
            if (first != null)
            {
                // The second argument is true when the user lacks the privilege to manage
                // prescription templates. A null Context hands a null user to that check.
                s62Presenter.ShowCreateNewTemplate(first.Item, !checkUserPrivilege.CanManagePrescriptionTemplates(Context?.User));
            }
        }

        /// <summary>
        /// Shows the warnings (cave, interactions) of the vaccine with the given VIB item id.
        /// </summary>
        public void ShowWarnings(Guid id)
        {
            // The VIB list is searched first and then RF, matching the id against ListItemId. When
            // neither list holds a match, nothing is shown.
            var item = Vib?.Items.FirstOrDefault(x => x.ListItemId == id) ?? Rf?.Items.FirstOrDefault(x => x.ListItemId == id);
            if (item != null)
            {
                showMedicationWarnings.ShowMedicationWarnings(item.Item, CurrentMedications, Context.Patient.Id);
            }
        }

        protected override string GetTitle()
        {
            // Only VIB rows are counted; before the first VibList call the count is 0.
            return I18N.S05Title(Vib?.Items.Count ?? 0);
        }
    }
}
