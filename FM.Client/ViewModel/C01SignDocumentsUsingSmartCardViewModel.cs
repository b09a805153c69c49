/*
 * Drives the smart card signing panel: it keeps the list of inserted cards, picks a card and
 * restores its cached PIN, decides when signing is possible, and signs XML documents or MsgHead
 * messages with the chosen card's certificate. The constructor wires property-change callbacks. A
 * new card list picks a selection; a new selection refreshes the message, PIN and enabled flags;
 * PIN edits recompute CanSign. A successful signature caches the PIN on the card, stores its
 * thumbprint as last used and may associate the card with the current user. The MsgHead overloads
 * attach the Signature element themselves when the typed message does not pick it up.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.SmartCard;
using FM.Client.View.Presenters;
using FM.Common;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Serves both as the signing interface for callers and as a card-list subscriber;
    /// AvailableSmartCardsListChanged is where new card lists arrive.
    /// </summary>
    public class C01SignDocumentsUsingSmartCardViewModel : ViewModelBase<C01SignDocumentsUsingSmartCardViewModel>, ISignDocumentsUsingSmartCard, ISubscribeToAvailableSmartCardList
    {
        #region Private variables

        private bool issmartcardcachingenabled;
        private bool cansign;
        private bool cansignwithoutuserinteraction;
        private string smartcardmessage;
        private string pincode;
        private bool ispincodeenabled;
        private IList<SmartCardInfo> availablesmartcards;
        private SmartCardInfo selectedsmartcard;
        private bool canselectsmartcard;
        private Visibility selectsmartcardvisibility;
        private bool signing;
        private bool isenabled;
        /// <summary>
        /// Card that signed most recently. It is cleared before each signing attempt and set again
        /// only after success, so a failed attempt leaves it null and the next reusing call falls
        /// back to SelectedSmartCard.
        /// </summary>
        private SmartCardInfo lastUsedSmartCard;

        private readonly ISmartCardDocumentSigner signer;
        private readonly IUserService userService;
        private readonly IViewNavigator viewNavigator;
        private readonly IS56SmartCardSelectorPresenter smartCardSelectorPresenter;
        private readonly IBackgroundWorkStatistics backgroundWorkStatistics;
        private readonly ISmartCardInfoProvider smartCardInfoProvider;
        private readonly IDevTestRegistryProvider devTestRegistryProvider;

        #endregion

        #region Properties

        /// <summary>
        /// When false, selecting a card never restores its cached PIN; toggling it re-runs the PIN
        /// restore for the current card.
        /// </summary>
        public bool IsSmartCardCachingEnabled
        {
            get { return issmartcardcachingenabled; }
            set { issmartcardcachingenabled = value; RaisePropertyChanged("IsSmartCardCachingEnabled"); }
        }

        public bool CanSign
        {
            get { return cansign; }
            set { cansign = value; RaisePropertyChanged("CanSign"); }
        }

        /// <summary>
        /// True when the PIN field was filled from the selected card's cached PIN, false after any
        /// selection without one.
        /// </summary>
        public bool CanSignWithoutUserInteraction
        {
            get { return cansignwithoutuserinteraction; }
            set { cansignwithoutuserinteraction = value; RaisePropertyChanged("CanSignWithoutUserInteraction"); }
        }

        public string SmartcardMessage
        {
            get { return smartcardmessage; }
            set { smartcardmessage = value; RaisePropertyChanged("SmartcardMessage"); }
        }

        public string PinCode
        {
            get { return pincode; }
            set { pincode = value; RaisePropertyChanged("PinCode"); }
        }

        public bool IsPinCodeEnabled
        {
            get { return ispincodeenabled; }
            set { ispincodeenabled = value; RaisePropertyChanged("IsPinCodeEnabled"); }
        }

        public IList<SmartCardInfo> AvailableSmartCards
        {
            get { return availablesmartcards; }
            set { availablesmartcards = value; RaisePropertyChanged("AvailableSmartCards"); }
        }

        public SmartCardInfo SelectedSmartCard
        {
            get { return selectedsmartcard; }
            set { selectedsmartcard = value; RaisePropertyChanged("SelectedSmartCard"); }
        }

        public bool CanSelectSmartCard
        {
            get { return canselectsmartcard; }
            set { canselectsmartcard = value; RaisePropertyChanged("CanSelectSmartCard"); }
        }

        public Visibility SelectSmartCardVisibility
        {
            get { return selectsmartcardvisibility; }
            set { selectsmartcardvisibility = value; RaisePropertyChanged("SelectSmartCardVisibility"); }
        }

        public bool Signing
        {
            get { return signing; }
            set { signing = value; RaisePropertyChanged("Signing"); }
        }

        public bool IsEnabled
        {
            get { return isenabled; }
            set { isenabled = value; RaisePropertyChanged("IsEnabled"); }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised whenever CanSign is assigned, which checkCanSign does on every PIN or selection
        /// change, so listeners can see it even when the value did not change.
        /// </summary>
        public event EventHandler CanSignChanged;
        /// <summary>
        /// Raised with the new selection, which may be null, as the last step of the
        /// SelectedSmartCard callback chain.
        /// </summary>
        public event SmartCardChangedEvent SelectedSmartCardChanged;

        #endregion

        #region Constructor

        public C01SignDocumentsUsingSmartCardViewModel(
            ISmartCardDocumentSigner signer,
            IUserService userService,
            IViewNavigator viewNavigator,
            IS56SmartCardSelectorPresenter smartCardSelectorPresenter,
            IBackgroundWorkStatistics backgroundWorkStatistics,
            ISmartCardInfoProvider smartCardInfoProvider,
            IDevTestRegistryProvider devTestRegistryProvider)
        {
            this.signer = signer;
            this.smartCardSelectorPresenter = smartCardSelectorPresenter;
            this.viewNavigator = viewNavigator;
            this.userService = userService;
            this.backgroundWorkStatistics = backgroundWorkStatistics;
            this.smartCardInfoProvider = smartCardInfoProvider;
            this.devTestRegistryProvider = devTestRegistryProvider;

            // Caching and selection start enabled, and AvailableSmartCards gets an empty list so
            // the callbacks below can call Any and Count on it.
            IsSmartCardCachingEnabled = true;
            CanSelectSmartCard = true;
            IsEnabled = true;

            AvailableSmartCards = new List<SmartCardInfo>();

            if (IsInDesignMode)
            {
                SmartcardMessage = I18N.C01NoSmartCardFound;
                PinCode = "1234";
            }

            // CanSign needs a selected card and a PIN of at least four characters: "123" gives
            // false, "1234" with a card selected gives true.
            Action checkCanSign = () =>
            {
                CanSign = PinCode != null && PinCode.Length >= 4 && SelectedSmartCard != null;
            };

            // Runs on every selection change. A card with a non-blank cached PIN refills the PIN
            // and marks signing as possible without user input. Any other case, including a null
            // card or caching switched off, empties the PIN.
            Action updatePinCodeOnSelectedSmartCardChanged = () =>
            {
                if (IsSmartCardCachingEnabled && SelectedSmartCard != null && !string.IsNullOrWhiteSpace(SelectedSmartCard.CachedPinCode))
                {
                    PinCode = SelectedSmartCard.CachedPinCode;
                    CanSignWithoutUserInteraction = true;
                }
                else
                {
                    PinCode = string.Empty;
                    CanSignWithoutUserInteraction = false;
                }
            };

            // PIN entry is open only while the panel is enabled, a card is selected and no signing
            // runs, so it is re-evaluated on each of those three properties.
            Action updateIsPinCodeEnabled = () =>
            {
                IsPinCodeEnabled = IsEnabled && SelectedSmartCard != null && !Signing;
            };

            // Message priority: no cards found first, then the selected card's certificate name,
            // else blank when several cards are present and none is selected.
            Action updateSmartCardMessage = () =>
            {
                if (!AvailableSmartCards.Any())
                {
                    SmartcardMessage = I18N.C01NoSmartCardFound;
                }
                else if (SelectedSmartCard != null)
                {
                    SmartcardMessage = I18N.C01SingleSmartCardFound(SelectedSmartCard.CertificateDisplayName);
                }
                else
                {
                    SmartcardMessage = string.Empty;
                }
            };

            // Selection order: a single card is taken outright. Otherwise the card matching the
            // last used thumbprint wins. Otherwise, among the cards associated with the current
            // user, the only one is taken, or failing that the only one with a cached PIN.
            // Example: three cards, none last used, two associated with the user and one of those
            // holding a cached PIN gives that card; if both held a PIN the selection stays null.
            Action updateSelectedSmartCardOnAvailableSmartCardsChanged = () =>
            {
                SelectedSmartCard = AvailableSmartCards.Count == 1 ? AvailableSmartCards.First() : null;
                if (SelectedSmartCard == null && AvailableSmartCards.Any())
                {
                    if (!string.IsNullOrWhiteSpace(smartCardInfoProvider.LastUsedCertificateThumb))
                    {
                        SelectedSmartCard = AvailableSmartCards.FirstOrDefault(item => item.Certificate.Thumbprint == smartCardInfoProvider.LastUsedCertificateThumb);
                    }
                    // Skipped when there is no current context, since the user's associated
                    // thumbprints are read from it.
                    if (SelectedSmartCard == null && viewNavigator.CurrentContext != null && viewNavigator.CurrentContext.User.AssociatedSmartCardThumbprints.Any())
                    {
                        var cards = AvailableSmartCards.Where(item =>
                            viewNavigator.CurrentContext.User.AssociatedSmartCardThumbprints.Contains(item.Certificate.Thumbprint)).ToList();

                        if (cards.Any())
                        {
                            SelectedSmartCard = cards.Count == 1 ? cards.First() : null;
                            if (SelectedSmartCard == null)
                            {
                                var cardsWithCachedPinCode = cards.Where(item => !string.IsNullOrWhiteSpace(item.CachedPinCode)).ToList();
                                SelectedSmartCard = cardsWithCachedPinCode.Count() == 1 ? cardsWithCachedPinCode.First() : null;
                            }
                        }
                    }
                }
            };

            // The selector is shown only when there is a choice, that is two or more cards.
            Action updateSelectSmartCardVisibility = () =>
            {
                SelectSmartCardVisibility = AvailableSmartCards.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
            };

            Action updateCanSelectSmartCard = () =>
            {
                CanSelectSmartCard = !Signing;
            };

            Action fireSelectedSmartCardChanged = () =>
            {
                if (SelectedSmartCardChanged != null)
                {
                    SelectedSmartCardChanged(SelectedSmartCard);
                }
            };

            CallbackFor(x => x.CanSign).Is(() =>
            {
                if (CanSignChanged != null)
                {
                    CanSignChanged(this, new EventArgs());
                }
            });

            CallbackFor(x => x.IsSmartCardCachingEnabled).Is(updatePinCodeOnSelectedSmartCardChanged);
            // The message and CanSign are updated before the PIN restore, and a PIN changed by
            // that restore re-runs checkCanSign through the PinCode callback.
            CallbackFor(x => x.SelectedSmartCard).Is(updateSmartCardMessage).Is(checkCanSign).Is(updateIsPinCodeEnabled).Is(updatePinCodeOnSelectedSmartCardChanged).Is(fireSelectedSmartCardChanged);
            CallbackFor(x => x.PinCode).Is(checkCanSign);
            // The message is set before the selection is recomputed; the new selection then
            // refreshes it again through the SelectedSmartCard chain.
            CallbackFor(x => x.AvailableSmartCards).Is(updateSmartCardMessage).Is(updateSelectedSmartCardOnAvailableSmartCardsChanged).Is(updateSelectSmartCardVisibility).ExecuteNow();
            CallbackFor(x => x.Signing).Is(updateIsPinCodeEnabled).Is(updateCanSelectSmartCard);
            CallbackFor(x => x.IsEnabled).Is(updateIsPinCodeEnabled).Is(updateCanSelectSmartCard);

            // The PIN rule applies only while PIN entry is enabled and is re-evaluated when
            // IsPinCodeEnabled changes, so a disabled field shows no PIN error.
            RuleFor(x => PinCode)
                .DependsOn(x => x.IsPinCodeEnabled)
                .When(x => x.IsPinCodeEnabled)
                .Must(x => !string.IsNullOrWhiteSpace(x) && x.Length >= 4)
                .WithMessage(I18N.C01ValidationErrorPinCode);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Signs the document in place with the chosen card's certificate and the current PIN,
        /// handing signatureMethod and digestMethod to the signer unchanged. With
        /// reuseSelectedSmartCard the card that signed last is used while it is still in
        /// AvailableSmartCards, otherwise the current selection. With neither available it throws
        /// InvalidOperationException.
        /// </summary>
        public void Sign(XDocument document, bool reuseSelectedSmartCard, string signatureMethod = null, string digestMethod = null)
        {
            // Only a true value skips signing: the document is left unsigned and just the PIN is
            // cached on the selected card.
            if (devTestRegistryProvider.DisableSmartcardSigning == true)
            {
                // for performance testing
                SelectedSmartCard.CachedPinCode = PinCode;
                return;
            }

            SmartCardInfo selectedSmartCard;

            if (reuseSelectedSmartCard && lastUsedSmartCard != null && AvailableSmartCards.Contains(lastUsedSmartCard))
            {
                selectedSmartCard = lastUsedSmartCard;
            }
            else if (SelectedSmartCard != null)
            {
                selectedSmartCard = SelectedSmartCard;
            }
            else
            {
                throw new InvalidOperationException("No smart card selected for signing.");
            }

            // The signing counts as a background job for its whole duration. Signing is set
            // through the UI thread, which locks PIN entry and card selection until the finally
            // block resets it, also when the signer throws.
            using (backgroundWorkStatistics.NewBackgroundJob(I18N.C01SigningInProgress))
            {
                try
                {
                    ExecuteOnUiThread(() => Signing = true);
                    lastUsedSmartCard = null;

                    // If the signer throws, nothing below runs: the PIN is not cached and no
                    // thumbprint or user association is stored.
                    signer.SignDocument(document, selectedSmartCard.Certificate, PinCode, signatureMethod, digestMethod);
                    selectedSmartCard.CachedPinCode = PinCode;
                    smartCardInfoProvider.LastUsedCertificateThumb = selectedSmartCard.Certificate.Thumbprint;

                    // Each card is associated at most once, using the just-signed document
                    // serialized without formatting, and the flag stops repeated calls for later
                    // signatures. Without a current context no association is attempted.
                    if (!selectedSmartCard.IsAssociatedWithCurrentUser && viewNavigator.CurrentContext != null)
                    {
                        userService.AssociateCurrentUserWithSmartCard(document.ToString(SaveOptions.DisableFormatting));
                        selectedSmartCard.IsAssociatedWithCurrentUser = true;
                    }

                    lastUsedSmartCard = selectedSmartCard;
                }
                finally
                {
                    ExecuteOnUiThread(() => Signing = false);
                }
            }
        }

        /// <summary>
        /// Signs a MsgHead by signing an XDocument built around its untyped XML; a message that
        /// already has a Signature is returned untouched.
        /// </summary>
        public void Sign(MsgHead document, bool reuseSelectedSmartCard)
        {
            if (devTestRegistryProvider.DisableSmartcardSigning == true)
            {
                // for performance testing
                SelectedSmartCard.CachedPinCode = PinCode;
                return;
            }

            if (document.Signature != null)
            {
                // document is already signed
                return;
            }
            var xDoc = new XDocument(document.Untyped);
            Sign(xDoc, reuseSelectedSmartCard);

            if (document.Signature == null)
            {
                // Document.Signature does not recognize Signature-element, which is created by signing above
                // this happens when signing .doc-byte array, since this byte array is build from an XDocument that does not have the cached XML serialized.
                //Therefore the Signature is added manually.

                var xRoot = xDoc.Root;
                // Looks for an XML-DSig Signature element as a direct child of the root. If none
                // is found, the message cannot be completed and an ApplicationException is thrown.
                if (xRoot != null)
                {
                    var signature = xRoot.Element(XName.Get("Signature", @"http://www.w3.org/2000/09/xmldsig#"));
                    if (signature != null)
                    {
                        document.Signature = new Common.DataModel.XmlDsig.V2000_09.Signature { Untyped = signature };
                    }
                }
                if (document.Signature == null)
                {
                    throw new ApplicationException("Signature could not be added to message");
                }
            }
        }

        /// <summary>
        /// Works like the MsgHead overload, but it prefers the last used card whenever it is still
        /// available. It runs on the calling thread without a background job or the Signing flag,
        /// so PIN entry and selection stay unlocked while it signs.
        /// </summary>
        public void SignForSilentSigning(MsgHead document)
        {
            if (devTestRegistryProvider.DisableSmartcardSigning == true)
            {
                // for performance testing
                SelectedSmartCard.CachedPinCode = PinCode;
                return;
            }

            if (document.Signature != null)
            {
                // document is already signed
                return;
            }
            var xDoc = new XDocument(document.Untyped);

            SmartCardInfo selectedSmartCard;

            if (lastUsedSmartCard != null && AvailableSmartCards.Contains(lastUsedSmartCard))
            {
                selectedSmartCard = lastUsedSmartCard;
            }
            else if (SelectedSmartCard != null)
            {
                selectedSmartCard = SelectedSmartCard;
            }
            else
            {
                throw new InvalidOperationException("No smart card selected for signing.");
            }

            lastUsedSmartCard = null;
            // Called without signature or digest method arguments, unlike the XDocument overload.
            signer.SignDocument(xDoc, selectedSmartCard.Certificate, PinCode);
            selectedSmartCard.CachedPinCode = PinCode;
            smartCardInfoProvider.LastUsedCertificateThumb = selectedSmartCard.Certificate.Thumbprint;

            if (!selectedSmartCard.IsAssociatedWithCurrentUser && viewNavigator.CurrentContext != null)
            {
                userService.AssociateCurrentUserWithSmartCard(xDoc.ToString(SaveOptions.DisableFormatting));
                selectedSmartCard.IsAssociatedWithCurrentUser = true;
            }

            lastUsedSmartCard = selectedSmartCard;

            if (document.Signature == null)
            {
                // Document.Signature does not recognize Signature-element, which is created by signing above
                // this happens when signing .doc-byte array, since this byte array is build from an XDocument that does not have the cached XML serialized.
                //Therefore the Signature is added manually.

                var xRoot = xDoc.Root;
                if (xRoot != null)
                {
                    var signature = xRoot.Element(XName.Get("Signature", @"http://www.w3.org/2000/09/xmldsig#"));
                    if (signature != null)
                    {
                        document.Signature = new Common.DataModel.XmlDsig.V2000_09.Signature { Untyped = signature };
                    }
                }
                if (document.Signature == null)
                {
                    throw new ApplicationException("Signature could not be added to message");
                }
            }
        }

        /// <summary>
        /// Each PinCode assignment raises a change notification. Setting another value for a moment
        /// and then restoring the original re-runs checkCanSign and the PIN validation rule on the
        /// unchanged PIN.
        /// </summary>
        public void ValidatePin()
        {
            var pinCode = PinCode;

            PinCode = "1234";
            PinCode = pinCode;
        }

        /// <summary>
        /// A null PIN makes checkCanSign set CanSign to false.
        /// </summary>
        public void ClearPinCode()
        {
            PinCode = null;
        }

        /// <summary>
        /// Asks the selector presenter for a card; a null result keeps the current selection. The
        /// PIN is emptied after the selection callbacks have run, so it ends empty even for a card
        /// whose cached PIN was just restored.
        /// </summary>
        public void SelectSmartCard()
        {
            var selectedSmartCard = smartCardSelectorPresenter.SelectSmartCard();

            if (selectedSmartCard != null)
            {
                SelectedSmartCard = selectedSmartCard;
                PinCode = string.Empty;
            }
        }

        /// <summary>
        /// Replacing the list runs the AvailableSmartCards callbacks, which recompute the message,
        /// the selection and the selector visibility.
        /// </summary>
        public void AvailableSmartCardsListChanged(IList<SmartCardInfo> availableSmartcards)
        {
            AvailableSmartCards = availableSmartcards;
        }

        /// <summary>
        /// False for an empty card list.
        /// </summary>
        public bool IsSmartCardAvailable
        {
            get
            {
                return AvailableSmartCards.Any();
            }
        }

        #endregion
    }
}
