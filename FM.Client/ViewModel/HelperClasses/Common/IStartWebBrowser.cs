/*
 * Opens links in the default browser; OpenExternalLink first puts the optional product values,
 * escaped and empty when null, in place of the link's macros.
 */
using System.Windows;
using FM.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IStartWebBrowser
    {
        void ViewSpcInformation(string url);
        void OpenExternalLink(string url, string navnFormStyrke = null, string atc = null, string varenavn = null, string virkestoff = null);
    }
}
