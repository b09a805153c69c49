using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.DataModel.Viewer;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Prescribing a medical disposable (medisinsk forbruksmateriell, S20): a group or product of
    /// the medical disposables tree, instructions for use and a comment.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS20)]
    public class S20NewMedicalDisposableViewModel : HandelsvarePrescriptionViewModelBase<S20NewMedicalDisposableViewModel>
    {
        public S20NewMedicalDisposableViewModel(IViewNavigator navigator, IVibService vibService, IProductTreeService productTreeService,
            IMessageBoxPresenter messageBoxPresenter, IS50MedicationWarningsPresenter s50Presenter)
            : base(navigator, vibService, productTreeService, messageBoxPresenter, s50Presenter,
                productTreeService.GetMedicalDisposableRootNodes,
                vibItem => new FibViewer(vibItem).HandelsvareViewer,
                () => I18NProperties.Instance.S20Title, name => I18NProperties.Instance.S20EditTemplateTitle(name),
                () => I18NProperties.Instance.S20ValidationErrorSelectedNode)
        {
        }
    }
}
