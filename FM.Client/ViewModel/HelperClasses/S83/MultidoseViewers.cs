using System;
using System.ComponentModel;
using System.Windows.Input;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S83
{
    /// <summary>
    /// One side (local or remote) of a prescription row in the multidose LIB update (S83): the
    /// item, whether its operation is carried out, and the actions the row offers. A local row
    /// renews (or undoes the renewal of) its prescription; a remote row is taken into the LIB
    /// (add), linked to a local prescription, or left.
    /// </summary>
    public class UpdateLibViewer : INotifyPropertyChanged
    {
        private readonly bool isLocal;
        private readonly Func<Guid, bool, bool, bool> handleOperation;
        private readonly Action<Guid> undoOperation;
        private readonly Action<Guid?> updateLinkedItem;
        private bool linkingIsAvailable;
        private bool actionIsAvailable;
        private bool itemAnswered;
        private string operationName;

        public UpdateLibViewer(LibUpdateItem item, bool isLocal, Func<Guid, bool, bool, bool> handleOperation, Action<Guid> undoOperation, Action<Guid?> updateLinkedItem, bool linkingIsAvailable)
        {
            Item = item ?? new LibUpdateItem();
            this.isLocal = isLocal;
            this.handleOperation = handleOperation;
            this.undoOperation = undoOperation;
            this.updateLinkedItem = updateLinkedItem;
            this.linkingIsAvailable = linkingIsAvailable;
            actionIsAvailable = !Item.IsEmpty && !string.IsNullOrEmpty(OperationValue);
            operationName = OperationValue;
            ExecuteAddOperation = new ActionCommand(AddOperation);
            ExecuteEnableAkItem = new ActionCommand(() => ActionIsAvailable = true);
            ExecuteDisableAkItem = new ActionCommand(DisableAkItem);
            ExecuteLinkOperation = new ActionCommand(LinkOperation);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public LibUpdateItem Item { get; }

        public bool IsEmpty => Item.IsEmpty;

        /// <summary>
        /// The operation the item asks for, as text (empty when none).
        /// </summary>
        public string OperationValue => Item.IsEmpty || Item.Operation == MultidoseVibItemOperations.None ? string.Empty : Item.Operation.ToString();

        public string OperationName
        {
            get { return operationName; }
            set { operationName = value; OnPropertyChanged(nameof(OperationName)); }
        }

        public bool ActionIsAvailable
        {
            get { return actionIsAvailable; }
            set { actionIsAvailable = value; OnPropertyChanged(nameof(ActionIsAvailable)); }
        }

        /// <summary>
        /// True when a local prescription is free to be linked to this (remote) row.
        /// </summary>
        public bool LinkingIsAvailable
        {
            get { return linkingIsAvailable; }
            set { linkingIsAvailable = value; OnPropertyChanged(nameof(LinkingIsAvailable)); }
        }

        /// <summary>
        /// True once the user has decided what to do with the row.
        /// </summary>
        public bool ItemAnswered
        {
            get { return itemAnswered; }
            private set { itemAnswered = value; OnPropertyChanged(nameof(ItemAnswered)); }
        }

        public ICommand ExecuteAddOperation { get; }

        public ICommand ExecuteEnableAkItem { get; }

        public ICommand ExecuteDisableAkItem { get; }

        public ICommand ExecuteLinkOperation { get; }

        /// <summary>
        /// Carries out the row's operation, or takes it back when it was carried out: a local
        /// renewal is made (or undone) at once; a remote row is marked to be taken in.
        /// </summary>
        public void Execute(object sender)
        {
            if (Item.IsEmpty)
            {
                return;
            }
            if (Item.ExecuteOperation)
            {
                Item.ExecuteOperation = false;
                if (isLocal && Item.HistoryGroupId.HasValue && (Item.Operation == MultidoseVibItemOperations.Renew || Item.RequiresRenew))
                {
                    undoOperation?.Invoke(Item.HistoryGroupId.Value);
                }
                if (!isLocal && Item.LinkToVibItemId.HasValue)
                {
                    var linkedId = Item.LinkToVibItemId;
                    Item.LinkToVibItemId = null;
                    updateLinkedItem?.Invoke(linkedId);
                }
            }
            else if (isLocal && Item.VibItemId.HasValue && (Item.Operation == MultidoseVibItemOperations.Renew || Item.RequiresRenew))
            {
                Item.ExecuteOperation = handleOperation != null && handleOperation(Item.VibItemId.Value, false, Item.ItemHasChanged);
            }
            else
            {
                Item.ExecuteOperation = true;
            }
            ItemAnswered = true;
            OnPropertyChanged(nameof(Item));
        }

        private void AddOperation()
        {
            Item.Operation = MultidoseVibItemOperations.Add;
            Item.ExecuteOperation = true;
            ActionIsAvailable = true;
            ItemAnswered = true;
            OnPropertyChanged(nameof(Item));
        }

        private void DisableAkItem()
        {
            Item.ExecuteOperation = false;
            ActionIsAvailable = false;
            OnPropertyChanged(nameof(Item));
        }

        /// <summary>
        /// Lets the user choose the local prescription this remote row links to.
        /// </summary>
        private void LinkOperation()
        {
            Guid remoteId;
            if (handleOperation != null && Guid.TryParse(Item.Id, out remoteId) && handleOperation(remoteId, true, false))
            {
                Item.ExecuteOperation = true;
                ItemAnswered = true;
                OnPropertyChanged(nameof(Item));
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// One prescription row of the multidose LIB update (S83): the local prescription and the
    /// pharmacy's (remote) one beside it.
    /// </summary>
    public class MultidoseVibItemViewer
    {
        private readonly MultidoseVibItem item;

        public MultidoseVibItemViewer(MultidoseVibItem item, Func<Guid, bool, bool, bool> handleOperation, Action<Guid> undoOperation, Action<Guid?> updateLinkedItem, bool linkingIsAvailable, bool isRegisteringMultidoseDoctor)
        {
            this.item = item;
            IsRegisteringMultidoseDoctor = isRegisteringMultidoseDoctor;
            LocalItem = new UpdateLibViewer(item.LocalItem, true, handleOperation, undoOperation, updateLinkedItem, false);
            RemoteItem = new UpdateLibViewer(item.RemoteItem, false, handleOperation, undoOperation, updateLinkedItem, linkingIsAvailable);
        }

        public UpdateLibViewer LocalItem { get; }

        public UpdateLibViewer RemoteItem { get; }

        public bool IsRegisteringMultidoseDoctor { get; }

        public MultidoseVibItem ToMultidoseVibItem()
        {
            return new MultidoseVibItem { LocalItem = LocalItem.Item, RemoteItem = RemoteItem.Item, ReseptSendDate = item.ReseptSendDate };
        }
    }

    /// <summary>
    /// One side of a CAVE row in the multidose update: a remote CAVE needs an operation chosen.
    /// </summary>
    public class CaveUpdateViewer : INotifyPropertyChanged
    {
        public CaveUpdateViewer(CaveUpdateItem item)
        {
            Item = item;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CaveUpdateItem Item { get; }

        public bool IsEmpty => Item == null || Item.IsEmpty;

        public MultidoseVibItemOperations Operation
        {
            get { return Item.Operation; }
            set
            {
                Item.Operation = value;
                Item.ExecuteOperation = value != MultidoseVibItemOperations.None;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Operation)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsValid)));
            }
        }

        /// <summary>
        /// An empty side is valid; otherwise an operation must be chosen.
        /// </summary>
        public bool IsValid => IsEmpty || Item.Operation != MultidoseVibItemOperations.None;
    }

    /// <summary>
    /// One CAVE row of the multidose update (S83): the local CAVE and the pharmacy's beside it.
    /// </summary>
    public class MultidoseCaveViewer
    {
        public MultidoseCaveViewer(MultidoseCave cave)
        {
            LocalItem = cave.LocalItem == null ? null : new CaveUpdateViewer(cave.LocalItem);
            RemoteItem = cave.RemoteItem == null ? null : new CaveUpdateViewer(cave.RemoteItem);
        }

        public CaveUpdateViewer LocalItem { get; }

        public CaveUpdateViewer RemoteItem { get; }

        public MultidoseCave ToMultidoseCaveItem()
        {
            return new MultidoseCave { LocalItem = LocalItem?.Item, RemoteItem = RemoteItem?.Item };
        }
    }
}
