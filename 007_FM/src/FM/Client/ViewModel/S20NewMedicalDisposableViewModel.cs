using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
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
            : base(navigator, vibService, productTreeService, messageBoxPresenter, s50Presenter)
        {
        }

        public override string Title
        {
            get { return IsEditingTemplate ? I18N.S20EditTemplateTitle(TemplateName) : I18N.S20Title; }
        }

        protected override string SelectedNodeValidationMessage
        {
            get { return I18N.S20ValidationErrorSelectedNode; }
        }

        protected override void GetRootNodes(Guid? patientId, Action<IResult<IEnumerable<ProductTreeNode>>> callback)
        {
            ProductTreeService.GetMedicalDisposableRootNodes(patientId, callback);
        }

        protected override string GetProductName(VibItem vibItem)
        {
            return new FibViewer(vibItem).MedDisposableName;
        }

        protected override string GetUsageInstructions(VibItem vibItem)
        {
            return new FibViewer(vibItem).UsageInstructions;
        }
    }
}
