using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.Model.SmartCard;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The signing dialog (S44): signs messages (or one XML document) with the smart card the
    /// dialog's signer control holds, as the S44 presenter asks: with the user entering the PIN,
    /// or silently when the card can sign without the user. Signed messages are handed back in
    /// SignedEntries; Cancelled tells that the user gave up.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS44)]
    public class S44SignMsgHeadViewModel : ViewModelBase<S44SignMsgHeadViewModel>, IPopupViewModel, IHaveDocumentsToSignUsingSmartCard
    {
        private readonly IViewNavigator navigator;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        private ISignDocumentsUsingSmartCard smartCardDocumentSigner;
        private string titleText;
        private bool canSign;
        private bool signRequested;
        private bool silentSignRequested;

        public S44SignMsgHeadViewModel(IViewNavigator navigator, IMessageBoxPresenter messageBoxPresenter)
        {
            this.navigator = navigator;
            this.messageBoxPresenter = messageBoxPresenter;
            SignedEntries = new List<MsgHead>();
        }

        public string Title
        {
            get { return string.IsNullOrEmpty(TitleText) ? I18N.S44TitleDefault : TitleText; }
        }

        public string TitleText
        {
            get { return titleText; }
            set
            {
                titleText = value;
                RaisePropertyChanged(() => TitleText);
                RaisePropertyChanged(() => Title);
            }
        }

        public IEnumerable<MsgHead> UnsignedEntries { get; set; }

        public IList<MsgHead> SignedEntries { get; private set; }

        public XDocument DocumentToSign { get; set; }

        public string SignatureMethod { get; set; }

        public string DigestMethod { get; set; }

        public bool Cancelled { get; private set; }

        public bool CanSign
        {
            get { return canSign; }
            set
            {
                canSign = value;
                RaisePropertyChanged(() => CanSign);
            }
        }

        /// <summary>
        /// The signer of the dialog's smart card control (the view sets it when it is loaded); a
        /// signing asked for before it came is started now.
        /// </summary>
        public ISignDocumentsUsingSmartCard SmartCardDocumentSigner
        {
            get { return smartCardDocumentSigner; }
            set
            {
                smartCardDocumentSigner = value;
                RaisePropertyChanged(() => SmartCardDocumentSigner);
                if (smartCardDocumentSigner != null)
                {
                    smartCardDocumentSigner.CanSignChanged += (sender, args) => UpdateCanSign();
                    UpdateCanSign();
                    if (silentSignRequested)
                    {
                        TrySilentSign();
                    }
                    else if (signRequested)
                    {
                        TrySign();
                    }
                }
            }
        }

        public ICommand SignClick
        {
            get { return Command.When(x => x.CanSign).Is(Sign); }
        }

        public ICommand CancelClick
        {
            get { return Command.Is(Cancel); }
        }

        private void UpdateCanSign()
        {
            CanSign = SmartCardDocumentSigner != null && SmartCardDocumentSigner.CanSign;
        }

        /// <summary>
        /// Signs at once when the card needs no PIN from the user now; otherwise the dialog waits
        /// for the user (SignClick).
        /// </summary>
        public void TrySign()
        {
            signRequested = true;
            if (SmartCardDocumentSigner != null && SmartCardDocumentSigner.CanSignWithoutUserInteraction)
            {
                Sign();
            }
        }

        /// <summary>
        /// Signs the messages without the user (the dialog is hidden); when the card cannot, the
        /// signing is given up.
        /// </summary>
        public void TrySilentSign()
        {
            silentSignRequested = true;
            if (SmartCardDocumentSigner == null)
            {
                return;
            }

            if (!SmartCardDocumentSigner.CanSignWithoutUserInteraction)
            {
                Cancel();
                return;
            }

            try
            {
                SignedEntries = new List<MsgHead>();
                foreach (var entry in UnsignedEntries ?? Enumerable.Empty<MsgHead>())
                {
                    SmartCardDocumentSigner.SignForSilentSigning(entry);
                    SignedEntries.Add(entry);
                }

                Cancelled = false;
                navigator.Close(this);
            }
            catch (Exception exception)
            {
                messageBoxPresenter.ShowNotification(Title, exception.Message);
                Cancel();
            }
        }

        /// <summary>
        /// Signs the document, or every message (the card chosen for the first is used for the
        /// rest), and closes the dialog.
        /// </summary>
        public void Sign()
        {
            if (SmartCardDocumentSigner == null)
            {
                return;
            }

            try
            {
                if (DocumentToSign != null)
                {
                    SmartCardDocumentSigner.Sign(DocumentToSign, true, SignatureMethod, DigestMethod);
                }
                else
                {
                    SignedEntries = new List<MsgHead>();
                    foreach (var entry in UnsignedEntries ?? Enumerable.Empty<MsgHead>())
                    {
                        SmartCardDocumentSigner.Sign(entry, true);
                        SignedEntries.Add(entry);
                    }
                }

                signRequested = false;
                Cancelled = false;
                navigator.Close(this);
            }
            catch (Exception exception)
            {
                // The dialog stays open, so the user can try again (another PIN) or cancel.
                SmartCardDocumentSigner.ClearPinCode();
                messageBoxPresenter.ShowNotification(Title, exception.Message);
            }
        }

        public void Cancel()
        {
            signRequested = silentSignRequested = false;
            Cancelled = true;
            navigator.Close(this);
        }
    }
}
