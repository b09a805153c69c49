/*
 * Provides a command that opens the SPC document for one medication item. The link is looked up
 * through the medication service the first time the command runs. Which lookup is used depends on
 * whether the item is a package, a brand or an active-substance entry. The result, including null,
 * is kept in spcLink, so later runs open the same link without asking the service again. When
 * there is no link, a notification box is shown instead of the browser. ToString supplies a
 * localized menu label.
 */
using System;

using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S01
{
    public class CommandSpcLink : CommandedExternalInformation
    {
        private readonly IMedicationService medicationService;
        private readonly IMessageBoxPresenter messageBox;

        private Uri spcLink;
        /// <summary>
        /// This flag is set after the first lookup even when the lookup returned null or no branch
        /// matched. A missing link is therefore never queried again for this instance.
        /// </summary>
        private bool spcLoaded;
        private readonly I18NProperties i18N;

        public CommandSpcLink(IMedicationService medicationService, IMessageBoxPresenter messageBox, LibItemInfo item, IStartWebBrowser webBrowser)
            :base (item, webBrowser)
        {
            this.medicationService = medicationService;
            this.messageBox = messageBox;

            OpenHyperlinkCommand = new VALMEBEX.Client.Framework.ActionCommand(ViewSpcInformation);
            spcLoaded = false;
            this.i18N = I18NProperties.Instance;
        }

        private void ViewSpcInformation()
        {
            if (!spcLoaded)
            {
                // The checks run in this order. An item that matches none of them leaves spcLink
                // null, which leads to the not-available notification.
                if (Item.IsPakning)
                {
                    spcLink = medicationService.GetSpcLinkForLegemiddelPakningId(Item.LegemiddelId);
                }
                else if (Item.IsMerkevare)
                {
                    spcLink = medicationService.GetSpcLinkForLegemiddelMerkevareId(Item.LegemiddelId);
                }
                else if (Item.IsVirkestoff)
                {
                    spcLink = medicationService.GetSpcLinkForLegemiddelVirkestoffId(Item.LegemiddelId);
                }

                spcLoaded = true;
            }

            if (spcLink != null)
            {
                // The browser receives the Uri's OriginalString, which is the text the Uri was
                // built from.
                WebBrowser.ViewSpcInformation(spcLink.OriginalString);
            }
            else
            {
                messageBox.ShowNotification(this.i18N.S01To05SpcNotAvailableTitle, this.i18N.S01To05SpcNotAvailableMessage, true);
            }
        }
        public override string ToString()
        {
            return this.i18N.S01To05ViewSpcInformationMenu;
        }
    }
}
