using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.DataModel.Viewer;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Prescribing a foodstuff (næringsmiddel, S19): a group or product of the nutrition support
    /// tree, instructions for use, a comment and a discharge date.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS19)]
    public class S19NewFoodstuffViewModel : HandelsvarePrescriptionViewModelBase<S19NewFoodstuffViewModel>
    {
        public S19NewFoodstuffViewModel(IViewNavigator navigator, IVibService vibService, IProductTreeService productTreeService,
            IMessageBoxPresenter messageBoxPresenter, IS50MedicationWarningsPresenter s50Presenter)
            : base(navigator, vibService, productTreeService, messageBoxPresenter, s50Presenter,
                productTreeService.GetNutritionSupportRootNodes,
                vibItem => new NibViewer(vibItem).HandelsvareViewer,
                () => I18NProperties.Instance.S19Title, name => I18NProperties.Instance.S19EditTemplateTitle(name),
                () => I18NProperties.Instance.S19ValidationErrorSelectedNode)
        {
        }
    }
}
