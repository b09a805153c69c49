/*
 * Holds a message text and a reply text for a popup detail screen, raising change notification on
 * each set so bound controls refresh, and closes the popup through the navigator given at
 * construction when Ok is called.
 */
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.Model;
using FM.Client.Framework;
using FM.Client;

namespace VALMEBEX.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS51)]
    public class S51MessageDetailViewModel : ViewModelBase<S51MessageDetailViewModel>, IPopupViewModel
    {
        private string messagetext;
        private string replytext;
        private readonly IViewNavigator navigator;

        public string MessageText
        {
            get { return messagetext; }
            set
            {
                messagetext = value;
                // The name passed must match the property name exactly, or bindings to MessageText
                // will not refresh.
                RaisePropertyChanged("MessageText");
            }
        }
        public string ReplyText
        {
            get { return replytext; }
            set
            {
                replytext = value;
                RaisePropertyChanged("ReplyText");
            }
        }

        public S51MessageDetailViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
        }

        public string Title { get { return I18N.S51Title; } }

        public void Ok()
        {
            // If the navigator passed to the constructor was null, this call throws.
            navigator.Close(this);
        }
    }
}
