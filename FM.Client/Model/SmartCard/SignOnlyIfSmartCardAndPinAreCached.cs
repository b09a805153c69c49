namespace FM.Client.Model.SmartCard
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Client.Framework;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.XmlDsig.V2000_09;
    using FM.Common.Framework;

    /// <summary>
    /// Signs a message without asking, only when one card can be chosen and its PIN is already
    /// cached.
    /// </summary>
    public class SignOnlyIfSmartCardAndPinAreCached : ISignOnlyIfSmartCardAndPinAreCached
    {
        private readonly IDevTestRegistryProvider devTestRegistryProvider;
        private readonly ISmartCardInfoProvider smartCardInfoProvider;
        private readonly IViewNavigator viewNavigator;
        private readonly ISmartCardDocumentSigner signer;
        private readonly IUserService userService;
        private readonly ISmartCardManager smartCardManager;

        private IEnumerable<SmartCardInfo> availableSmartCards;
        private SmartCardInfo lastUsedSmartCard;
        private SmartCardInfo selectedSmartCard;

        public SignOnlyIfSmartCardAndPinAreCached(
            IDevTestRegistryProvider devTestRegistryProvider,
            ISmartCardInfoProvider smartCardInfoProvider,
            IViewNavigator viewNavigator,
            ISmartCardDocumentSigner signer,
            IUserService userService,
            ISmartCardManager smartCardManager)
        {
            this.devTestRegistryProvider = devTestRegistryProvider;
            this.smartCardInfoProvider = smartCardInfoProvider;
            this.viewNavigator = viewNavigator;
            this.signer = signer;
            this.userService = userService;
            this.smartCardManager = smartCardManager;
        }

        /// <summary>
        /// Signerer dokument ut ifra importerte regler rundt hvorvidt det kan signeres eller ikke.
        /// <p/>
        /// Logikken er som følger: 
        /// Hvis objektet allerede er signert så er signering allerede utført.
        /// Hvis det finnes flere enn ett kort tilgjengelig må det eksplisitt velges kort, og signering UTFØRES IKKE.
        ///Hvis registret som styrer signering er TRUE skal det IKKE signeres.
        /// Hvis det ikke finnes noe tilgjengelig sertifikat AVBRYTES signering.
        /// Hvis det bare er ett tilgjengelig kort, eller det finnes et kort som er assosisert med brukeren på innloggingsnivå vil signering bli utført DERSOM pinkoden for kortet allerede er spurrt ut (i.e. ikke må legges inn).
        /// </summary>
        /// <param name="document">Meldingen som skal signeres.</param>
        public void SilentSign(MsgHead document)
        {
            // Refreshes the card list and selection before each attempt, so cards swapped in the
            // reader are picked up.
            this.CheckSmartcard();

            if (this.devTestRegistryProvider.DisableSmartcardSigning)
            {
                // Kun for dev/test
                return;
            }

            // The document is already signed
            if (document.Signature != null)
            {
                return;
            }

            // Signerer med sertifikatet hvis det kun finnes et
            var message = new XDocument(document.Untyped);

            SmartCardInfo smartCard;
            // The last used card is kept only while it is still in the reader.
            if (this.lastUsedSmartCard != null && this.availableSmartCards.Contains(this.lastUsedSmartCard))
            {
                smartCard = this.lastUsedSmartCard;
            }
            else
            {
                if (this.selectedSmartCard != null)
                {
                    smartCard = this.selectedSmartCard;
                }
                else
                {
                    return;
                }
            }

            // Fjern siste referanse til typisk kort da man har en mulighet for å endre kort etter signering
            this.lastUsedSmartCard = null;

            // Autentiser melding dersom pin er oppgitt
            if (string.IsNullOrWhiteSpace(smartCard.CachedPinCode) || string.IsNullOrEmpty(smartCard.CachedPinCode))
            {
                return;
            }

            try
            {
                // Passes the XDocument copy; the signature is read back from it below.
                this.signer.SignDocument(message, smartCard.Certificate, smartCard.CachedPinCode, null, null);
            }
            catch
            {
                // Signering feilet. Dette skjer hvis man ikke er tilkoblet nettverket. Men inech all siginering mot kortleser.

                // OBS! : Brukere kan også bytte kort etter signering og før man klikker "OK" til pinkode. Da mangler pinkoden i kortet. Og resultere i en krasj.
                // HOWEVER!! Signering har allerede utført gitt at det var korrekte kort og pinkode i smartcardreader... 
                return;
            }

            // This smart card is active and has the right pincode
            this.smartCardInfoProvider.LastUsedCertificateThumb = smartCard.Certificate.Thumbprint;

            // Associate current user with this smart card if not done already.
            // If this is the first user to be logged in, do not ask to associate.
            if (!smartCard.IsAssociatedWithCurrentUser && this.viewNavigator.CurrentContext != null)
            {
                // The association is sent with the signed message text.
                this.userService.AssociateCurrentUserWithSmartCard(message.ToString(SaveOptions.DisableFormatting));
                smartCard.IsAssociatedWithCurrentUser = true;
            }

            this.lastUsedSmartCard = smartCard;

            if (document.Signature == null)
            {
                // Retrieves the base64 signature from the document
                var signatureElement =
                    message.Root?.Element(XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#"));
                if (signatureElement != null)
                {
                    document.Signature = new Signature { Untyped = signatureElement };
                }
            }

            // A signing call that returned without adding a signature element is treated as an
            // error.
            if (document.Signature == null)
            {
                throw new ApplicationException("Signature could not be added to message");
            }
        }

        private void CheckSmartcard()
        {
            this.availableSmartCards = this.smartCardManager.GetCertificates();
            // A single card is chosen directly; with several, the last used thumbprint and the
            // user's associated cards decide.
            this.selectedSmartCard = this.availableSmartCards.Count() == 1 ? this.availableSmartCards.First() : null;

            // Det finnes kort
            if (this.selectedSmartCard == null && this.availableSmartCards.Any())
            {
                if (!string.IsNullOrWhiteSpace(this.smartCardInfoProvider.LastUsedCertificateThumb))
                {
                    this.selectedSmartCard = this.availableSmartCards.FirstOrDefault(
                                                     item =>
                                                     item.Certificate.Thumbprint == this.smartCardInfoProvider.LastUsedCertificateThumb);
                }

                // Alle eller ingen av de aktuelle kortene har pinkode
                if (this.selectedSmartCard == null && this.viewNavigator.CurrentContext != null
                    && this.viewNavigator.CurrentContext.User.AssociatedSmartCardThumbprints.Any())
                {
                    var associatedSmartCards =
                        this.availableSmartCards.Where(
                                             item =>
                                             this.viewNavigator.CurrentContext.User.AssociatedSmartCardThumbprints.Contains(
                                                 item.Certificate.Thumbprint)).ToList();
                    if (associatedSmartCards.Any())
                    {
                        // Exactly one associated card is picked; with several, one is picked only
                        // if it alone has a cached PIN.
                        this.selectedSmartCard = associatedSmartCards.Count == 1 ? associatedSmartCards.First() : null;

                        // Ingen av kortene har pinkode
                        if (this.selectedSmartCard == null)
                        {
                            var associatedSmartCardsWithPin =
                                associatedSmartCards.Where(item => !string.IsNullOrWhiteSpace(item.CachedPinCode)).ToList();
                            this.selectedSmartCard = associatedSmartCardsWithPin.Count() == 1 ? associatedSmartCardsWithPin.First() : null;
                        }
                    }
                }
            }
        }
    }
}
