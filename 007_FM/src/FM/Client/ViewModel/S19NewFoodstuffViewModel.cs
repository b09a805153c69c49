using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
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
            : base(navigator, vibService, productTreeService, messageBoxPresenter, s50Presenter)
        {
        }

        public override string Title
        {
            get { return IsEditingTemplate ? I18N.S19EditTemplateTitle(TemplateName) : I18N.S19Title; }
        }

        protected override string SelectedNodeValidationMessage
        {
            get { return I18N.S19ValidationErrorSelectedNode; }
        }

        protected override void GetRootNodes(Guid? patientId, Action<IResult<IEnumerable<ProductTreeNode>>> callback)
        {
            ProductTreeService.GetNutritionSupportRootNodes(patientId, callback);
        }

        protected override string GetProductName(VibItem vibItem)
        {
            return new NibViewer(vibItem).NutritionName;
        }

        protected override string GetUsageInstructions(VibItem vibItem)
        {
            return new NibViewer(vibItem).UsageInstructions;
        }
    }
}
