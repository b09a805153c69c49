/*
 * Backs a screen that shows a patient's Nib prescriptions in two lists: Vib holds items that are
 * in the Vib and Rf holds the rest, as history. Item data arrives through VibList from the caller,
 * or is reloaded from VibService when stopped prescriptions are shown. LoadItemsCallback merges a
 * reload with the not-in-Vib items remembered from the last VibList call. SetNibList then rebuilds
 * both lists and rewires their selection callbacks. Selection changes feed UpdateVibButtonStatus,
 * which narrows the command flags that the base class computes. The filter checkboxes and the
 * stopped-prescriptions toggle act through change callbacks registered in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FM.Client.Framework;
using FM.Client.Model.Printing;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S02;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Client.Model;
using VALMEBEX.Client.Framework;
using HelfoApplicationStatus = FM.Common.DataModel.Viewer.HelfoApplicationStatus;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Command methods here override base operations or add screen-specific ones, and the base
    /// class supplies the shared list plumbing.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS02)]
    public class S02NibViewModel : PrescriptionListBaseViewModel<S02NibViewModel, NibList, NibListItem, NibItemInfo>, IAllUpdateBlockAware
    {
        private bool isshowingstoppedprescriptions;
        private bool cannew;
        private bool cancreatetemplatefromprescription;
        private bool ischeckedfilterrflist;
        private bool ischeckedfilterrecalled;
        private Visibility rfpanevisibility;

        private readonly IS16HelfoApplicationPresenter s16Presenter;
        private readonly IS19NewFoodstuffPresenter s19NewFoodstuffPresenter;
        private readonly IS62CreateNewPrescriptionTemplatePresenter s62Presenter;
        private readonly IS35PrescriptionAndDeliveryMsgPresenter deliveryMsgPresenter;
        private readonly FM.Common.DataModel.ICodingSystems codingSystems;
        private readonly IDraftChainTextProvider draftChainTextProvider;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IStartWebBrowser webBrowser;
        private readonly IConfigurationService configurationService;
        /// <summary>
        /// Nib items passed to VibList with InVib false, kept so that a service reload in
        /// LoadItemsCallback can put them back in place of the reloaded copies.
        /// </summary>
        private IList<NibItemInfo> notInVibItemsFromS00;

        #region Properties

        /// <summary>
        /// Its change notification triggers IsShowingStoppedPrescriptionsChanged through the
        /// constructor's callback, so setting it starts a reload from VibService.
        /// </summary>
        public bool IsShowingStoppedPrescriptions
        {
            get
            {
                return isshowingstoppedprescriptions;
            }
            set
            {
                isshowingstoppedprescriptions = value;
                RaisePropertyChanged("IsShowingStoppedPrescriptions");
            }
        }

        /// <summary>
        /// Computed in OnContextChanged from read-only mode, context presence and the
        /// medicine-search privilege.
        /// </summary>
        public bool CanNew
        {
            get
            {
                return cannew;
            }

            set
            {
                cannew = value;
                RaisePropertyChanged("CanNew");
            }
        }

        public bool CanCreateTemplateFromPrescription
        {
            get
            {
                return cancreatetemplatefromprescription;
            }

            set
            {
                cancreatetemplatefromprescription = value;
                RaisePropertyChanged("CanCreateTemplateFromPrescription");
            }
        }

        /// <summary>
        /// Both filter flags are passed to Rf.Filter together, so changing either one re-applies
        /// the combined filter.
        /// </summary>
        public bool IsCheckedFilterRfList
        {
            get
            {
                return ischeckedfilterrflist;
            }

            set
            {
                ischeckedfilterrflist = value;
                RaisePropertyChanged("IsCheckedFilterRfList");
            }
        }

        public bool IsCheckedFilterRecalled
        {
            get
            {
                return ischeckedfilterrecalled;
            }

            set
            {
                ischeckedfilterrecalled = value;
                RaisePropertyChanged("IsCheckedFilterRecalled");
            }
        }

        /// <summary>
        /// Starts collapsed and becomes visible only when SetNibList builds an Rf list with at
        /// least one item.
        /// </summary>
        public Visibility RfPaneVisibility
        {
            get
            {
                return rfpanevisibility;
            }
            set
            {
                rfpanevisibility = value;
                RaisePropertyChanged("RfPaneVisibility");
            }
        }

        /// <summary>
        /// Unlike the other properties it raises no change notification, and it is only set in
        /// OnContextChanged.
        /// </summary>
        public bool IsUserInReadOnlyMode { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Most dependencies go straight to the base class; this constructor stores only those used
        /// by the members below.
        /// </summary>
        public S02NibViewModel(IClock clock, IVibService vibService, IRenewVibItems renewer, IRecallVibItems recaller, IS16HelfoApplicationPresenter s16Presenter, IS27SpecifyReasonForDiscontinuationPresenter s27Presenter, IImportVibItems<NibListItem, NibItemInfo> importer, IUndoVibItems undoer, IDeleteCaveAndVibItem deleter, IRfStatusInformationProvider rfStatusInformationProvider, IChangeVibItems changer, IS19NewFoodstuffPresenter s19NewFoodstuffPresenter, IS62CreateNewPrescriptionTemplatePresenter s62Presenter, IMessageBoxPresenter messageBoxPresenter, ICheckUserPrivilege checkUserPrivilege, IAkJournalService journalService, IS35PrescriptionAndDeliveryMsgPresenter deliveryMsgPresenter, FM.Common.DataModel.ICodingSystems codingSystems, IDraftChainTextProvider draftChainTextProvider, ILibCommentService libCommentService, ILibCommentPresenter libCommentPresenter, IUserService userService, IInstitutionService institutionService, IStartWebBrowser webBrowser, IConfigurationService configurationService, IPrintVib printVib)
            : base(clock, vibService, renewer, recaller, changer, undoer, deleter, rfStatusInformationProvider, importer, messageBoxPresenter, checkUserPrivilege, journalService, libCommentService, libCommentPresenter, s27Presenter, userService, institutionService, printVib)
        {
            this.s19NewFoodstuffPresenter = s19NewFoodstuffPresenter;
            this.s62Presenter = s62Presenter;
            this.deliveryMsgPresenter = deliveryMsgPresenter;
            this.codingSystems = codingSystems;
            this.s16Presenter = s16Presenter;
            this.draftChainTextProvider = draftChainTextProvider;
            this.webBrowser = webBrowser;
            this.configurationService = configurationService;
            this.messageBoxPresenter = messageBoxPresenter;

            // An empty list is assigned so the Vib list exists before the first load; SetNibList
            // replaces it later.
            RfPaneVisibility = Visibility.Collapsed;
            Vib = new NibList(new List<NibItemInfo>(),
                              deliveryMsgPresenter.ShowMsgAndDeliveriesAndGetDate,
                              Context, clock, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider);

            // From here on, changing the toggle reloads data and changing either filter re-filters
            // Rf.
            CallbackFor<bool>(x => x.IsShowingStoppedPrescriptions).Is(IsShowingStoppedPrescriptionsChanged);
            CallbackFor<bool>(x => x.IsCheckedFilterRfList).Is(() => Rf?.Filter(IsCheckedFilterRfList, IsCheckedFilterRecalled));
            CallbackFor<bool>(x => x.IsCheckedFilterRecalled).Is(() => Rf?.Filter(IsCheckedFilterRfList, IsCheckedFilterRecalled));
            // This is set after the callbacks exist, so the callback fires; Rf may still be null
            // and is skipped then, but VibList applies this flag once Rf exists.
            IsCheckedFilterRecalled = true;
        }

        #endregion

        /// <summary>
        /// The new ids are selected before the reload so that the rebuilt list can restore them as
        /// the selection; the grid then refreshes on the item with the first new id, if the current
        /// Vib already contains it.
        /// </summary>
        public void New()
        {
            IList<Guid> newPrescriptions = s19NewFoodstuffPresenter.CreateNewPrescription();
            SetSelectedVibItems(newPrescriptions);
            RaiseReloadVibListEvent();
            if (newPrescriptions.Any())
            {
                Vib.RefreshDataGrid(Vib.Items.FirstOrDefault(x => x.Item.VibItemId == newPrescriptions.First()));
            }
        }

        public void RaiseReloadVibListEvent()
        {
            RaiseReloadVibList();
        }

        /// <summary>
        /// Button index 0 (the default) stops the selected prescriptions instead of recalling them;
        /// index 1 recalls them.
        /// </summary>
        public override void Recall()
        {
            int result = messageBoxPresenter.ShowQuestion(I18N.S01To05RecallMessageTitle,
                I18N.S01To05RecallMessageText,
                MessageBoxButtons.Create(I18N.S01To05RecallMessageSeponerButton, I18N.S01To05RecallMessageRecallButton)
                    .DefaultButtonIndexIs(0));

            // The selection is copied before the dialog result is checked, so the recall and the
            // later grid refresh work on the items selected when the user answered.
            var selected = GetSelectedVibItems().ToList();
            if (result == 0)
            {
                StopPrescription(true);
                return;
            }

            // The callback adds any returned items to S00 with all update flags and selects the
            // returned ids.
            Recaller.Recall(selected.Select(p => p.ItemInfo), res =>
            {
                if (res.Any()) S00.AddPrescriptions(res, UpdateFlags.All, true);
                SetSelectedVibItems(res.Select(r => r.VibItemId));
            }, Context.User, Context.Patient.LimitedInfo);
            Vib.RefreshDataGrid(selected[0]);
        }

        /// <summary>
        /// Acts on every item currently selected in the Vib list.
        /// </summary>
        public override bool StopPrescription(bool updateApprovedBy)
        {
            List<NibListItem> items = Vib.SelectedItems.ToList();
            return StopPrescriptionList(items, true, updateApprovedBy);
        }

        /// <summary>
        /// Only opens the configured web-portal address in an external browser; nothing is sent
        /// from here.
        /// </summary>
        public override void SendRequestToHelfo()
        {
            webBrowser.OpenExternalLink(configurationService.HelfoWebPortalUrl);
        }

        /// <summary>
        /// A null list counts as empty. The not-in-Vib items are recorded first, because the
        /// stopped-prescriptions path reloads from the service and the given list is then used only
        /// for that record.
        /// </summary>
        public override void VibList(IEnumerable<VibItemInfoBase> vibList, bool restoreItemSelection = true)
        {
            if (vibList == null)
            {
                vibList = new List<VibItemInfoBase>();
            }

            notInVibItemsFromS00 = vibList.Where(nibItem => nibItem.IsNib && !nibItem.InVib).Select(nibItem => (NibItemInfo)nibItem).ToList();

            if (IsShowingStoppedPrescriptions)
            {
                VibService.LoadActiveAndStoppedNibItemsInfoForPatient(Context.Patient.Id, LoadItemsCallback);
            }
            else
            {
                // Without stopped prescriptions the given items are used directly, keeping only
                // those flagged IsNib.
                var result = vibList.Where(nibItem => nibItem.IsNib).Select(nibItem => (NibItemInfo)nibItem).ToList();
                SetNibList(result);
            }

            // This runs right away, even when the reload is still pending. Rf can be null here,
            // as in the constructor callbacks, until the pending reload reaches SetNibList.
            Rf?.Filter(IsCheckedFilterRfList, IsCheckedFilterRecalled);
        }

        /// <summary>
        /// Only the delete permission on the context triggers a refresh of the button states here.
        /// </summary>
        protected override void OnContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CanDeleteCaveAndVibItems")
            {
                UpdateVibButtonStatus();
            }
        }

        /// <summary>
        /// Rf is cleared so that it stays empty until SetNibList builds it again with data for the
        /// new context.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);
            Rf = null;
            IsUserInReadOnlyMode = newValue != null && newValue.IsReadOnly;
            // CanNew needs all three: not read-only, a context, and the CanSearchMedicin privilege
            // for its user.
            CanNew = !IsUserInReadOnlyMode && Context != null && checkUserPrivilege.CanSearchMedicin(Context.User);
        }

        /// <summary>
        /// The base flags are computed first and then narrowed with &amp;=, so this method can
        /// switch CanRenew, CanStopPrescription and CanRenewAll off but never on.
        /// </summary>
        public override void UpdateVibButtonStatus()
        {
            base.UpdateVibButtonStatus();

            List<NibListItem> selectedVibItems = GetSelectedVibItems().ToList();
            // Every selected item must have a Helfo status other than None or Rejected, or a
            // nutrition code starting with the Fenylketonuri product-group prefix. For example,
            // one Rejected item with a code outside that prefix turns CanRenew off. An empty
            // selection passes All, so the base value stands.
            CanRenew &= Vib.SelectedItems.All(x => !(x.HelfoStatus == HelfoApplicationStatus.None || x.HelfoStatus == HelfoApplicationStatus.Rejected) || x.Item.NutritionCode.StartsWith(codingSystems.ProductGroup.Fenylketonuri));
            CanStopPrescription &= Vib.SelectedItems.All(x => x.IsActive);
            // Requires one active item and one item passing the Helfo test; these can be different
            // items.
            CanRenewAll &= Vib.Items.Any(x => x.IsActive) && Vib.Items.Any(x => !(x.HelfoStatus == HelfoApplicationStatus.None || x.HelfoStatus == HelfoApplicationStatus.Rejected) || x.Item.NutritionCode.StartsWith(codingSystems.ProductGroup.Fenylketonuri));
            // This flag is assigned rather than combined, so it depends only on the context user's
            // privilege.
            CanSendRequestToHelfo = Context != null && checkUserPrivilege.CanSendHelfoApplications(Context.User);
            NibItemInfo itemInfo = IsOnlyOneVibItemSelected() ? selectedVibItems.First().Item : null;
            // A template can only be made when exactly one item is selected and the user is not
            // read-only.
            CanCreateTemplateFromPrescription = !IsUserInReadOnlyMode && itemInfo != null;
        }

        protected override string GetTitle()
        {
            // Only active items are counted; before any list exists the count is 0.
            return I18N.S02Title(Vib == null ? 0 : Vib.Items.Count(x => x.IsActive));
        }

        /// <summary>
        /// Button states are refreshed before the asynchronous load starts, and the list itself
        /// changes when LoadItemsCallback runs. Context.Patient must be set.
        /// </summary>
        private void IsShowingStoppedPrescriptionsChanged()
        {
            UpdateVibButtonStatus();
            if (IsShowingStoppedPrescriptions)
            {
                // With the toggle on, active and stopped items are loaded; with it off, active,
                // future-stopped and pending-recall items are loaded.
                VibService.LoadActiveAndStoppedNibItemsInfoForPatient(Context.Patient.Id, LoadItemsCallback);
            }
            else
            {
                VibService.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(Context.Patient.Id, LoadItemsCallback);
            }
        }

        /// <summary>
        /// A failed result leaves both lists unchanged.
        /// </summary>
        private void LoadItemsCallback(IResult<IEnumerable<VibItemInfoBase>> result)
        {
            if (result.Successful)
            {
                List<NibItemInfo> list = result.Value.Where(vibItem => vibItem.IsNib).Select(vibItem => (NibItemInfo)vibItem).ToList();
                if (notInVibItemsFromS00 != null)
                {
                    // Each remembered item replaces the reloaded item with the same PrescriptionId
                    // or is appended. Example: the service returns A (P1) and B (P2), and the
                    // remembered list holds C (P2); the result is A, C.
                    foreach (NibItemInfo notInVibItem in notInVibItemsFromS00)
                    {
                        NibItemInfo itemInfo = list.FirstOrDefault(x => x.PrescriptionId == notInVibItem.PrescriptionId); 
                        if(itemInfo != null)
                        {
                            list.Remove(itemInfo);
                        }
                        list.Add(notInVibItem);
                    }
                }
                SetNibList(list);
            }
        }

        /// <summary>
        /// The same input is split between Vib and Rf, and each list is rebuilt with new grid and
        /// selection hooks, so earlier callbacks attached to the old lists no longer apply.
        /// </summary>
        private void SetNibList(IList<NibItemInfo> nibList, bool updateItemSelection = true)
        {
            if (nibList == null)
            {
                nibList = new List<NibItemInfo>();
            }

            // Without stopped items Vib keeps InVib items that ShouldBeVisible accepts. With
            // stopped items it also keeps any item whose stop date is set and earlier than now.
            var nibs = nibList
                .Where(nibItem => (!IsShowingStoppedPrescriptions && nibItem.InVib && ShouldBeVisible(nibItem)) ||
                                  (IsShowingStoppedPrescriptions && ((nibItem.InVib && ShouldBeVisible(nibItem)) ||
                                                             (nibItem.VibItemTreatmentStopDate != DateTime.MinValue &&
                                                              nibItem.VibItemTreatmentStopDate < clock.Now))))
                .ToList();

            // Items currently in receipt
            Vib = new NibList(nibs, deliveryMsgPresenter.ShowMsgAndDeliveriesAndGetDate,
                              Context, clock, RfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider);
            // The grid is only bound when the view has supplied it, so a list built before that
            // has no grid until the next rebuild.
            if (VibDatagrid != null)
            {
                Vib.InitializeDataGrid(VibDatagrid, 0, DataGridSelectionMode.Extended);
                Vib.CallbackFor(x => x.Items).Is(() => SetFocusedDataGrid(VibDatagrid.Name));
            }
            // ExecuteNow runs the button update at once, so the command flags match the new, still
            // empty, selection before selection is restored.
            Vib.CallbackFor(x => x.SelectedItems).Is(UpdateVibButtonStatus).ExecuteNow();
            Vib.CallbackFor(x => x.SelectedItems).Is(TrackSelectedVib);

            // Vib selection is restored only on request, while Rf selection below is always
            // restored.
            if (updateItemSelection)
            {
                RestoreVibSelection();
            }

            // Without stopped items Rf gets every item not in the Vib, so an InVib item that
            // ShouldBeVisible rejects lands in neither list. With stopped items Rf gets each item
            // whose PrescriptionId is not already in Vib.
            var nibList2 = nibList
                .Where(nibItem => (!IsShowingStoppedPrescriptions && !nibItem.InVib) ||
                                  (IsShowingStoppedPrescriptions &&
                                    nibs.All(x => x.PrescriptionId != nibItem.PrescriptionId)))
                .ToList();  // Items in in receipt history

            // Items in NiB receipt history
            Rf = new NibList(nibList2, null, Context, clock, RfStatusInformationProvider, checkUserPrivilege,
                draftChainTextProvider);

            if (RfDatagrid != null)
            {
                Rf.InitializeDataGrid(RfDatagrid, 0, DataGridSelectionMode.Extended);
                Rf.CallbackFor(x => x.Items).Is(() => SetFocusedDataGrid(RfDatagrid.Name));
            }
            Rf.CallbackFor(x => x.SelectedItems).Is(UpdateRfButtonStatus).ExecuteNow();
            Rf.CallbackFor(x => x.SelectedItems).Is(TrackSelectedRfItem);

            RestoreRfSelection();
            UpdateRfInformationWatermark();

            RfPaneVisibility = Rf.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Without stopped items the base behaviour is used. Otherwise only active, renewable items
        /// are renewed, and the user is told which of the other items are skipped.
        /// </summary>
        public override void RenewAll()
        {
            if (!IsShowingStoppedPrescriptions)
            {
                base.RenewAll();
            }
            else
            {
                List<NibListItem> list = Vib.Items.Where(x => x.ItemInfo.CanRenew && x.IsActive).ToList();
                List<NibListItem> stoppedList = Vib.Items.Except(list).ToList();
                // Items in state M1Pending are skipped without being listed in the notice.
                List<NibListItem> filtered = stoppedList.Where(vib => vib.Item.VibItemState != VibItemStates.M1Pending).ToList();

                if (filtered.Count > 0)
                {
                    string text = string.Format("{0}{1}", I18N.S01To05ItemsNotRewnewed, ":");
                    // Builds "header:" followed by one line per item, "Name - reason", using the
                    // generic reason text when an item gives none.
                    text = filtered.Aggregate(text,
                        (current, item) => string.Format("{0}{1}{2} - {3}",
                            current, Environment.NewLine, item.Name,
                            !string.IsNullOrWhiteSpace(item.Item.ReasonForCannotRenew)
                                ? item.Item.ReasonForCannotRenew
                                : I18N.CannotRenewReasonForSomeReason));

                    MessageBoxPresenter.ShowNotification(I18N.S01To05NotAllItemsWillBeRenewedTitle, text, I18N.UiOkButton, false);
                }

                // Renewal runs after the notice even when no item qualifies.
                DoRenew(list);
            }
        }

        /// <summary>
        /// The template is built from the first selected item's data.
        /// </summary>
        public void CreateTemplateFromPrescription()
        {
            if (GetSelectedVibItems().First() != null)
            {
                s62Presenter.ShowCreateNewTemplate(GetSelectedVibItems().First().Item);
            }
        }
    }
}
