/*
 * Collects signatures on outgoing messages and XML documents by opening the signing screen as a
 * blocking dialog. Each public M-message method only picks a localized title and hands the
 * messages to the private Sign overloads. Those overloads fill the view model, call TrySign and
 * wait in a nested DispatcherFrame until the closing callback ends it. Single-message methods wrap
 * their input into a one-item sequence and unwrap the first signed result. SilentSignMessages and
 * SignDocument use the same wait pattern, calling TrySilentSign or signing a raw XDocument
 * instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using System.Windows.Threading;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View.Presenters
{
    public class S44SignMsgHeadPresenter : IS44SignMsgHeadPresenter
    {
        private readonly IViewNavigator navigator;
        private readonly IViewAndModelProvider provider;

        public S44SignMsgHeadPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
        {
            this.navigator = navigator;
            this.provider = provider;
        }

        public IList<MsgHead> SignM2Messages(IEnumerable<MsgHead> unsignedEntries)
        {
            return Sign(I18NProperties.Instance.S44TitleForM2, unsignedEntries);
        }

        /// <summary>
        /// register only chooses between the register and unregister titles; the signing is the
        /// same either way.
        /// </summary>
        public IList<MsgHead> SignM271Messages(IEnumerable<MsgHead> unsignedEntries, bool register)
        {
            return Sign(register
                        ? I18NProperties.Instance.S44TitleForM271Register
                        : I18NProperties.Instance.S44TitleForM271Unregister, unsignedEntries);
        }

        public IList<MsgHead> SignM5Messages(IEnumerable<MsgHead> unsignedEntries)
        {
            return Sign(I18NProperties.Instance.S44TitleForM5, unsignedEntries);
        }


        /// <summary>
        /// Returns the first signed message, or null when Sign returned null on cancellation or
        /// returned an empty list.
        /// </summary>
        public MsgHead SignM95Message(MsgHead unsignedEntry)
        {
            var signedEntries = Sign(I18NProperties.Instance.S44TitleForM95, unsignedEntry);
            return signedEntries != null && signedEntries.Any() ? signedEntries.First() : null;
        }

        public MsgHead SignM911Message(MsgHead unsignedEntry)
        {
            var signedEntries = Sign(I18NProperties.Instance.S44TitleForM911, unsignedEntry);
            return signedEntries != null && signedEntries.Any() ? signedEntries.First() : null;
        }

        public MsgHead SignM97Message(MsgHead unsignedEntry)
        {
            var signedEntries = Sign(I18NProperties.Instance.S44TitleForM97, unsignedEntry);
            return signedEntries != null && signedEntries.Any() ? signedEntries.First() : null;
        }

        public MsgHead SignM241Message(MsgHead unsignedEntry)
        {
            var signedEntries = Sign(I18NProperties.Instance.S44TitleForM241, unsignedEntry);
            return signedEntries != null && signedEntries.Any() ? signedEntries.First() : null;
        }

        /// <summary>
        /// Hides the screen before the silent attempt. Returns null on cancellation, on a null list
        /// and on an empty list, so callers never receive an empty result.
        /// </summary>
        public IList<MsgHead> SilentSignMessages(IEnumerable<MsgHead> unsignedEntries)
        {
            IList<MsgHead> ret = null;

            var frame = new DispatcherFrame();

            navigator.NavigateTo(provider.For<S44SignMsgHeadViewModel>(), model =>
            {
                navigator.Hide(model);
                model.UnsignedEntries = unsignedEntries;
                model.TrySilentSign();
            }, model =>
            {
                if (!model.Cancelled && model.SignedEntries != null && model.SignedEntries.Count > 0)
                {
                    ret = model.SignedEntries;
                }

                frame.Continue = false;
            }, false);
            Dispatcher.PushFrame(frame);

            return ret;
        }

        /// <summary>
        /// Returns only whether the screen closed without being cancelled; no signed content comes
        /// back through this method.
        /// </summary>
        public bool SignDocument(string title, XDocument document, string signatureMethod, string digestMethod)
        {
            var ret = false;

            var frame = new DispatcherFrame();

            navigator.NavigateTo(provider.For<S44SignMsgHeadViewModel>(), model =>
            {
                model.TitleText = title;
                model.DocumentToSign = document;
                model.SignatureMethod = signatureMethod;
                model.DigestMethod = digestMethod;
                model.TrySign();
            }, model =>
            {
                // True when the document was signed, false when the user cancelled.
                ret = !model.Cancelled;

                frame.Continue = false;
            }, false);
            Dispatcher.PushFrame(frame);

            return ret;
        }

        /// <summary>
        /// Wraps one message into a single-item sequence so that both overloads share one dialog
        /// path.
        /// </summary>
        private IList<MsgHead> Sign(string title, MsgHead unsignedEntry, bool messageIsM25 = false)
        {
            return Sign(title, unsignedEntry.ToEnumerable(), messageIsM25);
        }

        private IList<MsgHead> Sign(string title, IEnumerable<MsgHead> unsignedEntries, bool messageIsM25 = false)
        {
            IList<MsgHead> ret = null;

            var frame = new DispatcherFrame();

            navigator.NavigateTo(provider.For<S44SignMsgHeadViewModel>(), model =>
            {
                model.TitleText = title;
                // ToList evaluates the sequence once, before the screen sees it.
                model.UnsignedEntries = unsignedEntries.ToList();

                // When messageIsM25 is true, the smart-card signer's caching is turned off before
                // signing starts.
                if (messageIsM25)
                {
                    model.SmartCardDocumentSigner.IsSmartCardCachingEnabled = false;
                }

                model.TrySign();
            }, model =>
            {
                // When the screen is not cancelled, SignedEntries is returned as it is and may
                // still be null or empty. The single-message callers check for both.
                if (!model.Cancelled)
                {
                    ret = model.SignedEntries;
                }

                frame.Continue = false;
            }, false);
            Dispatcher.PushFrame(frame);

            return ret;
        }
    }
}
