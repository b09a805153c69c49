/*
 * Wraps one hyperlink as a bindable command. The constructor points OpenHyperlinkCommand at
 * OpenHyperlink, which passes the link's URL and several fields of the item to the browser
 * service.
 */
using System;
using FM.Client.Framework;
using FM.Common.DataModel;
using FM.Client.ViewModel.HelperClasses.Common;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S09
{
	public class CommandHyperlink : CommandedExternalInformation
	{
		readonly Hyperlink hyperlink;

		public CommandHyperlink(Hyperlink hyperlink, SamstemmingItem item, IStartWebBrowser webBrowser) : base(item, webBrowser)
		{
			this.hyperlink = hyperlink;
			OpenHyperlinkCommand = new ActionCommand(OpenHyperlink);
		}

		void OpenHyperlink()
		{
			// The substance name is the item name up to its first space, or the whole name if it
			// has none. For example, "Abc 10 mg" gives "Abc".
			var spaceIndex = Item.Name.IndexOf(" ", StringComparison.Ordinal);
			var substanceName = spaceIndex < 0 ? Item.Name : Item.Name.Substring(0, spaceIndex);
			WebBrowser.OpenExternalLink(hyperlink.Url, Item.Name, Item.Atc, substanceName, Item.ActiveIngredient);
		}

		public override string ToString()
		{
			return hyperlink.ToString();
		}
	}
}
