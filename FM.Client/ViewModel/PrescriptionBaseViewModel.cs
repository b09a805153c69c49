using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Common part of the prescription screens (S01-S05): the VIB list, its selection, the
    /// renew / undo / recall actions shared by the screens, and the link to the patient contact
    /// screen (S00) that holds the patient's prescriptions.
    /// </summary>
    public abstract class PrescriptionBaseViewModel<T, TVibList, TVibListItem, TItemInfo> : ContextAwareViewModelBase<T>, IAllUpdateBlockAware
        where T : PrescriptionBaseViewModel<T, TVibList, TVibListItem, TItemInfo>
        where TVibList : VibListBase<TVibList, TVibListItem, TItemInfo>
        where TVibListItem : VibListItemBase<TVibListItem, TItemInfo>
        where TItemInfo : VibItemInfoBase
    {
        protected readonly IClock clock;
        protected readonly ICheckUserPrivilege checkUserPrivilege;
        protected readonly List<string> selectedRfIds = new List<string>();
        protected readonly List<Guid> selectedPrescriptionIds = new List<Guid>();
        private TVibList vib;
        private bool allUpdatesBlocked;
        private string initiallySelectedVib;
        private string title;
        private bool canRenew;
        private bool canRenewWithChange;
        private bool canRecall;
        private bool canUndo;
        private bool canShowDispensing;
        private bool canDoLocalEditsOnImport;

        protected PrescriptionBaseViewModel(IClock clock, IVibService vibService, IRenewVibItems renewer, IRecallVibItems recaller, IChangeVibItems changer, IUndoVibItems undoer, IDeleteCaveAndVibItem deleter, IRfStatusInformationProvider rfStatusInformationProvider, ICheckUserPrivilege checkUserPrivilege, IMessageBoxPresenter messageBoxPresenter, IAkJournalService journalService, ILibCommentService libCommentService, ILibCommentPresenter libCommentPresenter)
        {
            this.clock = clock;
            this.checkUserPrivilege = checkUserPrivilege;
            VibService = vibService;
            Renewer = renewer;
            Recaller = recaller;
            Changer = changer;
            Undoer = undoer;
            Deleter = deleter;
            RfStatusInformationProvider = rfStatusInformationProvider;
            MessageBoxPresenter = messageBoxPresenter;
            JournalService = journalService;
            LibCommentService = libCommentService;
            LibCommentPresenter = libCommentPresenter;
        }

        protected IVibService VibService { get; }
        protected IRenewVibItems Renewer { get; }
        protected IRecallVibItems Recaller { get; }
        protected IChangeVibItems Changer { get; }
        protected IUndoVibItems Undoer { get; }
        protected IDeleteCaveAndVibItem Deleter { get; }
        protected IRfStatusInformationProvider RfStatusInformationProvider { get; }
        protected IMessageBoxPresenter MessageBoxPresenter { get; }
        protected IAkJournalService JournalService { get; }
        protected ILibCommentService LibCommentService { get; }
        protected ILibCommentPresenter LibCommentPresenter { get; }

        /// <summary>
        /// The patient contact screen that holds this screen; set when the screen is shown.
        /// </summary>
        public IContainListOfPrescriptions S00 { get; set; }

        /// <summary>
        /// The VIB grid of the view (set by the view's code-behind).
        /// </summary>
        public DataGrid VibDatagrid { get; set; }

        public TVibList Vib
        {
            get { return vib; }
            set
            {
                vib = value;
                RaisePropertyChanged(x => x.Vib);
            }
        }

        public bool AllUpdatesBlocked
        {
            get { return allUpdatesBlocked; }
            set
            {
                allUpdatesBlocked = value;
                RaisePropertyChanged(x => x.AllUpdatesBlocked);
            }
        }

        /// <summary>
        /// Id (VIB item id as text, or RF id) of the row to select when the list is rebuilt.
        /// </summary>
        public string InitiallySelectedVib
        {
            get { return initiallySelectedVib; }
            set
            {
                initiallySelectedVib = value;
                RaisePropertyChanged(x => x.InitiallySelectedVib);
            }
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(x => x.Title);
            }
        }

        public bool CanRenew
        {
            get { return canRenew; }
            set
            {
                canRenew = value;
                RaisePropertyChanged(x => x.CanRenew);
            }
        }

        public bool CanRenewWithChange
        {
            get { return canRenewWithChange; }
            set
            {
                canRenewWithChange = value;
                RaisePropertyChanged(x => x.CanRenewWithChange);
            }
        }

        public bool CanRecall
        {
            get { return canRecall; }
            set
            {
                canRecall = value;
                RaisePropertyChanged(x => x.CanRecall);
            }
        }

        public bool CanUndo
        {
            get { return canUndo; }
            set
            {
                canUndo = value;
                RaisePropertyChanged(x => x.CanUndo);
            }
        }

        public bool CanShowDispensing
        {
            get { return canShowDispensing; }
            set
            {
                canShowDispensing = value;
                RaisePropertyChanged(x => x.CanShowDispensing);
            }
        }

        /// <summary>
        /// When set, an import takes one row at a time so that it can be edited locally.
        /// </summary>
        public bool CanDoLocalEditsOnImport
        {
            get { return canDoLocalEditsOnImport; }
            set
            {
                canDoLocalEditsOnImport = value;
                RaisePropertyChanged(x => x.CanDoLocalEditsOnImport);
            }
        }

        /// <summary>
        /// The patient's current medications (for interaction checks of new prescriptions).
        /// </summary>
        public List<LibItemInfo> CurrentMedications => S00?.CurrentMedicationList ?? new List<LibItemInfo>();

        public abstract void VibList(IEnumerable<VibItemInfoBase> vibList, bool restoreItemSelection = true);

        public abstract void Recall();

        /// <summary>
        /// The buttons that follow the VIB selection; each screen adds its own.
        /// </summary>
        public virtual void UpdateVibButtonStatus()
        {
            var selected = GetSelectedVibItems().ToList();
            var canEdit = Context != null && !Context.IsReadOnly && !AllUpdatesBlocked && selected.Any();
            var onlyOne = selected.Count == 1;
            CanRenew = canEdit && selected.All(x => x.Item.CanRenew);
            CanRenewWithChange = canEdit && onlyOne && selected[0].Item.CanRenewWithChange;
            CanRecall = canEdit && selected.All(x => x.Item.CanRecall);
            CanUndo = canEdit && onlyOne && selected[0].Item.CanUndo;
            CanShowDispensing = onlyOne;
        }

        protected abstract string GetTitle();

        public virtual void ExpandSelectedLine(IList addedItems, IList removedItems, string gridName)
        {
            foreach (var item in addedItems.OfType<TVibListItem>())
            {
                item.Expanded = true;
            }
            foreach (var item in removedItems.OfType<TVibListItem>())
            {
                item.Expanded = false;
            }
        }

        /// <summary>
        /// Renews the selected rows.
        /// </summary>
        public virtual void Renew()
        {
            DoRenew(GetSelectedVibItems().ToList());
        }

        public virtual void RenewWithChange()
        {
            RunRenewWithChange();
        }

        public void Undo()
        {
            DoUndo(GetSelectedVibItems().FirstOrDefault(), true);
        }

        protected virtual IEnumerable<TVibListItem> GetSelectedVibItems()
        {
            return Vib?.SelectedItems ?? Enumerable.Empty<TVibListItem>();
        }

        protected bool IsOnlyOneVibItemSelected()
        {
            return GetSelectedVibItems().Count() == 1;
        }

        protected bool IsAtLeastOneVibItemSelected()
        {
            return GetSelectedVibItems().Any();
        }

        protected TVibListItem GetItemByListItemId(Guid listItemId)
        {
            return Vib?.Items.FirstOrDefault(x => x.ListItemId == listItemId);
        }

        /// <summary>
        /// Remembers the VIB rows to select (by VIB item id) and selects them now.
        /// </summary>
        protected void SetSelectedVibItems(IEnumerable<Guid> vibItemIds)
        {
            selectedPrescriptionIds.Clear();
            if (vibItemIds != null)
            {
                selectedPrescriptionIds.AddRange(vibItemIds);
            }
            RestoreVibSelection();
        }

        protected virtual void SetSelectedRfItems(IEnumerable<string> rfIds)
        {
        }

        /// <summary>
        /// Selects the remembered VIB rows: the single initially selected one, else the list of
        /// remembered ids.
        /// </summary>
        protected void RestoreVibSelection()
        {
            if (Vib == null)
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(InitiallySelectedVib))
            {
                var item = Vib.Items.FirstOrDefault(x => x.Item.VibItemId.ToString() == InitiallySelectedVib);
                if (item != null && !item.IsSelected)
                {
                    item.IsSelected = true;
                }
            }
            else
            {
                foreach (var item in Vib.Items.Where(x => selectedPrescriptionIds.Contains(x.Item.VibItemId)))
                {
                    if (!item.IsSelected)
                    {
                        item.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Raised when the patient's prescriptions must be loaded again (S00 listens and
        /// rebuilds every list).
        /// </summary>
        public event EventHandler ReloadVibList;

        /// <summary>
        /// Raised when the delivery information of the LIB rows must be fetched again.
        /// </summary>
        public event EventHandler ReloadDeliveryInfo;

        protected void RaiseReloadVibList()
        {
            ReloadVibList?.Invoke(this, EventArgs.Empty);
        }

        protected void RaiseReloadDeliveryInfo()
        {
            ReloadDeliveryInfo?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Renews the given rows in one go; S00's lists are reloaded afterwards.
        /// </summary>
        protected void DoRenew(IList<TVibListItem> items)
        {
            if (items == null || !items.Any() || Context == null)
            {
                return;
            }
            Renewer.Renew(Context.Patient, Context.ResponsibleWard, items.Select(x => (VibItemInfoBase)x.Item).ToList(), I18N.S01To05RenewReason,
                Context.ResponsibleDoctorId, Context.AdmissionDateTime, CurrentMedications, Context.User, Context.IsPllMaintained);
            RaiseReloadVibList();
        }

        /// <summary>
        /// Renews one row; true when the renewal was made.
        /// </summary>
        protected bool RenewItem(TVibListItem item)
        {
            if (item == null || Context == null)
            {
                return false;
            }
            var renewed = Renewer.Renew(Context.Patient, Context.ResponsibleWard, item.Item, I18N.S01To05RenewReason,
                Context.ResponsibleDoctorId, Context.AdmissionDateTime, CurrentMedications, Context.User, Context.IsPllMaintained, true);
            if (renewed)
            {
                RaiseReloadVibList();
            }
            return renewed;
        }

        /// <summary>
        /// Opens the prescription editor on a renewal of the single selected row; true when a
        /// new prescription was made.
        /// </summary>
        protected bool RunRenewWithChange(bool convertToElectronicOrPrintoutPrescription = false, bool preventRecall = false)
        {
            var item = GetSelectedVibItems().FirstOrDefault();
            if (item == null || Context == null)
            {
                return false;
            }
            var newItem = Renewer.RenewWithChange(Context.Patient, item.Item, Context.AdmissionDateTime, CurrentMedications, Context.User, true,
                convertToElectronicOrPrintoutPrescription, preventRecall);
            if (newItem == null)
            {
                return false;
            }
            if (S00 != null)
            {
                S00.ExchangePrescriptions(new List<VibItemInfoBase> { newItem }, item.Item);
            }
            SetSelectedVibItems(new[] { newItem.VibItemId });
            return true;
        }

        /// <summary>
        /// Undoes the last change of the row; the reply's items replace the row in S00's lists.
        /// </summary>
        protected void DoUndo(TVibListItem item, bool showConfirmationDialog)
        {
            if (item == null || Context == null)
            {
                return;
            }
            Undoer.Undo(item.Item.VibItemId, Context.Patient.Id, showConfirmationDialog, false, (response, oldResponse) => RaiseReloadVibList());
        }

        /// <summary>
        /// Called when the screen's view is activated.
        /// </summary>
        protected virtual void DoOnActivate()
        {
            Title = GetTitle();
        }

        public void OnActivate()
        {
            DoOnActivate();
        }

        protected virtual void OnContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= OnContextPropertyChanged;
            }
            if (newValue != null)
            {
                newValue.PropertyChanged += OnContextPropertyChanged;
            }
        }
    }
}
