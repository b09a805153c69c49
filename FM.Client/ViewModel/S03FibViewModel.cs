/*
 * Shows a patient's FIB prescriptions in two lists: Vib, the main grid, and Rf, a pane for items
 * outside Vib. VibList receives items and either builds both lists at once or, when stopped
 * prescriptions are shown, asks VibService for a fresh load whose result arrives in
 * LoadItemsCallback. SetFibList then splits the items, rebuilds both FibList objects, binds them
 * to any attached data grids and wires their selection callbacks. notInVibItemsFromS00 is written
 * by VibList and read by LoadItemsCallback, so it only reflects the most recent VibList call. The
 * command methods act on the items selected in Vib.
 */
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S03;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using System.Linq.Expressions;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS03)]
    public class S03FibViewModel : PrescriptionListBaseViewModel<S03FibViewModel, FibList, FibListItem, FibItemInfo>, IAllUpdateBlockAware
    {
        private bool isshowingstoppedprescriptions;
        private bool cannew;
        private bool cancreatetemplatefromprescription;
        private bool ischeckedfilterrflist;
        private bool ischeckedfilterrecalled;
        private Visibility rfpanevisibility;
        private readonly IS20NewMedicalDisposablePresenter s20NewMedicalDisposablePresenter;
        private readonly IS62CreateNewPrescriptionTemplatePresenter s62Presenter;
        private readonly IS35PrescriptionAndDeliveryMsgPresenter deliveryMsgPresenter;
        private readonly IDraftChainTextProvider draftChainTextProvider;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        /// <summary>
        /// FIB items flagged as not InVib, captured by each VibList call; null until VibList first
        /// runs.
        /// </summary>
        private IList<FibItemInfo> notInVibItemsFromS00;

        /// <summary>
        /// Each setter raises PropertyChanged on every assignment without comparing against the old
        /// value.
        /// </summary>
        public bool IsShowingStoppedPrescriptions { get { return isshowingstoppedprescriptions; } set { isshowingstoppedprescriptions = value; RaisePropertyChanged("IsShowingStoppedPrescriptions"); } }
        public bool CanNew { get { return cannew; } set { cannew = value; RaisePropertyChanged("CanNew"); } }
        public bool CanCreateTemplateFromPrescription { get { return cancreatetemplatefromprescription; } set { cancreatetemplatefromprescription = value; RaisePropertyChanged("CanCreateTemplateFromPrescription"); } }
        public bool IsCheckedFilterRfList { get { return ischeckedfilterrflist; } set { ischeckedfilterrflist = value; RaisePropertyChanged("IsCheckedFilterRfList"); } }
        public bool IsCheckedFilterRecalled { get { return ischeckedfilterrecalled; } set { ischeckedfilterrecalled = value; RaisePropertyChanged("IsCheckedFilterRecalled"); } }
        public Visibility RfPaneVisibility { get { return rfpanevisibility; } set { rfpanevisibility = value; RaisePropertyChanged("RfPaneVisibility"); } }
        /// <summary>
        /// Raises no notification and is only read in UpdateVibButtonStatus, so a change takes
        /// effect at the next status update.
        /// </summary>
        public bool IsUserInReadOnlyMode { get; set; }


        public S03FibViewModel(IClock clock, IRenewVibItems renewer, IVibService vibService, IRecallVibItems recaller,
            IS27SpecifyReasonForDiscontinuationPresenter s27Presenter,
            IImportVibItems<FibListItem, FibItemInfo> importer,
            IUndoVibItems undoer,
            IDeleteCaveAndVibItem deleter,
            IRfStatusInformationProvider rfStatusInformationProvider,
            IChangeVibItems changer,
            IS20NewMedicalDisposablePresenter s20NewMedicalDisposablePresenter,
            IS62CreateNewPrescriptionTemplatePresenter s62Presenter,
            IMessageBoxPresenter messageBoxPresenter,
            ICheckUserPrivilege checkUserPrivilege,
            IAkJournalService journalService,
            IS35PrescriptionAndDeliveryMsgPresenter deliveryMsgPresenter,
            IDraftChainTextProvider draftChainTextProvider,
            ILibCommentService libCommentService,
            ILibCommentPresenter libCommentPresenter,
            IUserService userService,
            IInstitutionService institution,
            IPrintVib printVib) :
            base(clock, vibService, renewer, recaller, changer, undoer, deleter, rfStatusInformationProvider, importer, messageBoxPresenter, checkUserPrivilege, journalService, libCommentService, libCommentPresenter, s27Presenter, userService, institution, printVib)
        {            
            this.s20NewMedicalDisposablePresenter = s20NewMedicalDisposablePresenter;
            this.s62Presenter = s62Presenter;
            this.deliveryMsgPresenter = deliveryMsgPresenter;
            this.draftChainTextProvider = draftChainTextProvider;
            this.messageBoxPresenter = messageBoxPresenter;

            // Vib starts as an empty list so GetTitle and the button checks have a list before the
            // first load; Rf stays null until SetFibList, hence the null-conditional calls on it.
            RfPaneVisibility = Visibility.Collapsed;
            Vib = new FibList(new List<FibItemInfo>(), deliveryMsgPresenter.ShowMsgAndDeliveriesAndGetDate, clock, Context, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider);
            CallbackFor<bool>(x => x.IsShowingStoppedPrescriptions).Is(IsShowingStoppedPrescriptionsChanged);
            CallbackFor<bool>(x => x.IsCheckedFilterRfList).Is(() => { Rf?.Filter(IsCheckedFilterRfList, IsCheckedFilterRecalled); });
            CallbackFor<bool>(x => x.IsCheckedFilterRecalled).Is(() => { Rf?.Filter(IsCheckedFilterRfList, IsCheckedFilterRecalled); });
            // Set after the callbacks are registered; Rf is still null here, so the filter call
            // does nothing until a list exists.
            IsCheckedFilterRecalled = true;
        }

        /// <summary>
        /// Forcefully reloads VibList from DB(has to use RaiseReloadVibListEvent, since we are using MVVM here)
        /// </summary>
        public void RaiseReloadVibListEvent()
        {
            RaiseReloadVibList();
        }

        public void New()
        {
            // The returned ids are handed to SetSelectedVibItems before the list reload is raised.
            var prescriptionIds = s20NewMedicalDisposablePresenter.CreateNewPrescription();
            SetSelectedVibItems(prescriptionIds);
            // RefreshFibList ignores its argument and only raises the reload.
            this.RefreshFibList<S03FibViewModel>(this);
        }

        public override void Recall()
        {
            // Index 0 is the first button and the default; a result of 0 stops the selected
            // prescriptions, and any other value recalls them.
            var recallOrCancel = this.messageBoxPresenter.ShowQuestion(I18N.S01To05RecallMessageTitle, I18N.S01To05RecallMessageText, MessageBoxButtons.Create(I18N.S01To05RecallMessageSeponerButton, I18N.S01To05RecallMessageRecallButton).DefaultButtonIndexIs(0));
            // Captured before branching; the recall path reads items[0], so it expects at least
            // one selected item.
            List<FibListItem> items = GetSelectedVibItems().ToList();
            if (recallOrCancel == 0)
            {
                StopPrescription(true);
            }
            else
            {
                // The callback adds the returned items to S00 with UpdateFlags.All when there are
                // any, and always selects them by VibItemId.
                Recaller.Recall(items.Select(p => p.ItemInfo),
                    res => { if (res.Any()) S00.AddPrescriptions(res, UpdateFlags.All, true); SetSelectedVibItems(res.Select(r => r.VibItemId)); },
                    Context.User, Context.Patient.LimitedInfo);
                // Runs right after Recall is called; whether the callback has already run depends
                // on Recaller.
                Vib.RefreshDataGrid(items[0]);
            }

        }

        public override bool StopPrescription(bool updateApprovedBy)
        {
            List<FibListItem> items = Vib.SelectedItems.ToList();
            // Works on Vib.SelectedItems directly rather than on GetSelectedVibItems.
            return StopPrescriptionList(items, true, updateApprovedBy);
        }

        public override void VibList(IEnumerable<VibItemInfoBase> vibList, bool restoreItemSelection = true)
        {
            //Should avoid to get non FIB prescriptions but ...
            // ... for some reason we get some 
            if (vibList == null)
            {
                // A null list is treated as empty, so notInVibItemsFromS00 becomes empty and the
                // non-stopped path clears both lists.
                vibList = new List<VibItemInfoBase>();
            }

            
           // Find Items that are not vib
            this.notInVibItemsFromS00 = vibList
                .Where(fibItem => fibItem.IsFib && !fibItem.InVib)
                .Select(fibItem => (FibItemInfo) fibItem)
                .ToList();

            if (IsShowingStoppedPrescriptions)
            {
                // The incoming list is otherwise ignored here; the callback calls SetFibList with
                // its default, so restoreItemSelection is not applied.
                VibService.LoadActiveAndStoppedFibItemsInfoForPatient(Context.Patient.Id, LoadItemsCallback);
            }
            else
            {
                // Both InVib and non-InVib items are passed on; SetFibList splits them between Vib
                // and Rf.
                var fibList = vibList.Where(fibItem => fibItem.IsFib).Select(fibItem => (FibItemInfo) fibItem).ToList();
                SetFibList(fibList, restoreItemSelection);

            }
            // Rf is replaced in SetFibList, so this filter only acts on the new pane when
            // SetFibList ran synchronously; on the stopped path it may still reach the previous
            // Rf, or none when it was cleared.
            Rf?.Filter(IsCheckedFilterRfList, IsCheckedFilterRecalled);
        }

        protected override void OnContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only this property name is handled, and the base handler is not called.
            if (e.PropertyName == "CanDeleteCaveAndVibItems")
                UpdateVibButtonStatus();
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);
            // Clears the previous context's pane, so the Rf filter calls do nothing until
            // SetFibList builds a new one.
            Rf = null;
            // For example, a non-read-only new context still gives false when the user lacks the
            // medicine search privilege.
            CanNew = newValue != null && !newValue.IsReadOnly && this.Context != null && checkUserPrivilege.CanSearchMedicin(this.Context.User);

        }

        protected override string GetTitle()
        {
            // Counts only active items, giving 0 when Vib is null.
            return I18N.S03Title(Vib?.Items.Count(x => x.IsActive) ?? 0);
        }

        public override void UpdateVibButtonStatus()
        {
            base.UpdateVibButtonStatus();
            // The bitwise & keeps a false from the base method; stopping also needs every selected
            // item to be active, and an empty selection leaves the base result as it is.
            CanStopPrescription = CanStopPrescription & Vib.SelectedItems.All(x => x.IsActive);
            // Renew all also requires at least one active item in the list.
            CanRenewAll = CanRenewAll & Vib.Items.Any(x => x.IsActive);
            // Template creation is offered only when exactly one item is selected and the user is
            // not in read-only mode.
            var fibItemInfo = IsOnlyOneVibItemSelected() ? GetSelectedVibItems().First().Item : null;
            CanCreateTemplateFromPrescription = !IsUserInReadOnlyMode && fibItemInfo != null;
        }

        private void IsShowingStoppedPrescriptionsChanged()
        {
            // Runs before the load completes, so it still sees the current lists.
            UpdateVibButtonStatus();
            if (IsShowingStoppedPrescriptions)
            {
                VibService.LoadActiveAndStoppedFibItemsInfoForPatient(Context.Patient.Id, LoadItemsCallback);
            }
            else
            {
                // The non-stopped view loads active, future-stopped and pending-recall items
                // instead.
                VibService.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(Context.Patient.Id, LoadItemsCallback);
            }

        }

        private void RefreshFibList<T>(T obj)
        {
            RaiseReloadVibList();
        }

        private void LoadItemsCallback(IResult<IEnumerable<VibItemInfoBase>> result)
        {
            // On failure nothing changes and both lists keep their current items.
            if (result.Successful)
            {
                var fibList = result.Value.Where(vibItem => vibItem.IsFib).Select(vibItem => (FibItemInfo) vibItem).ToList();
                //Add the ones that aren't in VIB
                if (notInVibItemsFromS00 != null)
                {
                    foreach (var item in notInVibItemsFromS00)
                    {
                        // A loaded item with the same PrescriptionId is replaced by the captured
                        // one, which is appended at the end; for loaded A, B and captured B, the
                        // result is A followed by the captured B.
                        var exists = fibList.FirstOrDefault(x => x.PrescriptionId == item.PrescriptionId);
                        if (exists != null)
                        {
                            fibList.Remove(exists);
                        }

                        fibList.Add(item);
                    }
                }
                SetFibList(fibList);
            }
        }

        private void SetFibList(IList<FibItemInfo> fibList, bool updateItemSelection = true)
        {

            if (fibList == null)
            {
                fibList = new List<FibItemInfo>();
            }
            // Without stopped items this keeps items that are InVib and pass ShouldBeVisible. With
            // stopped items it also keeps any item whose stop date is set and before clock.Now, so
            // a non-InVib item stopped yesterday lands in Vib.
            var fibs = fibList.Where(fibItem => !(IsShowingStoppedPrescriptions || !fibItem.InVib || !ShouldBeVisible(fibItem)) ||
                IsShowingStoppedPrescriptions && 
                    (!(!fibItem.InVib || !ShouldBeVisible(fibItem)) ||
                     fibItem.VibItemTreatmentStopDate != DateTime.MinValue && fibItem.VibItemTreatmentStopDate < clock.Now
                     )
                ).ToList();
            // A new FibList is built on every call, and the callbacks below are registered on that
            // new instance.
            Vib = new FibList(fibs, deliveryMsgPresenter.ShowMsgAndDeliveriesAndGetDate, clock, Context,
                RfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider);

            // The grid may not be attached yet; the list is then created without grid binding.
            if (VibDatagrid != null)
            {
                Vib.InitializeDataGrid(VibDatagrid, selectionMode: DataGridSelectionMode.Extended);
                Vib.CallbackFor(x => x.Items).Is(() => SetFocusedDataGrid(VibDatagrid.Name));
            }


            // ExecuteNow refreshes the button state immediately for the new list.
            Vib.CallbackFor(x => x.SelectedItems).Is(UpdateVibButtonStatus).ExecuteNow();
            Vib.CallbackFor(x => x.SelectedItems).Is(TrackSelectedVib);



            // VibList passes restoreItemSelection here; LoadItemsCallback always restores.
            if (updateItemSelection)
            {
                RestoreVibSelection();
            }

            // Without stopped items, Rf gets every non-InVib item. With stopped items, it gets
            // items whose PrescriptionId is absent from fibs, so an item already placed in Vib
            // never appears twice.
            var rfList = fibList.Where(fibItem => !(IsShowingStoppedPrescriptions || fibItem.InVib) || IsShowingStoppedPrescriptions &&
                                                  fibs.All(x => x.PrescriptionId != fibItem.PrescriptionId))
                .ToList();
            // No delivery-message callback is passed for the Rf list.
            Rf = new FibList(rfList, null, clock, Context, RfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider);
            if (RfDatagrid != null)
            {
                Rf.InitializeDataGrid(RfDatagrid, selectionMode: DataGridSelectionMode.Extended);
                Rf.CallbackFor(x => x.Items).Is(() => SetFocusedDataGrid(RfDatagrid.Name));
            }

            Rf.CallbackFor(x => x.SelectedItems).Is(UpdateRfButtonStatus).ExecuteNow();
            Rf.CallbackFor(x => x.SelectedItems).Is(TrackSelectedRfItem);
            RestoreRfSelection();
            UpdateRfInformationWatermark();
            // The pane is shown only when Rf has at least one item.
            RfPaneVisibility = Rf.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        public override void RenewAll()
        {
            if (IsShowingStoppedPrescriptions)
            {
                // In the stopped view only active items that can be renewed are renewed.
                var renewedItems = Vib.Items.Where(x => x.ItemInfo.CanRenew && x.IsActive).ToList();
                // Excpt the renewed ones is nog beeing renewed, due to som reasen. 
                var notRenewedItems = Vib.Items.ToList().Except(renewedItems).ToList();
                // M1Pending items are left out of the warning but still not renewed.
                var notChanelledAndNotRenewwed = notRenewedItems
                    .Where(vib => vib.Item.VibItemState != VibItemStates.M1Pending)
                    .ToList();
                if (notChanelledAndNotRenewwed.Count > 0)
                {
                    var warningMessage = $"{I18N.S01To05ItemsNotRewnewed}:";
                    // Each skipped item adds a line "name - reason", using the generic reason text
                    // when ReasonForCannotRenew is blank.
                    warningMessage =
                        notChanelledAndNotRenewwed.Aggregate<FibListItem, string>(warningMessage, (current, item) =>
                        $"{current}{Environment.NewLine}{item.Name} - {(!string.IsNullOrWhiteSpace(item.Item.ReasonForCannotRenew) ? item.Item.ReasonForCannotRenew : I18N.CannotRenewReasonForSomeReason)}");
                    MessageBoxPresenter.ShowNotification(I18N.S01To05NotAllItemsWillBeRenewedTitle, warningMessage, I18N.UiOkButton);
                }


                // Called even when renewedItems is empty, after the warning has been shown.
                DoRenew(renewedItems);


            }
            else
            {
                // Without stopped items, renewing is left entirely to the base class.
                base.RenewAll();
            }
}

        public void CreateTemplateFromPrescription()
        {
            // First() needs at least one selected item; the check only guards against a null
            // element.
            if (GetSelectedVibItems().First() != null)
            {
                s62Presenter.ShowCreateNewTemplate(GetSelectedVibItems().First().Item, false);
            }
        }
    }
}
