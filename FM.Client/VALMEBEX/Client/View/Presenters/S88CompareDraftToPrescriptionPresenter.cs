/*
 * Shows the comparison view model through the navigator and blocks the caller until a reply
 * arrives. NavigateTo receives two callbacks: one fills the view model from the arguments, and the
 * other copies its Reply back and ends a nested dispatcher loop. This lets ShowComparison return
 * synchronously while the UI keeps processing messages.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
namespace VALMEBEX.Client.View.Presenters
{
    using System.Windows;
    using System.Windows.Threading;

    using VALMEBEX.Client.Framework;
    using VALMEBEX.Client.ViewModel;
    using VALMEBEX.Common.ClientServerApi;
    using FM.Client.ViewModel;

    public class S88CompareDraftToPrescriptionPresenter : ViewModelPresenterBase, IS88CompareDraftToPrescriptionPresenter
    {
        public S88CompareDraftToPrescriptionPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }

        public ComparisonReply ShowComparison(PrescriptionPropertyPairs propertyPairs, string lastEditedBy, string libComment, bool canReject, bool canAccept, bool canChange)
        {
            // The nested frame lets the dispatcher keep pumping messages for the popup while this
            // method waits. It must exist before NavigateTo so the closing callback can stop it.
            var frame = new DispatcherFrame();
            // Stays Cancelled unless the closing callback overwrites it with the view model's
            // reply.
            var result = ComparisonReply.Cancelled;

            var vAndVm = this.provider.For<S88CompareDraftToPrescriptionViewModel>();
            this.navigator.NavigateTo(
                vAndVm,
                vm =>
                    {
                        vm.CanReject = canReject;
                        vm.CanAccept = canAccept;
                        vm.CanChange = canChange;
                        vm.LastChangedBy = lastEditedBy;
                        vm.PropertyPairs = propertyPairs;
                        // A null or whitespace-only comment hides the comment area, e.g. "   "
                        // gives Collapsed. The raw text is still assigned on the next line.
                        vm.LibCommentVisibility = string.IsNullOrWhiteSpace(libComment) ? Visibility.Collapsed : Visibility.Visible;
                        vm.LibComment = libComment;
                    },
                vm =>
                    {
                        // Reply is copied before the loop is released, so PushFrame returns with
                        // it already in result.
                        result = vm.Reply;
                        frame.Continue = false;
                    });

            // Blocks here in a nested message loop until the closing callback sets Continue to
            // false.
            Dispatcher.PushFrame(frame);

            return result;
        }
    }
}
