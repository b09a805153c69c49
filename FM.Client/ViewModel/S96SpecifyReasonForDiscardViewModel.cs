/*
 * Walks the user through a queue of items one at a time, asking for a reason each time an item is
 * discarded. Items maps prescription ids to medicine names, and ShowNextItem takes and removes one
 * entry per step. Ok discards the current item through the VIB service and records the result;
 * Cancel skips it. The popup closes once the queue is empty. Context changes are refused while it
 * is open.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using VALMEBEX.Client.Framework;

// ReSharper disable once CheckNamespace

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS96)]
    public class S96SpecifyReasonForDiscardViewModel : ContextAwareViewModelBase<S96SpecifyReasonForDiscardViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        /// <summary>
        /// Filled by the caller before the first ShowNextItem; entries are removed as they are
        /// shown.
        /// </summary>
        public Dictionary<Guid, string> Items = new Dictionary<Guid, string>();
        /// <summary>
        /// Collects what the service returned for each discard, so the caller can read results
        /// after close.
        /// </summary>
        public readonly List<VibItemInfoBase> DiscardedItems = new List<VibItemInfoBase>();
        private readonly IViewNavigator navigator;
        private readonly IVibService vibService;
        private string itemType;
        private Guid prescriptionid;
        private string reason;
        private string medicine;

        /// <summary>
        /// Text falls back to "LIB" when no item type is given.
        /// </summary>
        public string Title => I18N.S96Title(string.IsNullOrWhiteSpace(ItemType)?"LIB":ItemType);

        public string ItemType
        {
            get
            {
                return string.IsNullOrWhiteSpace(itemType) ? "LIB" : itemType;
            }
            set { itemType = value;}
        }

        public string MainText => I18N.S96MainText(ItemType);

        public S96SpecifyReasonForDiscardViewModel(IViewNavigator navigator, IVibService vibService, IMessageBoxPresenter msgBox)
        {
            this.navigator = navigator;
            this.vibService = vibService;
        }

        [KeyGesture(Key.S, ModifierKeys.Control)]
        public void Ok()
        {
            // A blank reason is trimmed to an empty string, and a null reason is passed as null.
            var discardedItem = vibService.Discard(prescriptionid, Reason?.Trim());
            DiscardedItems.Add(discardedItem);
            ShowNextItem();
        }

        public void Cancel()
        {
            ShowNextItem();
        }

        /// <summary>
        /// Rejects every context change request, so the user must finish or skip the queue first.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason reason)
        {
            return CanContextChangeResponse.Reject;
        }

        public void ShowNextItem()
        {
            if (Items != null && Items.Count > 0)
            {
                var keyValuePair = Items.First();
                // Writes the field directly, so no PrescriptionId change notification is raised.
                prescriptionid = keyValuePair.Key;
                Medicine = keyValuePair.Value;
                // Clears the previous item's reason so it is not reused for the next discard.
                Reason = String.Empty;
                Items.Remove(prescriptionid);
            }
            else
            {
                // Reached on an empty or null queue, so calling ShowNextItem with no items just
                // closes the popup.
                navigator.Close(this);
            }
        }

        public Guid PrescriptionId
        {
            get { return prescriptionid; }
            set { prescriptionid = value; RaisePropertyChanged("PrescriptionId"); }
        }

        public string Reason
        {
            get { return reason; }
            set { reason = value; RaisePropertyChanged("Reason"); }
        }

        public string Medicine
        {
            get { return medicine; }
            set { medicine = value; RaisePropertyChanged("Medicine"); }
        }
    }
}
