using System;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.Model.SmartCard;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Signing one XML document through the signing dialog (S44): the presenter answers whether the
    /// document was signed. The navigator opens and closes the dialog at once; the card signs
    /// without the user when the dialog's signer comes.
    /// </summary>
    public class S44SignMsgHeadPresenterTests
    {
        private static bool SignDocument(bool userCancels)
        {
            S44SignMsgHeadViewModel model = null;
            Action<S44SignMsgHeadViewModel> onClose = null;
            var navigator = Service.For<IViewNavigator>(call =>
            {
                if (call.MethodName == "NavigateTo")
                {
                    onClose = (Action<S44SignMsgHeadViewModel>)call.Args[2];
                    ((Action<S44SignMsgHeadViewModel>)call.Args[1])(model);
                    if (userCancels)
                    {
                        model.Cancel();
                    }
                    else
                    {
                        // The view hands the dialog its signer when it is loaded.
                        model.SmartCardDocumentSigner = Service.For<ISignDocumentsUsingSmartCard>(c =>
                            c.MethodName == "get_CanSignWithoutUserInteraction" || c.MethodName == "get_CanSign" ? (object)true : null);
                    }
                }
                else if (call.MethodName == "Close")
                {
                    onClose(model);
                }
                return null;
            });
            model = new S44SignMsgHeadViewModel(navigator, null);
            // The dialog without a view (the test project does not reference WPF's UIElement).
            var provider = Service.For<IViewAndModelProvider>(call => Activator.CreateInstance(typeof(ViewAndViewModel<S44SignMsgHeadViewModel>), null, model));

            return new S44SignMsgHeadPresenter(navigator, provider).SignDocument("Sign", new XDocument(new XElement("Doc")), null, null);
        }

        [Fact]
        public void A_signed_document_answers_true_and_a_cancelled_one_false()
        {
            Assert.True(SignDocument(userCancels: false));
            Assert.False(SignDocument(userCancels: true));
        }
    }
}
