/*
 * Abstract base for the link commands. It holds the medication item and the browser service shared
 * by subclasses, and exposes OpenHyperlinkCommand. Subclasses assign the command in their
 * constructors. Setting the command raises a property-changed notification, so bound views pick up
 * the new command.
 */
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S01
{
    public abstract class CommandedExternalInformation : NotifyPropertyChangedBase<CommandHyperlink>
    {
        private ActionCommand openHyperlinkCommand;

        protected readonly LibItemInfo Item;
        protected readonly IStartWebBrowser WebBrowser;

        public ActionCommand OpenHyperlinkCommand
        {
            get
            {
                return this.openHyperlinkCommand;
            }

            set
            {
                openHyperlinkCommand = value;
                // The lambda names the property for the notification. It works because the
                // notification base is typed on CommandHyperlink, which declares
                // OpenHyperlinkCommand through this class.
                this.RaisePropertyChanged(x => x.OpenHyperlinkCommand);
            }
        }

        protected CommandedExternalInformation(LibItemInfo item, IStartWebBrowser webBrowser)
        {
            Item = item;
            WebBrowser = webBrowser;
        }
    }
}
