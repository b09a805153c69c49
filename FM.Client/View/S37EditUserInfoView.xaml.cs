using System.Windows.Input;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Overview and manipulation of users information for currently selected user.
    /// If content is changed corresponding ViewModel must be changed as well.
    /// </summary>
    public partial class S37EditUserInfoView
    {
        public S37EditUserInfoView()
        {
            InitializeComponent();
            FocusManager.SetFocusedElement(this, editUserInformation);
            // DataContext is read right after InitializeComponent; if it is not an
            // S37EditUserInfoViewModel yet, none of the tab wiring happens.
            var viewModel = DataContext as S37EditUserInfoViewModel;
            if (viewModel != null)
            {
                viewModel.EditUserInformation = editUserInformation.EditUserInformation;
                viewModel.ManageTemplates = manageTemplates.ManagePrescriptionTemplateList;
                viewModel.ManageProtocols = manageProtocols.ManagePrescriptionProtocols;
                viewModel.ManagePreparations = managePreparations.ManagePreparationList;
                viewModel.ManageFreeText = manageFreeText.ManageFreeTextMedication;
                // The "as" cast leaves TestRf null when the child's DataContext is not an ITestRf.
                viewModel.TestRf = testRf.DataContext as ITestRf;
            }
            
        }
    }
}
