/*
 * Backs a popup that shows a list of items, a title, and a message with its own visibility. Each
 * property setter stores the value and raises a change notification under the property's name so
 * bound views refresh. The constructor starts the list empty and sets a localized title, and Close
 * hands the popup back to the injected navigator.
 */
using System.Collections.ObjectModel;
using System.Windows;
using FM.Client.Framework;
using FM.Common;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;


namespace FM.Client.ViewModel {

    /// <summary>
    /// ViewModel for "S86SigningQueueInfo" popup.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS86)]
    public class S86SigningQueueInfoViewModel : ViewModelBase<S86SigningQueueInfoViewModel>, IPopupViewModel {
        
        private ObservableCollection<VibItemInfoBase> items;
        private string title;
        /// <summary>
        /// Left unset, this holds the enum's default value, Visible, so the message shows until a
        /// caller sets it otherwise.
        /// </summary>
        private Visibility prescriptionindraftmessagevisibility;
        private string prescriptionindraftmessage;
        private readonly IViewNavigator navigator;


        public ObservableCollection<VibItemInfoBase> Items {
            get { return items; }
            set {
                items = value;
                // The string must match the property name exactly, or bound views will not
                // refresh.
                RaisePropertyChanged("Items");
            }
        }


        public string Title {
            get { return title; }
            set {
                title = value;
                RaisePropertyChanged("Title");
            }
        }


        public Visibility PrescriptionInDraftMessageVisibility {
            get { return prescriptionindraftmessagevisibility; }
            set {
                prescriptionindraftmessagevisibility = value;
                RaisePropertyChanged("PrescriptionInDraftMessageVisibility");
            }
        }


        public string PrescriptionInDraftMessage {
            get { return prescriptionindraftmessage; }
            set {
                prescriptionindraftmessage = value;
                RaisePropertyChanged("PrescriptionInDraftMessage");
            }
        }


        public S86SigningQueueInfoViewModel(IViewNavigator navigator) {
            this.navigator = navigator;
            // Starting with an empty collection means bindings never see null.
            Items = new ObservableCollection<VibItemInfoBase>();
            Title = I18N.S86Title;
        }


        public void Close() {
            // Passing this tells the navigator which popup to close.
            navigator.Close(this);
        }
    }
}
