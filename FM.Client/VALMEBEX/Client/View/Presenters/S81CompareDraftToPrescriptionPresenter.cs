/*
 * Shows the draft-versus-prescription comparison view and blocks the caller until the view reports
 * back, then returns its reply. The presenter gets the view and view model from the provider. It
 * navigates with one callback that copies the flags, editor name and property pairs into the view
 * model, and another that captures the reply and stops a nested dispatcher frame.
 */
using System.Windows.Threading;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;
using VALMEBEX.Common.ClientServerApi;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;


namespace VALMEBEX.Client.View.Presenters
{
  public class S81CompareDraftToPrescriptionPresenter : ViewModelPresenterBase, IS81CompareDraftToPrescriptionPresenter
  {
    public S81CompareDraftToPrescriptionPresenter( IViewNavigator navigator, IViewAndModelProvider provider )
      : base( navigator, provider )
    {
    }

    public ComparisonReply ShowComparison( PrescriptionPropertyPairs propertyPairs, string lastEditedBy, bool canReject, bool canAccept, bool canChange )
    {
      var comparisonFrame = new DispatcherFrame();
      // Stays Cancelled unless the second callback runs before the frame ends.
      ComparisonReply reply = ComparisonReply.Cancelled;

      ViewAndViewModel<S81CompareDraftToPrescriptionViewModel> viewPart = provider.For<S81CompareDraftToPrescriptionViewModel>();
      navigator.NavigateTo( viewPart,
                            viewModel =>
                              {
                                viewModel.CanReject = canReject;
                                viewModel.CanAccept = canAccept;
                                viewModel.CanChange = canChange;
                                viewModel.LastChangedBy = lastEditedBy;
                                viewModel.PropertyPairs = propertyPairs;
                              },
                              viewModel =>
                                {
                                  reply = viewModel.Reply;
                                  comparisonFrame.Continue = false;
                                } );

      // Runs a nested message loop so the UI keeps responding while this call waits; it returns
      // once the callback sets Continue to false.
      Dispatcher.PushFrame( comparisonFrame );

      return reply;
    }
  }


  public interface IS81CompareDraftToPrescriptionPresenter
  {
    ComparisonReply ShowComparison( PrescriptionPropertyPairs proportyPiars, string lastEditedBy, bool canReject, bool canAccept, bool canChange );
  }
}
