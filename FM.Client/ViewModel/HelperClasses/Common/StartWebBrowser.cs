using System;
using System.Diagnostics;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    /// <summary>
    /// Opens links in the user's default web browser. A configured link may hold the product's
    /// fields as macros ($NavnFormStyrke$, $ATC$, $Varenavn$, $Virkestoff$, see Hyperlink); they are
    /// replaced by the given values (URL-escaped, empty when not given) before the link is opened.
    /// </summary>
    public class StartWebBrowser : IStartWebBrowser
    {
        public void ViewSpcInformation(string url)
        {
            Process.Start(new ProcessStartInfo(url));
        }

        public void OpenExternalLink(string url, string navnFormStyrke = null, string atc = null, string varenavn = null, string virkestoff = null)
        {
            var link = url
                .Replace(Hyperlink.NavnFormStyrkeMacro, Uri.EscapeDataString(navnFormStyrke ?? string.Empty))
                .Replace(Hyperlink.AtcMacro, Uri.EscapeDataString(atc ?? string.Empty))
                .Replace(Hyperlink.VarenavnMacro, Uri.EscapeDataString(varenavn ?? string.Empty))
                .Replace(Hyperlink.VirkestoffMacro, Uri.EscapeDataString(virkestoff ?? string.Empty));
            Process.Start(new ProcessStartInfo(link));
        }
    }
}
