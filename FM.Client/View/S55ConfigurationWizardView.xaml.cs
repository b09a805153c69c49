using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Client Configuration Wizard, displaying instructions and servicing the need to
    /// set up or configure a new client.
    /// </summary>
    public partial class S55ConfigurationWizardView
    {
        public S55ConfigurationWizardView()
        {
            InitializeComponent();
            var viewModel = DataContext as S55ConfigurationWizardViewModel;
            if (viewModel != null)
            {
                // Signing goes through the embedded signer control; without a matching DataContext
                // the view model gets none.
                viewModel.SmartCardDocumentSigner = signer.SmartCardDocumentSigner;
            }
        }
    }
}
