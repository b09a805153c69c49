/*
 * Base class for item-bound commands that open external information. It holds the item and the
 * browser service for subclasses, and exposes a command and an enabled flag that raise change
 * notifications.
 */
using FM.Client.Framework;
using FM.Common.DataModel;
using FM.Client.ViewModel.HelperClasses.Common;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S09
{
	public abstract class CommandedExternalInformation : NotifyPropertyChangedBase<CommandHyperlink>
	{
		ActionCommand openHyperlinkCommand;
		bool isEnabled;

		protected readonly IStartWebBrowser WebBrowser;
		protected readonly SamstemmingItem Item;

		public ActionCommand OpenHyperlinkCommand
		{
			get { return openHyperlinkCommand; }
			// The setter raises the notification on every assignment, even when the value does not
			// change.
			set
			{
				openHyperlinkCommand = value;
				RaisePropertyChanged(x => x.OpenHyperlinkCommand);
			}
		}

		public bool IsEnabled
		{
			get { return isEnabled; }
			set
			{
				isEnabled = value;
				RaisePropertyChanged(x => x.IsEnabled);
			}
		}

		protected CommandedExternalInformation(SamstemmingItem item, IStartWebBrowser webBrowser)
		{
			Item = item;
			WebBrowser = webBrowser;
			// Assigning through the property rather than the field makes new instances start
			// enabled and also calls RaisePropertyChanged.
			IsEnabled = true;
		}
	}
}
