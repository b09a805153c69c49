/*
 * Runs the two prescription grids of a patient screen, Vib and Rf, and the actions behind their
 * buttons: accept, reject, recall, undo, import, remove, renew and stop. Each action reads the
 * current grid selection, saves it, calls VibService, Recaller, Changer, Importer or the S27
 * presenter, then updates the lists through S00, often by removing the old rows and adding the
 * returned ones. InitiallySelectedVib, selectedRfIds and selectedPrescriptionIds carry the
 * selection across these rebuilds, and an explicit Rf selection wins over Vib when restored.
 * UpdateRfButtonStatus and UpdateVibButtonStatus recompute the bindable enable flags, counts, icon
 * visibilities and tooltip from the selection and Context. Callbacks registered in the constructor
 * rerun the Rf watermark and the Rf button state when their inputs change.
 */
using FM.Client.Model;
using FM.Client.View;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S01;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model.Printing;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using CodingSystems = FM.Common.DataModel.CodingSystems;
using StoppedPrescriptionIds = FM.Client.View.Presenters.StoppedPrescriptionIds;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// This class handles the Prescription list of a patient on the S01 screen.
    /// The list consists of 2 list VIB and RF. 
    /// VIB is the prescription list of the patient including all current prescription. 
    /// RF is the list of the patient's prescriptions received from RF. 
    /// Also the primary handling of prescriptions is done here, like stop, accept om reject and so on
    /// </summary>
    public abstract class PrescriptionListBaseViewModel<T, TVibList, TVibListItem, TItemInfo>
        : PrescriptionBaseViewModel<T, TVibList, TVibListItem, TItemInfo>
        where T : PrescriptionListBaseViewModel<T, TVibList, TVibListItem, TItemInfo>
        where TVibList : VibListBase<TVibList, TVibListItem, TItemInfo>
        where TVibListItem : VibListItemBase<TVibListItem, TItemInfo>
        where TItemInfo : VibItemInfoBase

    {
        /// <summary>
        /// Set from outside this class. Together with an empty Rf list it decides whether
        /// RfInformation shows the no-prescriptions-received text, and a change reruns
        /// UpdateRfInformationWatermark through the constructor callback.
        /// </summary>
        private bool receivedM95Response;
        private bool canreject;
        private bool canaccept;
        private bool canundorf;
        private bool canrecallrf;
        private bool canimporttovib;
        private bool canacceptrf;
        private bool canrejectrf;
        /// <summary>
        /// Never set directly here: the RfInformation callback derives it, Visible for non-empty
        /// text and Collapsed for null or empty.
        /// </summary>
        private Visibility rferrorvisibility;
        private string rfinformation;
        private bool cansendrequesttohelfo;
        private Visibility requestToHelfoVisibility;
        private bool canrenewall;
        private bool canstopprescription;
        private bool canAddM8ToLib;
        private bool canLinkToLib;
        /// <summary>
        /// Backing field for Rf. UndoRf and StopPrescriptionList call RefreshDataGrid on this field
        /// directly rather than through the property.
        /// </summary>
        private VibListBase<TVibList, TVibListItem, TItemInfo> rf;
        private Visibility readyToSendIconVisibility;
        private Visibility fromRfIconVisibility;
        private Visibility draftPrescriptionsIconVisibility;
        private string draftPrescriptionsCountText;
        private string readyToSendCountText;
        private string canImportToVibTooltipText;
        private bool canShowImportToVibTooltip;
        private bool shouldUpdateAcceptByWhenStop;
        /// <summary>
        /// Used only by ImportToVib, which passes it the selected Rf rows and a callback for the
        /// result.
        /// </summary>
        protected readonly IImportVibItems<TVibListItem, TItemInfo> Importer;
        /// <summary>
        /// Shows the stop dialog. Its ShowS27 result splits ids into StoppedOrConfirmedStoppedToday
        /// and Stopped, and StopPrescriptionList branches on those two sets.
        /// </summary>
        protected readonly IS27SpecifyReasonForDiscontinuationPresenter s27Presenter;
        private readonly IUserService userService;
        private readonly IInstitutionService institution;
        private readonly IPrintVib printVib;
        public System.Windows.Controls.DataGrid RfDatagrid;
        /// <summary>
        /// Every property below stores its value and raises PropertyChanged on each assignment,
        /// even when the new value equals the old one, so callbacks registered with CallbackFor in
        /// the constructor see every set.
        /// </summary>
        public bool ReceivedM95Response
        {
            get => receivedM95Response;
            set
            {
                receivedM95Response = value;
                RaisePropertyChanged(x => x.ReceivedM95Response);
            }
        }

        public bool CanReject
        {
            get => canreject;

            set
            {
                canreject = value;
                RaisePropertyChanged(x => x.CanReject);
            }
        }

        public bool CanAccept
        {
            get => canaccept;

            set
            {
                canaccept = value;
                RaisePropertyChanged(x => x.CanAccept);
            }
        }

        public bool CanUndoRf
        {
            get => canundorf;
            set
            {
                canundorf = value;
                RaisePropertyChanged(x => x.CanUndoRf);
            }
        }

        public bool CanRecallRf
        {
            get => canrecallrf;
            set
            {
                canrecallrf = value;
                RaisePropertyChanged(x => x.CanRecallRf);
            }
        }

        public bool CanImportToVib
        {
            get => canimporttovib;
            set
            {
                canimporttovib = value;
                RaisePropertyChanged(x => x.CanImportToVib);
            }
        }

        public bool CanAcceptRf
        {
            get => canacceptrf;
            set
            {
                canacceptrf = value;
                RaisePropertyChanged(x => x.CanAcceptRf);
            }
        }

        public bool CanRejectRf
        {
            get => canrejectrf;
            set
            {
                canrejectrf = value;
                RaisePropertyChanged(x => x.CanRejectRf);
            }
        }

        public Visibility RfErrorVisibility
        {
            get => rferrorvisibility;
            set
            {
                rferrorvisibility = value;
                RaisePropertyChanged(x => x.RfErrorVisibility);
            }
        }

        public string RfInformation
        {
            get => rfinformation;
            set
            {
                rfinformation = value;
                RaisePropertyChanged(x => x.RfInformation);
            }
        }

        public bool CanSendRequestToHelfo
        {
            get => cansendrequesttohelfo;
            set
            {
                cansendrequesttohelfo = value;
                RaisePropertyChanged(x => x.CanSendRequestToHelfo);
            }
        }

        public Visibility RequestToHelfoVisibility
        {
            get => requestToHelfoVisibility;

            set
            {
                requestToHelfoVisibility = value;
                RaisePropertyChanged(x => x.RequestToHelfoVisibility);
            }
        }

        public bool CanRenewAll
        {
            get => canrenewall;
            set
            {
                canrenewall = value;
                RaisePropertyChanged(x => x.CanRenewAll);
            }
        }

        public bool CanStopPrescription
        {
            get => canstopprescription;

            set
            {
                canstopprescription = value;
                RaisePropertyChanged(x => x.CanStopPrescription);
            }
        }

        public bool CanAddM8ToLib
        {
            get => canAddM8ToLib;
            set
            {
                canAddM8ToLib = value;
                RaisePropertyChanged(x => x.CanAddM8ToLib);
            }
        }

        public bool CanLinkToLib
        {
            get => canLinkToLib;
            set
            {
                canLinkToLib = value;
                RaisePropertyChanged(x => x.CanLinkToLib);
            }
        }
        /// <summary>
        /// Setting Rf saves InitiallySelectedVib first and writes it back after the change
        /// notification. Handlers of that notification, such as the watermark callback or selection
        /// handling in the new list, cannot then lose the id that RestoreRfSelection needs.
        /// </summary>
        public VibListBase<TVibList, TVibListItem, TItemInfo> Rf
        {
            get => rf;
            set
            {
                var initialVibId = InitiallySelectedVib;
                rf = value;
                RaisePropertyChanged(x => x.Rf);
                InitiallySelectedVib = initialVibId;
            }
        }

        public Visibility ReadyToSendIconVisibility
        {
            get => readyToSendIconVisibility;
            set
            {
                readyToSendIconVisibility = value;
                RaisePropertyChanged(x => x.ReadyToSendIconVisibility);
            }
        }

        public Visibility FromRfIconVisibility
        {
            get => fromRfIconVisibility;
            set
            {
                fromRfIconVisibility = value;
                RaisePropertyChanged(x => x.FromRfIconVisibility);
            }
        }

        public Visibility DraftPrescriptionsIconVisibility
        {
            get => draftPrescriptionsIconVisibility;
            set
            {
                draftPrescriptionsIconVisibility = value;
                RaisePropertyChanged(x => x.DraftPrescriptionsIconVisibility);
            }
        }

        public string DraftPrescriptionsCountText
        {
            get => draftPrescriptionsCountText;
            set
            {
                draftPrescriptionsCountText = value;
                RaisePropertyChanged(x => x.DraftPrescriptionsCountText);
            }
        }

        public string ReadyToSendCountText
        {
            get => readyToSendCountText;
            set
            {
                readyToSendCountText = value;
                RaisePropertyChanged(x => x.ReadyToSendCountText);
            }
        }

        public string CanImportToVibTooltipText
        {
            get => canImportToVibTooltipText;
            set
            {
                canImportToVibTooltipText = value;
                RaisePropertyChanged(x => x.CanImportToVibTooltipText);
            }
        }

        public bool CanShowImportToVibTooltip
        {
            get => canShowImportToVibTooltip;
            set
            {
                canShowImportToVibTooltip = value;
                RaisePropertyChanged(x => x.CanShowImportToVibTooltip);
            }
        }

        public bool ShouldUpdateAcceptByWhenStop
        {
            get => shouldUpdateAcceptByWhenStop;
            set
            {
                shouldUpdateAcceptByWhenStop = value;
                RaisePropertyChanged(x => x.ShouldUpdateAcceptByWhenStop);
            }
        }

        /// <summary>
        /// constructor to initialize the presenter
        /// </summary>
        protected PrescriptionListBaseViewModel(IClock clock, IVibService vibService, IRenewVibItems renewer, IRecallVibItems recaller, IChangeVibItems changer, IUndoVibItems undoer, IDeleteCaveAndVibItem deleter, IRfStatusInformationProvider rfStatusInformationProvider, IImportVibItems<TVibListItem, TItemInfo> importer, IMessageBoxPresenter messageBoxPresenter, ICheckUserPrivilege checkUserPrivilege, IAkJournalService journalService, ILibCommentService libCommentService, ILibCommentPresenter libCommentPresenter, IS27SpecifyReasonForDiscontinuationPresenter s27Presenter, IUserService userService, IInstitutionService institution, IPrintVib printVib) : base(clock, vibService, renewer, recaller, changer, undoer, deleter, rfStatusInformationProvider, checkUserPrivilege, messageBoxPresenter, journalService, libCommentService, libCommentPresenter)
        {
            // The arguments are only stored here. The callbacks below are what keep RfInformation,
            // RfErrorVisibility and the Rf buttons in step with their inputs.
            Importer = importer;
            this.s27Presenter = s27Presenter;
            this.userService = userService;
            this.institution = institution;
            this.printVib = printVib;
            RfInformation = string.Empty;
            // Both a new Rf list and a new M95 flag recompute the watermark, because its text
            // depends on both: an empty list shows the message only after the response has
            // arrived.
            CallbackFor(x => x.Rf).Is(UpdateRfInformationWatermark);
            CallbackFor(x => x.ReceivedM95Response).Is(UpdateRfInformationWatermark);
            // Example: RfInformation set to string.Empty gives Collapsed, and the no-prescriptions
            // text gives Visible.
            CallbackFor(x => x.RfInformation).Is(() => RfErrorVisibility = string.IsNullOrEmpty(RfInformation) ? Visibility.Collapsed : Visibility.Visible);
            // Any change of AllUpdatesBlocked re-evaluates every Rf button flag, since each of
            // them requires updates not to be blocked.
            CallbackFor(x => AllUpdatesBlocked).Is(UpdateRfButtonStatus);
        }

        /// <summary>
        /// Keep track of which item is selected in RF
        /// </summary>
        protected void TrackSelectedRfItem()
        {
            // With exactly one Rf row selected, its PrescriptionId is stored. With several
            // selected, or with none while Vib does not have exactly one, the id is cleared. With
            // no Rf row but exactly one Vib row, the id is left as it is, so the Vib choice saved
            // by TrackSelectedVib survives.
            if (Rf.SelectedItems.Count() == 1)
            {
                InitiallySelectedVib = Rf.SelectedItems.First().PrescriptionId;
            }
            else if (Rf.SelectedItems.Count() > 1 || Vib.SelectedItems.Count() != 1)
            {
                InitiallySelectedVib = null;
            }
        }

        /// <summary>
        /// Keep track of which item is selected in VIB
        /// </summary>
        protected void TrackSelectedVib()
        {
            // Mirror of TrackSelectedRfItem. It stores the VibItemId as a string in the same field
            // that holds Rf prescription ids, so RestoreRfSelection later looks that string up
            // among Rf prescription ids.
            if (Vib.SelectedItems.Count() == 1)
            {
                InitiallySelectedVib = Vib.SelectedItems.First().Item.VibItemId.ToString();
            }
            else if (Vib.SelectedItems.Count() > 1 || Rf.SelectedItems.Count() != 1)
            {
                InitiallySelectedVib = null;
            }
        }

        /// <summary>
        /// Recall prescription from Rf.
        /// Any recalled item will be added to Vib after succussfull reaceved response from RF
        /// </summary>
        public void RecallRf()
        {
            // The selected Rf rows are split in two. Draft recalls that are not proposed to stop
            // are handled one by one through VibService, and every other selected row goes to
            // Recaller. Each list is materialised with ToList because the selection query is
            // re-evaluated on each enumeration.
            var prescriptionsToRecall = GetSelectedRfItems().ToList();
            var importDrafts = GetSelectedRfItems()
                .Where(x => !x.IsProposedToSeponate && x.IsDraftRecall)
                .ToList();

            // Except takes the draft rows out of the general list, so no row is both accepted or
            // recalled here and sent to Recaller below.
            prescriptionsToRecall = prescriptionsToRecall.Except(importDrafts).ToList();
            if (importDrafts.Any())
            {
                foreach (var item in importDrafts)
                {
                    //if recall for draft in other organisation => accept the draft and recall draft prescription
                    //else if recall for org prescription(by doctor or one-off), only recall the organisation prescription without accept
                    if (item.Item.IsDraftRecall && item.Item.VibItemState == VibItemStates.M5Pending)
                    {
                        // Accept runs synchronously with an empty list as its third argument, so
                        // nothing is recalled along with it. The returned prescriptions are added
                        // to S00 straight away.
                        var acceptedResut =
                            VibService.Accept(new List<Guid> { item.Item.VibItemId }, Context.Patient.Id, new List<Guid>());
                        S00.AddPrescriptions(acceptedResut, UpdateFlags.All, true);
                    }
                    else
                    {
                        // This path reports through a callback. Only a successful result adds the
                        // updated prescription, and a failed one leaves the lists unchanged.
                        VibService.Recall(item.Id, item.RecallReason, Context.Patient.Id, Context.Patient.IsPll,
                            result =>
                            {
                                if (result.Successful)
                                {
                                    //imported elements from rf are recalled where they are originaly created
                                    //by adding the updated item to vib, we maintain traceability 
                                    S00.AddPrescription(result.Value, UpdateFlags.All, true);
                                }
                            });
                    }
                }
                // The first draft row is passed as the refresh target.
                Rf.RefreshDataGrid(importDrafts.First());
            }
            if (prescriptionsToRecall.Any())
            {
                // When Recaller reports back, the Rf rows whose Id matches a returned VibItemId
                // are removed, and the returned items are added again with InVib false. Those
                // items are then selected in Rf by prescription id, which through
                // SetSelectedRfItems clears any saved Vib selection.
                Recaller.Recall(
                    prescriptionsToRecall.Select(p => p.ItemInfo),
                    res =>
                    {
                        var recalledItemsToBeRemoved = prescriptionsToRecall.Where(x => res.Any(r => r.VibItemId == x.Id)).Select(x => x.ItemInfo).ToList();
                        S00.RemovePrescriptions(recalledItemsToBeRemoved, UpdateFlags.All);
                        foreach (var item in res)
                        {
                            item.InVib = false; // we will remove the recaller rf item from lib.
                        }
                        //the call back item should be add to lib so we must set inVib = false.
                        S00.AddPrescriptions(res, UpdateFlags.All, false);

                        SetSelectedRfItems(res.Select(r => r.PrescriptionId));
                    },
                    Context.User, Context.Patient.LimitedInfo);

                Rf.RefreshDataGrid(prescriptionsToRecall.First());
            }

        }

        /// <summary>
        /// set selected item to selectedRfIdsen or try to select item from provided tickets id
        /// </summary>
        /// <param name="rfIds">prescriptions ticket ids</param>
        protected override void SetSelectedRfItems(IEnumerable<string> rfIds)
        {

            // The saved Rf ids are always cleared. With null ids, selection is restored only from
            // InitiallySelectedVib. With a list, even an empty one, the saved Vib selection is
            // dropped and the given ids become the only Rf targets.
            selectedRfIds.Clear();

            if ((rfIds) != null)
            {
                //Rf takes presedens over vib when restoring selection
                InitiallySelectedVib = null;
                // Clearing the Vib ids as well as InitiallySelectedVib stops a later Vib restore
                // from competing with the Rf selection set here.
                selectedPrescriptionIds.Clear();
                selectedRfIds.AddRange(rfIds);
            }

            RestoreRfSelection();
        }

        protected void RestoreRfSelection()
        {
            // InitiallySelectedVib takes priority over selectedRfIds. Only rows that Rf currently
            // shows can be matched, missing ids are skipped, and no row is ever deselected here,
            // so earlier selections stay. Example: ids {a, b} with only a visible selects a alone.
            if (!string.IsNullOrWhiteSpace(InitiallySelectedVib))
            {
                var item = Rf.GetVisibleByPrescriptionId(InitiallySelectedVib);
                if (item != null)
                {
                    if (!item.IsSelected)
                        item.IsSelected = true;
                }
            }
            else if (selectedRfIds != null && selectedRfIds.Count > 0)
            {
                foreach (var rfId in selectedRfIds)
                {
                    var item = Rf.GetVisibleByPrescriptionId(rfId);
                    if (item != null)
                    {
                        if (!item.IsSelected)
                            item.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Action for doing a renew of all renewable prescriptions
        /// </summary>
        public virtual void RenewAll()
        {
            // Non-renewable items in these send-pending or send-failed states are skipped quietly.
            // Non-renewable items in any other state are listed to the user before renewing.
            var relevantStates = new[]
            {
                VibItemStates.M5Pending,
                VibItemStates.M5Failed,
                VibItemStates.M1Pending,
                VibItemStates.M1Failed
            };
            // Only items whose CanRenew flag is set are renewed. The rest are split by state to
            // decide which of them to report.
            var listOfLeftoverItems = Vib.Items.Where(x => x.ItemInfo.CanRenew).ToList();
            var notResgistrableItems = Vib.Items.Except(listOfLeftoverItems).ToList();
            var irrelevantStateItems = notResgistrableItems.Where(vib => !relevantStates.Contains(vib.Item.VibItemState)).ToList();
            if (irrelevantStateItems.Count > 0)
            {
                var text = $"{I18N.S01To05ItemsNotRewnewed}:";
                // One line per reported item, the item name followed by its ReasonForCannotRenew,
                // or a generic reason when that is blank. Example: items A (renewable), B
                // (M5Pending) and C (stopped) list only C and renew only A.
                text = irrelevantStateItems.Aggregate(text,
                    (current, item) =>
                        string.Format("{0}{1}{2} - {3}", current, Environment.NewLine, item.Name,
                            !string.IsNullOrWhiteSpace(item.Item.ReasonForCannotRenew) ? item.Item.ReasonForCannotRenew : I18N.CannotRenewReasonForSomeReason));
                // The notification comes before DoRenew, and DoRenew is called even when no item
                // is renewable.
                MessageBoxPresenter.ShowNotification(I18N.S01To05NotAllItemsWillBeRenewedTitle, text, I18N.UiOkButton, false);
            }
            DoRenew(listOfLeftoverItems);
        }

        /// <summary>
        /// Action for doing undo on prescripiton
        /// </summary>
        public void UndoRf()
        {
            // Only the first selected Rf row is undone. CanUndoRf enables this action only when
            // exactly one Rf row is selected.
            var item = GetSelectedRfItems().FirstOrDefault();
            DoUndo(item, true);
            rf.RefreshDataGrid(item);
        }

        /// <summary>
        /// Action for doing accepting prescripiton from vib
        /// </summary>
        public void Accept()
        {
            // Accept sorts the selection into three groups. Rows proposed to stop go through the
            // stop dialog, draft recalls are accepted or recalled through VibService, and the
            // remaining rows are accepted directly, after any out-of-date drafts have been
            // re-created.
            var vibItems = GetSelectedVibItems().ToList();
            //The IEnumerable<..> returned by GetSelectedVibItems() loses its selection after rows are removed.
            //Save selection so it can be restored later on.
            SetSelectedVibItems(vibItems.Select(item => item.Id));

            var proposedToStopPrescriptions =
                vibItems.Where(x => x.IsProposedToSeponate && !x.IsDraftRecall).ToList();

            var importDrafts =
                vibItems.Where(x => !x.IsProposedToSeponate && x.IsDraftRecall).ToList();

            var remainingItems = vibItems.Where(x => !x.IsProposedToSeponate && !x.IsDraftRecall).ToList();

            if (remainingItems.Any())
            {
                // Outside a Plo organisation, a local draft, not imported and not a chain from
                // import, whose issue date is before today is not accepted. Changer re-creates it,
                // S00 exchanges the old item for the new one, and the new id is saved for
                // selection.
                if (!Context.LocalOrganizationIsPlo)
                {
                    var pastIssuedDatePrepItems = remainingItems.Where(x => x.IsDraft && !x.IsDraftImport && !x.IsDraftChainFromImport && x.Item != null && x.Item.PrescriptionIssueDate < clock.Today).ToList();
                    foreach (var item in pastIssuedDatePrepItems)
                    {
                        remainingItems.Remove(item);
                        var newVibItem = Changer.Change(Context.Patient.LimitedInfo, item.Item,
                            Context.AdmissionDateTime, CurrentMedications, Context.User);
                        if (newVibItem != null)
                        {
                            S00.ExchangePrescriptions(new List<VibItemInfoBase> { newVibItem }, item.Item, UpdateFlags.All);
                            //Restore selection: item becomes new vib item. Save for selection
                            SetSelectedVibItems(new[] { newVibItem.VibItemId });
                        }
                    }
                }

                if (remainingItems.Any())
                {
                    VibItemInfoBase lastAcceptedLib = null;
                    foreach (var item in remainingItems.ToList())
                    {
                        var acceptedOtherOrgItem = false;
                        // If the item continues a previous Vib item that can still be recalled,
                        // that recall is done automatically outside Plo. Inside Plo the user is
                        // asked, and button 0 (Yes) agrees.
                        if (item.ItemInfo.PreviousVibItemId != Guid.Empty)
                        {
                            var itemInfo = VibService.GetVibItemInfo(item.ItemInfo.PreviousVibItemId, Context.Patient.Id, true);
                            if (itemInfo != null && itemInfo.CanRecall)
                            {
                                acceptedOtherOrgItem = !Context.LocalOrganizationIsPlo || MessageBoxPresenter.ShowQuestion(I18N.S01To05AcceptDraftAndRecallTitle,
                                                           I18N.S01To05AcceptDraftAndRecallMessage,
                                                           MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo)) == 0;
                            }
                        }
                        // The row is removed without update flags before Accept, and the accepted
                        // results are added back with UpdateFlags.All. When the user agreed to
                        // recall, the item's own id is passed in the third list.
                        S00.RemovePrescriptions(new List<VibItemInfoBase> { item.ItemInfo }, UpdateFlags.None);
                        var prescriptions = VibService.Accept(new List<Guid>() { item.Item.VibItemId }, Context.Patient.Id, acceptedOtherOrgItem ? new List<Guid>() { item.Item.VibItemId } : new List<Guid>()).ToList();
                        S00.AddPrescriptions(prescriptions, UpdateFlags.All, true);

                        // Only the first anticoagulant LibItemInfo found among the accepted
                        // results is kept, so the print question is asked at most once per Accept
                        // call.
                        if (lastAcceptedLib == null && prescriptions.Count > 0)
                        {
                            lastAcceptedLib = prescriptions.FirstOrDefault(x => (x as LibItemInfo)?.IsAnticoagulant == true);
                        }
                    }

                    if (lastAcceptedLib != null)
                    {
                        PrintAkPrescription(lastAcceptedLib);
                    }

                    if (proposedToStopPrescriptions.Any())
                    {
                        // Accepted rows are rebuilt above, so the rows proposed to stop are
                        // selected again in Vib before the grid refresh and the stop dialog below.
                        Vib.Items.Where(x => x.IsProposedToSeponate)
                            .ToList()
                            .ForEach(vib => vib.IsSelected = true);
                    }
                    Vib.Items.Where(x => x.IsProposedToSeponate && proposedToStopPrescriptions.Any(y => y.Id == x.Id))
                        .ToList()
                        .ForEach(vib => vib.IsSelected = true);
                    Vib.RefreshDataGrid(remainingItems.First());
                }
            }

            // Rows proposed to stop are not accepted here. They open the S27 stop dialog with the
            // list reloaded, the approver updated and no recall required.
            if (proposedToStopPrescriptions.Any())
            {
                StopPrescriptionList(proposedToStopPrescriptions, true, true, false);
                Vib.RefreshDataGrid(proposedToStopPrescriptions.First());
            }

            // Same handling as the draft rows in RecallRf, except that Recall gets a final true
            // argument.
            if (importDrafts.Any())
            {
                foreach (var item in importDrafts)
                {
                    //if accept for draft in other organisation then accept the draft and recall draft prescription
                    //else if accept for org prescription(by doctor or one-off), only accept the organisation prescription
                    if (item.Item.IsDraftRecall && item.Item.VibItemState == VibItemStates.M5Pending)
                    {
                        var acceptedResult =
                            VibService.Accept(new List<Guid> { item.Item.VibItemId }, Context.Patient.Id, new List<Guid>());
                        S00.AddPrescriptions(acceptedResult, UpdateFlags.All, true);
                    }
                    else
                    {
                        VibService.Recall(item.Id, item.RecallReason, Context.Patient.Id, Context.Patient.IsPll,
                            result =>
                            {
                                if (result.Successful)
                                {
                                    //imported elements from rf are recalled where they are originaly created
                                    //by adding the updated item to vib, we maintain traceability 
                                    S00.AddPrescription(result.Value, UpdateFlags.All, true);
                                }
                            }, true);
                    }
                }
                Vib.RefreshDataGrid(importDrafts.First());
            }
        }

        /// <summary>
        /// Asks before printing, where button 0 is Yes. The current user's id is sent only when the
        /// privilege check requires the printer's name, and otherwise the responsible doctor's id.
        /// Example: privilege false gives Context.ResponsibleDoctorId.
        /// </summary>
        private void PrintAkPrescription(VibItemInfoBase libItemInfo)
        {
            if (MessageBoxPresenter.ShowQuestion(
                    I18N.S15PrintAkJournalTitle,
                    I18N.S15PrintAkJournalQuestion,
                    MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo)) == 0)
            {
                var printerUsername = checkUserPrivilege.ShouldPrintUsernameWhenPrintingAk(Context.User)
                    ? Context.User.Id
                    : (Guid?)null;
                printVib.PrintAkJournal(
                    libItemInfo.HistoryGroupId,
                    printerUsername ?? Context.ResponsibleDoctorId,
                    null, null,
                    false,
                    Context.Patient.Id,
                    Context.DistrictOrganization,
                    Context.Sone,
                    Context.Delsone);
            }
        }

        /// <summary>
        /// Action for doing rejection on prescription from vib
        /// </summary>
        public void Reject()
        {
            // The plain Reject button ignores the return value.
            DoReject(false);
        }

        /// <summary>
        /// Returns true only when called from the comparison dialog and the user cancels on at
        /// least one draft-chain row. In every other case it returns false.
        /// </summary>
        public bool DoReject(bool calledFromComparisonDialog)
        {
            var vibItems = GetSelectedVibItems().ToList();
            //The IEnumerable<..> returned by GetSelectedVibItems() loses its selection after rows are removed.
            //Save selection so it can be restored later on.
            SetSelectedVibItems(vibItems.Select(item => item.Id));

            // Draft chains from import need the option dialog below, and only when the row was not
            // drafted previously by the current user and the privilege check allows it.
            var vibItemsProposedMerged = vibItems.Where(x => x.IsDraftChainFromImport).ToList();

            var retVal = false;

            if (vibItemsProposedMerged.Any())
            {
                foreach (var item in vibItemsProposedMerged)
                {
                    if (item.Item?.PreviousDraftCreatedBy?.Id != Context.User.Id
                        && checkUserPrivilege.CanApproveRejectDraft(Context.User,
                            item.Item?.LastEditedByUserId != null
                                ? userService.GetUserById(item.Item.LastEditedByUserId.Value)
                                : null, item.Item?.PrescriptionOwnerUserRole, Context.LocalOrganizationIsDentist,
                            item.Item?.CurrentDraftState ?? 0,
                            item.Item.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly
                            && item.Item.CurrentDraftState != DraftStates.ApproveRejectedChain &&
                            item.Item.CurrentDraftState != DraftStates.SavedForAnotherPatient,
                            item.Item?.PrescriptionType,
                            item.Item?.CurrentDraftState == DraftStates.Imported
                            && item.Item?.PrescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription,
                            item.Item?.PreviousItemHasPendingM5 ?? false,
                            item.Item?.HasRefusjon ?? false,
                            !(item.Item?.HasOtherHeadTreatment ?? false),
                            true,
                            false,
                            false))
                    {
                        // Item1 is the button index (0 Reject, 1 Cancel) and Item2 is the chosen
                        // option text. Rejecting everything calls Reject with true and drops the
                        // row from later handling. Rejecting only the last operation keeps the row
                        // for the groups below. Cancel drops the row without rejecting it.
                        var confirmationResult = ShowRejectConfirmation(item);

                        //reject all
                        if (confirmationResult.Item1 == 0 && confirmationResult.Item2 == I18N.S01To05RejectDraftChainEverything)
                        {
                            var res = VibService.Reject(new List<Guid> { item.Id }, Context.Patient.Id, true);
                            S00.RemovePrescriptions(new List<VibItemInfoBase> { item.ItemInfo }, UpdateFlags.None);
                            S00.AddPrescriptions(res, UpdateFlags.All, true);

                            vibItems.Remove(item);
                        }

                        //cancel
                        else if (confirmationResult.Item1 == 1)
                        {
                            retVal = calledFromComparisonDialog;
                            vibItems.Remove(item);
                        }
                    }
                }
            }
            //must be routed to Draft, one type of reject combined with Prep
            var vibItemsProposedToStopNotProposedToRecall = vibItems
                .Where(x => !x.IsProposedToSeponate && x.IsDraftRecall)
                .ToList();
            //must be routed to Draft, one type of reject combined with Prep
            var vibItemsProposedToStop = vibItems.Where(x => x.IsProposedToSeponate && !x.IsDraftRecall).ToList();

            //one type of reject directly 
            var vibItemsProposedNotRejected = vibItems
                .Where(x => (!x.IsProposedToSeponate && !x.IsDraftRecall
                             && (x.Item.MultidoseProposedLibStatus == null || x.Item.MultidoseProposedLibStatus == MultidoseProposedLibStatus.Handled))
                            || x.Item.IsMerged
                            || x.Item.IsEpjMerged)
                .ToList();

            // Rows that are neither proposed to stop nor draft recalls are rejected in one call
            // when their multidose status is null or Handled. Merged and Epj-merged rows are
            // always included in this call.
            if (vibItemsProposedNotRejected.Any())
            {
                var res = VibService.Reject(
                    vibItemsProposedNotRejected.Select(x => x.Item.VibItemId).ToList(), Context.Patient.Id, false);
                //remove to be able to add again 
                S00.RemovePrescriptions(vibItemsProposedNotRejected.Where(x => (x.Item.IsMerged == false || (x.Item.IsMerged || x.Item.IsEpjMerged) && (x.Item.VibItemState == VibItemStates.NotInRf || x.Item.VibItemState == VibItemStates.RecalledRf || x.Item.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly)))
                    .Select(x => (VibItemInfoBase)x.Item)
                    .ToList(), UpdateFlags.All);
                //must be added because the rejected item must be present
                S00.AddPrescriptions(res, UpdateFlags.All, true);

                // Rejecting a draft created by linking reloads the whole patient list from S00
                // instead of relying on the remove and add above.
                if (vibItemsProposedNotRejected.Any(x => x.IsDraftImportFromLinking))
                {
                    S00.LoadForPatient();
                }
            }

            // Proposed stops are rejected, not stopped: the rows are replaced by the returned
            // items and the first one is refreshed.
            if (vibItemsProposedToStop.Any())
            {
                //have to send merged to be rejected and not stopped
                var res =
                    VibService.Reject(
                        vibItemsProposedToStop.Select(y => y.Item.VibItemId).ToList(), Context.Patient.Id, false);
                //remove to be able to add again 
                S00.RemovePrescriptions(
                    vibItemsProposedToStop.Select(x => x.ItemInfo).ToList(),
                    UpdateFlags.None);
                S00.AddPrescriptions(res, UpdateFlags.All, true);
                Vib.RefreshDataGrid(vibItemsProposedToStop.First());
            }

            //this is the only PN that should be rejected for now, move it to draft, rejected Status should not be allword
            if (vibItemsProposedToStopNotProposedToRecall.Any())
            {
                // Draft recalls are rejected in the same way as proposed stops: a single Reject
                // call, then the rows are replaced by the returned items.
                var res = VibService.Reject(
                    vibItemsProposedToStopNotProposedToRecall.Select(y => y.Item.VibItemId).ToList(), Context.Patient.Id, false);
                //remove to be able to add again 
                S00.RemovePrescriptions(vibItemsProposedToStopNotProposedToRecall.Select(x => x.ItemInfo).ToList(),
                    UpdateFlags.None);
                S00.AddPrescriptions(res, UpdateFlags.All, true);
                Vib.RefreshDataGrid(vibItemsProposedToStopNotProposedToRecall.First());
            }

            return retVal;
        }

        protected Tuple<int, string> ShowRejectConfirmation(TVibListItem item)
        {
            // Offers two options, reject the last operation or reject the whole chain, with the
            // item name as the message. It returns the pressed button index together with the
            // chosen option text.
            return MessageBoxPresenter.InitializeForOptionList(
                new List<string>
                {
                    I18N.S01To05RejectDraftChainLastOperation,
                    I18N.S01To05RejectDraftChainEverything
                },
                I18N.S01To05RejectDraftChainTitle,
                item.Name, MessageBoxButtons.Create(I18N.S01To05RejectButton, I18N.UiCancelButton));
        }

        /// <summary>
        /// Action for removing prescription from Rf
        /// </summary>
        public void RemoveRf()
        {
            var itemsToRemove = GetSelectedRfItems();

            // Passes the deferred selection query, which RemoveFromRf evaluates once through
            // ToList.
            RemoveFromRf(itemsToRemove);
        }

        internal void RemoveFromRfByVibItemId(Guid vibItemId)
        {
            // Does nothing when no Rf row has this VibItemId.
            var item = Rf.Items.FirstOrDefault(x => x.Item.VibItemId == vibItemId);
            if (item != null)
                RemoveFromRf(new List<TVibListItem> { item });
        }

        private void RemoveFromRf(IEnumerable<TVibListItem> items)
        {
            try
            {
                // A row qualifies for removal when it may be removed, is marked deleted, or is a
                // recalled, rejected pharmacy proposal. Rows that do not qualify are left
                // untouched.
                var libListItems = items.Where(x => x.Item.CanRemove == true || x.IsDeleted || x.Item.VibItemState == VibItemStates.RecalledRf && x.Item.IsRejectedPharmacyProposal).Select(x => (VibItemInfoBase)x.Item).ToList();
                // Imported prescriptions, and Epj registration-only items with an id, that are not
                // rejected pharmacy proposals and not New multidose proposals, also exist on the
                // server. They are removed there first and leave the list only in the success
                // callback.
                var importedItems = libListItems.Where(x => x.VibItemId != Guid.Empty && (x.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription || (x.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly
                                                                                                                                                                               && x.ItemSource == CodingSystems.ItemSource.Epj)
                                                                                         )
                                                                                         && (!x.IsRejectedPharmacyProposal && (x.MultidoseProposedLibStatus == null || x.MultidoseProposedLibStatus != MultidoseProposedLibStatus.New))).ToList();
                var libNotExistInVibItems = libListItems.Where(x => !importedItems.Contains(x)).ToList();
                var vibItemIds = importedItems.Select(x => x.VibItemId).ToList();
                if (vibItemIds.Any())
                {
                    VibService.Remove(vibItemIds, result =>
                    {
                        if (result.Successful)
                        {
                            RemoveRfItems(importedItems);
                        }
                    });
                }
                // liblist item not exist in vib when add to vib then fest update, the create by id in lib has not updated in vib, otherwise we can use item available correctly
                RemoveRfItems(libNotExistInVibItems);

                S00.RefreshInteractions();
            }
            catch (Exception)
            {
                // On any exception the Vib list is reloaded before the exception is rethrown, so
                // the grids reflect the real state again.
                RaiseReloadVibList();
                throw;
            }
        }

        /// <summary>
        /// Action for import prescription to Vib
        /// </summary>
        public void ImportToVib()
        {
            var rfItems = GetSelectedRfItems().ToList();
            // A row with another head treatment, or a LibListItem flagged
            // CannotImportNotFoundOrNotActiveInFest, makes a full reload necessary afterwards
            // instead of a single grid refresh.
            var refreshNeeded = rfItems.Any(x => x.ItemInfo?.HasOtherHeadTreatment == true || (x as LibListItem)?.CannotImportNotFoundOrNotActiveInFest == true);

            Importer.Import(Context.User, Context.Patient, Context.ResponsibleDoctorId, rfItems,
                Context.AdmissionDateTime, CurrentMedications, Context.User.Preferences.InteractionPopups,
                Context.User.Preferences.ShowDoubleMedicationPopups, importResult =>
                {
                    if (importResult.Result.Successful)
                    {
                        // On success the source rows, and any rows replaced by explicit linking,
                        // are removed without update flags. The imported items are added with
                        // UpdateFlags.All and become the saved Vib selection.
                        S00.RemovePrescriptions(importResult.ItemsToImport,
                            UpdateFlags.None);
                        if (importResult.ItemRemovedByExplicitLinking?.Count > 0)
                        {
                            S00.RemovePrescriptions(importResult.ItemRemovedByExplicitLinking,
                            UpdateFlags.None);
                        }
                        S00.AddPrescriptions(importResult.Result.Value,
                            UpdateFlags.All, false);

                        SetSelectedVibItems(importResult.Result.Value.Select(item => item.VibItemId));

                        if (checkUserPrivilege.CanQueryRf(Context.User))
                        {
                            // An M97 batch is sent only for imported items that are neither Draft
                            // nor NotInRf and that pass the per-item privilege check, and only
                            // when the user may query Rf at all.
                            S00.SignAndSendM97Batch(importResult.ItemsToImport.Where(i =>
                                i.VibItemState != VibItemStates.Draft &&
                                i.VibItemState != VibItemStates.NotInRf &&
                                checkUserPrivilege.CanSendM97ForItem(Context.User, Context.Patient?.LimitedInfo,
                                    i.ItemSource, i.VibItemState,
                                    i.AtcCode, i.HasRefusjon, i.RequiresDrugAuthorization, i.HprId, true,
                                    i.WillNotBeUpdatedByRfLookup)).Select(i => i.PrescriptionId).ToList());
                        }

                        if (refreshNeeded)
                        {
                            RaiseReloadVibList();
                        }
                        else
                        {
                            Vib.RefreshDataGrid(rfItems.FirstOrDefault());
                        }
                    }
                    else
                    {
                        // A failed import reloads the Vib list.
                        RaiseReloadVibList();
                    }
                }, false, checkUserPrivilege.CanSubstituteOnImport(Context.User),
                Context.LocalOrganizationIsFastlege, Context.Patient.CurrentMultidoseDoctor?.LocalUser != null);
        }

        /// <summary>
        /// Action for accepting prescripiton from vib
        /// </summary>
        public void AcceptRf()
        {
            // Accepting from Rf uses the same path as recalling from Rf.
            RecallRf();
        }

        /// <summary>
        /// Action for rejecting a prescription from RF
        /// </summary>
        public void RejectRf()
        {
            // Only draft-recall rows are rejected, and other selected rows are skipped without
            // notice. The rows are replaced only when the service returns at least one item, and
            // those items are then selected in Rf.
            var itemsToRejectAndRemove =
                GetSelectedRfItems()
                    .Where(rfItem => rfItem.IsDraftRecall)
                    .ToList();

            if (itemsToRejectAndRemove.Count > 0)
            {
                var updatedItems =
                    VibService.Reject(itemsToRejectAndRemove.Select(p => p.Id).ToList(), Context.Patient.Id, false);

                if (updatedItems != null && updatedItems.Count > 0)
                {
                    S00.RemovePrescriptions(itemsToRejectAndRemove.Select(x => x.ItemInfo).ToList(), UpdateFlags.None);
                    S00.AddPrescriptions(updatedItems, UpdateFlags.All, true);
                    SetSelectedRfItems(updatedItems.Select(r => r.PrescriptionId));
                }
            }


        }

        public void SetFocusedDataGrid(string grid)
        {
            // Selecting in one grid clears the selection of the other. Any name other than the Vib
            // grid's counts as the Rf grid and clears Vib.
            if (grid == (VibDatagrid.Name))
            {
                Rf?.Items.ToList().ForEach(x =>
                {
                    x.IsSelected = false;
                });
            }
            else
            {
                Vib?.Items.ToList().ForEach(x =>
                {
                    x.IsSelected = false;
                });

            }
        }
        /// <summary>
        /// Action for stopping prescripiton
        /// </summary>
        public virtual bool StopPrescription(bool updateApprovedBy)
        {
            // Returns false here.
            return false;
        }


        /// <summary>
        /// Action for stopping prescripiton (overload)
        /// </summary>
        /// <typeparam name="TPrescription">VibItemTyhpe</typeparam>
        /// <param name="prescriptions">list to stop</param>
        protected bool StopPrescriptionList<TPrescription>(List<TPrescription> prescriptions, bool reloadLib = true, bool updateApprovedBy = true, bool recallIsRequired = false) where TPrescription : TVibListItem
        {
            // Each row is converted for the S27 dialog, which decides what is actually stopped.
            // The returned id sets drive the rest of the method.
            var listToStop = prescriptions.Select(item => StopItem.FromVibListItemBase(item, recallIsRequired)).ToList();

            var stoppedItemIds = s27Presenter.ShowS27(listToStop, true, updateApprovedBy);

            //The IEnumerable<..> returned by one of the presenter method calls above (prescriptions) loses its selection after rows are removed.
            //Save selection so it can be restored later on.
            SetSelectedVibItems(prescriptions.Select(p => p.Id));

            // When exactly one Lib prescription is stopped today and it has an unanswered
            // ShouldBeRenewed question, that question's proposed change is rejected with its
            // answer comment.
            if (prescriptions.Count == 1 && stoppedItemIds.StoppedOrConfirmedStoppedToday.Contains(prescriptions.First().Id)
                && prescriptions.First().Item.IsLib)// if stop 1 prescription lib item then if this item has proposedChange should be rejected.
            {
                var item = prescriptions.First() as LibListItem;
                if (item != null)
                {
                    if (item.HasQuestionsWithoutAnswer && item.PrescriptionQuestions.Any(x => x.Item.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed))
                    {
                        var id = item.PrescriptionQuestions.First(x => x.Item.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed).Item.Id;
                        var answerComment = item.PrescriptionQuestions.First(x => x.Item.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed).AnswerComment;
                        VibService.RejectProposedChangesToPrescription(item.Id, id, answerComment);
                    }
                }
            }

            // Rows stopped or confirmed stopped today are removed from the list at once, and the
            // list is reloaded when reloadLib is set. The method then returns true.
            if (stoppedItemIds.StoppedOrConfirmedStoppedToday.Count > 0)
            {
                S00.RemovePrescriptions(prescriptions.Where(x => stoppedItemIds.StoppedOrConfirmedStoppedToday.Contains(x.Id))
                    .Select(x => (VibItemInfoBase)x.Item).ToList(),
                    UpdateFlags.None);
                if (reloadLib)
                {
                    RaiseReloadVibList();
                }

                rf.RefreshDataGrid(prescriptions.FirstOrDefault());
                return true;
            }
            
            // Rows in Stopped but not in the today set stay in the list and are only refreshed
            // through the optional reload. The method returns true in both stop branches and false
            // when the dialog stopped nothing.
            if (stoppedItemIds.Stopped.Any())
            {
                if (reloadLib)
                {
                    RaiseReloadVibList();
                }

                rf.RefreshDataGrid(prescriptions.FirstOrDefault());
                return true;
            }

            return false;
        }

        /// <summary>
        /// send a request to helfo
        /// </summary>
        public virtual void SendRequestToHelfo()
        {

        }

        /// <summary>
        /// Expands the grid on delivering the GUI element for the selected row only
        /// </summary>
        /// <param name="addedItems">collection of datagrid rows added AKA "The row" self </param>
        /// <param name="removedItems">collection of datagrid rows removed</param>
        /// <param name="gridName">Wich grid the collections are from</param>
        public override void ExpandSelectedLine(IList addedItems, IList removedItems, string gridName)
        {
            // Every row in the chosen grid is collapsed first. When the selection shrinks to one
            // row, that remaining row is expanded, and when exactly one row is added, the added
            // row is expanded. Example: two rows selected, one deselected, leaves addedItems 0,
            // removedItems 1 and a count of 1, so the survivor expands. Adding several rows at
            // once leaves all of them collapsed.
            var itemSource = gridName == VibDatagrid.Name ? (VibListBase<TVibList, TVibListItem, TItemInfo>)Vib : Rf;

            var collapseItems = itemSource.Items;

            var selectedItemCount = itemSource.Items.Count(item => item.IsSelected);

            //Set all to collapsed
            collapseItems.ToList().ForEach(x => { x.Expanded = false; });

            // checked items decreased to a single one
            if (selectedItemCount == 1 && addedItems.Count == 0 && removedItems.Count > 0)
            {
                itemSource.Items.First(i => i.IsSelected).Expanded = true;
            }
            //any items added to selection
            else if (addedItems.Count == 1)
            {
                ((TVibListItem)addedItems[0]).Expanded = true;
            }
        }

        /// <summary>
        /// Action for recalling prescripiton
        /// </summary>
        public override void Recall()
        {
            // Unlike RecallRf, nothing is removed from the list: Recaller's returned items are
            // added when there are any, and then become the saved Vib selection.
            var vibItems = GetSelectedVibItems().ToList();
            //The IEnumerable<..> returned by GetSelectedVibItems() loses its selection after rows are removed.
            //Save selection so it can be restored later on.
            SetSelectedVibItems(vibItems.Select(item => item.Id));

            Recaller.Recall(
                vibItems.Select(it => it.ItemInfo),
                res =>
                {
                    if (res.Any()) S00.AddPrescriptions(res, UpdateFlags.All, true);
                    SetSelectedVibItems(res.Select(r => r.VibItemId));

                },
                Context.User, Context.Patient.LimitedInfo);
        }

        protected void UpdateRfInformationWatermark()
        {
            // No Rf list, or at least one Rf item, gives empty text. An empty list shows the
            // no-prescriptions message only after ReceivedM95Response is set.
            if (Rf == null)
            {
                RfInformation = string.Empty;
                return;
            }

            if (Rf.Count > 0)
            {
                RfInformation = string.Empty;
            }
            else
            {
                RfInformation = ReceivedM95Response ? I18N.S01To05NoPrescriptionsReceivedFromRf : string.Empty;
            }
        }

        protected void RemoveRfItems(IEnumerable<VibItemInfoBase> libListItems)
        {
            // Removal with UpdateFlags.All is followed by a watermark update, because the list may
            // now be empty.
            S00.RemovePrescriptions(libListItems.ToList(), UpdateFlags.All);

            UpdateRfInformationWatermark();
        }

        protected virtual void UpdateRfButtonStatus()
        {
            var atLeastOneSelected = IsAtLeastOneRfItemSelected();
            var onlyOneSelected = IsOnlyOneRfItemSelected();
            // When local edits on import are allowed, only a single selected row may be imported.
            // Otherwise one or more rows may be.
            var moreThanOneSelectedIsOk = CanDoLocalEditsOnImport ? onlyOneSelected : atLeastOneSelected;
            var allRfItemsSelected = GetSelectedRfItems().ToList();
            // Pll rows are those from M25 or whose Rf history contains a Pll item.
            var pllSelectedItems = allRfItemsSelected.FindAll(x => CodingSystems.ItemSource.FromM25(x.Item.ItemSource) || x.Item.RfIdHistoryInfo?.HasPllItem == true);
            var isReadOnly = Context == null || Context.IsReadOnly;
            var headOfHistoryChainHasOtherIsHead = allRfItemsSelected.Any(x => x.Item.HasOtherHeadTreatment);
            // Only the first selected row is checked for being known for another patient.
            var cannotImportKnowForAnotherPatient = atLeastOneSelected && allRfItemsSelected.First().Item.KnowPrescriptionForAnotherPatient;

            // Every selected row must be importable, or have another head treatment, or have a Pll
            // history while Pll is maintained. It must also have no failed previous recall and be
            // a history head if it is a Lib row, and it must be unstopped, stopped in the future,
            // or stopped today without an active user stop and not in M25. With local edits on
            // import, Lib rows are accepted regardless of stop date.
            CanImportToVib = (!isReadOnly && !AllUpdatesBlocked && moreThanOneSelectedIsOk
                && !cannotImportKnowForAnotherPatient
                && allRfItemsSelected.All(x => (x.RecallItem.CanImport || x.ItemInfo.HasOtherHeadTreatment || (x.ItemInfo.RfIdHistoryInfo?.HasPllItem == true && Context.IsPllMaintained)) 
                                               && !x.Item.PreviousRecallFailed && (!(x.ItemInfo is LibItemInfo) || ((LibItemInfo)x.ItemInfo).IsHeadOfHistoryChain)
                                               && (x.Item.VibItemTreatmentStopDate == DateTime.MinValue || x.Item.VibItemTreatmentStopDate > clock.Now ||
                                                   (x.Item.VibItemTreatmentStopDate == clock.Today && !x.Item.VibItemTreatmentStopStoppedActivelyByUser && !x.Item.IsStoppedAndInM25(clock))
                                                   || (CanDoLocalEditsOnImport && x.ItemInfo is LibItemInfo))));

            // Recall also needs Rf available and no selected row with another head treatment. When
            // Pll is available and a selected Pll row is a history head, every Pll row must be
            // stopped in M25, or be started and not stopped in the future, and must be recallable
            // in its Rf state.
            CanRecallRf = !isReadOnly && !AllUpdatesBlocked && Context != null && Context.IsRfAvailable &&
                          atLeastOneSelected
                          && !headOfHistoryChainHasOtherIsHead
                          && allRfItemsSelected.All(x => x.RecallItem.CanRecall)
                          && (Context?.IsPllAvailable != true
                              || !allRfItemsSelected.Any(x => (CodingSystems.ItemSource.FromM25(x.Item.ItemSource) || x.Item.RfIdHistoryInfo?.HasPllItem == true) && x.Item.VibItemIsHeadOfHistoryChain)
                              || pllSelectedItems.All(x => (x.Item.IsStoppedAndInM25(clock)
                                                            ||
                                                            (x.Item.RfIdHistoryInfo?.HasPllItem == true && x.Item.VibItemTreatmentStartDate != DateTime.MinValue && !x.Item.IsStoppedInFuture(clock))) &&
                                                           VibItemStates.IsRecallable(x.Item.VibItemState,
                                                                   x.Item.RfReseptStatus, x.Item.NotRecalledInRF))
                          );

                          

            CanUndoRf = !isReadOnly && !AllUpdatesBlocked && Context != null && Context.IsRfAvailable && onlyOneSelected
                        && allRfItemsSelected.All(x => x.RecallItem.CanUndo);

            // Context is checked first because Context.LocalOrganizationIsDentist and Context.User
            // are read in the same expression. The list needs at least one LibItemInfo row that is
            // not an anticoagulant to link to. The last clause checks the anticoagulant flag only
            // for selected rows that hold a LibItemInfo.
            CanLinkToLib = Context != null &&
                           !Context.LocalOrganizationIsDentist &&
                           !isReadOnly &&
                           !AllUpdatesBlocked && Context != null &&
                           onlyOneSelected &&
                           !headOfHistoryChainHasOtherIsHead &&
                           (!allRfItemsSelected.First().IsDeleted || allRfItemsSelected.First().IsDiscarded)
                           && Vib.Items != null && Vib.Items.Count > 0 &&
                           Vib.Items.Any(x => x.ItemInfo is LibItemInfo && !((LibItemInfo) x.ItemInfo).IsAnticoagulant) &&
          !cannotImportKnowForAnotherPatient && checkUserPrivilege.CanLinkPrescriptions(Context.User) &&
                           allRfItemsSelected.All(x => x.RecallItem.CanImport && 
                                                       !x.Item.PreviousRecallFailed &&
                                                       (!(x.ItemInfo is LibItemInfo) || ((LibItemInfo) x.ItemInfo).IsHeadOfHistoryChain) &&
                                                       (x.Item.VibItemTreatmentStopDate == DateTime.MinValue || x.Item.VibItemTreatmentStopDate > clock.Now)
                                                       && (x.ItemInfo as LibItemInfo)?.IsAnticoagulant != true
                                                       );

            // Accept and reject share one rule, so the two buttons are always enabled or disabled
            // together.
            CanRejectRf = CanAcceptRf = !isReadOnly && !AllUpdatesBlocked && Context != null &&
                                        Context.IsRfAvailable && atLeastOneSelected && allRfItemsSelected.All(x => x.RecallItem.CanAccept);

            // The tooltip explains a disabled import by the first matching cause: read-only,
            // updates blocked, known for another patient, or more than one row with local edits.
            // Any other cause gets the generic validation text, extended for dentist
            // organisations. With nothing selected, or import allowed, the tooltip is cleared and
            // hidden.
            if (!CanImportToVib && IsAtLeastOneRfItemSelected())
            {
                if (isReadOnly)
                {
                    CanImportToVibTooltipText = I18N.S01To05IsReadOnly;
                }
                else if (AllUpdatesBlocked)
                {
                    CanImportToVibTooltipText = I18N.S01To05UpdatesBlocked;
                }
                else if (cannotImportKnowForAnotherPatient)
                {
                    CanImportToVibTooltipText = I18N.S01To05KnowPrescriptionForAnotherPatient;
                }
               
                else if (CanDoLocalEditsOnImport && !IsOnlyOneRfItemSelected())
                {
                    CanImportToVibTooltipText = I18N.S01To05OnlyOneItemCanBeImported;
                }
                else
                {
                    CanImportToVibTooltipText = I18N.S01To05SelectedItemsValidation;
                    if (Context.LocalOrganizationIsDentist)
                    {
                        CanImportToVibTooltipText = $"{CanImportToVibTooltipText}{Environment.NewLine}{I18N.S01To05CannotImportToAnInstallationThatDoesntHandleDrafts}";
                    }
                }

                CanShowImportToVibTooltip = true;
            }
            else
            {
                CanImportToVibTooltipText = string.Empty;
                CanShowImportToVibTooltip = false;
            }
        }

        /// <summary>
        /// Return selected rows in RF 
        /// </summary>
        /// <returns></returns>
        protected IEnumerable<TVibListItem> GetSelectedRfItems()
        {
            // A deferred query that re-reads IsSelected each time it is enumerated, so callers
            // take ToList before changing the rows. It returns an empty list when there is no Rf.
            return Rf?.Items.Where(x => x.IsSelected) ?? new List<TVibListItem>();
        }

        /// <summary>
        /// Update button enabled/disabled and visibility in VIB. Decisition basses on the VIB list items and context registration
        /// </summary>
        public override void UpdateVibButtonStatus()
        {
            // The base flags are set first, then this class adds its own from the same Vib
            // selection.
            base.UpdateVibButtonStatus();

            var atLeastOneSelected = IsAtLeastOneVibItemSelected();
            var vibItems = GetSelectedVibItems().ToList();

            var isReadOnly = Context == null || Context.IsReadOnly;

            CanAccept = !isReadOnly && !AllUpdatesBlocked && atLeastOneSelected
                        && vibItems.All(x => x.Item.CanAccept);

            CanReject = !isReadOnly && !AllUpdatesBlocked && atLeastOneSelected
                        && vibItems.All(x => x.Item.CanReject);

            CanSendRequestToHelfo = Context != null && checkUserPrivilege.CanSendHelfoApplications(Context.User);
            RequestToHelfoVisibility = CanSendRequestToHelfo ? Visibility.Visible : Visibility.Collapsed;

            CanRenewAll = Context != null && !Context.LocalOrganizationIsDentist &&
                          !isReadOnly && !AllUpdatesBlocked &&
                          Vib.Items.Any(x => x.Item.CanRenew);

            // Stopping needs every selected row active and stoppable, with no unanswered question
            // other than MessageFromDoctor.
            CanStopPrescription = !isReadOnly && !AllUpdatesBlocked && atLeastOneSelected
                                  && vibItems.All(x =>
                                      x.IsActive
                                      && x.Item.CanStopPrescription
                                      && (x.Item.PrescriptionQuestions == null ||
                                          !x.Item.PrescriptionQuestions.Any(y =>
                                              y.Answer == null &&
                                              y.Type != CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor)));

            // Ready to send counts M1 and M5 pending or failed items in any case. It also counts
            // drafts when drafts need no approval and are neither phone prescriptions nor
            // registration only; the && clauses bind to the Draft check only.
            var prepsDrafts = Vib.Items.Where(x => (x.Item.VibItemState == VibItemStates.M1Pending
                                                    || x.Item.VibItemState == VibItemStates.M1Failed
                                                    || x.Item.VibItemState == VibItemStates.M5Pending
                                                    || x.Item.VibItemState == VibItemStates.M5Failed)
                                                   || x.Item.VibItemState == VibItemStates.Draft
                                                       && !Context.DraftPrescriptionsRequireApproval
                                                       && x.Item.PrescriptionType.V != CodingSystems.PrescriptionType.PhonePrescription.V
                                                       && x.Item.PrescriptionType.V != CodingSystems.PrescriptionType.RegistrationOnly.V
                                                   ).ToList();

            ReadyToSendIconVisibility = (prepsDrafts.Count > 0)
                ? Visibility.Visible
                : Visibility.Collapsed;
            ReadyToSendCountText = $"{prepsDrafts.Count}";

            // The draft count includes non-imported drafts, draft imports and chains, proposed
            // stops, draft recalls and drafts from linking.
            var draftsPrescriptions = Vib.Items.Where(x => (x.Item.VibItemState == VibItemStates.Draft
                                                     && x.Item.PrescriptionType != CodingSystems.PrescriptionType.ImportedPrescription)
                                                    || (x.Item.IsDraftImport || x.Item.IsDraftChainFromImport ||
                                                        x.IsProposedToSeponate || x.IsDraftRecall) || x.IsDraftImportFromLinking).ToList();

            DraftPrescriptionsIconVisibility = draftsPrescriptions.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            DraftPrescriptionsCountText = $"{draftsPrescriptions.Count}";
            // The Rf icon shows only when Rf exists and holds at least one item.
            FromRfIconVisibility = Rf != null && Rf.Items.Any() ? Visibility.Visible : Visibility.Collapsed;

        }

        protected virtual bool ShouldBeVisible(TItemInfo vibItem)
        {


            // The first clause hides an item whose stop date is set and before today. It stays
            // visible when in M5 pending or failed, when stopped before today but still M1
            // pending, M1 failed or Draft, when proposed to stop, or when a question other than
            // MessageFromDoctor has no sent answer. Example: stopped yesterday, state Draft, gives
            // visible.
            bool shouldBeVisible =
                !(vibItem.VibItemTreatmentStopDate != DateTime.MinValue &&
                  vibItem.VibItemTreatmentStopDate.Date < clock.Today &&
                  // Under a US a prescription can be stopped early, but not pull apart the next day.
                  (vibItem.VibItemTreatmentStopStoppedActivelyByUser ||
                   vibItem.VibItemTreatmentStopDate.Date != clock.Today) &&
                  //if the prescription is prepped up to today and stopped before prep up date then it should not be hidden, This happens on if stopped from admission workflow and the prep up date is changed to future(e.g. weekend) (IS-26670)
                  !(vibItem.VibItemTreatmentStopDate.Date == clock.Today && vibItem.VibItemTreatmentStopActionTime.HasValue && vibItem.VibItemTreatmentStopActionTime.Value.Date < vibItem.VibItemTreatmentStopDate.Date))
                  || (vibItem.VibItemState == VibItemStates.M5Pending ||
                      vibItem.VibItemState == VibItemStates.M5Failed)
                //Whe a prescription is created in PN with stop date today it should not be hidden to be able to accept it
                  || (vibItem.VibItemTreatmentStopDate != DateTime.MinValue && vibItem.VibItemTreatmentStopDate.Date < clock.Today && 
                      (vibItem.VibItemState == VibItemStates.M1Pending || vibItem.VibItemState == VibItemStates.M1Failed
                       || vibItem.VibItemState == VibItemStates.Draft)) 
                  || vibItem.IsProposedToSeponate
                  || vibItem.PrescriptionQuestions.Any(q => q.Type != CodingSystems.PrescriptionQuestionTypesKodeverk.MessageFromDoctor && q.Answer?.Sent != true)
                ;
            return shouldBeVisible;

        }

        private bool IsAtLeastOneRfItemSelected()
        {
            // False when there is no Rf list.
            return Rf != null && Rf.Items.Any(item => item.IsSelected);
        }

        private bool IsOnlyOneRfItemSelected()
        {
            // True only for exactly one selected row, and false when Rf is null.
            return Rf != null && Rf.Items.Count(item => item.IsSelected) == 1;
        }

        public void ClearSelection()
        {
            // Deselects every row in both grids. A null or empty list is skipped.
            if (Vib != null && Vib.Items.Count > 0)
            {
                Vib.Items.ToList().ForEach(
                    vibItem =>
                    {
                        vibItem.IsSelected = false;
                    });
            }
            if (Rf != null && Rf.Items.Count > 0)
            {
                Rf.Items.ToList().ForEach(
                    rfItem =>
                    {
                        rfItem.IsSelected = false;
                    });
            }
        }
    }
}
