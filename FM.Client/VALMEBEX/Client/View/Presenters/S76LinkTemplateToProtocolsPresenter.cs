/*
 * Shows the dialog for linking a template to its affected protocols and blocks the caller until
 * that dialog is closed. The view model is first initialized with the protocols and both template
 * ids and names. The close callback records the view model's DeleteCopy choice and ends a nested
 * dispatcher frame. Only after that frame returns is the old template deleted through the service,
 * and only if DeleteCopy was set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.Model;
using VALMEBEX.Client.ViewModel;
using VALMEBEX.Common.DataModel;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.DataModel;

namespace VALMEBEX.Client.View.Presenters
{
  internal class S76LinkTemplateToProtocolsPresenter : ViewModelPresenterBase, IS76LinkTemplateToProtocolsPresenter
  {
    private readonly IVibService vibService;

    public S76LinkTemplateToProtocolsPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IVibService vibService)
      : base(navigator, provider)
    {
      this.vibService = vibService;
    }

    public void ShowAffectedProtocols(IList<PrescriptionProtocol> affectedProtocols, Guid templateId,
      Guid oldTemplateId, string newTemplateName, string oldTemplateName)
    {
      var viewAndViewModel = provider.For<S76LinkTemplateToProtocolsViewModel>();

      var deleteCopy = false;
      var frame = new DispatcherFrame(); // we need to wait until the dialog is closed
      navigator.NavigateTo<S76LinkTemplateToProtocolsViewModel>(viewAndViewModel,
        (vm => vm.InitializeForLinking(affectedProtocols, templateId,
          oldTemplateId, newTemplateName, oldTemplateName)), (vm =>
          {
            deleteCopy = vm.DeleteCopy;
            frame.Continue = false;
          }), false);
      // PushFrame runs a nested message loop that returns only once the close callback sets
      // Continue to false, so deleteCopy already holds the dialog's answer on the next line.
      Dispatcher.PushFrame(frame);

      if (deleteCopy)
      {
        vibService.DeleteTemplate(oldTemplateId.ToString());
      }
    }
  }
}
