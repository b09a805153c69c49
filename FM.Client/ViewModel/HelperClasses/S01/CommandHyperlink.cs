/*
 * Turns a data-model hyperlink into a bindable command that opens the link in an external browser
 * for one medication item. The constructor stores the hyperlink and assigns OpenHyperlink to the
 * inherited command. OpenHyperlink derives a short medicine name and a comma-joined list of active
 * ingredients from the item. It passes these to the browser service along with the URL, the full
 * name-form-strength text and the ATC code.
 */
using System.Linq;

using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

using I18N = FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S01
{
    public class CommandHyperlink : CommandedExternalInformation
    {
        private readonly FM.Common.DataModel.Hyperlink hyperlink;

        public CommandHyperlink(FM.Common.DataModel.Hyperlink hyperlink, LibItemInfo item, IStartWebBrowser webBrowser)
            : base (item, webBrowser)
        {
            this.hyperlink = hyperlink;
            OpenHyperlinkCommand = new VALMEBEX.Client.Framework.ActionCommand(OpenHyperlink);
        }

        private void OpenHyperlink()
        {
            string legemiddelNavn;
            // Preparations keep the full name-form-strength text. Other items keep only the text
            // before the first space, or the whole text if it contains no space.
            if (Item.IsPreparation)
            {
                legemiddelNavn = this.Item.NavnFormStyrke;
            }
            else
            {
                ////Example: "Paracet rectal suppositorium 20 mg" will result in "Paracet"
                var spaceIndex = this.Item.NavnFormStyrke.IndexOf(" ", System.StringComparison.Ordinal);
                legemiddelNavn = spaceIndex < 0
                                     ? this.Item.NavnFormStyrke
                                     : this.Item.NavnFormStyrke.Substring(0, spaceIndex);
            }

            // The ingredient names are joined without spaces, so ingredients A and B give "A,B".
            // An empty list gives null rather than an empty string.
            var activeIngredients = Item.VirkestoffList.Any()
                                        ? string.Join(
                                            ",",
                                            Item.VirkestoffList.Select(ing => ing.Name).ToList())
                                        : null;
            WebBrowser.OpenExternalLink(hyperlink.Url, Item.NavnFormStyrke, Item.AtcCode, legemiddelNavn, activeIngredients);
        }

        /// <summary>
        /// The display text comes from the wrapped hyperlink's own ToString.
        /// </summary>
        public override string ToString()
        {
            return hyperlink.ToString();
        }
    }
}
