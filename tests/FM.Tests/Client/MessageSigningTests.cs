/*
 * Drives the signing dialog with a smart card fake and a navigator fake, each logging its calls
 * into its own list. The tests check how many messages were signed, with which card method, and
 * whether the dialog closed or was cancelled. The only switch is whether the card can sign without
 * the user; CanSign is always true. Setting the card after a signing request is itself a trigger.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FM.Client.Framework;
using FM.Client.Model.SmartCard;
using FM.Client.ViewModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xunit;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;

namespace FM.Tests.Client
{
    /// <summary>
    /// The signing dialog (S44): the messages are signed with the dialog's smart card and handed
    /// back; signing waits for the user unless the card can sign without; a silent signing the
    /// card cannot do is given up.
    /// </summary>
    public class MessageSigningTests
    {
        private readonly List<string> signerCalls = new List<string>();
        private readonly List<string> navigatorCalls = new List<string>();

        /// <summary>
        /// Only Sign and SignForSilentSigning are recorded; each returns null, as do the getters
        /// not listed.
        /// </summary>
        private ISignDocumentsUsingSmartCard Card(bool canSignWithoutUser)
        {
            return Service.For<ISignDocumentsUsingSmartCard>(call =>
            {
                switch (call.MethodName)
                {
                    case "get_CanSignWithoutUserInteraction":
                        return canSignWithoutUser;
                    case "get_CanSign":
                        return true;
                    case "Sign":
                    case "SignForSilentSigning":
                        signerCalls.Add(call.MethodName);
                        return null;
                    default:
                        return null;
                }
            });
        }

        private S44SignMsgHeadViewModel Dialog(params MsgHead[] messages)
        {
            var navigator = Service.For<IViewNavigator>(call =>
            {
                navigatorCalls.Add(call.MethodName);
                return null;
            });
            // The messages to sign are given through the UnsignedEntries initializer, not the
            // constructor.
            return new S44SignMsgHeadViewModel(navigator, Service.For<IMessageBoxPresenter>(call => null)) { UnsignedEntries = messages };
        }

        [Fact]
        public void The_messages_are_signed_with_the_card_and_handed_back()
        {
            var m1 = new MsgHead();
            var m5 = new MsgHead();
            var dialog = Dialog(m1, m5);
            dialog.SmartCardDocumentSigner = Card(false);

            // With a card that needs the user, TrySign signs nothing; only the explicit Sign call
            // does.
            dialog.TrySign();
            Assert.Empty(signerCalls);

            dialog.Sign();

            // Sign is called once per message, and the signed entries keep the input order.
            Assert.Equal(new[] { "Sign", "Sign" }, signerCalls);
            Assert.Equal(new[] { m1, m5 }, dialog.SignedEntries);
            Assert.False(dialog.Cancelled);
            // A Close call on the navigator shows the dialog shut after signing.
            Assert.Contains("Close", navigatorCalls);
        }

        [Fact]
        public void A_signing_asked_for_before_the_card_came_starts_when_it_comes_if_no_pin_is_needed()
        {
            var dialog = Dialog(new MsgHead());

            // TrySign with no card only keeps the request. Assigning a card that can sign without
            // the user then signs at once.
            dialog.TrySign();
            dialog.SmartCardDocumentSigner = Card(true);

            Assert.Equal(new[] { "Sign" }, signerCalls);
            Assert.Single(dialog.SignedEntries);
        }

        [Fact]
        public void A_silent_signing_the_card_cannot_do_is_given_up()
        {
            var dialog = Dialog(new MsgHead());
            dialog.SmartCardDocumentSigner = Card(false);

            // A silent signing with a card that needs the user signs nothing and marks the dialog
            // cancelled.
            dialog.TrySilentSign();

            Assert.Empty(signerCalls);
            Assert.True(dialog.Cancelled);
        }

        [Fact]
        public void A_silent_signing_signs_without_the_user()
        {
            var dialog = Dialog(new MsgHead(), new MsgHead());
            dialog.SmartCardDocumentSigner = Card(true);

            dialog.TrySilentSign();

            // Silent signing uses SignForSilentSigning once per message instead of Sign.
            Assert.Equal(new[] { "SignForSilentSigning", "SignForSilentSigning" }, signerCalls);
            Assert.Equal(2, dialog.SignedEntries.Count);
            Assert.False(dialog.Cancelled);
        }
    }
}
